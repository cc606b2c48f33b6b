/*
 * Defines two SQL Server queries over Concept2, filtered by an exact ConId and a minimum ExpConId.
 * One query returns a numbered page of (ConId, ExpConId) rows and the other counts the matching
 * rows. getCursors builds the definitions once into the static def array and wraps them in the
 * same order. getResults copies each fetched row into the caller's buffers by that cursor index.
 */
using System;
using System.Data.Common;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Programs
{
	public class gx00s1__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions( );
			return new Cursor[] {new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmH00342;
				 prmH00342 = new Object[] {
				new ParDef("@AV7pConId",GXType.Int16,4,0) ,
				new ParDef("@AV6cExpConId",GXType.Int16,4,0) ,
				new ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
				new ParDef("@GXPagingTo2",GXType.Int32,9,0)
				} ;
				 Object[] prmH00343;
				 prmH00343 = new Object[] {
				new ParDef("@AV7pConId",GXType.Int16,4,0) ,
				new ParDef("@AV6cExpConId",GXType.Int16,4,0)
				} ;
				def= new CursorDef[] {
					new CursorDef("H00342", "SELECT * FROM (SELECT  [ConId], [ExpConId], ROW_NUMBER() OVER ( ORDER BY [ConId], [ExpConId] ) AS GX_ROW_NUMBER FROM [Concept2] WITH (NOLOCK) WHERE [ConId] = @AV7pConId and [ExpConId] >= @AV6cExpConId) AS GX_CTE WHERE GX_ROW_NUMBER >= @GXPagingFrom2 AND GX_ROW_NUMBER <= (CASE WHEN (@GXPagingTo2 < @GXPagingFrom2) THEN CAST(0x7FFFFFFFFFFFFFFF AS bigint) ELSE @GXPagingTo2 END)",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00342,11, GxCacheFrequency.OFF ,false,false ) ,
					new CursorDef("H00343", "SELECT COUNT(*) FROM [Concept2] WITH (NOLOCK) WHERE [ConId] = @AV7pConId and [ExpConId] >= @AV6cExpConId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00343,1, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		public void getResults( int cursor ,
				IFieldGetter rslt ,
				Object[] buf )
		{ switch (cursor)
			{
				// Cursor 0 fills two short buffers with ConId and ExpConId in column order.
				case 0 :
				((short[]) buf[0])[0] = rslt.getShort(1);
				((short[]) buf[1])[0] = rslt.getShort(2);
				return;
				// Cursor 1 returns the single COUNT(*) value in a long buffer.
				case 1 :
				((long[]) buf[0])[0] = rslt.getLong(1);
				return;
			}
		}
	}

}
