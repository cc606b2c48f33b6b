/*
 * Defines two SQL Server queries over ScrCamp1 for rows matching a given ScrCamId whose ScrClasId
 * fits a LIKE pattern, and copies their columns into caller buffers. Cursor 0 returns one page of
 * matching rows and cursor 1 returns how many rows match in total. Both cursors read without
 * locks.
 */
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
namespace GeneXus.Programs
{
	public class gx0221__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			new ForEachCursor(def[0])
			, new ForEachCursor(def[1])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The definitions are built once per process and shared by all instances through the
			// static field.
			if ( def == null )
			{
				Object[] prmH003G2 ;
				prmH003G2 = new Object[] {
				new ParDef("@AV7pScrCamId",GXType.NVarChar,40,0) ,
				new ParDef("@lV6cScrClasId",GXType.NVarChar,1,0) ,
				new ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
				new ParDef("@GXPagingTo2",GXType.Int32,9,0)
				} ;
				Object[] prmH003G3 ;
				prmH003G3 = new Object[] {
				new ParDef("@AV7pScrCamId",GXType.NVarChar,40,0) ,
				new ParDef("@lV6cScrClasId",GXType.NVarChar,1,0)
				} ;
				// ROW_NUMBER follows the ORDER BY, so the paging bounds are inclusive row
				// positions. When GXPagingTo2 is below GXPagingFrom2, the upper bound becomes the
				// largest bigint value, so the page reads every row from the starting position
				// onward.
				def= new CursorDef[] {
					new CursorDef("H003G2", "SELECT * FROM (SELECT  [ScrCamId], [ScrClasId], ROW_NUMBER() OVER ( ORDER BY [ScrCamId], [ScrClasId] ) AS GX_ROW_NUMBER FROM [ScrCamp1] WITH (NOLOCK) WHERE ([ScrCamId] = @AV7pScrCamId) AND ([ScrClasId] like @lV6cScrClasId)) AS GX_CTE WHERE GX_ROW_NUMBER >= @GXPagingFrom2 AND GX_ROW_NUMBER <= (CASE WHEN (@GXPagingTo2 < @GXPagingFrom2) THEN CAST(0x7FFFFFFFFFFFFFFF AS bigint) ELSE @GXPagingTo2 END)",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003G2,11, GxCacheFrequency.OFF ,false,false )
				,new CursorDef("H003G3", "SELECT COUNT(*) FROM [ScrCamp1] WITH (NOLOCK) WHERE ([ScrCamId] = @AV7pScrCamId) AND ([ScrClasId] like @lV6cScrClasId) ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003G3,1, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
					// Copies a 40-character ScrCamId and a 1-character ScrClasId into the first
					// slot of each string buffer.
					case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 40);
						((string[]) buf[1])[0] = rslt.getString(2, 1);
						return;
					// The COUNT result goes into the first long buffer.
					case 1 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						return;
			}
		}

	}

}
