/*
 * Supplies the SQL for a procedure that reads and rewrites schedule rows in the Cronogra table,
 * together with their HorMarca description. There are five cursors, and each one's index is its
 * position in def. Cursors 0, 2 and 4 read rows; 1 and 3 are updates. getCursors wraps the
 * definitions, getDynamicStatement builds the text of cursor 0 at run time from the mode, and
 * getResults copies each fetched row into the caller's buffers. The definitions live in a static
 * array that is built on first use and shared by every instance.
 */
namespace GeneXus.Programs {
	using System;
	using GeneXus.Application;
	using GeneXus.Utils;
	using GeneXus.Resources;
	using GeneXus.Data;
	using GeneXus.Data.ADO;
	using System.Xml.Serialization;
	using GeneXus.Data.NTier;
	using GeneXus.Data.NTier.ADO;
	public class actualizarhorariocronogramafuncionario__default : DataStoreHelperBase, IDataStoreHelper
	{
		protected Object[] conditional_P00B92( IGxContext context ,
		                                       string Gx_mode ,
		                                       DateTime A378CroFecha ,
		                                       DateTime AV20PLiFecInicio ,
		                                       DateTime AV19PLiFecFin ,
		                                       int A379CroFunId ,
		                                       long AV18PLiCorrel ,
		                                       long A1502CroPLiCorr )
		{
			System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
			string scmdbuf;
			// There is one flag per entry of prmP00B92, in the same order: correlative, start,
			// end, start, end. A 1 tells the runtime to leave out that parameter because its
			// placeholder was not added to the text.
			short[] skipParameters = new short[5];
			Object[] statement = new Object[2];
			scmdbuf = "SELECT T1.[CroPLiCorr], T1.[CroFunId], T1.[CroFecha], T1.[CroNroJorn], T1.[HMId], T2.[HMDesc], T1.[CroHsExtra], T1.[CroHIng1], T1.[CroHSal1], T1.[CroHIng2], T1.[CroHSal2], T1.[CroGHId] FROM ([Cronogra] T1 WITH (UPDLOCK) LEFT JOIN [HorMarca] T2 WITH (NOLOCK) ON T2.[HMId] = T1.[HMId])";
			// Both filters are always present, so slot 0 is never skipped.
			AddWhere(sWhereString, "(T1.[CroPLiCorr] = @AV18PLiCorrel)");
			AddWhere(sWhereString, "(T1.[CroFunId] > 0)");
			// "UPD" keeps only rows dated outside the range. For example, with a range of days 10
			// to 20, rows on day 5 or day 25 are selected.
			if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
			{
				AddWhere(sWhereString, "(( T1.[CroFecha] < @AV20PLiFecInicio or T1.[CroFecha] > @AV19PLiFecFin))");
			}
			else
			{
				// Without the UPD clause, its start/end pair (slots 1 and 2) has no placeholders
				// and must be skipped.
				skipParameters[1] = 1;
				skipParameters[2] = 1;
			}
			// "DLT" keeps rows inside the range, inclusive at both ends. Any mode other than these
			// two filters by correlative and employee id only, with slots 1 to 4 skipped.
			if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
			{
				AddWhere(sWhereString, "(( T1.[CroFecha] >= @AV20PLiFecInicio and T1.[CroFecha] <= @AV19PLiFecFin))");
			}
			else
			{
				skipParameters[3] = 1;
				skipParameters[4] = 1;
			}
			scmdbuf += sWhereString;
			scmdbuf += " ORDER BY T1.[CroPLiCorr], T1.[CroFecha]";
			// The runtime reads the command text from slot 0 and the skip flags from slot 1.
			statement[0] = scmdbuf;
			statement[1] = skipParameters;
			return statement ;
		}

