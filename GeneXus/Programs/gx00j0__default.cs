/*
 * Supplies two SQL Server cursors over the Cargos table: a paged list of CarDesc2, CarDesc1 and
 * CarId, and a row count. Both apply the same filters: CarId at or above a given value, plus a
 * LIKE match on each description only when its filter is not blank. getDynamicStatement builds the
 * SQL text at run time and also returns, per parameter position, flags for the parameters whose
 * clause was left out. getResults copies each fetched row into the caller's buffers in column
 * order.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs
{
	public class gx00j0__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Cursor index 0 is the paged list and index 1 the count; getResults and
		/// getDynamicStatement use the same numbering.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				, new ForEachCursor(def[1])
			};
		}

		/// <summary>
		/// Static, so it is built once and shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 // Paging parameters appear twice in the list because each occurs twice in the SQL
				 // text.
				 def = new CursorDef[] {
					 new CursorDef("H00272", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, new Object[] {
					new ParDef("@AV6cCarId",GXType.Int16,4,0) ,
					new ParDef("@lV7cCarDesc1",GXType.NVarChar,20,0) ,
					new ParDef("@lV8cCarDesc2",GXType.NVarChar,20,0) ,
					new ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
					new ParDef("@GXPagingTo2",GXType.Int32,9,0) ,
					new ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
					new ParDef("@GXPagingTo2",GXType.Int32,9,0)} , 11, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("H00273", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, new Object[] {
					new ParDef("@AV6cCarId",GXType.Int16,4,0) ,
					new ParDef("@lV7cCarDesc1",GXType.NVarChar,20,0) ,
					new ParDef("@lV8cCarDesc2",GXType.NVarChar,20,0)} , 1, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
				// Columns follow the SELECT order: 1 is CarDesc2, 2 is CarDesc1 and 3 is CarId,
				// with null flags for the two descriptions.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 20);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 20);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((short[]) buf[4])[0] = rslt.getShort(3);
					break;
				// The count cursor returns a single bigint.
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					break;
			}
		}

		public override Object[] getDynamicStatement( int cursor ,
                                                      IGxContext context ,
                                                      Object[] dynConstraints )
		{
			switch ( cursor )
			{
				case 0 :
					// dynConstraints is read by position: 0 and 1 are the description filters and
					// 4 is the minimum CarId.
					return conditional_H00272(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (short)dynConstraints[4] );
				case 1 :
					return conditional_H00273(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (short)dynConstraints[4] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		protected Object[] conditional_H00272(IGxContext context, string AV7cCarDesc1 ,
                                              string AV8cCarDesc2 ,
                                              string A116CarDesc1 ,
                                              string A117CarDesc2 ,
                                              short AV6cCarId )
		{
			System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
			string scmdbuf;
			// One flag per parameter of H00272, seven in all; setting index 1 or 2 marks
			// lV7cCarDesc1 or lV8cCarDesc2 as unused.
			short[] GXv_int4 = new short[7];
			Object[] GXv_Object5 = new Object[2];
			string sSelectString;
			string sFromString;
			string sOrderString;
			sSelectString = " [CarDesc2], [CarDesc1], [CarId]";
			sFromString = " FROM [Cargos] WITH (NOLOCK)";
			sOrderString = "";
			AddWhere(sWhereString, "([CarId] >= @AV6cCarId)");
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV7cCarDesc1)) )
			{
				AddWhere(sWhereString, "([CarDesc1] like @lV7cCarDesc1)");
			}
			else
			{
				GXv_int4[1] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8cCarDesc2)) )
			{
				AddWhere(sWhereString, "([CarDesc2] like @lV8cCarDesc2)");
			}
			else
			{
				GXv_int4[2] = 1;
			}
			sOrderString += " ORDER BY [CarId]";
			// Rows are numbered by CarId and kept from From to To; if To is less than From the
			// upper bound becomes the largest bigint. From 1 and To 10 gives rows 1–10, while From
			// 11 and To 0 gives row 11 onward.
			scmdbuf = "SELECT * FROM (SELECT " + sSelectString + ", ROW_NUMBER() OVER (" + sOrderString + " ) AS GX_ROW_NUMBER" + sFromString + sWhereString + ") AS GX_CTE WHERE GX_ROW_NUMBER >= @GXPagingFrom2 AND GX_ROW_NUMBER <= (CASE WHEN (@GXPagingTo2 < @GXPagingFrom2) THEN CAST(0x7FFFFFFFFFFFFFFF AS bigint) ELSE @GXPagingTo2 END)";
			// Asks SQL Server to optimize for returning the first 11 rows quickly.
			scmdbuf = scmdbuf + " OPTION (FAST 11)";
			GXv_Object5[0] = scmdbuf;
			GXv_Object5[1] = GXv_int4;
			return GXv_Object5 ;
		}

		protected Object[] conditional_H00273(IGxContext context, string AV7cCarDesc1 ,
                                              string AV8cCarDesc2 ,
                                              string A116CarDesc1 ,
                                              string A117CarDesc2 ,
                                              short AV6cCarId )
		{
			System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
			string scmdbuf;
			// Three flags, one per H00273 parameter, with the same indexing as in the paged
			// cursor.
			short[] GXv_int7 = new short[3];
			Object[] GXv_Object8 = new Object[2];
			scmdbuf = "SELECT COUNT(*) FROM [Cargos] WITH (NOLOCK)";
			AddWhere(sWhereString, "([CarId] >= @AV6cCarId)");
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV7cCarDesc1)) )
			{
				AddWhere(sWhereString, "([CarDesc1] like @lV7cCarDesc1)");
			}
			else
			{
				GXv_int7[1] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8cCarDesc2)) )
			{
				AddWhere(sWhereString, "([CarDesc2] like @lV8cCarDesc2)");
			}
			else
			{
				GXv_int7[2] = 1;
			}
			// The count has no paging or ordering, only the shared filters.
			scmdbuf = scmdbuf + sWhereString;
			GXv_Object8[0] = scmdbuf;
			GXv_Object8[1] = GXv_int7;
			return GXv_Object8 ;
		}

	}

}
