/*
 * Defines two queries against the liquidation history and copies their rows into the caller's
 * buffers. P005T2 fetches one employee's row for one liquidation number, together with the
 * liquidation's date, type and description. P005T3 only returns the liquidation number if that
 * liquidation exists. The definitions are built on the first getCursors call and kept in a static
 * array shared by every instance.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Programs {
	public class arecelec__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0]),
				new ForEachCursor(def[1])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def != null )
			{
				return;
			}
			Object[] prmP005T2;
			prmP005T2 = new Object[] {
			new ParDef("@AV9HLFCorLiq",GXType.Int32,6,0) ,
			new ParDef("@AV8FunId",GXType.Int32,9,0)
			};
			Object[] prmP005T3;
			prmP005T3 = new Object[] {
			new ParDef("@AV9HLFCorLiq",GXType.Int32,6,0)
			};
			// The left joins keep the employee's row even when no matching liquidation or type
			// exists, leaving those columns null; TOP 1 returns at most one row.
			def= new CursorDef[] {
					new CursorDef("P005T2", "SELECT TOP 1 T2.[HLFch], T2.[HLTLId] AS HLTLId, T3.[TLDesc] AS HLTLDesc, T2.[HLDesc], T1.[HLFCorLiq] AS HLFCorLiq, T1.[FunId], T1.[HLFRecElec] FROM (([HisLiqFun] T1 WITH (NOLOCK) LEFT JOIN [HisLiq] T2 WITH (NOLOCK) ON T2.[HLCorLiq] = T1.[HLFCorLiq]) LEFT JOIN [TipLiqui] T3 WITH (NOLOCK) ON T3.[TLId] = T2.[HLTLId]) WHERE T1.[HLFCorLiq] = @AV9HLFCorLiq and T1.[FunId] = @AV8FunId ORDER BY T1.[HLFCorLiq], T1.[FunId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP005T2,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P005T3", "SELECT TOP 1 [HLCorLiq] FROM [HisLiq] WITH (NOLOCK) WHERE [HLCorLiq] = @AV9HLFCorLiq ORDER BY [HLCorLiq] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP005T3,1, GxCacheFrequency.OFF ,false,true )
			};
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Each nullable column is followed by its wasNull flag, giving twelve slots;
					// the two key columns read from HisLiqFun itself have no flag.
					case 0 :
					((DateTime[]) buf[0])[0] = rslt.getGXDate(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 1);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getString(3, 20);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((string[]) buf[6])[0] = rslt.getString(4, 40);
					((bool[]) buf[7])[0] = rslt.wasNull(4);
					((int[]) buf[8])[0] = rslt.getInt(5);
					((int[]) buf[9])[0] = rslt.getInt(6);
					((string[]) buf[10])[0] = rslt.getVarchar(7);
					((bool[]) buf[11])[0] = rslt.wasNull(7);
					return;
					case 1 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
			}
		}
	}

}
