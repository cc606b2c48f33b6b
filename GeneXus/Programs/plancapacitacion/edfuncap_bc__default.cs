/*
 * Supplies the SQL statements that read, check, insert and delete rows of the EdFunCap table,
 * keyed by FunId, CapaCabId and CapaLinId, and that look up related rows in Funciona, CapaCab,
 * CapaLin and CapaCurs. Three helper classes are declared: the ones for TELLAVIO_MASTER and MASTER
 * define no cursors, while the default one defines fifteen. getCursors builds the static
 * definition table on first use and wraps each entry in a cursor object. After a row is fetched,
 * getResults copies its columns into caller-supplied buffers, chosen by cursor index. A cursor's
 * index must agree across the def array, the cursors array and the getResults cases.
 */
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
namespace GeneXus.Programs.plancapacitacion {
	/// <summary>
	/// Helper for the TELLAVIO_MASTER data store; it defines no statements, so getCursors returns
	/// an empty array and getResults does nothing for any index.
	/// </summary>
	public class edfuncap_bc__tellavio_master : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors()
		{
			cursorDefinitions();
			return new Cursor[0];
		}

		private static CursorDef[] def;
		private void cursorDefinitions()
		{
			if ( def == null )
			{
				 def = new CursorDef[0];
			}
		}

		public void getResults( int cursor ,  IFieldGetter rslt ,  Object[] buf )
		{
			switch ( cursor )
			{
			}
		}

		public override string getDataStoreName()
		{
			return "TELLAVIO_MASTER";
		}

