/*
 * Holds the SQL Server statements for the Usuarios table, keyed by UsuNombre. They cover locked
 * and unlocked single-row reads, an existence check, next and previous key navigation, insert,
 * update and delete. There are also lookups in Mensaje and Auditori for rows that name a user, and
 * a scan of all keys. getCursors wraps the definitions in cursor objects, and getResults copies
 * the current row of a read cursor into the caller's buffers. Both use the same cursor number, so
 * positions in getCursors, in def and in the getResults switch must stay aligned. The definitions
 * are built once into a static array shared by every instance.
 */
using GeneXus;
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   public class tusuarios__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Null until the first getCursors call fills it. Because it is static, later calls and other
      /// instances reuse the same definitions.
      /// </summary>
      private static GeneXus.Data.NTier.ADO.CursorDef[] def;
      /// <summary>
      /// The array index is the cursor number that getResults switches on. Indexes 0-5 and 9-11 are
      /// reads wrapped as ForEachCursor, and 6-8 (insert, update, delete) are UpdateCursor. A new
      /// cursor array is built on every call, while the definitions are reused.
      /// </summary>
      public GeneXus.Data.NTier.ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new GeneXus.Data.NTier.ADO.Cursor[]{
          new ForEachCursor(def[0]) ,new ForEachCursor(def[1]) ,new ForEachCursor(def[2]) ,new ForEachCursor(def[3]) ,new ForEachCursor(def[4]) ,new ForEachCursor(def[5]) ,new UpdateCursor(def[6])
         ,new UpdateCursor(def[7]) ,new UpdateCursor(def[8]) ,new ForEachCursor(def[9]) ,new ForEachCursor(def[10]) ,new ForEachCursor(def[11]) };
      }

      private  void cursorDefinitions( )
      {
         // The definitions are built only when def is still null, so later calls skip straight to
         // the existing array.
         if ( def == null )
         {
            // Each parameter array lists the bind parameters of the statement with the same
            // suffix, and the names must match the @ placeholders in that SQL text. UsuNombre is
            // always bound as a nullable 20-character NChar.
            Object[] prmT002G2;
            prmT002G2 = new Object[] {
            new ParDef("@UsuNombre",GeneXus.Data.GXType.NChar,20,0){Nullable=true}
            };
            Object[] prmT002G3;
            prmT002G3 = new Object[] {
            new ParDef("@UsuNombre",GeneXus.Data.GXType.NChar,20,0){Nullable=true}
            };
            Object[] prmT002G4;
            prmT002G4 = new Object[] {
            new ParDef("@UsuNombre",GeneXus.Data.GXType.NChar,20,0){Nullable=true}
            };
            Object[] prmT002G5;
            prmT002G5 = new Object[] {
            new ParDef("@UsuNombre",GeneXus.Data.GXType.NChar,20,0){Nullable=true}
            };
            Object[] prmT002G6;
            prmT002G6 = new Object[] {
            new ParDef("@UsuNombre",GeneXus.Data.GXType.NChar,20,0){Nullable=true}
            };
            Object[] prmT002G7;
            prmT002G7 = new Object[] {
            new ParDef("@UsuNombre",GeneXus.Data.GXType.NChar,20,0){Nullable=true}
            };
            // The INSERT parameters follow its column order: the key first, then the four data
            // columns with widths 72, 30, 20 and 3.
            Object[] prmT002G8;
            prmT002G8 = new Object[] {
            new ParDef("@UsuNombre",GeneXus.Data.GXType.NChar,20,0){Nullable=true} ,
            new ParDef("@UsuDatos",GeneXus.Data.GXType.NChar,72,0){Nullable=true} ,
            new ParDef("@UsuComplet",GeneXus.Data.GXType.NChar,30,0){Nullable=true} ,
            new ParDef("@UsuContra",GeneXus.Data.GXType.NChar,20,0){Nullable=true} ,
            new ParDef("@UsuPermi",GeneXus.Data.GXType.NChar,3,0){Nullable=true}
            };
            // For the UPDATE the key comes last, matching its place in the WHERE clause after the
            // SET list.
            Object[] prmT002G9;
            prmT002G9 = new Object[] {
            new ParDef("@UsuDatos",GeneXus.Data.GXType.NChar,72,0){Nullable=true} ,
            new ParDef("@UsuComplet",GeneXus.Data.GXType.NChar,30,0){Nullable=true} ,
            new ParDef("@UsuContra",GeneXus.Data.GXType.NChar,20,0){Nullable=true} ,
            new ParDef("@UsuPermi",GeneXus.Data.GXType.NChar,3,0){Nullable=true} ,
            new ParDef("@UsuNombre",GeneXus.Data.GXType.NChar,20,0){Nullable=true}
            };
            Object[] prmT002G10;
            prmT002G10 = new Object[] {
            new ParDef("@UsuNombre",GeneXus.Data.GXType.NChar,20,0){Nullable=true}
            };
            Object[] prmT002G11;
            prmT002G11 = new Object[] {
            new ParDef("@UsuNombre",GeneXus.Data.GXType.NChar,20,0){Nullable=true}
            };
            Object[] prmT002G12;
            prmT002G12 = new Object[] {
            new ParDef("@UsuNombre",GeneXus.Data.GXType.NChar,20,0){Nullable=true}
            };
            // The scan of all users has no WHERE clause, so its parameter array is empty.
            Object[] prmT002G13;
            prmT002G13 = new Object[] {
            };
            // T002G2 reads with UPDLOCK, so the row stays locked for a following update or delete
            // in the same transaction; the other reads use NOLOCK. The number after each parameter
            // array (1 or 100) matches the TOP or FAST hint of its query. T002G6 and T002G7 return
            // the neighbouring key: with users a, b and c, starting from b they give c and a. When
            // no neighbour exists, they return no row.
            def= new CursorDef[] {
                new CursorDef("T002G2", "SELECT [UsuNombre], [UsuDatos], [UsuComplet], [UsuContra], [UsuPermi] FROM [Usuarios] WITH (UPDLOCK) WHERE [UsuNombre] = @UsuNombre ",true, GxErrorMask.GX_NOMASK, false, this,prmT002G2,1,GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T002G3", "SELECT [UsuNombre], [UsuDatos], [UsuComplet], [UsuContra], [UsuPermi] FROM [Usuarios] WITH (NOLOCK) WHERE [UsuNombre] = @UsuNombre ",true, GxErrorMask.GX_NOMASK, false, this,prmT002G3,1,GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T002G4", "SELECT TM1.[UsuNombre], TM1.[UsuDatos], TM1.[UsuComplet], TM1.[UsuContra], TM1.[UsuPermi] FROM [Usuarios] TM1 WITH (NOLOCK) WHERE TM1.[UsuNombre] = @UsuNombre ORDER BY TM1.[UsuNombre]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT002G4,100,GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T002G5", "SELECT [UsuNombre] FROM [Usuarios] WITH (NOLOCK) WHERE [UsuNombre] = @UsuNombre  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT002G5,1,GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T002G6", "SELECT TOP 1 [UsuNombre] FROM [Usuarios] WITH (NOLOCK) WHERE ( [UsuNombre] > @UsuNombre) ORDER BY [UsuNombre]  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT002G6,1,GxCacheFrequency.OFF,true,true )
               ,new CursorDef("T002G7", "SELECT TOP 1 [UsuNombre] FROM [Usuarios] WITH (NOLOCK) WHERE ( [UsuNombre] < @UsuNombre) ORDER BY [UsuNombre] DESC  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT002G7,1,GxCacheFrequency.OFF,true,true )
               ,new CursorDef("T002G8", "INSERT INTO [Usuarios]([UsuNombre], [UsuDatos], [UsuComplet], [UsuContra], [UsuPermi]) VALUES(@UsuNombre, @UsuDatos, @UsuComplet, @UsuContra, @UsuPermi)", GxErrorMask.GX_NOMASK,prmT002G8)
               ,new CursorDef("T002G9", "UPDATE [Usuarios] SET [UsuDatos]=@UsuDatos, [UsuComplet]=@UsuComplet, [UsuContra]=@UsuContra, [UsuPermi]=@UsuPermi  WHERE [UsuNombre] = @UsuNombre", GxErrorMask.GX_NOMASK,prmT002G9)
               ,new CursorDef("T002G10", "DELETE FROM [Usuarios]  WHERE [UsuNombre] = @UsuNombre", GxErrorMask.GX_NOMASK,prmT002G10)
               ,new CursorDef("T002G11", "SELECT TOP 1 [MenId] FROM [Mensaje] WITH (NOLOCK) WHERE [UsuNombre] = @UsuNombre ",true, GxErrorMask.GX_NOMASK, false, this,prmT002G11,1,GxCacheFrequency.OFF,true,true )
               ,new CursorDef("T002G12", "SELECT TOP 1 [AudCorrela], [AudLinea] FROM [Auditori] WITH (NOLOCK) WHERE [UsuNombre] = @UsuNombre ",true, GxErrorMask.GX_NOMASK, false, this,prmT002G12,1,GxCacheFrequency.OFF,true,true )
               ,new CursorDef("T002G13", "SELECT [UsuNombre] FROM [Usuarios] WITH (NOLOCK) ORDER BY [UsuNombre]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT002G13,100,GxCacheFrequency.OFF,true,false )
            };
         }
      }

      public  void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
      {
         // Each buf slot is a one-element array whose type must match the cast used here. Update
         // cursors 6-8 have no case, and an unknown number leaves buf untouched.
         switch ( cursor )
         {
               // Cursors 0-2 return all five columns. Each nullable data column fills a string
               // slot followed by a bool slot set from wasNull, giving nine slots: the key at 0,
               // values at 1, 3, 5 and 7, and null flags at 2, 4, 6 and 8. The second argument of
               // getString is the column width.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 20);
                  ((string[]) buf[1])[0] = rslt.getString(2, 72);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((string[]) buf[3])[0] = rslt.getString(3, 30);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((string[]) buf[5])[0] = rslt.getString(4, 20);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((string[]) buf[7])[0] = rslt.getString(5, 3);
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  break;
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 20);
                  ((string[]) buf[1])[0] = rslt.getString(2, 72);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((string[]) buf[3])[0] = rslt.getString(3, 30);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((string[]) buf[5])[0] = rslt.getString(4, 20);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((string[]) buf[7])[0] = rslt.getString(5, 3);
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  break;
               case 2 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 20);
                  ((string[]) buf[1])[0] = rslt.getString(2, 72);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((string[]) buf[3])[0] = rslt.getString(3, 30);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((string[]) buf[5])[0] = rslt.getString(4, 20);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((string[]) buf[7])[0] = rslt.getString(5, 3);
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  break;
               // Cursors 3-5 return only the key; for 4 and 5 this is the neighbouring user name
               // found by navigation.
               case 3 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 20);
                  break;
               case 4 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 20);
                  break;
               case 5 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 20);
                  break;
               // Cursors 9 and 10 read Mensaje and Auditori, and a returned row means the user is
               // still named there. Cursor 10 fills a long and a short for its two-column key.
               case 9 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  break;
               case 10 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  break;
               // Cursor 11 yields one user name per row in ascending key order.
               case 11 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 20);
                  break;
         }
      }

      public tusuarios__default( )
      {
      }

      /// <summary>
      /// Parameter binding is passed to the base helper unchanged.
      /// </summary>
      void IDataStoreHelper.setParameters(int cursor, IFieldSetter setter, Object[] parms)
      {
         base.setParameters(cursor, setter, parms);
      }

   }

}
