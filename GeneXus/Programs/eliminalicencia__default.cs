/*
 * Holds the SQL for three PlanLice cursors that a caller runs by index: 0 reads one row by its
 * number, left-joined to TipoLice and Funciona, 1 deletes that row and 2 rewrites its editable
 * columns. getResults copies a fetched row of cursor 0 into the caller's buffers; the update
 * cursors return no rows and have no case there.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
	public class eliminalicencia__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new UpdateCursor(def[1])
			,new UpdateCursor(def[2])
			};
		}

		/// <summary>
		/// Static: built once on first use and shared by all instances; its order fixes the cursor
		/// numbers callers pass.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00802;
				prmP00802 = new Object[] {
				new ParDef("@PLiCorrel",GXType.Decimal,10,0)
				};
				Object[] prmP00804;
				prmP00804 = new Object[] {
				new ParDef("@PLiCorrel",GXType.Decimal,10,0)
				};
				// Parameters bind in list order, so the nine SET values come first and @PLiCorrel
				// last to match the WHERE clause; all but the key may be sent as null.
				Object[] prmP00805;
				prmP00805 = new Object[] {
				new ParDef("@PLiEstado",GXType.NChar,2,0){Nullable=true} ,
				new ParDef("@PLiDias",GXType.Int32,6,0){Nullable=true} ,
				new ParDef("@PLiFecInic",GXType.Date,8,0){Nullable=true} ,
				new ParDef("@PLiFecFin",GXType.Date,8,0){Nullable=true} ,
				new ParDef("@PLiFecRein",GXType.Date,8,0){Nullable=true} ,
				new ParDef("@PLiAceptad",GXType.NChar,1,0){Nullable=true} ,
				new ParDef("@PLiObsFun",GXType.NVarChar,200,0){Nullable=true} ,
				new ParDef("@PLiObsSupe",GXType.NVarChar,200,0){Nullable=true} ,
				new ParDef("@PLiFecModi",GXType.DateTime,8,5){Nullable=true} ,
				new ParDef("@PLiCorrel",GXType.Decimal,10,0)
				};
				// UPDLOCK holds an update lock on the read PlanLice row until the transaction
				// ends, so no other transaction can change it before cursor 1 or 2 acts on it in
				// the same transaction; the joined tables are read with NOLOCK, and the LEFT JOINs
				// keep the row when no TipoLice or Funciona row matches.
				def= new CursorDef[] {
					new CursorDef("P00802", "SELECT T1.[TLicId], T1.[PLiCorrel], T2.[TLicDes], T1.[PLiEstado], T1.[PLiCantDia], T2.[TLicCantDi], T1.[PLiDias], T1.[PLiFecInic], T1.[PLiFecFin], T1.[PLiFecRein], T1.[PLiAceptad], T1.[PLiObsFun], T1.[PLiObsSupe], T1.[PLiFecModi], T3.[FunApeNom], T1.[FunId] FROM (([PlanLice] T1 WITH (UPDLOCK) LEFT JOIN [TipoLice] T2 WITH (NOLOCK) ON T2.[TLicId] = T1.[TLicId]) LEFT JOIN [Funciona] T3 WITH (NOLOCK) ON T3.[FunId] = T1.[FunId]) WHERE T1.[PLiCorrel] = @PLiCorrel ORDER BY T1.[PLiCorrel] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00802,1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("P00804", "DELETE FROM [PlanLice]  WHERE [PLiCorrel] = @PLiCorrel", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00804)
					,new CursorDef("P00805", "UPDATE [PlanLice] SET [PLiEstado]=@PLiEstado, [PLiDias]=@PLiDias, [PLiFecInic]=@PLiFecInic, [PLiFecFin]=@PLiFecFin, [PLiFecRein]=@PLiFecRein, [PLiAceptad]=@PLiAceptad, [PLiObsFun]=@PLiObsFun, [PLiObsSupe]=@PLiObsSupe, [PLiFecModi]=@PLiFecModi  WHERE [PLiCorrel] = @PLiCorrel", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00805)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Sixteen columns fill thirty buffer slots: each value is followed by its null
				// flag, except column 2, the key, and column 15, the Funciona name, which have
				// none; column 3, for example, goes to slots 3 and 4.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 8);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((long[]) buf[2])[0] = rslt.getLong(2);
					((string[]) buf[3])[0] = rslt.getString(3, 40);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getString(4, 2);
					((bool[]) buf[6])[0] = rslt.wasNull(4);
					((short[]) buf[7])[0] = rslt.getShort(5);
					((bool[]) buf[8])[0] = rslt.wasNull(5);
					((bool[]) buf[9])[0] = rslt.getBool(6);
					((bool[]) buf[10])[0] = rslt.wasNull(6);
					((int[]) buf[11])[0] = rslt.getInt(7);
					((bool[]) buf[12])[0] = rslt.wasNull(7);
					((DateTime[]) buf[13])[0] = rslt.getGXDate(8);
					((bool[]) buf[14])[0] = rslt.wasNull(8);
					((DateTime[]) buf[15])[0] = rslt.getGXDate(9);
					((bool[]) buf[16])[0] = rslt.wasNull(9);
					((DateTime[]) buf[17])[0] = rslt.getGXDate(10);
					((bool[]) buf[18])[0] = rslt.wasNull(10);
					((string[]) buf[19])[0] = rslt.getString(11, 1);
					((bool[]) buf[20])[0] = rslt.wasNull(11);
					((string[]) buf[21])[0] = rslt.getVarchar(12);
					((bool[]) buf[22])[0] = rslt.wasNull(12);
					((string[]) buf[23])[0] = rslt.getVarchar(13);
					((bool[]) buf[24])[0] = rslt.wasNull(13);
					((DateTime[]) buf[25])[0] = rslt.getGXDateTime(14);
					((bool[]) buf[26])[0] = rslt.wasNull(14);
					((string[]) buf[27])[0] = rslt.getString(15, 50);
					((int[]) buf[28])[0] = rslt.getInt(16);
					((bool[]) buf[29])[0] = rslt.wasNull(16);
					return;
			}
		}

	}

}
