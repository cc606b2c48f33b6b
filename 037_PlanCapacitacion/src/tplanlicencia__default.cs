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
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new UpdateCursor(def[3])
         ,new UpdateCursor(def[4])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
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
            Object[] prmT000T4;
            prmT000T4 = new Object[] {
            };
            Object[] prmT000T5;
            prmT000T5 = new Object[] {
            new ParDef("@PLiCorrel",GXType.Decimal,10,0) ,
            new ParDef("@FunId",GXType.Int32,9,0) ,
            new ParDef("@FunAL",GXType.Int16,4,0) ,
            new ParDef("@TLicId",GXType.NChar,8,0) ,
            new ParDef("@PLiFecInic",GXType.Date,8,0) ,
            new ParDef("@PLiFecFin",GXType.Date,8,0) ,
            new ParDef("@PLiFecRein",GXType.Date,8,0) ,
            new ParDef("@PLiDias",GXType.Int16,4,0) ,
            new ParDef("@PLiEstado",GXType.NChar,2,0) ,
            new ParDef("@PLiAceptad",GXType.NChar,1,0) ,
            new ParDef("@PLiAnioGoz",GXType.Int16,4,0) ,
            new ParDef("@PLiObsFun",GXType.NVarChar,200,0) ,
            new ParDef("@PLiObsSupe",GXType.NVarChar,200,0) ,
            new ParDef("@PLiFecModi",GXType.DateTime,8,5) ,
            new ParDef("@PLiCantDia",GXType.Int16,4,0)
            };
            Object[] prmT000T6;
            prmT000T6 = new Object[] {
            new ParDef("@TLicId",GXType.NChar,8,0) ,
            new ParDef("@PLiFecInic",GXType.Date,8,0) ,
            new ParDef("@PLiFecFin",GXType.Date,8,0) ,
            new ParDef("@PLiFecRein",GXType.Date,8,0) ,
            new ParDef("@PLiDias",GXType.Int16,4,0) ,
            new ParDef("@PLiObsSupe",GXType.NVarChar,200,0) ,
            new ParDef("@PLiFecModi",GXType.DateTime,8,5) ,
            new ParDef("@PLiCorrel",GXType.Decimal,10,0)
            };
            def= new CursorDef[] {
                new CursorDef("T000T2", "SELECT [FunId], [FunAL], [TLicId], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiDias], [PLiEstado], [PLiObsSupe], [PLiAnioGoz] FROM [PlanLice] WITH (NOLOCK) WHERE [PLiCorrel] = @PLiCorrel ",true, GxErrorMask.GX_NOMASK, false, this,prmT000T2,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T000T3", "SELECT [FunApeNom] FROM [Funciona] WITH (NOLOCK) WHERE [FunId] = @FunId ",true, GxErrorMask.GX_NOMASK, false, this,prmT000T3,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T000T4", "SELECT COALESCE( MAX([PLiCorrel]), 0) FROM [PlanLice] WITH (UPDLOCK) ",true, GxErrorMask.GX_NOMASK, false, this,prmT000T4,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T000T5", "INSERT INTO [PlanLice]([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiDias], [PLiEstado], [PLiAceptad], [PLiAnioGoz], [PLiObsFun], [PLiObsSupe], [PLiFecModi], [PLiCantDia]) VALUES(@PLiCorrel, @FunId, @FunAL, @TLicId, @PLiFecInic, @PLiFecFin, @PLiFecRein, @PLiDias, @PLiEstado, @PLiAceptad, @PLiAnioGoz, @PLiObsFun, @PLiObsSupe, @PLiFecModi, @PLiCantDia)", GxErrorMask.GX_NOMASK,prmT000T5)
               ,new CursorDef("T000T6", "UPDATE [PlanLice] SET [TLicId]=@TLicId, [PLiFecInic]=@PLiFecInic, [PLiFecFin]=@PLiFecFin, [PLiFecRein]=@PLiFecRein, [PLiDias]=@PLiDias, [PLiObsSupe]=@PLiObsSupe, [PLiFecModi]=@PLiFecModi  WHERE [PLiCorrel] = @PLiCorrel", GxErrorMask.GX_NOMASK,prmT000T6)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 8);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDate(4);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDate(5);
                  ((DateTime[]) buf[5])[0] = rslt.getGXDate(6);
                  ((short[]) buf[6])[0] = rslt.getShort(7);
                  ((string[]) buf[7])[0] = rslt.getString(8, 2);
                  ((string[]) buf[8])[0] = rslt.getVarchar(9);
                  ((short[]) buf[9])[0] = rslt.getShort(10);
                  return;
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 35);
                  return;
               case 2 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  return;
         }
      }

   }

}
