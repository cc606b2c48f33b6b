/*
 * Supplies the data-store definition for one cursor that selects rows of NotifAG whose NotiFunId
 * equals a parameter and whose NotiEstado is 'P', newest NotiFecha first. cursorDefinitions builds
 * the static CursorDef array, getCursors wraps it in a ForEachCursor, and getResults copies each
 * fetched row's five columns into the caller's buffers.
 */
using System;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Mail;

namespace GeneXus.Programs {
	public class notificaciones__default : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			Cursor[] cursors = new Cursor[1];
			cursors[0] = new ForEachCursor(def[0]);
			return cursors;
		}

		private void cursorDefinitions( )
		{
			// def is static, so the definition is built on first use and then shared by every
			// instance.
			if ( def == null )
			 {
				 Object[] prmH004V2;
				 prmH004V2 = new Object[] {
				 new ParDef("@AV5FunId",GXType.Int32,9,0)
				};
				def= new CursorDef[] {
					 new CursorDef("H004V2", "SELECT [NotiTipo], [NotiEstado], [NotiFunId], [NotiDesc], [NotiFecha] FROM [NotifAG] WITH (NOLOCK) WHERE ([NotiFunId] = @AV5FunId) AND ([NotiEstado] = 'P') ORDER BY [NotiFunId] DESC, [NotiFecha] DESC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH004V2, 100,GxCacheFrequency.OFF,false,false )
				};
			 }
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			// Only cursor 0 is handled, and any other index leaves buf untouched; each column is
			// read in SELECT order into element 0 of its buffer array.
			switch ( cursor )
			{
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 20);
					((string[]) buf[1])[0] = rslt.getString(2, 1);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((DateTime[]) buf[4])[0] = rslt.getGXDate(5);
					return;
			}
		}

		void IDataStoreHelper.setParameters( int cursor ,
                                             IFieldSetter stmt ,
                                             Object[] parms )
		{
			base.setParameters(cursor, stmt, parms);
		}

	}

}
