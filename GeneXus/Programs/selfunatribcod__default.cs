/*
 * Holds the SQL for three SQL Server cursors over the FunAtrCo and FunAtrib tables. Cursor 0 is a
 * paged list of FunAtrCo rows joined to FunAtrib for one FunAId, cursor 1 counts the same rows,
 * and cursor 2 looks up FunADescri for a FunAId. The list and count text is built per call in
 * getDynamicStatement, which adds the code and description filters only when they are given; the
 * lookup text is fixed. cursorDefinitions binds each cursor to its parameter list, and getResults
 * copies each fetched row into the caller's buffers in SELECT column order.
 */
using System;
using System.Text;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Web;
namespace GeneXus.Programs {
	public class selfunatribcod__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				 new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
			 };
		}

		/// <summary>
		/// Cursors 0 and 1 are built at run time from dynConstraints, taken in this order: code
		/// filter, description filter, the two row values, description pattern and FunAId. Cursor 2
		/// falls through to the base class.
		/// </summary>
		public override Object[] getDynamicStatement(int cursor, IGxContext context, Object[] dynConstraints )
		{
			switch ( cursor )
			{
					case 0 :
						return conditional_H00422(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (short)dynConstraints[5] );
					case 1 :
						return conditional_H00423(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (short)dynConstraints[5] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		protected Object[] conditional_H00422(IGxContext context, string AV7AtrCCodF ,
					 string AV9AtrCDesF ,
					 string A1293AtrCCod ,
					 string A1294AtrCDes ,
					 string AV8AtrCDesB ,
					 short A1205FunAId )
		{
			StringBuilder sWhereString = new StringBuilder();
			string scmdbuf;
			// Holds one flag per entry of prmH00422 (seven, with the paging pair listed twice). A
			// flag is set to 1 when a filter's clause is left out: index 1 for the code, index 2
			// for the description.
			short[] GXv_int3 = new short[7];
			Object[] GXv_Object4 = new Object[2];
			// NOLOCK reads without taking shared locks, and ROW_NUMBER numbers the rows by FunAId
			// so the outer query can cut out one page.
			scmdbuf = "SELECT * FROM (SELECT " + " T1.[FunAId], T2.[FunADescri], T1.[AtrCDes], T1.[AtrCCod]" + ", ROW_NUMBER() OVER (" + " ORDER BY T1.[FunAId]" + " ) AS GX_ROW_NUMBER" + " FROM ([FunAtrCo] T1 WITH (NOLOCK) INNER JOIN [FunAtrib] T2 WITH (NOLOCK) ON T2.[FunAId] = T1.[FunAId])";
			AddWhere(sWhereString, "(T1.[FunAId] = @FunAId)");
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV7AtrCCodF))) )
			{
				AddWhere(sWhereString, "(T1.[AtrCCod] = @AV7AtrCCodF)");
			}
			else
			{
				GXv_int3[1] = 1;
			}
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV9AtrCDesF))) )
			{
				AddWhere(sWhereString, "(T1.[AtrCDes] like @lV8AtrCDesB)");
			}
			else
			{
				GXv_int3[2] = 1;
			}
			// Page window: with From 11 and To 20, rows 11 to 20 are kept. If To is below From,
			// the upper bound becomes the largest bigint and every row from From on is returned.
			scmdbuf = scmdbuf + sWhereString + ") AS GX_CTE WHERE GX_ROW_NUMBER >= @GXPagingFrom2 AND GX_ROW_NUMBER <= (CASE WHEN (@GXPagingTo2 < @GXPagingFrom2) THEN CAST(0x7FFFFFFFFFFFFFFF AS bigint) ELSE @GXPagingTo2 END)";
			scmdbuf = scmdbuf + " OPTION (FAST 7)";
			GXv_Object4[0] = scmdbuf;
			GXv_Object4[1] = GXv_int3;
			return GXv_Object4;
		}

		protected Object[] conditional_H00423(IGxContext context, string AV7AtrCCodF ,
					 string AV9AtrCDesF ,
					 string A1293AtrCCod ,
					 string A1294AtrCDes ,
					 string AV8AtrCDesB ,
					 short A1205FunAId )
		{
			StringBuilder sWhereString = new StringBuilder();
			string scmdbuf;
			short[] GXv_int6 = new short[3];
			Object[] GXv_Object7 = new Object[2];
			// Uses the same join and filters as cursor 0, so its count matches the rows that
			// listing can page through. There is no paging here, and its three flags match
			// prmH00423.
			scmdbuf = "SELECT COUNT(*) FROM ([FunAtrCo] T1 WITH (NOLOCK) INNER JOIN [FunAtrib] T2 WITH (NOLOCK) ON T2.[FunAId] = T1.[FunAId])";
			AddWhere(sWhereString, "(T1.[FunAId] = @FunAId)");
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV7AtrCCodF))) )
			{
				AddWhere(sWhereString, "(T1.[AtrCCod] = @AV7AtrCCodF)");
			}
			else
			{
				GXv_int6[1] = 1;
			}
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV9AtrCDesF))) )
			{
				AddWhere(sWhereString, "(T1.[AtrCDes] like @lV8AtrCDesB)");
			}
			else
			{
				GXv_int6[2] = 1;
			}
			scmdbuf = scmdbuf + sWhereString;
			GXv_Object7[0] = scmdbuf;
			GXv_Object7[1] = GXv_int6;
			return GXv_Object7;
		}

		public void getResults( int cursor ,
                                             IFieldGetter rslt ,
                                             Object[] buf )
		{
			switch ( cursor )
			{
					// Columns arrive as FunAId, FunADescri, AtrCDes and AtrCCod, and buf[3]
					// records whether AtrCDes was NULL.
					case 0 :
						((short[])buf[0])[0] = rslt.getShort(1);
						((string[])buf[1])[0] = rslt.getString(2, 50);
						((string[])buf[2])[0] = rslt.getString(3, 50);
						((bool[])buf[3])[0] = rslt.wasNull(3);
						((string[])buf[4])[0] = rslt.getString(4, 200);
						return;
					case 1 :
						((long[])buf[0])[0] = rslt.getLong(1);
						return;
					case 2 :
						((string[])buf[0])[0] = rslt.getString(1, 50);
						return;
			}
		}

		void IDataStoreHelper.setParameters( int cursor ,
                                                IFieldSetter stmt ,
                                                Object[] parms )
		{
			base.setParameters(cursor, stmt, parms);
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The definitions are static and built once, on the first getCursors call, then shared
			// by every instance.
			if ( def == null )
			{
				 Object[] prmH00424;
				 prmH00424 = new Object[] {
				new ParDef("@FunAId",GXType.Int16,4,0)
				};
				 Object[] prmH00422;
				 prmH00422 = new Object[] {
				new ParDef("@FunAId",GXType.Int16,4,0) ,
				new ParDef("@AV7AtrCCodF",GXType.Char,200,0) ,
				new ParDef("@lV8AtrCDesB",GXType.Char,80,0) ,
				new ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
				new ParDef("@GXPagingTo2",GXType.Int32,9,0) ,
				new ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
				new ParDef("@GXPagingTo2",GXType.Int32,9,0)
				};
				 Object[] prmH00423;
				 prmH00423 = new Object[] {
				new ParDef("@FunAId",GXType.Int16,4,0) ,
				new ParDef("@AV7AtrCCodF",GXType.Char,200,0) ,
				new ParDef("@lV8AtrCDesB",GXType.Char,80,0)
				};
				 def = new CursorDef[] {
					new CursorDef("H00422", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00422,7, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("H00423", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00423,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("H00424", "SELECT [FunADescri] FROM [FunAtrib] WITH (NOLOCK) WHERE [FunAId] = @FunAId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00424,1, GxCacheFrequency.OFF ,true,false )
				};
			}
		}

	}

}
