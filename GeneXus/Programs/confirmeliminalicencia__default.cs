/*
 * Defines the one query this helper runs: read the PlanLice row whose PLiCorrel equals the
 * parameter, and copy its single column into the caller's buffer.
 */
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
namespace GeneXus.Programs {
	public class confirmeliminalicencia__default : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			Cursor[] cursors = new Cursor[1];
			cursors[0] = new ForEachCursor(def[0]);
			return cursors ;
		}

		private void cursorDefinitions( )
		{
			// def is static, so the definitions are built on the first call and shared by every
			// instance afterwards.
			if ( def == null )
			{
				Object[] prmH00412;
				prmH00412 = new Object[] {
				new ParDef("@PLiCorrel",GXType.Decimal,10,0)
				} ;
				def= new CursorDef[] {
					new CursorDef("H00412", "SELECT [PLiCorrel] FROM [PlanLice] WITH (NOLOCK) WHERE [PLiCorrel] = @PLiCorrel ORDER BY [PLiCorrel] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00412, 1,GxCacheFrequency.OFF,true,true )
				};
			}
		}

		public void getResults( int cursor ,
							   IFieldGetter rslt ,
							   Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					break;
			}
		}

	}

}
