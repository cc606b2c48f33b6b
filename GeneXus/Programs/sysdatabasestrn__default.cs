/*
 * Supplies cursor definitions for three data stores, and only the MASTER store has any. Its nine
 * SQL statements work on the sysdatabases table and are keyed by the 128-character name column: a
 * locking read, plain reads, a browse, a step to the next or previous name, an insert, a delete
 * and a full listing. For each helper, getCursors builds the static definition array on its first
 * call and wraps each entry in a cursor. getResults then copies a fetched row into the caller's
 * buffer, chosen by cursor index.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Application;
using GeneXus.Http;
namespace GeneXus.Programs
{
	/// <summary>
	/// This helper holds no cursors: getCursors returns an empty array and getResults ignores its
	/// arguments.
	/// </summary>
	public class sysdatabasestrn__tellavio_master : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// The field is static, so the definitions built on the first getCursors call are shared by
		/// every instance of this class.
		/// </summary>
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
				def = new CursorDef[0];
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
		}

		public override string getDataStoreName( )
		{
			return "TELLAVIO_MASTER";
		}

	}

	public class sysdatabasestrn__master : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Array positions must match def positions and the case numbers in getResults. Entries
			// 6 and 7 are the INSERT and DELETE, so they are wrapped as UpdateCursor, while the
			// others are ForEachCursor.
			return new Cursor[] {
			new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			,new ForEachCursor(def[2])
			,new ForEachCursor(def[3])
			,new ForEachCursor(def[4])
			,new ForEachCursor(def[5])
			,new UpdateCursor(def[6])
			,new UpdateCursor(def[7])
			,new ForEachCursor(def[8])
		 } ;
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// Every statement except T002N10 takes the single name parameter as NChar of
				// length 128. T002N10 lists all rows, so its parameter array is empty.
				Object[] prmT002N2 = new Object[] {
				new ParDef("@Sysdatabas",GXType.NChar,128,0)
				} ;
				Object[] prmT002N3 = new Object[] {
				new ParDef("@Sysdatabas",GXType.NChar,128,0)
				} ;
				Object[] prmT002N4 = new Object[] {
				new ParDef("@Sysdatabas",GXType.NChar,128,0)
				} ;
				Object[] prmT002N5 = new Object[] {
				new ParDef("@Sysdatabas",GXType.NChar,128,0)
				} ;
				Object[] prmT002N6 = new Object[] {
				new ParDef("@Sysdatabas",GXType.NChar,128,0)
				} ;
				Object[] prmT002N7 = new Object[] {
				new ParDef("@Sysdatabas",GXType.NChar,128,0)
				} ;
				Object[] prmT002N8 = new Object[] {
				new ParDef("@Sysdatabas",GXType.NChar,128,0)
				} ;
				Object[] prmT002N9 = new Object[] {
				new ParDef("@Sysdatabas",GXType.NChar,128,0)
				} ;
				Object[] prmT002N10 = new Object[] {
				} ;
				// T002N2 reads with UPDLOCK, which holds an update lock on the matched row until
				// the transaction ends; the other SELECTs use NOLOCK and do not wait on other
				// sessions' locks. T002N6 and T002N7 step through names: with rows a, b, c and
				// parameter b, T002N6 returns c and T002N7 returns a, and at either end they
				// return no row.
				def= new CursorDef[] {
					new CursorDef("T002N2", "SELECT [name] FROM [sysdatabases] WITH (UPDLOCK) WHERE [name] = @Sysdatabas ",true, GxErrorMask.GX_NOMASK, false, this,prmT002N2,1,GxCacheFrequency.OFF,true,false )
					,new CursorDef("T002N3", "SELECT [name] FROM [sysdatabases] WITH (NOLOCK) WHERE [name] = @Sysdatabas ",true, GxErrorMask.GX_NOMASK, false, this,prmT002N3,1,GxCacheFrequency.OFF,true,false )
					,new CursorDef("T002N4", "SELECT TM1.[name] FROM [sysdatabases] TM1 WITH (NOLOCK) WHERE TM1.[name] = @Sysdatabas ORDER BY TM1.[name]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT002N4,100,GxCacheFrequency.OFF,true,false )
					,new CursorDef("T002N5", "SELECT [name] FROM [sysdatabases] WITH (NOLOCK) WHERE [name] = @Sysdatabas  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT002N5,1,GxCacheFrequency.OFF,true,false )
					,new CursorDef("T002N6", "SELECT TOP 1 [name] FROM [sysdatabases] WITH (NOLOCK) WHERE ( [name] > @Sysdatabas) ORDER BY [name]  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT002N6,1,GxCacheFrequency.OFF,true,true )
					,new CursorDef("T002N7", "SELECT TOP 1 [name] FROM [sysdatabases] WITH (NOLOCK) WHERE ( [name] < @Sysdatabas) ORDER BY [name] DESC  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT002N7,1,GxCacheFrequency.OFF,true,true )
					,new CursorDef("T002N8", "INSERT INTO [sysdatabases]([name]) VALUES(@Sysdatabas)", GxErrorMask.GX_NOMASK,prmT002N8)
					,new CursorDef("T002N9", "DELETE FROM [sysdatabases]  WHERE [name] = @Sysdatabas", GxErrorMask.GX_NOMASK,prmT002N9)
					,new CursorDef("T002N10", "SELECT [name] FROM [sysdatabases] WITH (NOLOCK) ORDER BY [name]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT002N10,100,GxCacheFrequency.OFF,true,false )
				};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			// Each SELECT returns only [name], so column 1 is read as a string of up to 128
			// characters into the first slot of buf[0]. Cursors 6 and 7 yield no rows and have no
			// case.
			switch ( cursor )
			{
				case 0 :
					((String[]) buf[0])[0] = rslt.getString(1, 128);
					return;
				case 1 :
					((String[]) buf[0])[0] = rslt.getString(1, 128);
					return;
				case 2 :
					((String[]) buf[0])[0] = rslt.getString(1, 128);
					return;
				case 3 :
					((String[]) buf[0])[0] = rslt.getString(1, 128);
					return;
				case 4 :
					((String[]) buf[0])[0] = rslt.getString(1, 128);
					return;
				case 5 :
					((String[]) buf[0])[0] = rslt.getString(1, 128);
					return;
				case 8 :
					((String[]) buf[0])[0] = rslt.getString(1, 128);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			return "MASTER";
		}

	}

	/// <summary>
	/// Unlike the other two helpers, this one does not override getDataStoreName, so its store name
	/// comes from the base class.
	/// </summary>
	public class sysdatabasestrn__default : DataStoreHelperBase, IDataStoreHelper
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
				def = new CursorDef[0];
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
		}

	}

}
