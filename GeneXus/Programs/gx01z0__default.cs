/*
 * Builds and reads two SQL Server queries over the Rubros table: a page of rows filtered by
 * optional criteria, and a count of rows under the same filters. getCursors sets up the shared
 * cursor definitions, and getDynamicStatement routes each cursor index to a builder that returns
 * the SQL text together with a flag array marking which filters were left out. getResults then
 * copies each fetched row into typed buffers in the column order the SELECT lists.
 */
using System;
using System.Text;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.Web.Services;

namespace GeneXus.Programs {
	public class gx01z0__default : DataStoreHelperBase, IDataStoreHelper {
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
			};
		}

		/// <summary>
		/// Static, so it is built on the first getCursors call and then shared by every instance;
		/// index 0 is the paged query and index 1 the count.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				Object[] prmH002W2;
				 // The four paging entries repeat From and To to match, in order, the four
				 // references in the paging clause of conditional_H002W2.
				 prmH002W2 = new Object[] {
				new ParDef("@AV6cRubId",GXType.Decimal,15,0) ,
				new ParDef("@lV7cRubDesc",GXType.NVarChar,28,0) ,
				new ParDef("@AV8cRubMon",GXType.Int16,2,0) ,
				new ParDef("@lV9cRubIdExt",GXType.NVarChar,20,0) ,
				new ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
				new ParDef("@GXPagingTo2",GXType.Int32,9,0) ,
				new ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
				new ParDef("@GXPagingTo2",GXType.Int32,9,0)
				};
				Object[] prmH002W3;
				 prmH002W3 = new Object[] {
				new ParDef("@AV6cRubId",GXType.Decimal,15,0) ,
				new ParDef("@lV7cRubDesc",GXType.NVarChar,28,0) ,
				new ParDef("@AV8cRubMon",GXType.Int16,2,0) ,
				new ParDef("@lV9cRubIdExt",GXType.NVarChar,20,0)
				};
				def= new CursorDef[] {
					new CursorDef("H002W2", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH002W2, 11,GxCacheFrequency.OFF ,false,false )
					,new CursorDef("H002W3", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH002W3, 1,GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			// Column order follows the SELECT lists: RubIdExt, RubMon, RubDesc, RubId for cursor
			// 0, and the single COUNT(*) value for cursor 1.
			switch ( cursor )
			{
					case 0 :
					((String[]) buf[0])[0] = rslt.getString(1, 20);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((short[]) buf[2])[0] = rslt.getShort(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((String[]) buf[4])[0] = rslt.getString(3, 28);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((long[]) buf[6])[0] = rslt.getLong(4);
					return;
					case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					return;
			}
		}

		/// <summary>
		/// dynConstraints must hold, in this order, the description, month and external-id filters,
		/// then three row values and the start id; a value of another type makes the cast throw.
		/// </summary>
		public override Object[] getDynamicStatement( int cursor ,
                                                      IGxContext context ,
                                                      Object[] dynConstraints )
		{
			switch ( cursor )
			{
					case 0 :
						return conditional_H002W2(context, (string)dynConstraints[0], (short)dynConstraints[1], (string)dynConstraints[2], (string)dynConstraints[3], (short)dynConstraints[4], (string)dynConstraints[5], (long)dynConstraints[6]);
					case 1 :
						return conditional_H002W3(context, (string)dynConstraints[0], (short)dynConstraints[1], (string)dynConstraints[2], (string)dynConstraints[3], (short)dynConstraints[4], (string)dynConstraints[5], (long)dynConstraints[6]);
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		/// <summary>
		/// The returned flag array lines up with the parameter positions in prmH002W2, and an entry
		/// is set to 1 when the filter for that parameter was not added to the WHERE clause. The
		/// RubId lower bound is always applied.
		/// </summary>
		protected Object[] conditional_H002W2(IGxContext context, string AV7cRubDesc, short AV8cRubMon, string AV9cRubIdExt, string A36RubDesc, short A942RubMon, string A943RubIdExt, long AV6cRubId)
		{
			System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
			String scmdbuf;
			String OrderString;
			StringBuilder ScrollingDistinctString = new StringBuilder();
			short[] GXv_int2 = new short[8];
			Object[] GXv_Object3 = new Object[2];
			AddWhere(sWhereString, "([RubId] >= @AV6cRubId)");
			// Blank input counts as no filter because it is right-trimmed first, so "   " sets
			// flag 1 instead of adding the LIKE condition.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV7cRubDesc)) )
			{
				AddWhere(sWhereString, "([RubDesc] like @lV7cRubDesc)");
			}
			else
			{
				GXv_int2[1] = 1;
			}
			// A month of 0 means no month filter; any other value keeps rows with RubMon at or
			// above it.
			if ( ! (0==AV8cRubMon) )
			{
				AddWhere(sWhereString, "([RubMon] >= @AV8cRubMon)");
			}
			else
			{
				GXv_int2[2] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9cRubIdExt)) )
			{
				AddWhere(sWhereString, "([RubIdExt] like @lV9cRubIdExt)");
			}
			else
			{
				GXv_int2[3] = 1;
			}
			OrderString = "";
			OrderString += " ORDER BY [RubId]";
			ScrollingDistinctString.Append("SELECT * FROM (SELECT ");
			ScrollingDistinctString.Append(" [RubIdExt], [RubMon], [RubDesc], [RubId], ROW_NUMBER() OVER (");
			ScrollingDistinctString.Append( OrderString);
			ScrollingDistinctString.Append( " ) AS GX_ROW_NUMBER FROM [Rubros] WITH (NOLOCK)");
			ScrollingDistinctString.Append( sWhereString);
			// Keeps row numbers From through To inclusive, so From=11 and To=20 gives rows 11 to
			// 20. When To is below From, the upper bound becomes the largest bigint, so From=11
			// and To=0 returns every row from 11 onward.
			ScrollingDistinctString.Append( ") AS GX_CTE WHERE GX_ROW_NUMBER >= @GXPagingFrom2 AND GX_ROW_NUMBER <= (CASE WHEN (@GXPagingTo2 < @GXPagingFrom2) THEN CAST(0x7FFFFFFFFFFFFFFF AS bigint) ELSE @GXPagingTo2 END)");
			// SQL Server hint that favours returning the first 11 rows quickly.
			ScrollingDistinctString.Append(" OPTION (FAST 11)");
			scmdbuf = ScrollingDistinctString.ToString();
			GXv_Object3[0] = scmdbuf;
			GXv_Object3[1] = GXv_int2;
			return GXv_Object3;
		}

		/// <summary>
		/// Applies the same filters and flags as conditional_H002W2 without ordering or paging, so
		/// the count covers every matching row.
		/// </summary>
		protected Object[] conditional_H002W3(IGxContext context, string AV7cRubDesc, short AV8cRubMon, string AV9cRubIdExt, string A36RubDesc, short A942RubMon, string A943RubIdExt, long AV6cRubId)
		{
			System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
			String scmdbuf;
			short[] GXv_int5 = new short[4];
			Object[] GXv_Object6 = new Object[2];
			scmdbuf = "";
			scmdbuf += "SELECT COUNT(*) FROM [Rubros] WITH (NOLOCK)";
			AddWhere(sWhereString, "([RubId] >= @AV6cRubId)");
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV7cRubDesc)) )
			{
				AddWhere(sWhereString, "([RubDesc] like @lV7cRubDesc)");
			}
			else
			{
				GXv_int5[1] = 1;
			}
			if ( ! (0==AV8cRubMon) )
			{
				AddWhere(sWhereString, "([RubMon] >= @AV8cRubMon)");
			}
			else
			{
				GXv_int5[2] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9cRubIdExt)) )
			{
				AddWhere(sWhereString, "([RubIdExt] like @lV9cRubIdExt)");
			}
			else
			{
				GXv_int5[3] = 1;
			}
			scmdbuf += sWhereString;
			GXv_Object6[0] = scmdbuf;
			GXv_Object6[1] = GXv_int5;
			return GXv_Object6;
		}

	}



}
