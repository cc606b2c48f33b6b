/*
 * Supplies the cursor definitions for the tbillete object across three data stores. The
 * TELLAVIO_MASTER and MASTER helpers define no cursors at all. The SAICODEV helper defines nine
 * statements over the Billetes table, whose single column BilValor is a decimal. The data layer
 * takes the cursor list from getCursors, binds @BilValor through setParameters and reads fetched
 * rows through getResults, all keyed by the same cursor index. The order of the def array must
 * therefore match both the cursorsv array and the switch cases.
 */
using System;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http.Server;
using GeneXus.Utils;

namespace GeneXus.Programs {
	/// <summary>
	/// DataStore Implementation for object: tbillete
	/// </summary>
	public class tbillete__tellavio_master : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Static, so every instance shares one definition array, which cursorDefinitions builds on
		/// first use.
		/// </summary>
		private static CursorDef[] def;

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			ICursor[] cursors;
			// Returns an empty array, so this store has no valid cursor index.
			Cursor[] cursorsv = new Cursor[]{};

			cursors = cursorsv;
			return cursors;
		}

		public  void getResults( int cursor, IFieldGetter rslt, Object[] buf )
		{
		}

		void cursorDefinitions( )
		{
			if ( def == null )
			{
				def= new CursorDef[]{};

			}
		}

		public override string getDataStoreName()
		{
			return "TELLAVIO_MASTER";
		}

		void IDataStoreHelper.setParameters( int cursor , IFieldSetter stmt , Object[] buf )
		{
			base.setParameters(cursor, stmt, buf);
			return;
		}

	}

	public class tbillete__master : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			ICursor[] cursors;
			Cursor[] cursorsv = new Cursor[]{};

			cursors = cursorsv;
			return cursors;
		}

		public  void getResults( int cursor, IFieldGetter rslt, Object[] buf )
		{
		}

		void cursorDefinitions( )
		{
			if ( def == null )
			{
				def= new CursorDef[]{};

			}
		}

		public override string getDataStoreName()
		{
			return "MASTER";
		}

		void IDataStoreHelper.setParameters( int cursor , IFieldSetter stmt , Object[] buf )
		{
			base.setParameters(cursor, stmt, buf);
			return;
		}

	}

	/// <summary>
	/// DataStore Implementation for object: tbillete
	/// </summary>
	public class tbillete__default : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			ICursor[] cursors;
			// Indexes 0 to 5 and 8 are queries, and 6 and 7 are the insert and the delete, each
			// matching def at the same position.
			Cursor[] cursorsv = new Cursor[]{
				new ForEachCursor(def[0]),
					new ForEachCursor(def[1]),
					new ForEachCursor(def[2]),
					new ForEachCursor(def[3]),
					new ForEachCursor(def[4]),
					new ForEachCursor(def[5]),
					new UpdateCursor(def[6]),
					new UpdateCursor(def[7]),
					new ForEachCursor(def[8])};

			cursors = cursorsv;
			return cursors;
		}

		/// <summary>
		/// Every query selects only BilValor, so each case copies column 1 as a decimal into the
		/// first slot of buf[0]. Cursors 6 and 7 return no rows and have no case.
		/// </summary>
		public  void getResults( int cursor, IFieldGetter rslt, Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((decimal[]) buf[0])[0] = rslt.getDecimal(1);
					break;
				case 1 :
					((decimal[]) buf[0])[0] = rslt.getDecimal(1);
					break;
				case 2 :
					((decimal[]) buf[0])[0] = rslt.getDecimal(1);
					break;
				case 3 :
					((decimal[]) buf[0])[0] = rslt.getDecimal(1);
					break;
				case 4 :
					((decimal[]) buf[0])[0] = rslt.getDecimal(1);
					break;
				case 5 :
					((decimal[]) buf[0])[0] = rslt.getDecimal(1);
					break;
				case 8 :
					((decimal[]) buf[0])[0] = rslt.getDecimal(1);
					break;
			}
		}

		void cursorDefinitions( )
		{
			// Built only once; later calls reuse the static array.
			if ( def == null )
			{
				Object[] prmT000E2 ;
				// Decimal with precision 9 and scale 2 holds values up to 9999999.99.
				prmT000E2 = new Object[] {
				new ParDef("@BilValor",GXType.Decimal,9,2)
				} ;
				Object[] prmT000E3 ;
				prmT000E3 = new Object[] {
				new ParDef("@BilValor",GXType.Decimal,9,2)
				} ;
				Object[] prmT000E4 ;
				prmT000E4 = new Object[] {
				new ParDef("@BilValor",GXType.Decimal,9,2)
				} ;
				Object[] prmT000E5 ;
				prmT000E5 = new Object[] {
				new ParDef("@BilValor",GXType.Decimal,9,2)
				} ;
				Object[] prmT000E6 ;
				prmT000E6 = new Object[] {
				new ParDef("@BilValor",GXType.Decimal,9,2)
				} ;
				Object[] prmT000E7 ;
				prmT000E7 = new Object[] {
				new ParDef("@BilValor",GXType.Decimal,9,2)
				} ;
				Object[] prmT000E8 ;
				prmT000E8 = new Object[] {
				new ParDef("@BilValor",GXType.Decimal,9,2)
				} ;
				Object[] prmT000E9 ;
				prmT000E9 = new Object[] {
				new ParDef("@BilValor",GXType.Decimal,9,2)
				} ;
				// T000E10 lists every row in value order, so it takes no parameters.
				Object[] prmT000E10 ;
				prmT000E10 = new Object[] {
				} ;
				// T000E2 reads with UPDLOCK to hold the matching row against concurrent changes,
				// while the NOLOCK reads take no shared locks and can see uncommitted data. T000E6
				// and T000E7 step to the neighbouring value. With rows 5, 10 and 20 and @BilValor
				// 10, T000E6 returns 20, the smallest greater value, and T000E7 returns 5, the
				// largest smaller value, because of ORDER BY DESC. The FAST hints ask SQL Server
				// to favour returning the first 1 or 100 rows quickly.
				def= new CursorDef[] {
					new CursorDef("T000E2", "SELECT [BilValor] FROM [Billetes] WITH (UPDLOCK) WHERE [BilValor] = @BilValor ",true, GxErrorMask.GX_NOMASK, false, this,prmT000E2,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000E3", "SELECT [BilValor] FROM [Billetes] WITH (NOLOCK) WHERE [BilValor] = @BilValor ",true, GxErrorMask.GX_NOMASK, false, this,prmT000E3,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000E4", "SELECT TM1.[BilValor] FROM [Billetes] TM1 WITH (NOLOCK) WHERE TM1.[BilValor] = @BilValor ORDER BY TM1.[BilValor]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT000E4,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000E5", "SELECT [BilValor] FROM [Billetes] WITH (NOLOCK) WHERE [BilValor] = @BilValor  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT000E5,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000E6", "SELECT TOP 1 [BilValor] FROM [Billetes] WITH (NOLOCK) WHERE ( [BilValor] > @BilValor) ORDER BY [BilValor]  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT000E6,1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("T000E7", "SELECT TOP 1 [BilValor] FROM [Billetes] WITH (NOLOCK) WHERE ( [BilValor] < @BilValor) ORDER BY [BilValor] DESC  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT000E7,1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("T000E8", "INSERT INTO [Billetes]([BilValor]) VALUES(@BilValor)", GxErrorMask.GX_NOMASK,prmT000E8)
					,new CursorDef("T000E9", "DELETE FROM [Billetes]  WHERE [BilValor] = @BilValor", GxErrorMask.GX_NOMASK,prmT000E9)
					,new CursorDef("T000E10", "SELECT [BilValor] FROM [Billetes] WITH (NOLOCK) ORDER BY [BilValor]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT000E10,100, GxCacheFrequency.OFF ,true,false )
				};

			}
		}

		public override string getDataStoreName()
		{
			return "SAICODEV";
		}

		void IDataStoreHelper.setParameters( int cursor , IFieldSetter stmt , Object[] buf )
		{
			base.setParameters(cursor, stmt, buf);
			return;
		}

	}

}
