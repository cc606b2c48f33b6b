/*
 * Three GeneXus data store helpers give the program its SQL statements and row mapping. Only the
 * third defines statements, against ScrAreas and ScrEspec; the other two just name their stores
 * and expose nothing. In each helper, getCursors fills the shared static definition array once,
 * then wraps each entry in a cursor object at the same index. getResults copies a fetched row into
 * the caller's buffers by that index, and setParameters hands binding to the base class. The
 * cursor index is the contract with callers, so reordering the definitions, the cursor array or
 * the switch cases silently breaks them.
 */
using System;
using System.Drawing.Imaging;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Mime;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml.Serialization;
using GeneXus.Encryption;
using GeneXus.Http;
using System.Threading;
using GeneXus.Razor;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GxClasses.Web;
using GeneXus.Programs;
namespace GeneXus.Programs {
	/// <summary>
	/// Helper for the store named TELLAVIO_MASTER with no statements: getCursors returns an empty
	/// array and getResults ignores every call.
	/// </summary>
	public class tscrareas__tellavio_master : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Static, so all instances share one array, built on first use.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[] {
			};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 def = new GeneXus.Data.NTier.ADO.CursorDef[]{
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
		}

		public override String getDataStoreName( )
		{
			return "TELLAVIO_MASTER";
		}

