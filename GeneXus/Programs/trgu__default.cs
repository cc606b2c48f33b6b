/*
 * Gives the GeneXus data layer the SQL cursors for three data stores. For TELLAVIO_MASTER there
 * are ten statements on table U, which has a key UClave and a text column UData: fetches by key
 * with and without a lock, an existence check, next and previous key lookup, insert, update,
 * delete and a scan of all keys. getCursors builds the definitions once, then wraps each one in a
 * cursor at the same index. getResults then copies the current row into the caller's buffers for
 * that index. The MASTER and default helpers define no cursors.
 */
using System;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class trgu__tellavio_master : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Static and shared by every instance. It stays null until the first getCursors call fills
		/// it through cursorDefinitions.
		/// </summary>
		private static CursorDef[] def;

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Array positions must match def indexes, since callers select cursors by number.
			// Positions 6 to 8 are the insert, update and delete statements, which return no rows,
			// so getResults has no case for them.
			return new Cursor[]{
				new ForEachCursor(def[0]),
				new ForEachCursor(def[1]),
				new ForEachCursor(def[2]),
				new ForEachCursor(def[3]),
				new ForEachCursor(def[4]),
				new ForEachCursor(def[5]),
				new UpdateCursor(def[6])
				,new UpdateCursor(def[7])
				,new UpdateCursor(def[8])
				,new ForEachCursor(def[9])
			};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// Each parameter array lists its ParDefs in the order of the statement's @
				// placeholders. Key parameters are 50 characters and data parameters are 500,
				// matching the sizes read back in getResults.
				Object[] prmT002Z2;
				prmT002Z2 = new Object[] {
				new ParDef("@UClave",GXType.NChar,50,0)
				};
				Object[] prmT002Z3;
				 prmT002Z3 = new Object[] {
				new ParDef("@UClave",GXType.NChar,50,0)
				};
				Object[] prmT002Z4;
				 prmT002Z4 = new Object[] {
				new ParDef("@UClave",GXType.NChar,50,0)
				};
				Object[] prmT002Z5;
				 prmT002Z5 = new Object[] {
				new ParDef("@UClave",GXType.NChar,50,0)
				};
				Object[] prmT002Z6;
				 prmT002Z6 = new Object[] {
				new ParDef("@UClave",GXType.NChar,50,0)
				};
				Object[] prmT002Z7;
				 prmT002Z7 = new Object[] {
				new ParDef("@UClave",GXType.NChar,50,0)
				};
				Object[] prmT002Z8;
				 prmT002Z8 = new Object[] {
				new ParDef("@UClave",GXType.NChar,50,0) ,
				new ParDef("@UData",GXType.NChar,500,0)
				};
				// UData comes before UClave here because the UPDATE names the SET value before the
				// WHERE key.
				Object[] prmT002Z9;
				 prmT002Z9 = new Object[] {
				new ParDef("@UData",GXType.NChar,500,0) ,
				new ParDef("@UClave",GXType.NChar,50,0)
				};
				Object[] prmT002Z10;
				 prmT002Z10 = new Object[] {
				new ParDef("@UClave",GXType.NChar,50,0)
				};
				// No parameters, because the full key scan has no filter.
				Object[] prmT002Z11;
				 prmT002Z11 = new Object[] {
				};
				// T002Z2 reads with UPDLOCK so the fetched row stays locked for a following update
				// or delete, while the other reads use NOLOCK. T002Z6 and T002Z7 return the
				// nearest greater or smaller key: with keys A, B and C, passing B gives C and A
				// respectively.
				def= new CursorDef[] {
					new CursorDef("T002Z2", "SELECT [UClave], [UData] FROM [TELLAVIO_MASTER]..[U] WITH (UPDLOCK) WHERE [UClave] = @UClave ",true, GxErrorMask.GX_NOMASK, false, this,prmT002Z2, 1,GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T002Z3", "SELECT [UClave], [UData] FROM [TELLAVIO_MASTER]..[U] WITH (NOLOCK) WHERE [UClave] = @UClave ",true, GxErrorMask.GX_NOMASK, false, this,prmT002Z3, 1,GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T002Z4", "SELECT TM1.[UClave], TM1.[UData] FROM [TELLAVIO_MASTER]..[U] TM1 WITH (NOLOCK) WHERE TM1.[UClave] = @UClave ORDER BY TM1.[UClave]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT002Z4, 100,GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T002Z5", "SELECT [UClave] FROM [TELLAVIO_MASTER]..[U] WITH (NOLOCK) WHERE [UClave] = @UClave  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT002Z5, 1,GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T002Z6", "SELECT TOP 1 [UClave] FROM [TELLAVIO_MASTER]..[U] WITH (NOLOCK) WHERE ( [UClave] > @UClave) ORDER BY [UClave]  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT002Z6, 1,GxCacheFrequency.OFF ,true,true )
					,new CursorDef("T002Z7", "SELECT TOP 1 [UClave] FROM [TELLAVIO_MASTER]..[U] WITH (NOLOCK) WHERE ( [UClave] < @UClave) ORDER BY [UClave] DESC  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT002Z7, 1,GxCacheFrequency.OFF ,true,true )
					,new CursorDef("T002Z8", "INSERT INTO [TELLAVIO_MASTER]..[U]([UClave], [UData]) VALUES(@UClave, @UData)", GxErrorMask.GX_NOMASK,prmT002Z8)
					,new CursorDef("T002Z9", "UPDATE [TELLAVIO_MASTER]..[U] SET [UData]=@UData  WHERE [UClave] = @UClave", GxErrorMask.GX_NOMASK,prmT002Z9)
					,new CursorDef("T002Z10", "DELETE FROM [TELLAVIO_MASTER]..[U]  WHERE [UClave] = @UClave", GxErrorMask.GX_NOMASK,prmT002Z10)
					,new CursorDef("T002Z11", "SELECT [UClave] FROM [TELLAVIO_MASTER]..[U] WITH (NOLOCK) ORDER BY [UClave]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT002Z11, 100,GxCacheFrequency.OFF ,true,false )
				};
			}
		}

		/// <summary>
		/// Each buf entry is a one-element string array for one column. getString takes a 1-based
		/// column and its size, 50 for UClave and 500 for UData. Cursors 0 to 2 fill key and data,
		/// while 3, 4, 5 and 9 fill only the key. Any other cursor number leaves buf unchanged.
		/// </summary>
		public void getResults( int cursor ,IFieldGetter rslt ,Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
				((string[]) buf[0])[0] = rslt.getString(1, 50);
				((string[]) buf[1])[0] = rslt.getString(2, 500);
				break;
				case 1 :
				((string[]) buf[0])[0] = rslt.getString(1, 50);
				((string[]) buf[1])[0] = rslt.getString(2, 500);
				break;
				case 2 :
				((string[]) buf[0])[0] = rslt.getString(1, 50);
				((string[]) buf[1])[0] = rslt.getString(2, 500);
				break;
				case 3 :
				((string[]) buf[0])[0] = rslt.getString(1, 50);
				break;
				case 4 :
				((string[]) buf[0])[0] = rslt.getString(1, 50);
				break;
				case 5 :
				((string[]) buf[0])[0] = rslt.getString(1, 50);
				break;
				case 9 :
				((string[]) buf[0])[0] = rslt.getString(1, 50);
				break;
			}
		}

		public override String getDataStoreName( )
		{
			return "TELLAVIO_MASTER";
		}

	}

	/// <summary>
	/// Helper for the MASTER store. It defines no statements, so getCursors returns an empty array
	/// and getResults does nothing.
	/// </summary>
	public class trgu__master : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[0] ;
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[0] ;
			}
		}

		public void getResults( int cursor ,IFieldGetter rslt ,Object[] buf )
		{
		}

		public override String getDataStoreName( )
		{
			return "MASTER";
		}

	}

	/// <summary>
	/// Helper for the default store, also with no statements. It does not override
	/// getDataStoreName, so it uses whatever name DataStoreHelperBase supplies.
	/// </summary>
	public class trgu__default : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[0] ;
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[0] ;
			}
		}

		public void getResults( int cursor ,IFieldGetter rslt ,Object[] buf )
		{
		}

	}

}

namespace GeneXus.Programs {
	using System.Data.SqlTypes;
	using System;
	using GeneXus.Procedure;
	using GeneXus.Application;

}
namespace GeneXus.Programs {
	using System.Data.SqlTypes;
	using System;
	using GeneXus.Procedure;
	using GeneXus.Application;

}