		public override Object [] getDynamicStatement( int cursor ,
		                                               IGxContext context ,
		                                               Object [] dynConstraints )
		{
			// Only cursor 0 is built at run time. dynConstraints must hold, in order: mode, date,
			// start, end, employee id, correlative, correlative. A value of another type makes the
			// cast throw.
			switch ( cursor )
			{
					case 0 :
						return conditional_P00B92(context, (string)dynConstraints[0] , (DateTime)dynConstraints[1] , (DateTime)dynConstraints[2] , (DateTime)dynConstraints[3] , (int)dynConstraints[4] , (long)dynConstraints[5] , (long)dynConstraints[6] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Array positions must match the indexes in def and the case numbers in getResults.
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new UpdateCursor(def[1])
			,new ForEachCursor(def[2])
			,new UpdateCursor(def[3])
			,new ForEachCursor(def[4])
			};
		}

		/// <summary>
		/// Static, so every instance shares the same definitions.
		/// </summary>
		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			// Built once, on the first call, and reused after that.
			if ( def == null )
			{
				 Object[] prmP00B93;
				 // The order of entries must follow the placeholders in the P00B93 text: the SET
				 // columns, then the four WHERE key columns.
				 prmP00B93 = new Object[] {
				 new ParDef("@CroPLiCorr",GXType.Decimal,10,0){Nullable=true} ,
				 new ParDef("@HMId",GXType.Int16,4,0){Nullable=true} ,
				 new ParDef("@CroHsExtra",GXType.Decimal,5,2){Nullable=true} ,
				 new ParDef("@CroHIng1",GXType.Decimal,5,2){Nullable=true} ,
				 new ParDef("@CroHSal1",GXType.Decimal,5,2){Nullable=true} ,
				 new ParDef("@CroHIng2",GXType.Decimal,5,2){Nullable=true} ,
				 new ParDef("@CroHSal2",GXType.Decimal,5,2){Nullable=true} ,
				 new ParDef("@CroFecha",GXType.Date,8,0) ,
				 new ParDef("@CroFunId",GXType.Int32,9,0) ,
				 new ParDef("@CroNroJorn",GXType.Int16,1,0) ,
				 new ParDef("@CroGHId",GXType.NVarChar,10,0)
				 };
				 Object[] prmP00B95;
				 // The order here differs from prmP00B93 because P00B95 sets CroPLiCorr last. Each
				 // list follows its own statement's placeholders.
				 prmP00B95 = new Object[] {
				 new ParDef("@HMId",GXType.Int16,4,0){Nullable=true} ,
				 new ParDef("@CroHsExtra",GXType.Decimal,5,2){Nullable=true} ,
				 new ParDef("@CroHIng1",GXType.Decimal,5,2){Nullable=true} ,
				 new ParDef("@CroHSal1",GXType.Decimal,5,2){Nullable=true} ,
				 new ParDef("@CroHIng2",GXType.Decimal,5,2){Nullable=true} ,
				 new ParDef("@CroHSal2",GXType.Decimal,5,2){Nullable=true} ,
				 new ParDef("@CroPLiCorr",GXType.Decimal,10,0){Nullable=true} ,
				 new ParDef("@CroFecha",GXType.Date,8,0) ,
				 new ParDef("@CroFunId",GXType.Int32,9,0) ,
				 new ParDef("@CroNroJorn",GXType.Int16,1,0) ,
				 new ParDef("@CroGHId",GXType.NVarChar,10,0)
				 };
				 Object[] prmP00B94;
				 prmP00B94 = new Object[] {
				 new ParDef("@AV29FunId",GXType.Int32,9,0) ,
				 new ParDef("@AV20PLiFecInicio",GXType.Date,8,0) ,
				 new ParDef("@AV22TLicHMId",GXType.Int16,4,0) ,
				 new ParDef("@AV19PLiFecFin",GXType.Date,8,0)
				 };
				 Object[] prmP00B96;
				 prmP00B96 = new Object[] {
				 new ParDef("@AV22TLicHMId",GXType.Int16,4,0)
				 };
				 Object[] prmP00B92;
				 // The start and end dates appear twice because the UPD and DLT clauses each use
				 // them. The skip flags from conditional_P00B92 decide which pair is actually
				 // sent.
				 prmP00B92 = new Object[] {
				 new ParDef("@AV18PLiCorrel",GXType.Decimal,10,0) ,
				 new ParDef("@AV20PLiFecInicio",GXType.Date,8,0) ,
				 new ParDef("@AV19PLiFecFin",GXType.Date,8,0) ,
				 new ParDef("@AV20PLiFecInicio",GXType.Date,8,0) ,
				 new ParDef("@AV19PLiFecFin",GXType.Date,8,0)
				 };
				 // Cursors 0 and 2 read Cronogra WITH (UPDLOCK), which takes update locks on the
				 // rows read. HorMarca is read WITH (NOLOCK) throughout. Cursor 2 selects one
				 // employee's rows from start to end whose HMId differs from AV22TLicHMId. Cursor
				 // 4 reads a single HorMarca row by id.
				 def = new CursorDef[] {
					  new CursorDef("P00B92", "scmdbuf",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00B92,1, GxCacheFrequency.OFF ,true,false )
					 ,new CursorDef("P00B93", "UPDATE [Cronogra] SET [CroPLiCorr]=@CroPLiCorr, [HMId]=@HMId, [CroHsExtra]=@CroHsExtra, [CroHIng1]=@CroHIng1, [CroHSal1]=@CroHSal1, [CroHIng2]=@CroHIng2, [CroHSal2]=@CroHSal2  WHERE [CroFecha] = @CroFecha AND [CroFunId] = @CroFunId AND [CroNroJorn] = @CroNroJorn AND [CroGHId] = @CroGHId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00B93)
					 ,new CursorDef("P00B94", "SELECT T1.[CroFunId], T1.[HMId], T1.[CroFecha], T1.[CroNroJorn], T2.[HMDesc], T1.[CroHsExtra], T1.[CroHIng1], T1.[CroHSal1], T1.[CroHIng2], T1.[CroHSal2], T1.[CroPLiCorr], T1.[CroGHId] FROM ([Cronogra] T1 WITH (UPDLOCK) LEFT JOIN [HorMarca] T2 WITH (NOLOCK) ON T2.[HMId] = T1.[HMId]) WHERE (T1.[CroFunId] = @AV29FunId and T1.[CroFecha] >= @AV20PLiFecInicio) AND (T1.[HMId] <> @AV22TLicHMId) AND (T1.[CroFunId] > 0) AND (T1.[CroFecha] <= @AV19PLiFecFin) ORDER BY T1.[CroFunId], T1.[CroFecha] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00B94,1, GxCacheFrequency.OFF ,true,false )
					 ,new CursorDef("P00B95", "UPDATE [Cronogra] SET [HMId]=@HMId, [CroHsExtra]=@CroHsExtra, [CroHIng1]=@CroHIng1, [CroHSal1]=@CroHSal1, [CroHIng2]=@CroHIng2, [CroHSal2]=@CroHSal2, [CroPLiCorr]=@CroPLiCorr  WHERE [CroFecha] = @CroFecha AND [CroFunId] = @CroFunId AND [CroNroJorn] = @CroNroJorn AND [CroGHId] = @CroGHId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00B95)
					 ,new CursorDef("P00B96", "SELECT [HMId], [HMHsExtras], [HMHIng1], [HMHSal1], [HMHIng2], [HMHSal2], [HMDesc] FROM [HorMarca] WITH (NOLOCK) WHERE [HMId] = @AV22TLicHMId ORDER BY [HMId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00B96,1, GxCacheFrequency.OFF ,false,true )
				 };
			}
		}

		public void getResults( int cursor ,
                                 IFieldGetter rslt ,
                                 Object[] buf )
		{
			// Each buf slot is a one-element array. A nullable column is followed by a bool slot
			// holding its wasNull flag. Column numbers are 1-based and follow the SELECT list.
			// Cursors 1 and 3 are updates and return no rows, so they have no case.
			switch ( cursor )
			{
					// CroPLiCorr, which is decimal(10,0) in its parameters, is read into a long.
					case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((int[]) buf[2])[0] = rslt.getInt(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDate(3);
					((short[]) buf[4])[0] = rslt.getShort(4);
					((short[]) buf[5])[0] = rslt.getShort(5);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((string[]) buf[7])[0] = rslt.getString(6, 20);
					((decimal[]) buf[8])[0] = rslt.getDecimal(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((decimal[]) buf[10])[0] = rslt.getDecimal(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((decimal[]) buf[12])[0] = rslt.getDecimal(9);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((decimal[]) buf[14])[0] = rslt.getDecimal(10);
					((bool[]) buf[15])[0] = rslt.wasNull(10);
					((decimal[]) buf[16])[0] = rslt.getDecimal(11);
					((bool[]) buf[17])[0] = rslt.wasNull(11);
					((string[]) buf[18])[0] = rslt.getString(12, 10);
					break;
					// The column order differs from case 0 because cursor 2's SELECT lists
					// CroFunId first and CroPLiCorr eleventh.
					case 2 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDate(3);
					((short[]) buf[4])[0] = rslt.getShort(4);
					((string[]) buf[5])[0] = rslt.getString(5, 20);
					((decimal[]) buf[6])[0] = rslt.getDecimal(6);
					((bool[]) buf[7])[0] = rslt.wasNull(6);
					((decimal[]) buf[8])[0] = rslt.getDecimal(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((decimal[]) buf[10])[0] = rslt.getDecimal(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((decimal[]) buf[12])[0] = rslt.getDecimal(9);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((decimal[]) buf[14])[0] = rslt.getDecimal(10);
					((bool[]) buf[15])[0] = rslt.wasNull(10);
					((long[]) buf[16])[0] = rslt.getLong(11);
					((bool[]) buf[17])[0] = rslt.wasNull(11);
					((string[]) buf[18])[0] = rslt.getString(12, 10);
					break;
					// The HorMarca columns are read without null flags.
					case 4 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((decimal[]) buf[1])[0] = rslt.getDecimal(2);
					((decimal[]) buf[2])[0] = rslt.getDecimal(3);
					((decimal[]) buf[3])[0] = rslt.getDecimal(4);
					((decimal[]) buf[4])[0] = rslt.getDecimal(5);
					((decimal[]) buf[5])[0] = rslt.getDecimal(6);
					((string[]) buf[6])[0] = rslt.getString(7, 20);
					break;
			}
		}

	}

}