		void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,
		                                                        IFieldSetter stmt ,
		                                                        Object[] parms )
		{
			// Delegates to the base class unchanged; there are no cursors here to bind.
			base.setParameters(cursor, stmt, parms);
		}
		public tscrareas__tellavio_master( )
		{
		}

	}

	/// <summary>
	/// Same empty shape as the helper above, but reports the store name MASTER.
	/// </summary>
	public class tscrareas__master : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[] {
			};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 def = new GeneXus.Data.NTier.ADO.CursorDef[]{
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
		}

		public override String getDataStoreName( )
		{
			return "MASTER";
		}

		void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,
		                                                        IFieldSetter stmt ,
		                                                        Object[] parms )
		{
			base.setParameters(cursor, stmt, parms);
		}
		public tscrareas__master( )
		{
		}

	}

	/// <summary>
	/// Helper holding the eleven statements used to read, navigate, insert, update and delete
	/// ScrAreas rows.
	/// </summary>
	public class tscrareas__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Built once and shared by all instances; positions 0 to 10 must line up with getCursors
		/// and the cases in getResults.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Positions 6 to 8 are UpdateCursor because INSERT, UPDATE and DELETE return no rows,
			// which is why getResults has no cases for them.
			return new GeneXus.Data.NTier.ADO.Cursor[] {
				new GeneXus.Data.NTier.ADO.ForEachCursor(def[0]) ,
				new GeneXus.Data.NTier.ADO.ForEachCursor(def[1]) ,
				new GeneXus.Data.NTier.ADO.ForEachCursor(def[2]) ,
				new GeneXus.Data.NTier.ADO.ForEachCursor(def[3]) ,
				new GeneXus.Data.NTier.ADO.ForEachCursor(def[4]) ,
				new GeneXus.Data.NTier.ADO.ForEachCursor(def[5]) ,
				new GeneXus.Data.NTier.ADO.UpdateCursor(def[6]) ,
				new GeneXus.Data.NTier.ADO.UpdateCursor(def[7]) ,
				new GeneXus.Data.NTier.ADO.UpdateCursor(def[8]) ,
				new GeneXus.Data.NTier.ADO.ForEachCursor(def[9]) ,
				new GeneXus.Data.NTier.ADO.ForEachCursor(def[10])
			};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 // Each array lists the named placeholders of one statement; @SCRAreaId is an
				 // Int16 marked nullable.
				 Object[] prmT00242;
				 prmT00242 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SCRAreaId",GXType.Int16,1,0){Nullable=true}
				};
				 Object[] prmT00243;
				 prmT00243 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SCRAreaId",GXType.Int16,1,0){Nullable=true}
				};
				 Object[] prmT00244;
				 prmT00244 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SCRAreaId",GXType.Int16,1,0){Nullable=true}
				};
				 Object[] prmT00245;
				 prmT00245 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SCRAreaId",GXType.Int16,1,0){Nullable=true}
				};
				 Object[] prmT00246;
				 prmT00246 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SCRAreaId",GXType.Int16,1,0){Nullable=true}
				};
				 Object[] prmT00247;
				 prmT00247 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SCRAreaId",GXType.Int16,1,0){Nullable=true}
				};
				 Object[] prmT00248;
				 prmT00248 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SCRAreaId",GXType.Int16,1,0){Nullable=true} ,
				new GeneXus.Data.ADO.ParDef("@SCRAreaDes",GXType.NChar,35,0){Nullable=true}
				};
				 // Description comes before id here, matching the order the placeholders appear in
				 // the UPDATE text (SET, then WHERE).
				 Object[] prmT00249;
				 prmT00249 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SCRAreaDes",GXType.NChar,35,0){Nullable=true} ,
				new GeneXus.Data.ADO.ParDef("@SCRAreaId",GXType.Int16,1,0){Nullable=true}
				};
				 Object[] prmT002410;
				 prmT002410 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SCRAreaId",GXType.Int16,1,0){Nullable=true}
				};
				 Object[] prmT002411;
				 prmT002411 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SCRAreaId",GXType.Int16,1,0){Nullable=true}
				};
				 // Empty because T002412 reads every id without a filter.
				 Object[] prmT002412;
				 prmT002412 = new Object[] {
				};
				 // Index 0 reads a row WITH (UPDLOCK) so it stays locked for a following change,
				 // while 1 reads the same row without locks. Index 3 only tests that the id
				 // exists. Indexes 4 and 5 find the neighbouring key: with ids 3, 5 and 7 and
				 // @SCRAreaId = 5, index 4 returns 7 and index 5 returns 3. Index 9 returns a row
				 // when ScrEspec still refers to the id. The count after each parameter array is 1
				 // for single-row queries and 100 for the two FAST 100 queries.
				 def = new GeneXus.Data.NTier.ADO.CursorDef[]{
				new GeneXus.Data.NTier.ADO.CursorDef("T00242", "SELECT [SCRAreaId], [SCRAreaDes] FROM [ScrAreas] WITH (UPDLOCK) WHERE [SCRAreaId] = @SCRAreaId ",true, GxErrorMask.GX_NOMASK, false, this,prmT00242,1, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("T00243", "SELECT [SCRAreaId], [SCRAreaDes] FROM [ScrAreas] WITH (NOLOCK) WHERE [SCRAreaId] = @SCRAreaId ",true, GxErrorMask.GX_NOMASK, false, this,prmT00243,1, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("T00244", "SELECT TM1.[SCRAreaId], TM1.[SCRAreaDes] FROM [ScrAreas] TM1 WITH (NOLOCK) WHERE TM1.[SCRAreaId] = @SCRAreaId ORDER BY TM1.[SCRAreaId]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT00244,100, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("T00245", "SELECT [SCRAreaId] FROM [ScrAreas] WITH (NOLOCK) WHERE [SCRAreaId] = @SCRAreaId  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT00245,1, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("T00246", "SELECT TOP 1 [SCRAreaId] FROM [ScrAreas] WITH (NOLOCK) WHERE ( [SCRAreaId] > @SCRAreaId) ORDER BY [SCRAreaId]  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT00246,1, GxCacheFrequency.OFF ,true,true )
				,new GeneXus.Data.NTier.ADO.CursorDef("T00247", "SELECT TOP 1 [SCRAreaId] FROM [ScrAreas] WITH (NOLOCK) WHERE ( [SCRAreaId] < @SCRAreaId) ORDER BY [SCRAreaId] DESC  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT00247,1, GxCacheFrequency.OFF ,true,true )
				,new GeneXus.Data.NTier.ADO.CursorDef("T00248", "INSERT INTO [ScrAreas]([SCRAreaId], [SCRAreaDes]) VALUES(@SCRAreaId, @SCRAreaDes)", GxErrorMask.GX_NOMASK,prmT00248)
				,new GeneXus.Data.NTier.ADO.CursorDef("T00249", "UPDATE [ScrAreas] SET [SCRAreaDes]=@SCRAreaDes  WHERE [SCRAreaId] = @SCRAreaId", GxErrorMask.GX_NOMASK,prmT00249)
				,new GeneXus.Data.NTier.ADO.CursorDef("T002410", "DELETE FROM [ScrAreas]  WHERE [SCRAreaId] = @SCRAreaId", GxErrorMask.GX_NOMASK,prmT002410)
				,new GeneXus.Data.NTier.ADO.CursorDef("T002411", "SELECT TOP 1 [ScrEspId] FROM [ScrEspec] WITH (NOLOCK) WHERE [SCRAreaId] = @SCRAreaId ",true, GxErrorMask.GX_NOMASK, false, this,prmT002411,1, GxCacheFrequency.OFF ,true,true )
				,new GeneXus.Data.NTier.ADO.CursorDef("T002412", "SELECT [SCRAreaId] FROM [ScrAreas] WITH (NOLOCK) ORDER BY [SCRAreaId]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT002412,100, GxCacheFrequency.OFF ,true,false )
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Each buf slot is a typed array from the caller, and only element 0 is written; a
			// wrong array type makes the cast throw.
			switch ( cursor )
			{
				// Cases 0 to 2 return id and description, read at length 35 to match the NChar(35)
				// column. wasNull(2) goes to buf[2] so a null description can be told apart from a
				// stored value.
				case 0 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((string[]) buf[1])[0] = rslt.getString(2, 35);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					break;
				case 1 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((string[]) buf[1])[0] = rslt.getString(2, 35);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					break;
				case 2 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((string[]) buf[1])[0] = rslt.getString(2, 35);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					break;
				// Cases 3 to 5 select only the key column, so only buf[0] is filled.
				case 3 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					break;
				case 4 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					break;
				case 5 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					break;
				// ScrEspId is read as int into an int[] slot, unlike the short ids elsewhere, so
				// callers of cursor 9 must pass int[] in buf[0].
				case 9 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					break;
				// Cursor 10 is read once per row, returning ids in ascending order.
				case 10 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					break;
			}
		}

		void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,
		                                                        IFieldSetter stmt ,
		                                                        Object[] parms )
		{
			// The values in parms must follow the order of that cursor's parameter array, e.g.
			// description then id for index 7.
			base.setParameters(cursor, stmt, parms);
		}
		public tscrareas__default( )
		{
		}

	}

}
namespace GeneXus.Programs {

}
