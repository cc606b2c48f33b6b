/*
 * Builds and reads the SQL for a paged lookup over the [Basicos] table. Cursor 0 returns BasDesc
 * and BasId rows whose BasId is at or above a given value, optionally filtered by a LIKE on
 * BasDesc, ordered by BasId and cut to a row-number window. Cursor 1 counts the rows under the
 * same filters. getDynamicStatement picks the builder by cursor index, cursorDefinitions supplies
 * the parameter lists once, and getResults copies each fetched row into the caller's buffers.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Http.Server;
namespace GeneXus.Programs {
	public class gx00d0__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
{
	private static GeneXus.Data.NTier.ADO.CursorDef[] def;

	protected Object[] conditional_H002X2(IGxContext context, string AV7cBasDesc, string A94BasDesc, short AV6cBasId ) {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         // Holds one flag per entry of prmH002X2, in the same order. Index 1 lines up with
         // @lV7cBasDesc and is set to 1 exactly when its LIKE clause is left out.
         short[] GXPagingFrom2 = new short[] {0,0,0,0,0,0} ;
         string sSelectString;
         string sFromString;
         string sOrderString;
         sSelectString = " [BasDesc], [BasId]";
         sFromString = " FROM [Basicos] WITH (NOLOCK)";
         sOrderString = "";
         AddWhere(sWhereString, "([BasId] >= @AV6cBasId)");
         // RTrim makes a description of only spaces count as blank, so no description filter is
         // added.
         if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV7cBasDesc))) )
         {
            AddWhere(sWhereString, "([BasDesc] like @lV7cBasDesc)");
         }
         else
         {
            GXPagingFrom2[1] = 1;
         }
         sOrderString += " ORDER BY [BasId]";
         // The outer query keeps rows whose number falls between the paging bounds, both
         // inclusive. With From 1 and To 10 it returns rows 1 to 10. If To is below From, for
         // example From 11 and To 0, the upper bound becomes the largest bigint and every row from
         // 11 on is returned.
         scmdbuf = "SELECT * FROM (SELECT " + sSelectString + ", ROW_NUMBER() OVER (" + sOrderString + " ) AS GX_ROW_NUMBER" + sFromString + sWhereString + ") AS GX_CTE WHERE GX_ROW_NUMBER >= @GXPagingFrom2 AND GX_ROW_NUMBER <= (CASE WHEN (@GXPagingTo2 < @GXPagingFrom2) THEN CAST(0x7FFFFFFFFFFFFFFF AS bigint) ELSE @GXPagingTo2 END)";
         // Asks SQL Server to optimize the plan for returning the first 11 rows quickly.
         scmdbuf += " OPTION (FAST 11)";
         return new Object[] {scmdbuf,GXPagingFrom2} ;
	}

	protected Object[] conditional_H002X3(IGxContext context, string AV7cBasDesc, string A94BasDesc, short AV6cBasId )
	{
      System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
      string scmdbuf;
      // Holds two flags for the two entries of prmH002X3, following the same rule as the page
      // query.
      short[] GXPagingFrom2 = new short[] {0,0} ;
      scmdbuf = "SELECT COUNT(*) FROM [Basicos] WITH (NOLOCK)";
      AddWhere(sWhereString, "([BasId] >= @AV6cBasId)");
      if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV7cBasDesc))) )
      {
         AddWhere(sWhereString, "([BasDesc] like @lV7cBasDesc)");
      }
      else
      {
         GXPagingFrom2[1] = 1;
      }
      scmdbuf += sWhereString;
      return new Object[] {scmdbuf,GXPagingFrom2} ;
	}

	public override Object [] getDynamicStatement( int cursor ,  IGxContext context ,  Object [] dynConstraints )
	{
		switch ( cursor )
		{
			case 0 :
					return conditional_H002X2(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (short)dynConstraints[2] );
			case 1 :
					return conditional_H002X3(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (short)dynConstraints[2] );
		}
		return base.getDynamicStatement(cursor, context, dynConstraints);
	}

	public  GeneXus.Data.NTier.ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new GeneXus.Data.NTier.ADO.Cursor[] {
		 new GeneXus.Data.NTier.ADO.ForEachCursor(def[0])
		,new GeneXus.Data.NTier.ADO.ForEachCursor(def[1])
		};
	}

	private  void cursorDefinitions( )
	{
		// def is static, so the definitions are built on the first call and shared by every
		// instance afterwards.
		if ( def == null )
		{
		 Object[] prmH002X2 ;
		 // The paging entries appear twice because each paging placeholder occurs twice in the
		 // page query.
		 prmH002X2 = new Object[] {
		 new GeneXus.Data.ADO.ParDef("@AV6cBasId",GXType.Int16,4,0) ,
		 new GeneXus.Data.ADO.ParDef("@lV7cBasDesc",GXType.NVarChar,45,0) ,
		 new GeneXus.Data.ADO.ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
		 new GeneXus.Data.ADO.ParDef("@GXPagingTo2",GXType.Int32,9,0) ,
		 new GeneXus.Data.ADO.ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
		 new GeneXus.Data.ADO.ParDef("@GXPagingTo2",GXType.Int32,9,0)
		 };
		 Object[] prmH002X3 ;
		 prmH002X3 = new Object[] {
		 new GeneXus.Data.ADO.ParDef("@AV6cBasId",GXType.Int16,4,0) ,
		 new GeneXus.Data.ADO.ParDef("@lV7cBasDesc",GXType.NVarChar,45,0)
		 };
		 def = new GeneXus.Data.NTier.ADO.CursorDef[] {
		 new GeneXus.Data.NTier.ADO.CursorDef("H002X2", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH002X2,11, GxCacheFrequency.OFF ,false,false )
		,new GeneXus.Data.NTier.ADO.CursorDef("H002X3", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH002X3,1, GxCacheFrequency.OFF ,false,false )
		 };
		}
	}

	public  void getResults( int cursor ,  GeneXus.Data.NTier.IFieldGetter rslt ,  Object[] buf )
	{
		switch ( cursor )
		{
			// Cursor 0 stores BasDesc together with its null flag, then BasId; cursor 1 stores
			// only the row count as a long.
			case 0 :
				((string[]) buf[0])[0] = rslt.getString(1, 45);
				((bool[]) buf[1])[0] = rslt.wasNull(1);
				((short[]) buf[2])[0] = rslt.getShort(2);
				break;
			case 1 :
				((long[]) buf[0])[0] = rslt.getLong(1);
				break;
		}
	}

	void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,  GeneXus.Data.NTier.IFieldSetter stmt ,  Object[] parms )
	{
		base.setParameters( cursor , stmt , parms );
	}

}

}
