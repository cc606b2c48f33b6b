/*
 * Holds the SQL Server statements for the CalFer table and copies fetched columns into caller
 * buffers. getCursors builds one cursor object per statement, in the same order as the
 * definitions, so a cursor number names the same statement in getCursors and getResults. The
 * statements cover keyed reads with and without row locks, next and previous key navigation,
 * insert, update and delete. They also include single-row probes of GruposHo, CargosFu and CalFer1
 * for rows that carry a given CalFerId, and a scan of all keys.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.Types;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Diagnostics;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Procedure;
using System.Web.Services;
using System.Web.Services.Protocols;
using GeneXus.Programs;
namespace GeneXus.Programs {
	public class tcalfer__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Positions 6 to 8 are the insert, update and delete statements and are wrapped as
			// update cursors; every other position returns rows.
			return new Cursor[] {
					new ForEachCursor(def[0]) ,
					new ForEachCursor(def[1]) ,
					new ForEachCursor(def[2]) ,
					new ForEachCursor(def[3]) ,
					new ForEachCursor(def[4]) ,
					new ForEachCursor(def[5]) ,
					new UpdateCursor(def[6]) ,
					new UpdateCursor(def[7]) ,
					new UpdateCursor(def[8]) ,
					new ForEachCursor(def[9]) ,
					new ForEachCursor(def[10]) ,
					new ForEachCursor(def[11]) ,
					new ForEachCursor(def[12])
			};
		}

		/// <summary>
		/// Built on first use and then shared by all instances, because it is static.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
			   // The first statement reads the row WITH (UPDLOCK), which in SQL Server holds an
			   // update lock on it until the transaction ends; the other reads use NOLOCK. Each
			   // parameter list follows the order of its placeholders, so the UPDATE takes
			   // CalFerDsc, CalFerSemI and CalFerDomN first and the key CalFerId last.
			   def = new CursorDef[] {
					 new CursorDef("T000F2", "SELECT [CalFerId], [CalFerDsc], [CalFerSemI], [CalFerDomN] FROM [CalFer] WITH (UPDLOCK) WHERE [CalFerId] = @CalFerId ", true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new ParDef("@CalFerId", GXType.Char, 1, 0){Nullable=true} }
					, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000F3", "SELECT [CalFerId], [CalFerDsc], [CalFerSemI], [CalFerDomN] FROM [CalFer] WITH (NOLOCK) WHERE [CalFerId] = @CalFerId ", true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new ParDef("@CalFerId", GXType.Char, 1, 0){Nullable=true} }
					, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000F4", "SELECT TM1.[CalFerId], TM1.[CalFerDsc], TM1.[CalFerSemI], TM1.[CalFerDomN] FROM [CalFer] TM1 WITH (NOLOCK) WHERE TM1.[CalFerId] = @CalFerId ORDER BY TM1.[CalFerId]  OPTION (FAST 100)" , true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new ParDef("@CalFerId", GXType.Char, 1, 0){Nullable=true} }
					, 100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000F5", "SELECT [CalFerId] FROM [CalFer] WITH (NOLOCK) WHERE [CalFerId] = @CalFerId  OPTION (FAST 1)" , true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new ParDef("@CalFerId", GXType.Char, 1, 0){Nullable=true} }
					, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000F6", "SELECT TOP 1 [CalFerId] FROM [CalFer] WITH (NOLOCK) WHERE ( [CalFerId] > @CalFerId) ORDER BY [CalFerId]  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new ParDef("@CalFerId", GXType.Char, 1, 0){Nullable=true} }
					, 1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("T000F7", "SELECT TOP 1 [CalFerId] FROM [CalFer] WITH (NOLOCK) WHERE ( [CalFerId] < @CalFerId) ORDER BY [CalFerId] DESC  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new ParDef("@CalFerId", GXType.Char, 1, 0){Nullable=true} }
					, 1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("T000F8", "INSERT INTO [CalFer]([CalFerId], [CalFerDsc], [CalFerSemI], [CalFerDomN]) VALUES(@CalFerId, @CalFerDsc, @CalFerSemI, @CalFerDomN)", GxErrorMask.GX_NOMASK,new Object[] {new ParDef("@CalFerId", GXType.Char, 1, 0){Nullable=true} ,
					new ParDef("@CalFerDsc", GXType.Char, 30, 0) ,
					new ParDef("@CalFerSemI", GXType.Char, 1, 0){Nullable=true} ,
					new ParDef("@CalFerDomN", GXType.Boolean, 4, 0) })
					,new CursorDef("T000F9", "UPDATE [CalFer] SET [CalFerDsc]=@CalFerDsc, [CalFerSemI]=@CalFerSemI, [CalFerDomN]=@CalFerDomN  WHERE [CalFerId] = @CalFerId", GxErrorMask.GX_NOMASK,new Object[] {new ParDef("@CalFerDsc", GXType.Char, 30, 0) ,
					new ParDef("@CalFerSemI", GXType.Char, 1, 0){Nullable=true} ,
					new ParDef("@CalFerDomN", GXType.Boolean, 4, 0) ,
					new ParDef("@CalFerId", GXType.Char, 1, 0){Nullable=true} })
					,new CursorDef("T000F10", "DELETE FROM [CalFer]  WHERE [CalFerId] = @CalFerId", GxErrorMask.GX_NOMASK,new Object[] {new ParDef("@CalFerId", GXType.Char, 1, 0){Nullable=true} })
					,new CursorDef("T000F11", "SELECT TOP 1 [GHId] FROM [GruposHo] WITH (NOLOCK) WHERE [GHCalFerId] = @CalFerId ",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new ParDef("@CalFerId", GXType.Char, 1, 0){Nullable=true} }
					, 1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("T000F12", "SELECT TOP 1 [FunId], [FunAL] FROM [CargosFu] WITH (NOLOCK) WHERE [CalFerId] = @CalFerId ",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new ParDef("@CalFerId", GXType.Char, 1, 0){Nullable=true} }
					, 1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("T000F13", "SELECT TOP 1 [CalFerId], [CalFerFch] FROM [CalFer1] WITH (NOLOCK) WHERE [CalFerId] = @CalFerId ",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new ParDef("@CalFerId", GXType.Char, 1, 0){Nullable=true} }
					, 1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("T000F14", "SELECT [CalFerId] FROM [CalFer] WITH (NOLOCK) ORDER BY [CalFerId]  OPTION (FAST 100)" , true, GxErrorMask.GX_NOMASK, false, this,new Object[] {}
					, 100, GxCacheFrequency.OFF ,true,false )
			    };
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			// Each buffer slot is a one-element array owned by the caller, and the reader writes
			// element 0. Column 3, CalFerSemI, is nullable, so its null flag goes into buf[3] and
			// the boolean CalFerDomN moves to buf[4].
			switch ( cursor )
			{
						case 0 :
							((string[]) buf[0])[0] = rslt.getString(1, 1);
							((string[]) buf[1])[0] = rslt.getString(2, 30);
							((string[]) buf[2])[0] = rslt.getString(3, 1);
							((bool[]) buf[3])[0] = rslt.wasNull(3);
							((bool[]) buf[4])[0] = rslt.getBool(4);
							break;
						case 1 :
							((string[]) buf[0])[0] = rslt.getString(1, 1);
							((string[]) buf[1])[0] = rslt.getString(2, 30);
							((string[]) buf[2])[0] = rslt.getString(3, 1);
							((bool[]) buf[3])[0] = rslt.wasNull(3);
							((bool[]) buf[4])[0] = rslt.getBool(4);
							break;
						case 2 :
							((string[]) buf[0])[0] = rslt.getString(1, 1);
							((string[]) buf[1])[0] = rslt.getString(2, 30);
							((string[]) buf[2])[0] = rslt.getString(3, 1);
							((bool[]) buf[3])[0] = rslt.wasNull(3);
							((bool[]) buf[4])[0] = rslt.getBool(4);
							break;
						// Cases 3 to 5 and 12 select only the one-character key. Cursor 3 checks
						// that a key exists, 4 and 5 give the next larger or smaller key, and 12
						// lists every key in ascending order; cursors 6 to 8 have no case because
						// they return no rows.
						case 3 :
							((string[]) buf[0])[0] = rslt.getString(1, 1);
							break;
						case 4 :
							((string[]) buf[0])[0] = rslt.getString(1, 1);
							break;
						case 5 :
							((string[]) buf[0])[0] = rslt.getString(1, 1);
							break;
						// The GruposHo probe reads GHId as a string of length 10 into buf[0].
						case 9 :
							((string[]) buf[0])[0] = rslt.getString(1, 10);
							break;
						// CargosFu returns FunId as an int in buf[0] and FunAL as a short in
						// buf[1].
						case 10 :
							((int[]) buf[0])[0] = rslt.getInt(1);
							((short[]) buf[1])[0] = rslt.getShort(2);
							break;
						// CalFer1 adds the date column CalFerFch, read with getGXDate into buf[1].
						case 11 :
							((string[]) buf[0])[0] = rslt.getString(1, 1);
							((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
							break;
						case 12 :
							((string[]) buf[0])[0] = rslt.getString(1, 1);
							break;
			}
		}

	}

}
