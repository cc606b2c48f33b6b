/*
 * Defines three data-store helpers: two with no cursors that only report the store names
 * "TELLAVIO_MASTER" and "MASTER", and one holding sixteen cursors over EnvCorreo and EnvCorr1.
 * EnvCorreo rows are keyed by ECoId, which the database generates, and EnvCorr1 rows by ECoId plus
 * ECoId1. Callers address cursors by their index in getCursors, and getResults uses the same index
 * to copy a fetched row into the caller's buffers.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Programs {
	/// <summary>
	/// getCursors returns an empty array, so this helper has no cursor numbers to run; its store
	/// name is all it supplies.
	/// </summary>
	public class envcorreo_bc__tellavio_master : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[0];
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[0];
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			// Empty switch: with no cursors there is never a row to copy.
			switch ( cursor )
			{
			}
		}

		public override string getDataStoreName( )
		{
			return "TELLAVIO_MASTER";
		}

	}

	/// <summary>
	/// Same empty shape as the helper above, for the store named "MASTER".
	/// </summary>
	public class envcorreo_bc__master : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[0];
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[0];
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
			}
		}

		public override string getDataStoreName( )
		{
			return "MASTER";
		}

	}

	public class envcorreo_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Cursors 7, 8, 12, 13 and 14 are update cursors for the UPDATE, DELETE and INSERT
		/// statements that return no rows; cursor 6, an INSERT, is a ForEach cursor because it
		/// returns the new identity.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			,new ForEachCursor(def[2])
			,new ForEachCursor(def[3])
			,new ForEachCursor(def[4])
			,new ForEachCursor(def[5])
			,new ForEachCursor(def[6])
			,new UpdateCursor(def[7])
			,new UpdateCursor(def[8])
			,new ForEachCursor(def[9])
			,new ForEachCursor(def[10])
			,new ForEachCursor(def[11])
			,new UpdateCursor(def[12])
			,new UpdateCursor(def[13])
			,new UpdateCursor(def[14])
			,new ForEachCursor(def[15])
		  };
		}

		/// <summary>
		/// Static: built on the first getCursors call and shared by all instances of this class;
		/// the row-count argument of each definition matches its OPTION (FAST n) hint where one is
		/// given.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// Cursors 0 and 2 read with UPDLOCK, holding an update lock on the row until the
				// transaction ends, while the other reads use NOLOCK and take no shared locks.
				Object[] prmBC002X2;
				prmBC002X2 = new Object[] {
				new ParDef("@ECoId",GXType.Int32,9,0) ,
				new ParDef("@ECoId1",GXType.Int16,4,0)
				};
				Object[] prmBC002X3;
				prmBC002X3 = new Object[] {
				new ParDef("@ECoId",GXType.Int32,9,0) ,
				new ParDef("@ECoId1",GXType.Int16,4,0)
				};
				Object[] prmBC002X4;
				prmBC002X4 = new Object[] {
				new ParDef("@ECoId",GXType.Int32,9,0)
				};
				Object[] prmBC002X5;
				prmBC002X5 = new Object[] {
				new ParDef("@ECoId",GXType.Int32,9,0)
				};
				Object[] prmBC002X6;
				prmBC002X6 = new Object[] {
				new ParDef("@ECoId",GXType.Int32,9,0)
				};
				Object[] prmBC002X7;
				prmBC002X7 = new Object[] {
				new ParDef("@ECoId",GXType.Int32,9,0)
				};
				// The EnvCorreo insert takes no ECoId: the database generates it, and SELECT
				// SCOPE_IDENTITY() returns it as the single column getResults reads for cursor 6.
				Object[] prmBC002X8;
				prmBC002X8 = new Object[] {
				new ParDef("@ECoFec",GXType.DateTime,8,5) ,
				new ParDef("@ECoAsunto",GXType.NVarChar,100,0)
				};
				// Parameter lists bind by position, so in the updates the key columns come last to
				// match their WHERE clauses.
				Object[] prmBC002X9;
				prmBC002X9 = new Object[] {
				new ParDef("@ECoFec",GXType.DateTime,8,5) ,
				new ParDef("@ECoAsunto",GXType.NVarChar,100,0) ,
				new ParDef("@ECoId",GXType.Int32,9,0)
				};
				Object[] prmBC002X10;
				prmBC002X10 = new Object[] {
				new ParDef("@ECoId",GXType.Int32,9,0)
				};
				Object[] prmBC002X11;
				prmBC002X11 = new Object[] {
				new ParDef("@ECoId",GXType.Int32,9,0)
				};
				Object[] prmBC002X12;
				prmBC002X12 = new Object[] {
				new ParDef("@ECoId",GXType.Int32,9,0) ,
				new ParDef("@ECoId1",GXType.Int16,4,0)
				};
				Object[] prmBC002X13;
				prmBC002X13 = new Object[] {
				new ParDef("@ECoId",GXType.Int32,9,0) ,
				new ParDef("@ECoId1",GXType.Int16,4,0)
				};
				Object[] prmBC002X14;
				// EnvCorr1 rows are inserted with both keys supplied by the caller, unlike
				// EnvCorreo.
				prmBC002X14 = new Object[] {
				new ParDef("@ECoId",GXType.Int32,9,0) ,
				new ParDef("@ECoId1",GXType.Int16,4,0) ,
				new ParDef("@ECoFec1",GXType.DateTime,8,5) ,
				new ParDef("@ECoCorreoDest",GXType.NVarChar,100,0) ,
				new ParDef("@ECoNombreDest",GXType.NVarChar,100,0) ,
				new ParDef("@ECoCuerpo",GXType.NVarChar,2048,0) ,
				new ParDef("@ECoEstado",GXType.Int16,4,0) ,
				new ParDef("@ECoTextAux",GXType.NVarChar,200,0)
				};
				Object[] prmBC002X15;
				prmBC002X15 = new Object[] {
				new ParDef("@ECoFec1",GXType.DateTime,8,5) ,
				new ParDef("@ECoCorreoDest",GXType.NVarChar,100,0) ,
				new ParDef("@ECoNombreDest",GXType.NVarChar,100,0) ,
				new ParDef("@ECoCuerpo",GXType.NVarChar,2048,0) ,
				new ParDef("@ECoEstado",GXType.Int16,4,0) ,
				new ParDef("@ECoTextAux",GXType.NVarChar,200,0) ,
				new ParDef("@ECoId",GXType.Int32,9,0) ,
				new ParDef("@ECoId1",GXType.Int16,4,0)
				};
				Object[] prmBC002X16;
				prmBC002X16 = new Object[] {
				new ParDef("@ECoId",GXType.Int32,9,0) ,
				new ParDef("@ECoId1",GXType.Int16,4,0)
				};
				Object[] prmBC002X17;
				prmBC002X17 = new Object[] {
				new ParDef("@ECoId",GXType.Int32,9,0)
				};
				// Cursors 0 and 1 read one EnvCorr1 row and 2 and 3 one EnvCorreo row; 4 and 9 are
				// the same keyed EnvCorreo query; 5 and 11 only test that a key exists; 6 to 8
				// insert, update and delete EnvCorreo; 10 reads one EnvCorr1 row; 12 to 14 insert,
				// update and delete EnvCorr1; 15 lists every EnvCorr1 row of one ECoId in ECoId1
				// order.
				def= new CursorDef[] {
					new CursorDef("BC002X2", "SELECT [ECoId], [ECoId1], [ECoFec1], [ECoCorreoDest], [ECoNombreDest], [ECoCuerpo], [ECoEstado], [ECoTextAux] FROM [EnvCorr1] WITH (UPDLOCK) WHERE [ECoId] = @ECoId AND [ECoId1] = @ECoId1 ",true, GxErrorMask.GX_NOMASK, false, this,prmBC002X2,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC002X3", "SELECT [ECoId], [ECoId1], [ECoFec1], [ECoCorreoDest], [ECoNombreDest], [ECoCuerpo], [ECoEstado], [ECoTextAux] FROM [EnvCorr1] WITH (NOLOCK) WHERE [ECoId] = @ECoId AND [ECoId1] = @ECoId1 ",true, GxErrorMask.GX_NOMASK, false, this,prmBC002X3,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC002X4", "SELECT [ECoId], [ECoFec], [ECoAsunto] FROM [EnvCorreo] WITH (UPDLOCK) WHERE [ECoId] = @ECoId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC002X4,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC002X5", "SELECT [ECoId], [ECoFec], [ECoAsunto] FROM [EnvCorreo] WITH (NOLOCK) WHERE [ECoId] = @ECoId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC002X5,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC002X6", "SELECT TM1.[ECoId], TM1.[ECoFec], TM1.[ECoAsunto] FROM [EnvCorreo] TM1 WITH (NOLOCK) WHERE TM1.[ECoId] = @ECoId ORDER BY TM1.[ECoId]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmBC002X6,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC002X7", "SELECT [ECoId] FROM [EnvCorreo] WITH (NOLOCK) WHERE [ECoId] = @ECoId  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmBC002X7,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC002X8", "INSERT INTO [EnvCorreo]([ECoFec], [ECoAsunto]) VALUES(@ECoFec, @ECoAsunto); SELECT SCOPE_IDENTITY()",true, GxErrorMask.GX_NOMASK, false, this,prmBC002X8,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC002X9", "UPDATE [EnvCorreo] SET [ECoFec]=@ECoFec, [ECoAsunto]=@ECoAsunto  WHERE [ECoId] = @ECoId", GxErrorMask.GX_NOMASK,prmBC002X9)
					,new CursorDef("BC002X10", "DELETE FROM [EnvCorreo]  WHERE [ECoId] = @ECoId", GxErrorMask.GX_NOMASK,prmBC002X10)
					,new CursorDef("BC002X11", "SELECT TM1.[ECoId], TM1.[ECoFec], TM1.[ECoAsunto] FROM [EnvCorreo] TM1 WITH (NOLOCK) WHERE TM1.[ECoId] = @ECoId ORDER BY TM1.[ECoId]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmBC002X11,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC002X12", "SELECT [ECoId], [ECoId1], [ECoFec1], [ECoCorreoDest], [ECoNombreDest], [ECoCuerpo], [ECoEstado], [ECoTextAux] FROM [EnvCorr1] WITH (NOLOCK) WHERE [ECoId] = @ECoId and [ECoId1] = @ECoId1 ORDER BY [ECoId], [ECoId1]  OPTION (FAST 11)",true, GxErrorMask.GX_NOMASK, false, this,prmBC002X12,11, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC002X13", "SELECT [ECoId], [ECoId1] FROM [EnvCorr1] WITH (NOLOCK) WHERE [ECoId] = @ECoId AND [ECoId1] = @ECoId1 ",true, GxErrorMask.GX_NOMASK, false, this,prmBC002X13,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC002X14", "INSERT INTO [EnvCorr1]([ECoId], [ECoId1], [ECoFec1], [ECoCorreoDest], [ECoNombreDest], [ECoCuerpo], [ECoEstado], [ECoTextAux]) VALUES(@ECoId, @ECoId1, @ECoFec1, @ECoCorreoDest, @ECoNombreDest, @ECoCuerpo, @ECoEstado, @ECoTextAux)", GxErrorMask.GX_NOMASK,prmBC002X14)
					,new CursorDef("BC002X15", "UPDATE [EnvCorr1] SET [ECoFec1]=@ECoFec1, [ECoCorreoDest]=@ECoCorreoDest, [ECoNombreDest]=@ECoNombreDest, [ECoCuerpo]=@ECoCuerpo, [ECoEstado]=@ECoEstado, [ECoTextAux]=@ECoTextAux  WHERE [ECoId] = @ECoId AND [ECoId1] = @ECoId1", GxErrorMask.GX_NOMASK,prmBC002X15)
					,new CursorDef("BC002X16", "DELETE FROM [EnvCorr1]  WHERE [ECoId] = @ECoId AND [ECoId1] = @ECoId1", GxErrorMask.GX_NOMASK,prmBC002X16)
					,new CursorDef("BC002X17", "SELECT [ECoId], [ECoId1], [ECoFec1], [ECoCorreoDest], [ECoNombreDest], [ECoCuerpo], [ECoEstado], [ECoTextAux] FROM [EnvCorr1] WITH (NOLOCK) WHERE [ECoId] = @ECoId ORDER BY [ECoId], [ECoId1]  OPTION (FAST 11)",true, GxErrorMask.GX_NOMASK, false, this,prmBC002X17,11, GxCacheFrequency.OFF ,true,false )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Cases share code by result shape: 0, 1, 10 and 15 return the eight EnvCorr1
					// columns, with ECoCuerpo read as a long varchar.
					case 0 :
					case 1 :
					case 10 :
					case 15 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((string[]) buf[4])[0] = rslt.getVarchar(5);
					((string[]) buf[5])[0] = rslt.getLongVarchar(6);
					((short[]) buf[6])[0] = rslt.getShort(7);
					((string[]) buf[7])[0] = rslt.getVarchar(8);
					return;
					// Cursors 2, 3, 4 and 9 return the three EnvCorreo columns.
					case 2 :
					case 3 :
					case 4 :
					case 9 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					return;
					// Cursor 5 returns the existing ECoId and cursor 6 the identity value produced
					// by its insert.
					case 5 :
					case 6 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
					// Cursor 11 returns just the two key columns of an existing EnvCorr1 row; the
					// update cursors have no case because they fetch nothing.
					case 11 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					return;
			}
		}

	}

}
