/*
 * Saves one leave-plan row in PlanLice: with mode INS it inserts the row under a new correlative,
 * and otherwise it updates the row that has the given correlative. The dates are checked first,
 * and a bad range returns a message and writes nothing. Both paths stamp the modification time and
 * tell the smart cache that PlanLice changed, and the work is committed in cleanup. The
 * correlative is passed by reference so that an insert can hand back the number it used.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs
{
   public class grabaplanlicencia : GXProcedure
   {
      public grabaplanlicencia( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "GenteagCarmine") ;
      }

      public grabaplanlicencia( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( string aP0_Gx_mode ,
                           ref long aP1_PLiCorrel ,
                           int aP2_FunId ,
                           short aP3_FunAL ,
                           string aP4_TLicId ,
                           DateTime aP5_PLiFecInic ,
                           DateTime aP6_PLiFecFin ,
                           DateTime aP7_PLiFecRein ,
                           short aP8_PLiDias ,
                           short aP9_PLiAnioGoz ,
                           string aP10_PLiObsSupe ,
                           out string aP11_Mensaje )
      {
         // Every input goes into its column field; the message starts empty and stays empty when
         // the save succeeds.
         this.Gx_mode = aP0_Gx_mode;
         this.A1299PLiCorrel = aP1_PLiCorrel;
         this.A81FunId = aP2_FunId;
         this.A82FunAL = aP3_FunAL;
         this.A1300TLicId = aP4_TLicId;
         this.A1302PLiFecInic = aP5_PLiFecInic;
         this.A1303PLiFecFin = aP6_PLiFecFin;
         this.A1304PLiFecRein = aP7_PLiFecRein;
         this.A1301PLiDias = aP8_PLiDias;
         this.A1308PLiAnioGoz = aP9_PLiAnioGoz;
         this.A1307PLiObsSupe = aP10_PLiObsSupe;
         this.AV8Mensaje = "" ;
         initialize();
         executePrivate();
         aP1_PLiCorrel=this.A1299PLiCorrel;
         aP11_Mensaje=this.AV8Mensaje;
      }

      /* a new leave (INS) takes the next number, state SO and the year given; a leave changed keeps them */
      void executePrivate( )
      {
         // Equal start and end dates pass; only an end date before the start date is refused.
         if ( A1303PLiFecFin < A1302PLiFecInic )
         {
            AV8Mensaje = "La fecha de fin no puede ser anterior a la fecha de inicio";
         }
         else
         {
            // The same timestamp, date and time of day, is written as the modification time by
            // both the insert and the update.
            A1306PLiFecModi = DateTimeUtil.Now( context);
            // Any mode other than INS, an empty one included, runs the update.
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               /* Using cursor P00GL2 */
               pr_default.execute(0);
               // The new correlative is the current maximum plus one, with 0 standing in for an
               // empty table, so the first row gets 1 and a table whose maximum is 41 gets 42.
               A1299PLiCorrel = (long)(P00GL2_A1299PLiCorrel[0]+1);
               pr_default.close(0);
               /* Using cursor P00GL3 */
               pr_default.execute(1, new Object[] {A1299PLiCorrel, A81FunId, A82FunAL, A1300TLicId, A1302PLiFecInic, A1303PLiFecFin, A1304PLiFecRein, A1301PLiDias, "SO", "N", A1308PLiAnioGoz, "", A1307PLiObsSupe, A1306PLiFecModi, 0});
               pr_default.close(1);
            }
            else
            {
               /* Using cursor P00GL4 */
               pr_default.execute(2, new Object[] {A1300TLicId, A1302PLiFecInic, A1303PLiFecFin, A1304PLiFecRein, A1301PLiDias, A1307PLiObsSupe, A1306PLiFecModi, A1299PLiCorrel});
               pr_default.close(2);
            }
            // Marks PlanLice as updated in the smart cache of the Default data store.
            dsDefault.SmartCacheProvider.SetUpdated("PlanLice") ;
         }
         cleanup();
      }

      public override void cleanup( )
      {
         // The commit runs every time cleanup runs, including after a refused date range when
         // nothing was written.
         context.CommitDataStores("grabaplanlicencia",pr_default);
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         A1306PLiFecModi = (DateTime)(DateTime.MinValue);
         P00GL2_A1299PLiCorrel = new long[1] ;
         // The three buffer entries line up with the three cursors; only the max read returns
         // values, and the insert and update have none.
         pr_default = new DataStoreProvider(context, new grabaplanlicencia__default(),
            new Object[][] {
                new Object[] {
               P00GL2_A1299PLiCorrel
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }

      private short A82FunAL ;
      private short A1301PLiDias ;
      private short A1308PLiAnioGoz ;
      private int A81FunId ;
      private long A1299PLiCorrel ;
      private string Gx_mode ;
      private string A1300TLicId ;
      private string A1307PLiObsSupe ;
      private string AV8Mensaje ;
      private DateTime A1302PLiFecInic ;
      private DateTime A1303PLiFecFin ;
      private DateTime A1304PLiFecRein ;
      private DateTime A1306PLiFecModi ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P00GL2_A1299PLiCorrel ;
   }

   public class grabaplanlicencia__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[2])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00GL2;
            prmP00GL2 = new Object[] {
            };
            Object[] prmP00GL3;
            // The 15 parameters follow the insert's column list in order; the observations take up
            // to 200 characters, and the modification time keeps its time part.
            prmP00GL3 = new Object[] {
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
            Object[] prmP00GL4;
            // The correlative comes last here because it feeds the WHERE clause after the SET
            // values.
            prmP00GL4 = new Object[] {
            new ParDef("@TLicId",GXType.NChar,8,0) ,
            new ParDef("@PLiFecInic",GXType.Date,8,0) ,
            new ParDef("@PLiFecFin",GXType.Date,8,0) ,
            new ParDef("@PLiFecRein",GXType.Date,8,0) ,
            new ParDef("@PLiDias",GXType.Int16,4,0) ,
            new ParDef("@PLiObsSupe",GXType.NVarChar,200,0) ,
            new ParDef("@PLiFecModi",GXType.DateTime,8,5) ,
            new ParDef("@PLiCorrel",GXType.Decimal,10,0)
            };
            // The max read uses UPDLOCK, so the locks it takes on PlanLice are held until the
            // commit in cleanup.
            def= new CursorDef[] {
                new CursorDef("P00GL2", "SELECT COALESCE( MAX([PLiCorrel]), 0) FROM [PlanLice] WITH (UPDLOCK) ",true, GxErrorMask.GX_NOMASK, false, this,prmP00GL2,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("P00GL3", "INSERT INTO [PlanLice]([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiDias], [PLiEstado], [PLiAceptad], [PLiAnioGoz], [PLiObsFun], [PLiObsSupe], [PLiFecModi], [PLiCantDia]) VALUES(@PLiCorrel, @FunId, @FunAL, @TLicId, @PLiFecInic, @PLiFecFin, @PLiFecRein, @PLiDias, @PLiEstado, @PLiAceptad, @PLiAnioGoz, @PLiObsFun, @PLiObsSupe, @PLiFecModi, @PLiCantDia)", GxErrorMask.GX_NOMASK,prmP00GL3)
               ,new CursorDef("P00GL4", "UPDATE [PlanLice] SET [TLicId]=@TLicId, [PLiFecInic]=@PLiFecInic, [PLiFecFin]=@PLiFecFin, [PLiFecRein]=@PLiFecRein, [PLiDias]=@PLiDias, [PLiObsSupe]=@PLiObsSupe, [PLiFecModi]=@PLiFecModi  WHERE [PLiCorrel] = @PLiCorrel", GxErrorMask.GX_NOMASK,prmP00GL4)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Only the max read returns a result, and its single long value becomes the base
               // for the next correlative.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  return;
         }
      }

   }

}
