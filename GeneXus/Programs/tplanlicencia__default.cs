/*
 * Defines two read-only parameterized queries for the data-access layer and copies their rows into
 * the caller's buffers. getCursors first builds the shared query definitions. It then wraps each
 * definition in a ForEachCursor, and that cursor's position in the array is the cursor number
 * getResults later switches on. Query 0 reads one PlanLice row by PLiCorrel, and query 1 reads
 * FunApeNom from Funciona by FunId.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   public class tplanlicencia__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         // Must run first, because the cursor array below reads def by index and def is null until
         // this call has built it.
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
       };
      }

      /// <summary>
      /// Static, so every instance shares one set of definitions, built on the first getCursors
      /// call.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // Later calls skip this block and reuse the definitions already built.
         if ( def == null )
         {
            Object[] prmT000T2;
            prmT000T2 = new Object[] {
            new ParDef("@PLiCorrel",GXType.Decimal,10,0)
            };
            Object[] prmT000T3;
            prmT000T3 = new Object[] {
            new ParDef("@FunId",GXType.Int32,9,0)
            };
            // Array position is the cursor number: index 0 here is case 0 in getResults and index
            // 1 is case 1. WITH (NOLOCK) makes SQL Server read without taking shared locks.
            def= new CursorDef[] {
                new CursorDef("T000T2", "SELECT [FunId], [FunAL], [TLicId], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiDias], [PLiObsSupe], [PLiAnioGoz] FROM [PlanLice] WITH (NOLOCK) WHERE [PLiCorrel] = @PLiCorrel ",true, GxErrorMask.GX_NOMASK, false, this,prmT000T2,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T000T3", "SELECT [FunApeNom] FROM [Funciona] WITH (NOLOCK) WHERE [FunId] = @FunId ",true, GxErrorMask.GX_NOMASK, false, this,prmT000T3,1, GxCacheFrequency.OFF ,true,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Buffer slot i receives SELECT column i+1, so reordering the SELECT list means
               // reordering these lines too. Column 3 is read as a fixed-length string of 8, and
               // column 8 as a varchar.
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 8);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDate(4);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDate(5);
                  ((DateTime[]) buf[5])[0] = rslt.getGXDate(6);
                  ((short[]) buf[6])[0] = rslt.getShort(7);
                  ((string[]) buf[7])[0] = rslt.getVarchar(8);
                  ((short[]) buf[8])[0] = rslt.getShort(9);
                  return;
               // Reads the single column as a string of length 35. Any cursor number other than 0
               // or 1 matches no case and leaves buf untouched.
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 35);
                  return;
         }
      }

   }

}
