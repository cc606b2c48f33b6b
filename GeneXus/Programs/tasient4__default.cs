/*
 * Defines the SQL statements used to read and maintain three linked tables: Asiento (keyed by
 * AsiId), Asiento1 (keyed by AsiId, AsiLin) and Asient4 (keyed by AsiId, AsiLin, AsiCorLin). It
 * also defines one-column description lookups in Concept, Rubros and CentroCosto.
 * cursorDefinitions builds one static CursorDef array the first time it is needed. getCursors then
 * wraps each entry, by position, in a ForEachCursor for queries or an UpdateCursor for INSERT,
 * UPDATE and DELETE statements. After a query cursor fetches a row, getResults is called with the
 * same position and copies the row into caller-supplied one-element arrays, so the def array, the
 * cursor array and the switch cases must stay in the same order.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data.ADO;
using GeneXus.Utils;
namespace GeneXus.Programs {
	/// <summary>
	/// Data store helper whose statements and row reader are looked up by integer position; the
	/// base class and interface come from the GeneXus data layer.
	/// </summary>
	public class tasient4__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Builds a new Cursor array on each call but reuses the shared definitions. Entry i always
		/// wraps def[i], so cursor 13 is the Asiento INSERT and cursor 35 lists the Asient4 rows of
		/// one AsiId and AsiLin.
		/// </summary>
		public ICursor[] getCursors( )
		{
			// Must run before def is indexed below, because def stays null until the first call.
			cursorDefinitions();
			// Positions 13-15, 22-24 and 31-33 hold the INSERT, UPDATE and DELETE statements of
			// Asiento, Asiento1 and Asient4 and get an UpdateCursor. Every other position is a
			// SELECT and gets a ForEachCursor, so a statement's kind here has to match the SQL at
			// the same position in def.
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new ForEachCursor(def[3])
				,new ForEachCursor(def[4])
				,new ForEachCursor(def[5])
				,new ForEachCursor(def[6])
				,new ForEachCursor(def[7])
				,new ForEachCursor(def[8])
				,new ForEachCursor(def[9])
				,new ForEachCursor(def[10])
				,new ForEachCursor(def[11])
				,new ForEachCursor(def[12])
				,new UpdateCursor(def[13])
				,new UpdateCursor(def[14])
				,new UpdateCursor(def[15])
				,new ForEachCursor(def[16])
				,new ForEachCursor(def[17])
				,new ForEachCursor(def[18])
				,new ForEachCursor(def[19])
				,new ForEachCursor(def[20])
				,new ForEachCursor(def[21])
				,new UpdateCursor(def[22])
				,new UpdateCursor(def[23])
				,new UpdateCursor(def[24])
				,new ForEachCursor(def[25])
				,new ForEachCursor(def[26])
				,new ForEachCursor(def[27])
				,new ForEachCursor(def[28])
				,new ForEachCursor(def[29])
				,new ForEachCursor(def[30])
				,new UpdateCursor(def[31])
				,new UpdateCursor(def[32])
				,new UpdateCursor(def[33])
				,new ForEachCursor(def[34])
				,new ForEachCursor(def[35])
			};
		}

		/// <summary>
		/// Shared by all instances; filled once by cursorDefinitions and read by position from
		/// getCursors.
		/// </summary>
		private static CursorDef[] def;
		/// <summary>
		/// Builds the definitions lazily. Each prm array lists the parameters of one statement, in
		/// the order their placeholders appear in that statement's SQL text, and is passed to the
		/// CursorDef at the matching position.
		/// </summary>
		private void cursorDefinitions( )
		{
			// Skips the whole build once def is set, so later calls cost only this check.
			if ( def == null )
			{
				Object[] prmT00062;
				// Key parameters (AsiId, AsiLin, AsiCorLin) are declared without Nullable. Data
				// and foreign-key parameters such as ConId, RubId and CCId are marked
				// Nullable=true so they can be bound as null.
				prmT00062 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0) ,
					new ParDef("@AsiLin",GXType.Int16,3,0) ,
					new ParDef("@AsiCorLin",GXType.Int16,3,0)
				};
				Object[] prmT00063;
				prmT00063 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0) ,
					new ParDef("@AsiLin",GXType.Int16,3,0) ,
					new ParDef("@AsiCorLin",GXType.Int16,3,0)
				};
				Object[] prmT00064;
				prmT00064 = new Object[] {
					new ParDef("@ConId",GXType.Int16,4,0){Nullable=true}
				};
				Object[] prmT00065;
				prmT00065 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0) ,
					new ParDef("@AsiLin",GXType.Int16,3,0)
				};
				Object[] prmT00066;
				prmT00066 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0) ,
					new ParDef("@AsiLin",GXType.Int16,3,0)
				};
				Object[] prmT00067;
				prmT00067 = new Object[] {
					new ParDef("@RubId",GXType.Decimal,15,0){Nullable=true}
				};
				Object[] prmT00068;
				prmT00068 = new Object[] {
					new ParDef("@CCId",GXType.NChar,10,0){Nullable=true}
				};
				Object[] prmT00069;
				prmT00069 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0)
				};
				Object[] prmT000610;
				prmT000610 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0)
				};
				Object[] prmT000611;
				prmT000611 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0)
				};
				Object[] prmT000612;
				prmT000612 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0)
				};
				Object[] prmT000613;
				prmT000613 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0)
				};
				Object[] prmT000614;
				prmT000614 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0)
				};
				Object[] prmT000615;
				// The insert lists the key before the description, matching the column order of
				// its VALUES clause.
				prmT000615 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0) ,
					new ParDef("@AsiDesc",GXType.NChar,40,0){Nullable=true}
				};
				Object[] prmT000616;
				// Order follows the UPDATE text: the SET value AsiDesc comes before the WHERE key
				// AsiId, the reverse of the insert above.
				prmT000616 = new Object[] {
					new ParDef("@AsiDesc",GXType.NChar,40,0){Nullable=true} ,
					new ParDef("@AsiId",GXType.Int32,5,0)
				};
				Object[] prmT000617;
				prmT000617 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0)
				};
				Object[] prmT000618;
				prmT000618 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0)
				};
				// Listing every Asiento key needs no filter, so this array is empty rather than
				// null.
				Object[] prmT000619;
				prmT000619 = new Object[] {
				};
				Object[] prmT000620;
				prmT000620 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0) ,
					new ParDef("@AsiLin",GXType.Int16,3,0)
				};
				Object[] prmT000621;
				prmT000621 = new Object[] {
					new ParDef("@RubId",GXType.Decimal,15,0){Nullable=true}
				};
				Object[] prmT000622;
				prmT000622 = new Object[] {
					new ParDef("@CCId",GXType.NChar,10,0){Nullable=true}
				};
				Object[] prmT000623;
				prmT000623 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0) ,
					new ParDef("@AsiLin",GXType.Int16,3,0)
				};
				Object[] prmT000624;
				// The insert binds all ten Asiento1 columns in the same order as its column list,
				// keys first.
				prmT000624 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0) ,
					new ParDef("@AsiLin",GXType.Int16,3,0) ,
					new ParDef("@AsiDH",GXType.NChar,1,0){Nullable=true} ,
					new ParDef("@AsiApCC",GXType.NChar,1,0){Nullable=true} ,
					new ParDef("@AsiMarA",GXType.NChar,1,0){Nullable=true} ,
					new ParDef("@AsiMarB",GXType.NChar,1,0){Nullable=true} ,
					new ParDef("@AsiDetalle",GXType.NChar,40,0){Nullable=true} ,
					new ParDef("@AsiUltCorL",GXType.Int16,3,0){Nullable=true} ,
					new ParDef("@RubId",GXType.Decimal,15,0){Nullable=true} ,
					new ParDef("@CCId",GXType.NChar,10,0){Nullable=true}
				};
				Object[] prmT000625;
				// Holds the same ten values as the insert, reordered for the UPDATE text: the
				// eight SET columns first, then the two WHERE keys.
				prmT000625 = new Object[] {
					new ParDef("@AsiDH",GXType.NChar,1,0){Nullable=true} ,
					new ParDef("@AsiApCC",GXType.NChar,1,0){Nullable=true} ,
					new ParDef("@AsiMarA",GXType.NChar,1,0){Nullable=true} ,
					new ParDef("@AsiMarB",GXType.NChar,1,0){Nullable=true} ,
					new ParDef("@AsiDetalle",GXType.NChar,40,0){Nullable=true} ,
					new ParDef("@AsiUltCorL",GXType.Int16,3,0){Nullable=true} ,
					new ParDef("@RubId",GXType.Decimal,15,0){Nullable=true} ,
					new ParDef("@CCId",GXType.NChar,10,0){Nullable=true} ,
					new ParDef("@AsiId",GXType.Int32,5,0) ,
					new ParDef("@AsiLin",GXType.Int16,3,0)
				};
				Object[] prmT000626;
				prmT000626 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0) ,
					new ParDef("@AsiLin",GXType.Int16,3,0)
				};
				Object[] prmT000627;
				prmT000627 = new Object[] {
					new ParDef("@RubId",GXType.Decimal,15,0){Nullable=true}
				};
				Object[] prmT000628;
				prmT000628 = new Object[] {
					new ParDef("@CCId",GXType.NChar,10,0){Nullable=true}
				};
				Object[] prmT000629;
				prmT000629 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0)
				};
				Object[] prmT000630;
				prmT000630 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0) ,
					new ParDef("@AsiLin",GXType.Int16,3,0) ,
					new ParDef("@AsiCorLin",GXType.Int16,3,0)
				};
				Object[] prmT000631;
				prmT000631 = new Object[] {
					new ParDef("@ConId",GXType.Int16,4,0){Nullable=true}
				};
				Object[] prmT000632;
				prmT000632 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0) ,
					new ParDef("@AsiLin",GXType.Int16,3,0) ,
					new ParDef("@AsiCorLin",GXType.Int16,3,0)
				};
				Object[] prmT000633;
				prmT000633 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0) ,
					new ParDef("@AsiLin",GXType.Int16,3,0) ,
					new ParDef("@AsiCorLin",GXType.Int16,3,0) ,
					new ParDef("@AsiCalculo",GXType.NChar,1,0){Nullable=true} ,
					new ParDef("@AsiConGrup",GXType.NChar,3,0){Nullable=true} ,
					new ParDef("@AsiMult",GXType.Decimal,13,7){Nullable=true} ,
					new ParDef("@AsiDiv",GXType.Decimal,13,7){Nullable=true} ,
					new ParDef("@ConId",GXType.Int16,4,0){Nullable=true}
				};
				Object[] prmT000634;
				// The Asient4 update follows the same pattern: five SET columns, then the three
				// WHERE keys.
				prmT000634 = new Object[] {
					new ParDef("@AsiCalculo",GXType.NChar,1,0){Nullable=true} ,
					new ParDef("@AsiConGrup",GXType.NChar,3,0){Nullable=true} ,
					new ParDef("@AsiMult",GXType.Decimal,13,7){Nullable=true} ,
					new ParDef("@AsiDiv",GXType.Decimal,13,7){Nullable=true} ,
					new ParDef("@ConId",GXType.Int16,4,0){Nullable=true} ,
					new ParDef("@AsiId",GXType.Int32,5,0) ,
					new ParDef("@AsiLin",GXType.Int16,3,0) ,
					new ParDef("@AsiCorLin",GXType.Int16,3,0)
				};
				Object[] prmT000635;
				prmT000635 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0) ,
					new ParDef("@AsiLin",GXType.Int16,3,0) ,
					new ParDef("@AsiCorLin",GXType.Int16,3,0)
				};
				Object[] prmT000636;
				prmT000636 = new Object[] {
					new ParDef("@ConId",GXType.Int16,4,0){Nullable=true}
				};
				Object[] prmT000637;
				prmT000637 = new Object[] {
					new ParDef("@AsiId",GXType.Int32,5,0) ,
					new ParDef("@AsiLin",GXType.Int16,3,0)
				};
				// Statement order fixes each cursor's position. Each table has a read WITH
				// (UPDLOCK) and a plain read of the same row: positions 0/1 for Asient4, 3/4 for
				// Asiento1 and 7/8 for Asiento. Positions 10-12 probe Asiento for an equal, next
				// larger and next smaller AsiId, with OPTION (FAST 1), and TOP 1 on the two range
				// probes. The joined reads at 18 and 28 use LEFT JOIN, so a line whose RubId, CCId
				// or ConId has no match still returns, with a null description. Every SELECT has
				// caching turned off.
				def= new CursorDef[] {
					new CursorDef("T00062", "SELECT [AsiId], [AsiLin], [AsiCorLin], [AsiCalculo], [AsiConGrup], [AsiMult], [AsiDiv], [ConId] FROM [Asient4] WITH (UPDLOCK) WHERE [AsiId] = @AsiId AND [AsiLin] = @AsiLin AND [AsiCorLin] = @AsiCorLin ",true, GxErrorMask.GX_NOMASK, false, this,prmT00062, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T00063", "SELECT [AsiId], [AsiLin], [AsiCorLin], [AsiCalculo], [AsiConGrup], [AsiMult], [AsiDiv], [ConId] FROM [Asient4] WHERE [AsiId] = @AsiId AND [AsiLin] = @AsiLin AND [AsiCorLin] = @AsiCorLin ",true, GxErrorMask.GX_NOMASK, false, this,prmT00063, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T00064", "SELECT [ConDesc] FROM [Concept] WHERE [ConId] = @ConId ",true, GxErrorMask.GX_NOMASK, false, this,prmT00064, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T00065", "SELECT [AsiId], [AsiLin], [AsiDH], [AsiApCC], [AsiMarA], [AsiMarB], [AsiDetalle], [AsiUltCorL], [RubId], [CCId] FROM [Asiento1] WITH (UPDLOCK) WHERE [AsiId] = @AsiId AND [AsiLin] = @AsiLin ",true, GxErrorMask.GX_NOMASK, false, this,prmT00065, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T00066", "SELECT [AsiId], [AsiLin], [AsiDH], [AsiApCC], [AsiMarA], [AsiMarB], [AsiDetalle], [AsiUltCorL], [RubId], [CCId] FROM [Asiento1] WHERE [AsiId] = @AsiId AND [AsiLin] = @AsiLin ",true, GxErrorMask.GX_NOMASK, false, this,prmT00066, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T00067", "SELECT [RubDesc] FROM [Rubros] WHERE [RubId] = @RubId ",true, GxErrorMask.GX_NOMASK, false, this,prmT00067, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T00068", "SELECT [CCDesc] FROM [CentroCosto] WHERE [CCId] = @CCId ",true, GxErrorMask.GX_NOMASK, false, this,prmT00068, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T00069", "SELECT [AsiId], [AsiDesc] FROM [Asiento] WITH (UPDLOCK) WHERE [AsiId] = @AsiId ",true, GxErrorMask.GX_NOMASK, false, this,prmT00069, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000610", "SELECT [AsiId], [AsiDesc] FROM [Asiento] WHERE [AsiId] = @AsiId ",true, GxErrorMask.GX_NOMASK, false, this,prmT000610, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000611", "SELECT TM1.[AsiId], TM1.[AsiDesc] FROM [Asiento] TM1 WHERE TM1.[AsiId] = @AsiId ORDER BY TM1.[AsiId] ",true, GxErrorMask.GX_NOMASK, false, this,prmT000611, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000612", "SELECT [AsiId] FROM [Asiento] WHERE [AsiId] = @AsiId  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT000612, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000613", "SELECT TOP 1 [AsiId] FROM [Asiento] WHERE ( [AsiId] > @AsiId) ORDER BY [AsiId]  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT000613, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000614", "SELECT TOP 1 [AsiId] FROM [Asiento] WHERE ( [AsiId] < @AsiId) ORDER BY [AsiId] DESC  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT000614, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000615", "INSERT INTO [Asiento]([AsiId], [AsiDesc]) VALUES(@AsiId, @AsiDesc)", GxErrorMask.GX_NOMASK,prmT000615)
					,new CursorDef("T000616", "UPDATE [Asiento] SET [AsiDesc]=@AsiDesc  WHERE [AsiId] = @AsiId", GxErrorMask.GX_NOMASK,prmT000616)
					,new CursorDef("T000617", "DELETE FROM [Asiento]  WHERE [AsiId] = @AsiId", GxErrorMask.GX_NOMASK,prmT000617)
					,new CursorDef("T000618", "SELECT [AsiId], [AsiLin] FROM [Asiento1] WHERE [AsiId] = @AsiId ORDER BY [AsiId], [AsiLin] ",true, GxErrorMask.GX_NOMASK, false, this,prmT000618, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000619", "SELECT [AsiId] FROM [Asiento] ORDER BY [AsiId] ",true, GxErrorMask.GX_NOMASK, false, this,prmT000619, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000620", "SELECT TM1.[AsiId], TM1.[AsiLin], TM1.[AsiDH], T2.[RubDesc], TM1.[AsiApCC], T3.[CCDesc], TM1.[AsiMarA], TM1.[AsiMarB], TM1.[AsiDetalle], TM1.[AsiUltCorL], TM1.[RubId], TM1.[CCId] FROM (([Asiento1] TM1 LEFT JOIN [Rubros] T2 ON T2.[RubId] = TM1.[RubId]) LEFT JOIN [CentroCosto] T3 ON T3.[CCId] = TM1.[CCId]) WHERE TM1.[AsiId] = @AsiId and TM1.[AsiLin] = @AsiLin ORDER BY TM1.[AsiId], TM1.[AsiLin] ",true, GxErrorMask.GX_NOMASK, false, this,prmT000620, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000621", "SELECT [RubDesc] FROM [Rubros] WHERE [RubId] = @RubId ",true, GxErrorMask.GX_NOMASK, false, this,prmT000621, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000622", "SELECT [CCDesc] FROM [CentroCosto] WHERE [CCId] = @CCId ",true, GxErrorMask.GX_NOMASK, false, this,prmT000622, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000623", "SELECT [AsiId], [AsiLin] FROM [Asiento1] WHERE [AsiId] = @AsiId AND [AsiLin] = @AsiLin ",true, GxErrorMask.GX_NOMASK, false, this,prmT000623, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000624", "INSERT INTO [Asiento1]([AsiId], [AsiLin], [AsiDH], [AsiApCC], [AsiMarA], [AsiMarB], [AsiDetalle], [AsiUltCorL], [RubId], [CCId]) VALUES(@AsiId, @AsiLin, @AsiDH, @AsiApCC, @AsiMarA, @AsiMarB, @AsiDetalle, @AsiUltCorL, @RubId, @CCId)", GxErrorMask.GX_NOMASK,prmT000624)
					,new CursorDef("T000625", "UPDATE [Asiento1] SET [AsiDH]=@AsiDH, [AsiApCC]=@AsiApCC, [AsiMarA]=@AsiMarA, [AsiMarB]=@AsiMarB, [AsiDetalle]=@AsiDetalle, [AsiUltCorL]=@AsiUltCorL, [RubId]=@RubId, [CCId]=@CCId  WHERE [AsiId] = @AsiId AND [AsiLin] = @AsiLin", GxErrorMask.GX_NOMASK,prmT000625)
					,new CursorDef("T000626", "DELETE FROM [Asiento1]  WHERE [AsiId] = @AsiId AND [AsiLin] = @AsiLin", GxErrorMask.GX_NOMASK,prmT000626)
					,new CursorDef("T000627", "SELECT [RubDesc] FROM [Rubros] WHERE [RubId] = @RubId ",true, GxErrorMask.GX_NOMASK, false, this,prmT000627, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000628", "SELECT [CCDesc] FROM [CentroCosto] WHERE [CCId] = @CCId ",true, GxErrorMask.GX_NOMASK, false, this,prmT000628, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000629", "SELECT [AsiId], [AsiLin] FROM [Asiento1] WHERE [AsiId] = @AsiId ORDER BY [AsiId], [AsiLin] ",true, GxErrorMask.GX_NOMASK, false, this,prmT000629, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000630", "SELECT TM1.[AsiId], TM1.[AsiLin], TM1.[AsiCorLin], TM1.[AsiCalculo], T2.[ConDesc], TM1.[AsiConGrup], TM1.[AsiMult], TM1.[AsiDiv], TM1.[ConId] FROM ([Asient4] TM1 LEFT JOIN [Concept] T2 ON T2.[ConId] = TM1.[ConId]) WHERE TM1.[AsiId] = @AsiId and TM1.[AsiLin] = @AsiLin and TM1.[AsiCorLin] = @AsiCorLin ORDER BY TM1.[AsiId], TM1.[AsiLin], TM1.[AsiCorLin] ",true, GxErrorMask.GX_NOMASK, false, this,prmT000630, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000631", "SELECT [ConDesc] FROM [Concept] WHERE [ConId] = @ConId ",true, GxErrorMask.GX_NOMASK, false, this,prmT000631, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000632", "SELECT [AsiId], [AsiLin], [AsiCorLin] FROM [Asient4] WHERE [AsiId] = @AsiId AND [AsiLin] = @AsiLin AND [AsiCorLin] = @AsiCorLin ",true, GxErrorMask.GX_NOMASK, false, this,prmT000632, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000633", "INSERT INTO [Asient4]([AsiId], [AsiLin], [AsiCorLin], [AsiCalculo], [AsiConGrup], [AsiMult], [AsiDiv], [ConId]) VALUES(@AsiId, @AsiLin, @AsiCorLin, @AsiCalculo, @AsiConGrup, @AsiMult, @AsiDiv, @ConId)", GxErrorMask.GX_NOMASK,prmT000633)
					,new CursorDef("T000634", "UPDATE [Asient4] SET [AsiCalculo]=@AsiCalculo, [AsiConGrup]=@AsiConGrup, [AsiMult]=@AsiMult, [AsiDiv]=@AsiDiv, [ConId]=@ConId  WHERE [AsiId] = @AsiId AND [AsiLin] = @AsiLin AND [AsiCorLin] = @AsiCorLin", GxErrorMask.GX_NOMASK,prmT000634)
					,new CursorDef("T000635", "DELETE FROM [Asient4]  WHERE [AsiId] = @AsiId AND [AsiLin] = @AsiLin AND [AsiCorLin] = @AsiCorLin", GxErrorMask.GX_NOMASK,prmT000635)
					,new CursorDef("T000636", "SELECT [ConDesc] FROM [Concept] WHERE [ConId] = @ConId ",true, GxErrorMask.GX_NOMASK, false, this,prmT000636, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000637", "SELECT [AsiId], [AsiLin], [AsiCorLin] FROM [Asient4] WHERE [AsiId] = @AsiId and [AsiLin] = @AsiLin ORDER BY [AsiId], [AsiLin], [AsiCorLin] ",true, GxErrorMask.GX_NOMASK, false, this,prmT000637, 1, GxCacheFrequency.OFF ,true,false )
				};
			}
		}

		/// <summary>
		/// Copies the current row of query cursor 'cursor' into buf; each slot is a one-element
		/// typed array written at index 0. Column ordinals start at 1. Each nullable column is
		/// followed by a bool slot set from wasNull on the same ordinal, so slot numbers run ahead
		/// of column numbers, while key columns get no flag. Every string column is read with a
		/// length of 40.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Positions of INSERT, UPDATE and DELETE cursors, and any other unlisted number, match
			// no case, so the method returns without touching buf.
			switch ( cursor )
			{
				// Locked read of one Asient4 row: 8 columns fill 13 slots. For example, column 6
				// (AsiMult) goes to buf[7] with its null flag in buf[8], and column 8 (ConId) goes
				// to buf[11] with its flag in buf[12].
				case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					((string[]) buf[3])[0] = rslt.getString(4, 40);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((string[]) buf[5])[0] = rslt.getString(5, 40);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((decimal[]) buf[7])[0] = rslt.getDecimal(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((decimal[]) buf[9])[0] = rslt.getDecimal(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					((short[]) buf[11])[0] = rslt.getShort(8);
					((bool[]) buf[12])[0] = rslt.wasNull(8);
					return;
				// Unlocked read of the same Asient4 row, filling exactly the same slots as case 0.
				case 1 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					((string[]) buf[3])[0] = rslt.getString(4, 40);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((string[]) buf[5])[0] = rslt.getString(5, 40);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((decimal[]) buf[7])[0] = rslt.getDecimal(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((decimal[]) buf[9])[0] = rslt.getDecimal(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					((short[]) buf[11])[0] = rslt.getShort(8);
					((bool[]) buf[12])[0] = rslt.wasNull(8);
					return;
				// Concept description lookup: one nullable string in buf[0] and its flag in
				// buf[1]. Cases 5, 6, 19, 20, 25, 26, 29 and 34 use this same two-slot layout for
				// their Rubros, CentroCosto and Concept lookups.
				case 2 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					return;
				// Locked Asiento1 row, 18 slots in all. It holds two keys, then five strings in
				// slots 2-10, AsiUltCorL as short in buf[12], RubId read as long in buf[14] and
				// CCId as string in buf[16]. Each nullable column is paired with its flag in the
				// next slot.
				case 3 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((string[]) buf[2])[0] = rslt.getString(3, 40);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((string[]) buf[4])[0] = rslt.getString(4, 40);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getString(5, 40);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					((string[]) buf[8])[0] = rslt.getString(6, 40);
					((bool[]) buf[9])[0] = rslt.wasNull(6);
					((string[]) buf[10])[0] = rslt.getString(7, 40);
					((bool[]) buf[11])[0] = rslt.wasNull(7);
					((short[]) buf[12])[0] = rslt.getShort(8);
					((bool[]) buf[13])[0] = rslt.wasNull(8);
					((long[]) buf[14])[0] = rslt.getLong(9);
					((bool[]) buf[15])[0] = rslt.wasNull(9);
					((string[]) buf[16])[0] = rslt.getString(10, 40);
					((bool[]) buf[17])[0] = rslt.wasNull(10);
					return;
				// Unlocked read of the same Asiento1 row, with the same 18-slot layout as case 3.
				case 4 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((string[]) buf[2])[0] = rslt.getString(3, 40);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((string[]) buf[4])[0] = rslt.getString(4, 40);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getString(5, 40);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					((string[]) buf[8])[0] = rslt.getString(6, 40);
					((bool[]) buf[9])[0] = rslt.wasNull(6);
					((string[]) buf[10])[0] = rslt.getString(7, 40);
					((bool[]) buf[11])[0] = rslt.wasNull(7);
					((short[]) buf[12])[0] = rslt.getShort(8);
					((bool[]) buf[13])[0] = rslt.wasNull(8);
					((long[]) buf[14])[0] = rslt.getLong(9);
					((bool[]) buf[15])[0] = rslt.wasNull(9);
					((string[]) buf[16])[0] = rslt.getString(10, 40);
					((bool[]) buf[17])[0] = rslt.wasNull(10);
					return;
				case 5 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					return;
				case 6 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					return;
				// Locked Asiento header read. AsiId has no flag, so AsiDesc sits in buf[1] and its
				// flag in buf[2]. Cases 8 and 9 repeat this layout for the plain read and the read
				// ordered by key.
				case 7 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					return;
				case 8 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					return;
				case 9 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					return;
				// Cases 10-12 copy only the AsiId found by the equal, next larger or next smaller
				// probe.
				case 10 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				case 11 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				case 12 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// One Asiento1 line key (AsiId, AsiLin) per row for a single header, in key order.
				// There are no flags because both columns are keys.
				case 16 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					return;
				// Every Asiento AsiId, one per row, in ascending order.
				case 17 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// Joined Asiento1 read with 22 slots. RubDesc (column 4) and CCDesc (column 6) are
				// interleaved with the line's own columns, which shifts the later slots compared
				// with case 3: AsiUltCorL moves to buf[16], RubId to buf[18] and CCId to buf[20].
				case 18 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((string[]) buf[2])[0] = rslt.getString(3, 40);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((string[]) buf[4])[0] = rslt.getString(4, 40);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getString(5, 40);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					((string[]) buf[8])[0] = rslt.getString(6, 40);
					((bool[]) buf[9])[0] = rslt.wasNull(6);
					((string[]) buf[10])[0] = rslt.getString(7, 40);
					((bool[]) buf[11])[0] = rslt.wasNull(7);
					((string[]) buf[12])[0] = rslt.getString(8, 40);
					((bool[]) buf[13])[0] = rslt.wasNull(8);
					((string[]) buf[14])[0] = rslt.getString(9, 40);
					((bool[]) buf[15])[0] = rslt.wasNull(9);
					((short[]) buf[16])[0] = rslt.getShort(10);
					((bool[]) buf[17])[0] = rslt.wasNull(10);
					((long[]) buf[18])[0] = rslt.getLong(11);
					((bool[]) buf[19])[0] = rslt.wasNull(11);
					((string[]) buf[20])[0] = rslt.getString(12, 40);
					((bool[]) buf[21])[0] = rslt.wasNull(12);
					return;
				case 19 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					return;
				case 20 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					return;
				// Existence check for one Asiento1 key; only the two key columns come back.
				case 21 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					return;
				case 25 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					return;
				case 26 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					return;
				// Same key listing as case 16, produced by a second cursor with identical SQL.
				case 27 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					return;
				// Joined Asient4 read with 15 slots. ConDesc is column 5, between AsiCalculo and
				// AsiConGrup, so compared with case 0 AsiConGrup moves to buf[7], AsiMult and
				// AsiDiv move to buf[9] and buf[11], and ConId moves to buf[13].
				case 28 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					((string[]) buf[3])[0] = rslt.getString(4, 40);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((string[]) buf[5])[0] = rslt.getString(5, 40);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((string[]) buf[7])[0] = rslt.getString(6, 40);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((decimal[]) buf[9])[0] = rslt.getDecimal(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					((decimal[]) buf[11])[0] = rslt.getDecimal(8);
					((bool[]) buf[12])[0] = rslt.wasNull(8);
					((short[]) buf[13])[0] = rslt.getShort(9);
					((bool[]) buf[14])[0] = rslt.wasNull(9);
					return;
				case 29 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					return;
				// Existence check for one Asient4 key: only the three key columns come back.
				case 30 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					return;
				case 34 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					return;
				// All Asient4 keys under one AsiId and AsiLin, ordered by AsiCorLin within that
				// pair.
				case 35 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					return;
			}
		}

	}

}
