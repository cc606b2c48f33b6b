/*
 * Holds the two SQL Server queries behind a paged lookup on Billetes, filtered by a minimum
 * BilValor. The first query returns one page of values in ascending order. The second counts every
 * matching row for the pager. The query definitions are built once into the static def field and
 * shared by all instances. getCursors wraps them in new cursors on each call, and getResults
 * copies the single column of the current row into the caller's buffer by cursor index.
 */
using System;
using GeneXus.Data.ADO;
using GeneXus.Data;
using GeneXus.Data.NTier;
using System.Web;
using GeneXus.Cryptography;
namespace GeneXus.Programs {
	public class gx00f0__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Null until the first getCursors call, then reused by every instance.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			GeneXus.Data.NTier.ADO.Cursor[] cursors = new GeneXus.Data.NTier.ADO.Cursor[2];
			cursors[0] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[0]);
			cursors[1] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[1]);
			return cursors;
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmH002Z2;
				 // BilValor is decimal(9,2), and the paging bounds are 1-based row numbers.
				 prmH002Z2 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@AV6cBilValor",GXType.Decimal,9,2) ,
				new GeneXus.Data.ADO.ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
				new GeneXus.Data.ADO.ParDef("@GXPagingTo2",GXType.Int32,9,0)
				} ;
				Object[] prmH002Z3;
				 prmH002Z3 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@AV6cBilValor",GXType.Decimal,9,2)
				} ;
				// Rows From..To are inclusive, so From=11, To=20 yields rows 11 through 20. If To
				// is less than From, the upper bound becomes the largest bigint, so From=11, To=0
				// yields row 11 onward.
				def= new GeneXus.Data.NTier.ADO.CursorDef[] {
					new GeneXus.Data.NTier.ADO.CursorDef("H002Z2", "SELECT * FROM (SELECT  [BilValor], ROW_NUMBER() OVER ( ORDER BY [BilValor] ) AS GX_ROW_NUMBER FROM [Billetes] WITH (NOLOCK) WHERE [BilValor] >= @AV6cBilValor) AS GX_CTE WHERE GX_ROW_NUMBER >= @GXPagingFrom2 AND GX_ROW_NUMBER <= (CASE WHEN (@GXPagingTo2 < @GXPagingFrom2) THEN CAST(0x7FFFFFFFFFFFFFFF AS bigint) ELSE @GXPagingTo2 END)",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH002Z2,11, GxCacheFrequency.OFF ,false,false )
					,new GeneXus.Data.NTier.ADO.CursorDef("H002Z3", "SELECT COUNT(*) FROM [Billetes] WITH (NOLOCK) WHERE [BilValor] >= @AV6cBilValor ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH002Z3,1, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
				// Cursor 0 expects buf[0] to be a decimal array, and cursor 1 expects a long array
				// holding the count. Any other index writes nothing.
				case 0 :
					((decimal[]) buf[0])[0] = rslt.getDecimal(1);
					return;
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					return;
			}
		}

                void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,
                                                    GeneXus.Data.NTier.IFieldSetter stmt ,
                                                    Object[] parms)
                {
                       // Binds parameters through the base helper in the order given by the ParDef
                       // arrays.
                       base.setParameters(cursor, stmt, parms);
                }
	}
}
