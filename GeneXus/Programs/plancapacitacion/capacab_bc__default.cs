/*
 * Defines the database access for the CapaCab business component across three data stores. The
 * TELLAVIO_MASTER and MASTER helpers define no cursors and differ only in the store name they
 * return. The default helper defines nine cursors on CapaCab: keyed reads, an existence check,
 * insert, update and delete, plus a first-row lookup in CapaLin by CapaCabId. Its getResults then
 * copies each fetched row into the caller's buffer arrays by cursor index.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Programs.plancapacitacion {
	/// <summary>
	/// Empty helper: getCursors returns no cursors and getResults handles no index.
	/// </summary>
	public class capacab_bc__tellavio_master : DataStoreHelperBase, IDataStoreHelper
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

		/// <summary>
		/// This name is what binds the helper to its data store.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "TELLAVIO_MASTER";
		}

	}

	public class capacab_bc__master : DataStoreHelperBase, IDataStoreHelper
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

	/// <summary>
	/// Cursor positions here are fixed indices that callers use. Positions 4, 5 and 6 are write
	/// cursors, and the others return rows.
	/// </summary>
	public class capacab_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			,new ForEachCursor(def[2])
			,new ForEachCursor(def[3])
			,new UpdateCursor(def[4])
			,new UpdateCursor(def[5])
			,new UpdateCursor(def[6])
			,new ForEachCursor(def[7])
			,new ForEachCursor(def[8])
		  };
		}

		/// <summary>
		/// Built lazily on the first getCursors call and kept for the whole process.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmBC004B2;
				// CapaCabId is a 10-digit decimal key, which getResults reads back as a long.
				prmBC004B2 = new Object[] {
				new ParDef("@CapaCabId",GXType.Decimal,10,0)
				};
				Object[] prmBC004B3;
				prmBC004B3 = new Object[] {
				new ParDef("@CapaCabId",GXType.Decimal,10,0)
				};
				Object[] prmBC004B4;
				prmBC004B4 = new Object[] {
				new ParDef("@CapaCabId",GXType.Decimal,10,0)
				};
				Object[] prmBC004B5;
				prmBC004B5 = new Object[] {
				new ParDef("@CapaCabId",GXType.Decimal,10,0)
				};
				Object[] prmBC004B6;
				// The insert binds all eight columns. Every column except the id and the name may
				// be sent as null.
				prmBC004B6 = new Object[] {
				new ParDef("@CapaCabId",GXType.Decimal,10,0) ,
				new ParDef("@CapaCabNom",GXType.NChar,100,0) ,
				new ParDef("@CapaFecIni",GXType.Date,8,0){Nullable=true} ,
				new ParDef("@CapaFecFin",GXType.Date,8,0){Nullable=true} ,
				new ParDef("@CapaFecMax",GXType.Date,8,0){Nullable=true} ,
				new ParDef("@CabOrigen",GXType.NVarChar,3,0){Nullable=true} ,
				new ParDef("@CabFecCreacion",GXType.DateTime,8,5){Nullable=true} ,
				new ParDef("@CabFecUltModif",GXType.DateTime,8,5){Nullable=true}
				};
				Object[] prmBC004B7;
				// Parameter order follows the UPDATE text: the seven new values first, then the
				// key last.
				prmBC004B7 = new Object[] {
				new ParDef("@CapaCabNom",GXType.NChar,100,0) ,
				new ParDef("@CapaFecIni",GXType.Date,8,0){Nullable=true} ,
				new ParDef("@CapaFecFin",GXType.Date,8,0){Nullable=true} ,
				new ParDef("@CapaFecMax",GXType.Date,8,0){Nullable=true} ,
				new ParDef("@CabOrigen",GXType.NVarChar,3,0){Nullable=true} ,
				new ParDef("@CabFecCreacion",GXType.DateTime,8,5){Nullable=true} ,
				new ParDef("@CabFecUltModif",GXType.DateTime,8,5){Nullable=true} ,
				new ParDef("@CapaCabId",GXType.Decimal,10,0)
				};
				Object[] prmBC004B8;
				prmBC004B8 = new Object[] {
				new ParDef("@CapaCabId",GXType.Decimal,10,0)
				};
				Object[] prmBC004B9;
				prmBC004B9 = new Object[] {
				new ParDef("@CapaCabId",GXType.Decimal,10,0)
				};
				Object[] prmBC004B10;
				prmBC004B10 = new Object[] {
				new ParDef("@CapaCabId",GXType.Decimal,10,0)
				};
				// Cursor 0 reads with an update lock, and cursor 1 reads the same row without
				// locking. Cursors 2 and 8 are the same aliased read with a fetch size of 100, and
				// cursor 3 only checks that the id exists. Cursor 7 fetches the first CapaLin row
				// that points at the header.
				def= new CursorDef[] {
					new CursorDef("BC004B2", "SELECT [CapaCabId], [CapaCabNom], [CapaFecIni], [CapaFecFin], [CapaFecMax], [CabOrigen], [CabFecCreacion], [CabFecUltModif] FROM [CapaCab] WITH (UPDLOCK) WHERE [CapaCabId] = @CapaCabId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC004B2,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC004B3", "SELECT [CapaCabId], [CapaCabNom], [CapaFecIni], [CapaFecFin], [CapaFecMax], [CabOrigen], [CabFecCreacion], [CabFecUltModif] FROM [CapaCab] WITH (NOLOCK) WHERE [CapaCabId] = @CapaCabId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC004B3,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC004B4", "SELECT TM1.[CapaCabId], TM1.[CapaCabNom], TM1.[CapaFecIni], TM1.[CapaFecFin], TM1.[CapaFecMax], TM1.[CabOrigen], TM1.[CabFecCreacion], TM1.[CabFecUltModif] FROM [CapaCab] TM1 WITH (NOLOCK) WHERE TM1.[CapaCabId] = @CapaCabId ORDER BY TM1.[CapaCabId]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmBC004B4,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC004B5", "SELECT [CapaCabId] FROM [CapaCab] WITH (NOLOCK) WHERE [CapaCabId] = @CapaCabId  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmBC004B5,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC004B6", "INSERT INTO [CapaCab]([CapaCabId], [CapaCabNom], [CapaFecIni], [CapaFecFin], [CapaFecMax], [CabOrigen], [CabFecCreacion], [CabFecUltModif]) VALUES(@CapaCabId, @CapaCabNom, @CapaFecIni, @CapaFecFin, @CapaFecMax, @CabOrigen, @CabFecCreacion, @CabFecUltModif)", GxErrorMask.GX_NOMASK,prmBC004B6)
					,new CursorDef("BC004B7", "UPDATE [CapaCab] SET [CapaCabNom]=@CapaCabNom, [CapaFecIni]=@CapaFecIni, [CapaFecFin]=@CapaFecFin, [CapaFecMax]=@CapaFecMax, [CabOrigen]=@CabOrigen, [CabFecCreacion]=@CabFecCreacion, [CabFecUltModif]=@CabFecUltModif  WHERE [CapaCabId] = @CapaCabId", GxErrorMask.GX_NOMASK,prmBC004B7)
					,new CursorDef("BC004B8", "DELETE FROM [CapaCab]  WHERE [CapaCabId] = @CapaCabId", GxErrorMask.GX_NOMASK,prmBC004B8)
					,new CursorDef("BC004B9", "SELECT TOP 1 [CapaCabId], [CapaLinId] FROM [CapaLin] WITH (NOLOCK) WHERE [CapaCabId] = @CapaCabId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC004B9,1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("BC004B10", "SELECT TM1.[CapaCabId], TM1.[CapaCabNom], TM1.[CapaFecIni], TM1.[CapaFecFin], TM1.[CapaFecMax], TM1.[CabOrigen], TM1.[CabFecCreacion], TM1.[CabFecUltModif] FROM [CapaCab] TM1 WITH (NOLOCK) WHERE TM1.[CapaCabId] = @CapaCabId ORDER BY TM1.[CapaCabId]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmBC004B10,100, GxCacheFrequency.OFF ,true,false )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// All four full-row reads share one layout of 14 slots. Id and name come
					// first, then each of the six nullable columns is followed by its null flag.
					// For example, buf[2] holds CapaFecIni and buf[3] is true when it was null.
					// The name is read as a fixed 100-character string.
					case 0 :
					case 1 :
					case 2 :
					case 8 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getString(2, 100);
					((DateTime[]) buf[2])[0] = rslt.getGXDate(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((DateTime[]) buf[4])[0] = rslt.getGXDate(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((DateTime[]) buf[6])[0] = rslt.getGXDate(5);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					((string[]) buf[8])[0] = rslt.getVarchar(6);
					((bool[]) buf[9])[0] = rslt.wasNull(6);
					((DateTime[]) buf[10])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[11])[0] = rslt.wasNull(7);
					((DateTime[]) buf[12])[0] = rslt.getGXDateTime(8);
					((bool[]) buf[13])[0] = rslt.wasNull(8);
					return;
					// The existence check returns only the id.
					case 3 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					return;
					// The CapaLin lookup returns the header id and the line id.
					case 7 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					return;
			}
		}

	}

}
