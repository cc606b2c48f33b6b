/*
 * Two data store helpers, one per named data store, each declare no cursors. getCursors builds an
 * empty cursor definition table once and returns an empty array, getResults reads no fields, and
 * parameter binding goes straight to the base helper. The two classes share no state, and each
 * keeps its own static definition table.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Windows.Forms;
using GeneXus.WebControls;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class tpreftotales__tellavio_master : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			this.cursorDefinitions();
			Cursor[] cursors = new Cursor[0];
			return cursors ;
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The table is static, so the first getCursors call builds it and every instance of
			// this class then shares it.
			if ( def == null )
			{
				def = new CursorDef[0];
			}
		}

		public  void getResults( int cursor ,
                                 IFieldGetter rslt ,
                                 Object[] buf )
		{
			// No cursor number has a case, so any value falls through and buf is left as passed.
			switch ( cursor )
			{
			}
		}

		public override string getDataStoreName( )
		{
			return "TELLAVIO_MASTER";
		}

		public tpreftotales__tellavio_master( )
		{
		}
		void  GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,  GeneXus.Data.NTier.IFieldSetter stmt , params  object[] parms )  { base.setParameters(cursor, stmt, parms); }
	}

	public class tpreftotales__master : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			this.cursorDefinitions();
			Cursor[] cursors = new Cursor[0];
			return cursors ;
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[0];
			}
		}

		public  void getResults( int cursor ,
                                 IFieldGetter rslt ,
                                 Object[] buf )
		{
			switch ( cursor )
			{
			}
		}

		public override string getDataStoreName( )
		{
			// This helper has the same shape as the one above, and only this name differs.
			return "MASTER";
		}

		public tpreftotales__master( )
		{
		}
		void  GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,  GeneXus.Data.NTier.IFieldSetter stmt , params  object[] parms )  { base.setParameters(cursor, stmt, parms); }
	}

}