		void IDataStoreHelper.setParameters( int cursor ,  IFieldSetter stmt ,  Object[] buf)
		{
			 base.setParameters(cursor, stmt, buf);
		}

	}

	/// <summary>
	/// Same empty shape as the TELLAVIO_MASTER helper, reporting the data store name MASTER.
	/// </summary>
	public class edfuncap_bc__master : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors()
		{
			cursorDefinitions();
			return new Cursor[0];
		}

		private static CursorDef[] def;
		private void cursorDefinitions()
		{
			if ( def == null )
			{
				 def = new CursorDef[0];
			}
		}

		public void getResults( int cursor ,  IFieldGetter rslt ,  Object[] buf )
		{
			switch ( cursor )
			{
			}
		}

		public override string getDataStoreName()
		{
			return "MASTER";
		}

		void IDataStoreHelper.setParameters( int cursor ,  IFieldSetter stmt ,  Object[] buf)
		{
			 base.setParameters(cursor, stmt, buf);
		}

	}

	/// <summary>
	/// Helper for the default data store, holding every EdFunCap statement; parameter and result
	/// types here must match the columns named in each SQL text.
	/// </summary>
	public class edfuncap_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors()
		{
			cursorDefinitions();
			// Slots 8 and 9 hold the INSERT and the DELETE and so are UpdateCursor; every other
			// slot is a SELECT wrapped in ForEachCursor. cursorDefinitions must run first because
			// def stays null until then, and def[i] would throw.
			Cursor[] cursors = new Cursor[15];cursors[0] = new ForEachCursor(def[0]);cursors[1] = new ForEachCursor(def[1]);cursors[2] = new ForEachCursor(def[2]);cursors[3] = new ForEachCursor(def[3]);cursors[4] = new ForEachCursor(def[4]);cursors[5] = new ForEachCursor(def[5]);cursors[6] = new ForEachCursor(def[6]);cursors[7] = new ForEachCursor(def[7]);cursors[8] = new UpdateCursor(def[8]);cursors[9] = new UpdateCursor(def[9]);cursors[10] = new ForEachCursor(def[10]);cursors[11] = new ForEachCursor(def[11]);cursors[12] = new ForEachCursor(def[12]);cursors[13] = new ForEachCursor(def[13]);cursors[14] = new ForEachCursor(def[14]);
			return cursors;
		}

		/// <summary>
		/// Static, so the definitions are built once and shared by all instances of this class.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions()
		{
			// The null check makes later calls reuse the existing table instead of rebuilding it.
			if ( def == null )
			{
				// FunId binds as a 32-bit integer of 9 digits, while CapaCabId, CapaLinId and
				// CurId bind as decimals of 10 digits with no scale; a 10-digit value such as
				// 9999999999 exceeds the int range, which is why getResults reads those columns
				// with getLong.
				Object[] prmBC00442;
				 prmBC00442 = new Object[] {
				new ParDef("@FunId",GXType.Int32,9,0) ,
				new ParDef("@CapaCabId",GXType.Decimal,10,0) ,
				new ParDef("@CapaLinId",GXType.Decimal,10,0)
				} ;
				Object[] prmBC00443;
				 prmBC00443 = new Object[] {
				new ParDef("@FunId",GXType.Int32,9,0) ,
				new ParDef("@CapaCabId",GXType.Decimal,10,0) ,
				new ParDef("@CapaLinId",GXType.Decimal,10,0)
				} ;
				Object[] prmBC00444;
				 prmBC00444 = new Object[] {
				new ParDef("@FunId",GXType.Int32,9,0)
				} ;
				Object[] prmBC00445;
				 prmBC00445 = new Object[] {
				new ParDef("@CapaCabId",GXType.Decimal,10,0)
				} ;
				Object[] prmBC00446;
				 prmBC00446 = new Object[] {
				new ParDef("@CapaCabId",GXType.Decimal,10,0) ,
				new ParDef("@CapaLinId",GXType.Decimal,10,0)
				} ;
				Object[] prmBC00447;
				 prmBC00447 = new Object[] {
				new ParDef("@CurId",GXType.Decimal,10,0)
				} ;
				Object[] prmBC00448;
				 prmBC00448 = new Object[] {
				new ParDef("@FunId",GXType.Int32,9,0) ,
				new ParDef("@CapaCabId",GXType.Decimal,10,0) ,
				new ParDef("@CapaLinId",GXType.Decimal,10,0)
				} ;
				Object[] prmBC00449;
				 prmBC00449 = new Object[] {
				new ParDef("@FunId",GXType.Int32,9,0) ,
				new ParDef("@CapaCabId",GXType.Decimal,10,0) ,
				new ParDef("@CapaLinId",GXType.Decimal,10,0)
				} ;
				Object[] prmBC004410;
				 prmBC004410 = new Object[] {
				new ParDef("@FunId",GXType.Int32,9,0) ,
				new ParDef("@CapaCabId",GXType.Decimal,10,0) ,
				new ParDef("@CapaLinId",GXType.Decimal,10,0)
				} ;
				Object[] prmBC004411;
				 prmBC004411 = new Object[] {
				new ParDef("@FunId",GXType.Int32,9,0) ,
				new ParDef("@CapaCabId",GXType.Decimal,10,0) ,
				new ParDef("@CapaLinId",GXType.Decimal,10,0)
				} ;
				Object[] prmBC004412;
				 prmBC004412 = new Object[] {
				new ParDef("@CapaCabId",GXType.Decimal,10,0)
				} ;
				Object[] prmBC004413;
				 prmBC004413 = new Object[] {
				new ParDef("@CapaCabId",GXType.Decimal,10,0) ,
				new ParDef("@CapaLinId",GXType.Decimal,10,0)
				} ;
				Object[] prmBC004414;
				 prmBC004414 = new Object[] {
				new ParDef("@CurId",GXType.Decimal,10,0)
				} ;
				Object[] prmBC004415;
				 prmBC004415 = new Object[] {
				new ParDef("@FunId",GXType.Int32,9,0) ,
				new ParDef("@CapaCabId",GXType.Decimal,10,0) ,
				new ParDef("@CapaLinId",GXType.Decimal,10,0)
				} ;
				Object[] prmBC004416;
				 prmBC004416 = new Object[] {
				new ParDef("@FunId",GXType.Int32,9,0)
				} ;
				// Order here fixes each cursor's index: BC00442 is 0 and BC004416 is 14. The first
				// SELECT takes UPDLOCK, so the EdFunCap row stays locked for update within the
				// transaction. The others read WITH (NOLOCK), taking no shared locks, and may see
				// uncommitted rows. Entries 10 to 13 repeat the SQL of entries 3 to 6, and entry
				// 14 repeats entry 2; entry 7 matches entry 1 apart from its FAST 1 hint. The two
				// join cursors pass 100 where the rest pass 1, in line with their FAST 100 hint.
				def= new CursorDef[] {
					new CursorDef("BC00442", "SELECT [FunId], [CapaCabId], [CapaLinId] FROM [EdFunCap] WITH (UPDLOCK) WHERE [FunId] = @FunId AND [CapaCabId] = @CapaCabId AND [CapaLinId] = @CapaLinId ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmBC00442,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC00443", "SELECT [FunId], [CapaCabId], [CapaLinId] FROM [EdFunCap] WITH (NOLOCK) WHERE [FunId] = @FunId AND [CapaCabId] = @CapaCabId AND [CapaLinId] = @CapaLinId ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmBC00443,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC00444", "SELECT [FunId] FROM [Funciona] WITH (NOLOCK) WHERE [FunId] = @FunId ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmBC00444,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC00445", "SELECT [CapaCabNom], [CapaFecIni], [CapaFecFin] FROM [CapaCab] WITH (NOLOCK) WHERE [CapaCabId] = @CapaCabId ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmBC00445,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC00446", "SELECT [CurId] FROM [CapaLin] WITH (NOLOCK) WHERE [CapaCabId] = @CapaCabId AND [CapaLinId] = @CapaLinId ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmBC00446,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC00447", "SELECT [CurNom], [CurModalid], [CurInterno] FROM [CapaCurs] WITH (NOLOCK) WHERE [CurId] = @CurId ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmBC00447,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC00448", "SELECT T2.[CapaCabNom], T2.[CapaFecIni], T2.[CapaFecFin], T4.[CurNom], T4.[CurModalid], T4.[CurInterno], TM1.[FunId], TM1.[CapaCabId], TM1.[CapaLinId], T3.[CurId] FROM ((([EdFunCap] TM1 WITH (NOLOCK) INNER JOIN [CapaCab] T2 WITH (NOLOCK) ON T2.[CapaCabId] = TM1.[CapaCabId]) INNER JOIN [CapaLin] T3 WITH (NOLOCK) ON T3.[CapaCabId] = TM1.[CapaCabId] AND T3.[CapaLinId] = TM1.[CapaLinId]) INNER JOIN [CapaCurs] T4 WITH (NOLOCK) ON T4.[CurId] = T3.[CurId]) WHERE TM1.[FunId] = @FunId and TM1.[CapaCabId] = @CapaCabId and TM1.[CapaLinId] = @CapaLinId ORDER BY TM1.[FunId], TM1.[CapaCabId], TM1.[CapaLinId]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmBC00448,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC00449", "SELECT [FunId], [CapaCabId], [CapaLinId] FROM [EdFunCap] WITH (NOLOCK) WHERE [FunId] = @FunId AND [CapaCabId] = @CapaCabId AND [CapaLinId] = @CapaLinId  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmBC00449,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC004410", "INSERT INTO [EdFunCap]([FunId], [CapaCabId], [CapaLinId]) VALUES(@FunId, @CapaCabId, @CapaLinId)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmBC004410)
					,new CursorDef("BC004411", "DELETE FROM [EdFunCap]  WHERE [FunId] = @FunId AND [CapaCabId] = @CapaCabId AND [CapaLinId] = @CapaLinId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmBC004411)
					,new CursorDef("BC004412", "SELECT [CapaCabNom], [CapaFecIni], [CapaFecFin] FROM [CapaCab] WITH (NOLOCK) WHERE [CapaCabId] = @CapaCabId ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmBC004412,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC004413", "SELECT [CurId] FROM [CapaLin] WITH (NOLOCK) WHERE [CapaCabId] = @CapaCabId AND [CapaLinId] = @CapaLinId ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmBC004413,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC004414", "SELECT [CurNom], [CurModalid], [CurInterno] FROM [CapaCurs] WITH (NOLOCK) WHERE [CurId] = @CurId ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmBC004414,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC004415", "SELECT T2.[CapaCabNom], T2.[CapaFecIni], T2.[CapaFecFin], T4.[CurNom], T4.[CurModalid], T4.[CurInterno], TM1.[FunId], TM1.[CapaCabId], TM1.[CapaLinId], T3.[CurId] FROM ((([EdFunCap] TM1 WITH (NOLOCK) INNER JOIN [CapaCab] T2 WITH (NOLOCK) ON T2.[CapaCabId] = TM1.[CapaCabId]) INNER JOIN [CapaLin] T3 WITH (NOLOCK) ON T3.[CapaCabId] = TM1.[CapaCabId] AND T3.[CapaLinId] = TM1.[CapaLinId]) INNER JOIN [CapaCurs] T4 WITH (NOLOCK) ON T4.[CurId] = T3.[CurId]) WHERE TM1.[FunId] = @FunId and TM1.[CapaCabId] = @CapaCabId and TM1.[CapaLinId] = @CapaLinId ORDER BY TM1.[FunId], TM1.[CapaCabId], TM1.[CapaLinId]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmBC004415,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC004416", "SELECT [FunId] FROM [Funciona] WITH (NOLOCK) WHERE [FunId] = @FunId ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmBC004416,1, GxCacheFrequency.OFF ,true,false )
				};
			}
		}

		/// <summary>
		/// Fills buf after a row is fetched. Each buf element is a one-element typed array, and a
		/// column is copied into slot 0 of it, so a buffer of the wrong array type throws
		/// InvalidCastException. Column numbers passed to rslt start at 1. Cursors 8 and 9 return
		/// no rows and have no case, so for them, as for any unknown index, buf is left unchanged.
		/// </summary>
		public void getResults( int cursor ,  IFieldGetter rslt ,  Object[] buf )
		{
			switch ( cursor )
			{
					// Key columns of EdFunCap: FunId as int, CapaCabId and CapaLinId as long.
					case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					return;
					case 1 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					return;
					// Existence check on Funciona; only FunId comes back.
					case 2 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
					// Both dates are nullable, so each getGXDate is followed by wasNull on the
					// same column, and the flag takes the next buffer slot. CapaFecIni goes to
					// buf[1] with its null flag in buf[2], and CapaFecFin goes to buf[3] with its
					// flag in buf[4].
					case 3 :
					((string[]) buf[0])[0] = rslt.getString(1, 100);
					((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDate(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					return;
					case 4 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					return;
					// CurNom and CurModalid are read with lengths 100 and 2, and CurInterno as a
					// bool.
					case 5 :
					((string[]) buf[0])[0] = rslt.getString(1, 100);
					((string[]) buf[1])[0] = rslt.getString(2, 2);
					((bool[]) buf[2])[0] = rslt.getBool(3);
					return;
					// The join row has ten columns but fills twelve slots, because the two null
					// flags push every later column two places up: column 7, FunId, lands in
					// buf[8], and column 10, CurId, lands in buf[11].
					case 6 :
					((string[]) buf[0])[0] = rslt.getString(1, 100);
					((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDate(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getString(4, 100);
					((string[]) buf[6])[0] = rslt.getString(5, 2);
					((bool[]) buf[7])[0] = rslt.getBool(6);
					((int[]) buf[8])[0] = rslt.getInt(7);
					((long[]) buf[9])[0] = rslt.getLong(8);
					((long[]) buf[10])[0] = rslt.getLong(9);
					((long[]) buf[11])[0] = rslt.getLong(10);
					return;
					// Same three keys as case 0, read without the update lock.
					case 7 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					return;
					// Cases 10 to 14 mirror cases 3, 4, 5, 6 and 2 field for field, since their
					// SQL is identical.
					case 10 :
					((string[]) buf[0])[0] = rslt.getString(1, 100);
					((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDate(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					return;
					case 11 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					return;
					case 12 :
					((string[]) buf[0])[0] = rslt.getString(1, 100);
					((string[]) buf[1])[0] = rslt.getString(2, 2);
					((bool[]) buf[2])[0] = rslt.getBool(3);
					return;
					case 13 :
					((string[]) buf[0])[0] = rslt.getString(1, 100);
					((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDate(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getString(4, 100);
					((string[]) buf[6])[0] = rslt.getString(5, 2);
					((bool[]) buf[7])[0] = rslt.getBool(6);
					((int[]) buf[8])[0] = rslt.getInt(7);
					((long[]) buf[9])[0] = rslt.getLong(8);
					((long[]) buf[10])[0] = rslt.getLong(9);
					((long[]) buf[11])[0] = rslt.getLong(10);
					return;
					case 14 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
			}
		}

		/// <summary>
		/// All parameter binding is left to DataStoreHelperBase; this explicit implementation only
		/// forwards the call.
		/// </summary>
		void IDataStoreHelper.setParameters( int cursor ,  IFieldSetter stmt ,  Object[] buf)
		{
			 base.setParameters(cursor, stmt, buf);
		}

	}

}
