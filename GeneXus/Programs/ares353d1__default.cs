/*
 * Holds two read-only cursor definitions for a data store provider. Cursor 0 reads the
 * configuration row whose CfId is 0, and cursor 1 reads the employee whose FunId equals a
 * parameter taken from a global SDT's Funid. getResults copies each column into the caller's
 * single-element arrays. A boolean flag beside each nullable column records whether it was NULL.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
	public class ares353d1__default: DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// The array is static and filled lazily on the first call, so all instances share one set
		/// of definitions.
		/// </summary>
		private static CursorDef[] def;

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			Cursor[] cursors = new Cursor[2];
			cursors[0] = new ForEachCursor(def[0]);
			// Both cursors are ForEachCursor reads, and each is defined with a row count of 1.
			cursors[1] = new ForEachCursor(def[1]);
			return cursors ;
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 def = new CursorDef[2] {
					 new CursorDef("P005U2", "SELECT [CfId], [CfEmpresa], [CfRUC] FROM [Configur] WITH (NOLOCK) WHERE [CfId] = 0 ORDER BY [CfId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					} ,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P005U3", "SELECT [FunId], [FunApeNom], [FunDocumNr] FROM [Funciona] WITH (NOLOCK) WHERE [FunId] = @AV39SdtGlobal__Funid ORDER BY [FunId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					new ParDef("@AV39SdtGlobal__Funid",GXType.Int32,9,0)
					} ,1, GxCacheFrequency.OFF ,true,true )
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
							((short[]) buf[0])[0] = rslt.getShort(1);
							((string[]) buf[1])[0] = rslt.getString(2, 50);
							((bool[]) buf[2])[0] = rslt.wasNull(2);
							((string[]) buf[3])[0] = rslt.getString(3, 14);
							((bool[]) buf[4])[0] = rslt.wasNull(3);
							break;
						case 1 :
							((int[]) buf[0])[0] = rslt.getInt(1);
							((string[]) buf[1])[0] = rslt.getString(2, 35);
							((string[]) buf[2])[0] = rslt.getString(3, 15);
							((bool[]) buf[3])[0] = rslt.wasNull(3);
							break;
				}
		}

		public ares353d1__default(  )
		{
		}

		void IDataStoreHelper.setParameters( int cursor ,
                                             IFieldSetter setter ,
                                             Object[] buf )
		{
			base.setParameters(cursor, setter, buf);
		}

	}
}
