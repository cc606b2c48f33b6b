/*
 * Defines two SQL Server queries over the LugarTra table, built at run time from the filter
 * values: a paged listing of TraDesc and TraId, and a row count using the same filters.
 * getDynamicStatement picks the builder by cursor index. Each builder returns the SQL text
 * together with an array flagging parameters left out of it, and getResults copies each fetched
 * row into the caller's buffers. The cursor definitions are held in a static array shared by all
 * instances.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Programs;
namespace GeneXus.Programs {
	public class gx01m0__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				 new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
			 };
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Built once on first use; later calls, from any instance, reuse the same definitions.
			if ( def == null )
			{
				 // Parameter order must match the placeholders: each paging parameter appears
				 // twice in the listing SQL, once in the lower bound and once in the CASE for the
				 // upper bound.
				 def = new CursorDef[] {
					 new CursorDef("H00312", "scmdbuf", false, GxErrorMask.GX_NOMASK|GxErrorMask.GX_MASKLOOPLOCK, false, this, new Object[] {
					new ParDef("@AV6cTraId",GXType.Int16,3,0) ,
					new ParDef("@lV7cTraDesc",GXType.NVarChar,20,0) ,
					new ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
					new ParDef("@GXPagingTo2",GXType.Int32,9,0) ,
					new ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
					new ParDef("@GXPagingTo2",GXType.Int32,9,0)} ,11, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("H00313", "scmdbuf", false, GxErrorMask.GX_NOMASK|GxErrorMask.GX_MASKLOOPLOCK, false, this, new Object[] {
					new ParDef("@AV6cTraId",GXType.Int16,3,0) ,
					new ParDef("@lV7cTraDesc",GXType.NVarChar,20,0)} ,1, GxCacheFrequency.OFF ,false,false )
				 };
			}
		}
		public void getResults( int cursor ,
                             IFieldGetter rslt ,
                             Object[] buf )
		{
			switch ( cursor )
			{
				// Listing row: a description of up to 20 characters plus its null flag, then the
				// identifier as a short.
				case 0 :
					((String[]) buf[0])[0] = rslt.getString(1, 20);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((short[]) buf[2])[0] = rslt.getShort(2);
					return;
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					return;
			}
		}

		protected Object[] conditional_H00312(IGxContext context, String AV7cTraDesc, String A130TraDesc ,
																		  short AV6cTraId )
		{
			System.Text.StringBuilder sWhereStringCalc00312;
			sWhereStringCalc00312 = new System.Text.StringBuilder();
			String sSelectString;
			short[] GXv_int1;
			GXv_int1 = new short [6] ;
			Object[] GXv_Object2;
			GXv_Object2 = new Object[2] ;
			sSelectString = " [TraDesc], [TraId]";
			String sFromString;
			sFromString = " FROM [LugarTra] WITH (NOLOCK)";
			String sOrderString;
			sOrderString = "";
			AddWhere(sWhereStringCalc00312, "([TraId] >= @AV6cTraId)");
			// A blank or all-spaces description adds no LIKE clause; setting index 1 then flags
			// the @lV7cTraDesc parameter as absent from the SQL.
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV7cTraDesc))) )
			{
				AddWhere(sWhereStringCalc00312, "([TraDesc] like @lV7cTraDesc)");
			}
			else
			{
				GXv_int1[1] = 1;
			}
			sOrderString += " ORDER BY [TraId]";
			string sDynamicCall;
			// Rows are numbered in TraId order and only those between the paging bounds are kept.
			// With From 11 and To 20, rows 11 to 20 come back, while a To below From, such as 0,
			// lifts the upper bound to the bigint maximum and returns everything from row 11 on.
			// NOLOCK reads without shared locks, so uncommitted rows can appear.
			sDynamicCall = "SELECT * FROM (SELECT " + sSelectString+", ROW_NUMBER() OVER (" + sOrderString + " ) AS GX_ROW_NUMBER" + sFromString + sWhereStringCalc00312.ToString() + ") AS GX_CTE WHERE GX_ROW_NUMBER >= @GXPagingFrom2 AND GX_ROW_NUMBER <= (CASE WHEN (@GXPagingTo2 < @GXPagingFrom2) THEN CAST(0x7FFFFFFFFFFFFFFF AS bigint) ELSE @GXPagingTo2 END)" ;
			sDynamicCall += " OPTION (FAST 11)";
			GXv_Object2[0] = sDynamicCall;
			GXv_Object2[1] = GXv_int1;
			return GXv_Object2 ;
		}

		protected Object[] conditional_H00313(IGxContext context, String AV7cTraDesc, String A130TraDesc ,
																		  short AV6cTraId )
		{
			System.Text.StringBuilder sWhereStringCalc00313;
			sWhereStringCalc00313 = new System.Text.StringBuilder();
			String sSelectString;
			short[] GXv_int3;
			GXv_int3 = new short [2] ;
			Object[] GXv_Object4;
			GXv_Object4 = new Object[2] ;
			// Counts with the same filters as the listing but no paging, so the total covers every
			// matching row.
			sSelectString = "SELECT COUNT(*) FROM [LugarTra] WITH (NOLOCK)";
			AddWhere(sWhereStringCalc00313, "([TraId] >= @AV6cTraId)");
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV7cTraDesc))) )
			{
				AddWhere(sWhereStringCalc00313, "([TraDesc] like @lV7cTraDesc)");
			}
			else
			{
				GXv_int3[1] = 1;
			}
			string sDynamicCall;
			sDynamicCall = sSelectString+sWhereStringCalc00313.ToString();
			GXv_Object4[0] = sDynamicCall;
			GXv_Object4[1] = GXv_int3;
			return GXv_Object4 ;
		}

		public override Object [] getDynamicStatement(int cursor, IGxContext context, Object [] dynConstraints)
		{
			switch ( cursor )
			{
					case 0 :
						return conditional_H00312(context, (String)dynConstraints[0] , (String)dynConstraints[1] , (short)dynConstraints[2] );
					case 1 :
						return conditional_H00313(context, (String)dynConstraints[0] , (String)dynConstraints[1] , (short)dynConstraints[2] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

	}

}
