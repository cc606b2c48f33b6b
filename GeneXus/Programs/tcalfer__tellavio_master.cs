/*
 * Data store helper for the store named "TELLAVIO_MASTER" that defines no statements. getCursors
 * returns an empty array, and getResults returns at once with nothing to read.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.Types;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Diagnostics;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Procedure;
using System.Web.Services;
using System.Web.Services.Protocols;
using GeneXus.Programs;
namespace GeneXus.Programs {
	public class tcalfer__tellavio_master : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				};
		}

		/// <summary>
		/// Set once to an empty array on first use and shared by all instances.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
			   def = new CursorDef[] {
			    };
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			return  ;
		}

		public override string getDataStoreName( )
		{
			return "TELLAVIO_MASTER";
		}

	}

}
