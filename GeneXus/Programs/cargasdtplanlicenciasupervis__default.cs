/*
 * Holds the SQL for six cursors that read supervision rows, employee positions, planned leave days
 * and leave types, and copies fetched rows into the caller's buffers. Cursors 0, 4 and 5 have
 * fixed SQL. For cursors 1 to 3, getDynamicStatement routes to a conditional_ method that
 * assembles the WHERE clause from the filters that are set. That method returns the text together
 * with a short array flagging declared parameters left without a clause. cursorDefinitions builds
 * the shared static def table once, getCursors wraps each entry in the same order, and getResults
 * fills buffers by that index.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs
{
	public class cargasdtplanlicenciasupervis__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Builds the query of employee positions joined to the employee, with the calendar
		/// description from a left join. The fixed clauses skip the employee in
		/// AV57SdtGlobal__Funid and keep positions that began by AV13anioH whose employee is still
		/// 'A' or left on or after AV12anioD, that is, positions overlapping that range. An
		/// AV28FunIdF of 0 means no employee filter; any other value limits rows to that FunId.
		/// </summary>
		protected Object[] conditional_P009S3( IGxContext context ,
		                                       int AV28FunIdF ,
		                                       int A81FunId ,
		                                       int AV57SdtGlobal__Funid ,
		                                       string A118FunActEgr ,
		                                       DateTime A145FunFecIngr ,
		                                       DateTime AV13anioH ,
		                                       DateTime A151FunFecBaja ,
		                                       DateTime AV12anioD )
		{
			System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
			string scmdbuf;
			// One flag slot per entry of prmP009S3, in the same order.
			short[] GXv_int1 = new short[4];
			Object[] GXv_Object2 = new Object[2];
			scmdbuf = "SELECT T1.[CalFerId], T1.[FunFecBaja], T1.[FunFecIngr], T2.[FunActEgr], T1.[FunId], T2.[FunApeNom], T1.[FunAL], T3.[CalFerDsc], T1.[DiLId], T1.[FunHrsDiar], T1.[FunMenJor], T1.[FunDiasTra], T1.[FunFecReco] FROM (([CargosFu] T1 WITH (NOLOCK) INNER JOIN [Funciona] T2 WITH (NOLOCK) ON T2.[FunId] = T1.[FunId]) LEFT JOIN [CalFer] T3 WITH (NOLOCK) ON T3.[CalFerId] = T1.[CalFerId])";
			AddWhere(sWhereString, "(T1.[FunId] <> @AV57SdtGlobal__Funid)");
			AddWhere(sWhereString, "(T1.[FunFecIngr] <= @AV13anioH)");
			AddWhere(sWhereString, "(T2.[FunActEgr] = 'A' or T1.[FunFecBaja] >= @AV12anioD)");
			if ( ! (0==AV28FunIdF) )
			{
				AddWhere(sWhereString, "(T1.[FunId] = @AV28FunIdF)");
			}
			else
			{
				// Slot 3 is the position of @AV28FunIdF in prmP009S3, so the flag marks that
				// parameter as having no clause in this statement.
				GXv_int1[3] = 1;
			}
			scmdbuf += sWhereString;
			// Rows of one employee come together, with FunAL from highest to lowest.
			scmdbuf += " ORDER BY T1.[FunId], T1.[FunAL] DESC";
			GXv_Object2[0] = scmdbuf;
			GXv_Object2[1] = GXv_int1;
			return GXv_Object2 ;
		}

		/// <summary>
		/// Builds a query summing PLiDias over the plan rows of one FunId and FunAL pair whose
		/// start date lies between AV12anioD and AV13anioH, both included. When no row matches, SUM
		/// yields NULL, which getResults reports through the wasNull flag of cursor 2.
		/// </summary>
		protected Object[] conditional_P009S4( IGxContext context ,
		                                       string AV49TLicIdF ,
		                                       string A1300TLicId )
		{
			System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
			string scmdbuf;
			short[] GXv_int3 = new short[5];
			Object[] GXv_Object4 = new Object[2];
			scmdbuf = "SELECT SUM([PLiDias]) FROM [PlanLice] WITH (NOLOCK)";
			AddWhere(sWhereString, "([FunId] = @AV10SDTFunIdFunALItem__Funid and [FunAL] = @AV10SDTFunIdFunALItem__Funal)");
			AddWhere(sWhereString, "([PLiFecInic] >= @AV12anioD)");
			AddWhere(sWhereString, "([PLiFecInic] <= @AV13anioH)");
			// RTrim comes first, so a leave type made only of blanks counts as empty and adds no
			// type filter.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV49TLicIdF)) )
			{
				AddWhere(sWhereString, "([TLicId] = @AV49TLicIdF)");
			}
			else
			{
				// Slot 4 matches @AV49TLicIdF, the fifth entry of prmP009S4.
				GXv_int3[4] = 1;
			}
			scmdbuf += sWhereString;
			GXv_Object4[0] = scmdbuf;
			GXv_Object4[1] = GXv_int3;
			return GXv_Object4 ;
		}

		/// <summary>
		/// Builds the query of plan rows with their leave type details for one FunId and FunAL pair
		/// and the year AV11anio in PLiAnioGoz, skipping types whose TLicPermSu is 'N'. Each
		/// optional filter adds a clause only when set, and each unset one puts a 1 in its slot of
		/// the returned flag array.
		/// </summary>
		protected Object[] conditional_P009S5( IGxContext context ,
		                                       string AV49TLicIdF ,
		                                       string AV44PLiEstadoF ,
		                                       string AV43PLiAceptadaF ,
		                                       DateTime AV46PLiFecInicioF ,
		                                       DateTime AV45PLiFecFinF ,
		                                       string A1300TLicId ,
		                                       string A1305PLiEstado ,
		                                       string A1313TLicReqAce ,
		                                       string A1306PLiAceptad ,
		                                       DateTime A1302PLiFecInic ,
		                                       DateTime A1303PLiFecFin ,
		                                       short AV11anio ,
		                                       short A1348PLiAnioGoz ,
		                                       string A1315TLicPermSu ,
		                                       int AV10SDTFunIdFunALItem__Funid ,
		                                       short AV10SDTFunIdFunALItem__Funal ,
		                                       int A81FunId ,
		                                       short A82FunAL )
		{
			System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
			string scmdbuf;
			short[] GXv_int5 = new short[17];
			Object[] GXv_Object6 = new Object[2];
			scmdbuf = "SELECT T1.[PLiFecFin], T1.[PLiAceptad], T2.[TLicReqAce], T1.[PLiEstado], T1.[TLicId], T2.[TLicPermSu], T1.[PLiAnioGoz], T1.[PLiFecInic], T1.[FunAL], T1.[FunId], T1.[PLiCantDia], T2.[TLicTipo], T2.[TLicCantMa], T1.[PLiCorrel], T2.[TLicDes], T2.[TLicAbrevi], T1.[PLiDias], T1.[PLiFecRein], T1.[PLiObsFun], T1.[PLiObsSupe], T1.[PLiFecModi] FROM ([PlanLice] T1 WITH (NOLOCK) INNER JOIN [TipoLice] T2 WITH (NOLOCK) ON T2.[TLicId] = T1.[TLicId])";
			AddWhere(sWhereString, "(T1.[FunId] = @AV10SDTFunIdFunALItem__Funid and T1.[FunAL] = @AV10SDTFunIdFunALItem__Funal)");
			AddWhere(sWhereString, "(T1.[PLiAnioGoz] = @AV11anio)");
			AddWhere(sWhereString, "(T2.[TLicPermSu] <> 'N')");
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV49TLicIdF)) )
			{
				AddWhere(sWhereString, "(T1.[TLicId] = @AV49TLicIdF)");
			}
			else
			{
				GXv_int5[4] = 1;
			}
			// The value "TO" is handled like an empty state and adds no state filter.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV44PLiEstadoF)) && ( StringUtil.StrCmp(AV44PLiEstadoF, "TO") != 0 ) )
			{
				AddWhere(sWhereString, "(T1.[PLiEstado] = @AV44PLiEstadoF)");
			}
			else
			{
				GXv_int5[5] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43PLiAceptadaF)) )
			{
				// Filtering by acceptance also keeps only types with TLicReqAce 'S', so leave
				// types that need no acceptance drop out whenever this filter is set.
				AddWhere(sWhereString, "(T2.[TLicReqAce] = 'S' and T1.[PLiAceptad] = @AV43PLiAceptadaF)");
			}
			else
			{
				GXv_int5[6] = 1;
			}
			// DateTime.MinValue marks an unset date. The three date blocks exclude each other.
			// Both bounds give an overlap test, only a start keeps rows ending on or after it,
			// only an end keeps rows starting on or before it, and neither adds no clause.
			if ( ! (DateTime.MinValue==AV46PLiFecInicioF) && ! (DateTime.MinValue==AV45PLiFecFinF) )
			{
				// With the overlap test, a leave that starts before the start bound but ends
				// inside the range still matches, as does one that covers the whole range.
				AddWhere(sWhereString, "(T1.[PLiFecFin] >= @AV46PLiFecInicioF and T1.[PLiFecInic] <= @AV45PLiFecFinF)");
			}
			else
			{
				GXv_int5[7] = 1;
				GXv_int5[9] = 1;
			}
			if ( ! (DateTime.MinValue==AV46PLiFecInicioF) && (DateTime.MinValue==AV45PLiFecFinF) )
			{
				AddWhere(sWhereString, "(T1.[PLiFecFin] >= @AV46PLiFecInicioF)");
			}
			else
			{
				GXv_int5[8] = 1;
			}
			if ( (DateTime.MinValue==AV46PLiFecInicioF) && ! (DateTime.MinValue==AV45PLiFecFinF) )
			{
				AddWhere(sWhereString, "(T1.[PLiFecInic] <= @AV45PLiFecFinF)");
			}
			else
			{
				GXv_int5[10] = 1;
			}
			scmdbuf += sWhereString;
			// Ordered by employee, position and start date, so each person's leaves come in date
			// order.
			scmdbuf += " ORDER BY T1.[FunId], T1.[FunAL], T1.[PLiFecInic]";
			GXv_Object6[0] = scmdbuf;
			GXv_Object6[1] = GXv_int5;
			return GXv_Object6 ;
		}

		/// <summary>
		/// Maps cursor numbers 1 to 3 onto the conditional_ builders, unboxing each dynConstraints
		/// entry to the type of the matching parameter. The casts follow parameter order, so an
		/// entry of another type in the caller's array throws InvalidCastException. Any other
		/// cursor number is passed to the base class.
		/// </summary>
		public override Object [] getDynamicStatement( int cursor ,
		                                               IGxContext context ,
		                                               Object [] dynConstraints )
		{
			switch ( cursor )
			{
					case 1 :
						return conditional_P009S3(context, (int)dynConstraints[0] , (int)dynConstraints[1] , (int)dynConstraints[2] , (string)dynConstraints[3] , (DateTime)dynConstraints[4] , (DateTime)dynConstraints[5] , (DateTime)dynConstraints[6] , (DateTime)dynConstraints[7] );
					case 2 :
						return conditional_P009S4(context, (string)dynConstraints[0] , (string)dynConstraints[1] );
					case 3 :
						return conditional_P009S5(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (DateTime)dynConstraints[3] , (DateTime)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (DateTime)dynConstraints[9] , (DateTime)dynConstraints[10] , (short)dynConstraints[11] , (short)dynConstraints[12] , (string)dynConstraints[13] , (int)dynConstraints[14] , (short)dynConstraints[15] , (int)dynConstraints[16] , (short)dynConstraints[17] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		/// <summary>
		/// Calls cursorDefinitions first so def is filled, then wraps the six definitions in
		/// ForEachCursor objects at the same indexes that getResults and getDynamicStatement use.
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
			};
		}

		/// <summary>
		/// Static, so the definitions are built by the first instance that asks for cursors and
		/// shared by every later one.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// Parameters of the supervision lookup for a given employee id and position id.
				Object[] prmP009S2;
				prmP009S2 = new Object[] {
				new ParDef("@AV57SdtGlobal__Funid",GXType.Int32,9,0) ,
				new ParDef("@AV8FunAId",GXType.Int16,4,0)
				};
				Object[] prmP009S6;
				prmP009S6 = new Object[] {
				new ParDef("@AV50TLicIdLicAnual",GXType.NChar,8,0)
				};
				// Empty because the query of cursor 5 takes no parameters.
				Object[] prmP009S7;
				prmP009S7 = new Object[] {
				};
				// The flag slot set in conditional_P009S3 indexes into this array, so the two
				// orders must agree.
				Object[] prmP009S3;
				prmP009S3 = new Object[] {
				new ParDef("@AV57SdtGlobal__Funid",GXType.Int32,9,0) ,
				new ParDef("@AV13anioH",GXType.Date,8,0) ,
				new ParDef("@AV12anioD",GXType.Date,8,0) ,
				new ParDef("@AV28FunIdF",GXType.Int32,9,0)
				};
				Object[] prmP009S4;
				prmP009S4 = new Object[] {
				new ParDef("@AV10SDTFunIdFunALItem__Funid",GXType.Int32,9,0) ,
				new ParDef("@AV10SDTFunIdFunALItem__Funal",GXType.Int16,4,0) ,
				new ParDef("@AV12anioD",GXType.Date,8,0) ,
				new ParDef("@AV13anioH",GXType.Date,8,0) ,
				new ParDef("@AV49TLicIdF",GXType.NChar,8,0)
				};
				Object[] prmP009S5;
				prmP009S5 = new Object[] {
				new ParDef("@AV10SDTFunIdFunALItem__Funid",GXType.Int32,9,0) ,
				new ParDef("@AV10SDTFunIdFunALItem__Funal",GXType.Int16,4,0) ,
				new ParDef("@AV11anio",GXType.Int16,4,0) ,
				new ParDef("@AV11anio",GXType.Int16,4,0) ,
				new ParDef("@AV49TLicIdF",GXType.NChar,8,0) ,
				new ParDef("@AV44PLiEstadoF",GXType.NChar,2,0) ,
				new ParDef("@AV43PLiAceptadaF",GXType.NChar,1,0) ,
				new ParDef("@AV46PLiFecInicioF",GXType.Date,8,0) ,
				new ParDef("@AV46PLiFecInicioF",GXType.Date,8,0) ,
				new ParDef("@AV45PLiFecFinF",GXType.Date,8,0) ,
				new ParDef("@AV45PLiFecFinF",GXType.Date,8,0) ,
				new ParDef("@AV46PLiFecInicioF",GXType.Date,8,0) ,
				new ParDef("@AV46PLiFecInicioF",GXType.Date,8,0) ,
				new ParDef("@AV45PLiFecFinF",GXType.Date,8,0) ,
				new ParDef("@AV45PLiFecFinF",GXType.Date,8,0) ,
				new ParDef("@AV46PLiFecInicioF",GXType.Date,8,0) ,
				new ParDef("@AV45PLiFecFinF",GXType.Date,8,0)
				};
				// Cursors 1 to 3 carry the text scmdbuf, because their SQL comes from
				// getDynamicStatement, and have true in the first flag after the cache setting
				// where the fixed cursors have false. The number after the parameter array is 1
				// for the single-row queries (the SUM and the two type lookups) and 100 for the
				// rest. Cursor 4 finds a leave type by the id in @AV50TLicIdLicAnual, while cursor
				// 5 takes the first type of kind 'LA' by TLicId.
				def= new CursorDef[] {
					 new CursorDef("P009S2", "SELECT [SupFunAId], [SupFunId], [SupA] FROM [Supervis] WITH (NOLOCK) WHERE [SupFunId] = @AV57SdtGlobal__Funid and [SupFunAId] = @AV8FunAId ORDER BY [SupFunId], [SupFunAId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009S2,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P009S3", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009S3,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P009S4", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009S4,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P009S5", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009S5,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P009S6", "SELECT [TLicId], [TLicDes], [TLicPermSu] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicId] = @AV50TLicIdLicAnual ORDER BY [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009S6,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P009S7", "SELECT TOP 1 [TLicTipo], [TLicId], [TLicDes], [TLicPermSu] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicTipo] = 'LA' ORDER BY [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009S7,1, GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		/// <summary>
		/// Copies the current row of the given cursor into the caller's one-element arrays, reading
		/// columns by their 1-based position in the SELECT list. A column that can be NULL is
		/// followed in buf by a bool slot set from wasNull, so slot numbers run ahead of column
		/// numbers. The layout must match the arrays the caller registered for that cursor, and an
		/// unknown cursor number leaves buf untouched.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Supervision row: SupFunAId, SupFunId and SupA, read with no null flags.
				case 0 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((string[]) buf[2])[0] = rslt.getString(3, 40);
					return;
				// Position row of cursor 1: 13 columns fill 22 slots, because columns 5 to 8 are
				// read without a null flag.
				case 1 :
					((string[]) buf[0])[0] = rslt.getString(1, 4);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDate(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((DateTime[]) buf[4])[0] = rslt.getGXDate(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((string[]) buf[6])[0] = rslt.getString(4, 1);
					((bool[]) buf[7])[0] = rslt.wasNull(4);
					((int[]) buf[8])[0] = rslt.getInt(5);
					((string[]) buf[9])[0] = rslt.getString(6, 50);
					((short[]) buf[10])[0] = rslt.getShort(7);
					((string[]) buf[11])[0] = rslt.getString(8, 30);
					((short[]) buf[12])[0] = rslt.getShort(9);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((decimal[]) buf[14])[0] = rslt.getDecimal(10);
					((bool[]) buf[15])[0] = rslt.wasNull(10);
					((string[]) buf[16])[0] = rslt.getString(11, 1);
					((bool[]) buf[17])[0] = rslt.wasNull(11);
					((short[]) buf[18])[0] = rslt.getShort(12);
					((bool[]) buf[19])[0] = rslt.wasNull(12);
					((DateTime[]) buf[20])[0] = rslt.getGXDate(13);
					((bool[]) buf[21])[0] = rslt.wasNull(13);
					return;
				// The SUM of cursor 2; the flag in buf[1] is true when no plan row matched.
				case 2 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					return;
				// Plan row of cursor 3: 21 columns fill 41 slots, since only PLiCorrel has no null
				// flag. PLiCorrel is read as a long, the two observation columns as varchar, and
				// PLiFecModi with its time part through getGXDateTime.
				case 3 :
					((DateTime[]) buf[0])[0] = rslt.getGXDate(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 1);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getString(3, 1);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((string[]) buf[6])[0] = rslt.getString(4, 2);
					((bool[]) buf[7])[0] = rslt.wasNull(4);
					((string[]) buf[8])[0] = rslt.getString(5, 8);
					((bool[]) buf[9])[0] = rslt.wasNull(5);
					((string[]) buf[10])[0] = rslt.getString(6, 1);
					((bool[]) buf[11])[0] = rslt.wasNull(6);
					((short[]) buf[12])[0] = rslt.getShort(7);
					((bool[]) buf[13])[0] = rslt.wasNull(7);
					((DateTime[]) buf[14])[0] = rslt.getGXDate(8);
					((bool[]) buf[15])[0] = rslt.wasNull(8);
					((short[]) buf[16])[0] = rslt.getShort(9);
					((bool[]) buf[17])[0] = rslt.wasNull(9);
					((int[]) buf[18])[0] = rslt.getInt(10);
					((bool[]) buf[19])[0] = rslt.wasNull(10);
					((short[]) buf[20])[0] = rslt.getShort(11);
					((bool[]) buf[21])[0] = rslt.wasNull(11);
					((string[]) buf[22])[0] = rslt.getString(12, 2);
					((bool[]) buf[23])[0] = rslt.wasNull(12);
					((short[]) buf[24])[0] = rslt.getShort(13);
					((bool[]) buf[25])[0] = rslt.wasNull(13);
					((long[]) buf[26])[0] = rslt.getLong(14);
					((string[]) buf[27])[0] = rslt.getString(15, 40);
					((bool[]) buf[28])[0] = rslt.wasNull(15);
					((string[]) buf[29])[0] = rslt.getString(16, 5);
					((bool[]) buf[30])[0] = rslt.wasNull(16);
					((int[]) buf[31])[0] = rslt.getInt(17);
					((bool[]) buf[32])[0] = rslt.wasNull(17);
					((DateTime[]) buf[33])[0] = rslt.getGXDate(18);
					((bool[]) buf[34])[0] = rslt.wasNull(18);
					((string[]) buf[35])[0] = rslt.getVarchar(19);
					((bool[]) buf[36])[0] = rslt.wasNull(19);
					((string[]) buf[37])[0] = rslt.getVarchar(20);
					((bool[]) buf[38])[0] = rslt.wasNull(20);
					((DateTime[]) buf[39])[0] = rslt.getGXDateTime(21);
					((bool[]) buf[40])[0] = rslt.wasNull(21);
					return;
				// Leave type found by id in cursor 4: TLicId, its description and TLicPermSu.
				case 4 :
					((string[]) buf[0])[0] = rslt.getString(1, 8);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getString(3, 1);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					return;
				// First 'LA' leave type of cursor 5, read in the SELECT order TLicTipo, TLicId,
				// TLicDes, TLicPermSu.
				case 5 :
					((string[]) buf[0])[0] = rslt.getString(1, 2);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 8);
					((string[]) buf[3])[0] = rslt.getString(3, 40);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getString(4, 1);
					((bool[]) buf[6])[0] = rslt.wasNull(4);
					return;
			}
		}

	}

}
