/*
 * Holds the SQL Server statements for the TipoRemu table, whose rows are keyed by the Int16
 * IdTipRem and carry a 21-character TipRemDesc. It also holds one lookup on CargosFu by
 * FunHLTipRe. getCursors builds all definitions once into the static def array and wraps them in
 * cursors in the same order. Cursors 6 to 8 write, and the others read. getResults takes one of
 * those positions and copies the current row into the caller's buffers, so its case numbers and
 * column types must stay in step with the SELECT lists.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http.Server;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Storage;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   public class ttiporemuneracion__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Shared across all instances. It is assigned only inside cursorDefinitions, on the first
      /// call, while it is still null.
      /// </summary>
      private static CursorDef[] def;

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // The position of each cursor here is the number getResults switches on. Reordering this
         // list without also reordering def and the switch would send columns into the wrong
         // buffers.
         return new Cursor[]{
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new ForEachCursor(def[4])
         ,new ForEachCursor(def[5])
         ,new UpdateCursor(def[6])
         ,new UpdateCursor(def[7])
         ,new UpdateCursor(def[8])
         ,new ForEachCursor(def[9])
         ,new ForEachCursor(def[10])
       };
      }

      private void cursorDefinitions( )
      {
         // Definitions are built once; later calls reuse the existing array.
         if ( def == null )
         {
            // Each prm array describes the parameters of the statement with the same suffix,
            // giving name, type, length and decimals. The key is always Int16 with length 4.
            Object[] prmT003B2;
            prmT003B2 = new Object[] {
            new ParDef("@IdTipRem",GXType.Int16,4,0)
            };
            Object[] prmT003B3;
            prmT003B3 = new Object[] {
            new ParDef("@IdTipRem",GXType.Int16,4,0)
            };
            Object[] prmT003B4;
            prmT003B4 = new Object[] {
            new ParDef("@IdTipRem",GXType.Int16,4,0)
            };
            Object[] prmT003B5;
            prmT003B5 = new Object[] {
            new ParDef("@IdTipRem",GXType.Int16,4,0)
            };
            Object[] prmT003B6;
            prmT003B6 = new Object[] {
            new ParDef("@IdTipRem",GXType.Int16,4,0)
            };
            Object[] prmT003B7;
            prmT003B7 = new Object[] {
            new ParDef("@IdTipRem",GXType.Int16,4,0)
            };
            // For the INSERT, parameters follow the column list: key first, then the 21-character
            // description.
            Object[] prmT003B8;
            prmT003B8 = new Object[] {
            new ParDef("@IdTipRem",GXType.Int16,4,0) ,
            new ParDef("@TipRemDesc",GXType.Char,21,0)
            };
            // The UPDATE lists TipRemDesc first, matching its position in the SET clause ahead of
            // the WHERE key.
            Object[] prmT003B9;
            prmT003B9 = new Object[] {
            new ParDef("@TipRemDesc",GXType.Char,21,0) ,
            new ParDef("@IdTipRem",GXType.Int16,4,0)
            };
            Object[] prmT003B10;
            prmT003B10 = new Object[] {
            new ParDef("@IdTipRem",GXType.Int16,4,0)
            };
            Object[] prmT003B11;
            prmT003B11 = new Object[] {
            new ParDef("@IdTipRem",GXType.Int16,4,0)
            };
            // The full key scan T003B12 has no WHERE clause, so its parameter array is empty.
            Object[] prmT003B12;
            prmT003B12 = new Object[] {
            };
            // T003B2 and T003B3 read the same row; T003B2 uses UPDLOCK so the row stays locked for
            // a later write in the same transaction, and T003B3 reads without locks. T003B6 and
            // T003B7 use TOP 1 with opposite comparisons and ordering to fetch the next higher and
            // next lower key. T003B11 returns at most one CargosFu row whose FunHLTipRe equals the
            // given key.
            def= new CursorDef[] {
                new CursorDef("T003B2", "SELECT [IdTipRem], [TipRemDesc] FROM [TipoRemu] WITH (UPDLOCK) WHERE [IdTipRem] = @IdTipRem ",true, GxErrorMask.GX_NOMASK, false, this,prmT003B2,1,GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T003B3", "SELECT [IdTipRem], [TipRemDesc] FROM [TipoRemu] WITH (NOLOCK) WHERE [IdTipRem] = @IdTipRem ",true, GxErrorMask.GX_NOMASK, false, this,prmT003B3,1,GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T003B4", "SELECT TM1.[IdTipRem], TM1.[TipRemDesc] FROM [TipoRemu] TM1 WITH (NOLOCK) WHERE TM1.[IdTipRem] = @IdTipRem ORDER BY TM1.[IdTipRem]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT003B4,100,GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T003B5", "SELECT [IdTipRem] FROM [TipoRemu] WITH (NOLOCK) WHERE [IdTipRem] = @IdTipRem  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT003B5,1,GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T003B6", "SELECT TOP 1 [IdTipRem] FROM [TipoRemu] WITH (NOLOCK) WHERE ( [IdTipRem] > @IdTipRem) ORDER BY [IdTipRem]  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT003B6,1,GxCacheFrequency.OFF,true,true )
               ,new CursorDef("T003B7", "SELECT TOP 1 [IdTipRem] FROM [TipoRemu] WITH (NOLOCK) WHERE ( [IdTipRem] < @IdTipRem) ORDER BY [IdTipRem] DESC  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT003B7,1,GxCacheFrequency.OFF,true,true )
               ,new CursorDef("T003B8", "INSERT INTO [TipoRemu]([IdTipRem], [TipRemDesc]) VALUES(@IdTipRem, @TipRemDesc)", GxErrorMask.GX_NOMASK,prmT003B8)
               ,new CursorDef("T003B9", "UPDATE [TipoRemu] SET [TipRemDesc]=@TipRemDesc  WHERE [IdTipRem] = @IdTipRem", GxErrorMask.GX_NOMASK,prmT003B9)
               ,new CursorDef("T003B10", "DELETE FROM [TipoRemu]  WHERE [IdTipRem] = @IdTipRem", GxErrorMask.GX_NOMASK,prmT003B10)
               ,new CursorDef("T003B11", "SELECT TOP 1 [FunId], [FunAL] FROM [CargosFu] WITH (NOLOCK) WHERE [FunHLTipRe] = @IdTipRem ",true, GxErrorMask.GX_NOMASK, false, this,prmT003B11,1,GxCacheFrequency.OFF,true,true )
               ,new CursorDef("T003B12", "SELECT [IdTipRem] FROM [TipoRemu] WITH (NOLOCK) ORDER BY [IdTipRem]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT003B12,100,GxCacheFrequency.OFF,true,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Positions 6 to 8 (insert, update, delete) have no case because they return no rows. A
         // call with them, or with any other unlisted number, leaves buf untouched.
         switch ( cursor )
         {
               // Cursors 0 to 2 return the key and the description. getString(2, 21) reads column
               // 2 at the 21-character width declared for TipRemDesc.
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 21);
                  return;
               case 1 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 21);
                  return;
               case 2 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 21);
                  return;
               // Cursors 3 to 5 select only IdTipRem, so only buf[0] is filled.
               case 3 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  return;
               case 4 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  return;
               case 5 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  return;
               // Cursor 9 reads CargosFu rather than TipoRemu. Here buf[0] must be an int array
               // for FunId and buf[1] a short array for FunAL.
               case 9 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  return;
               // Cursor 10 is the parameterless scan, ordered by IdTipRem, that returns just the
               // key.
               case 10 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  return;
         }
      }

   }

}
