/*
 * Inserts or updates one row of the Cronogra table, identified by date, CroFunId, shift number and
 * CroGHId, and reports the outcome in the ref message argument. execute copies the twelve ref
 * arguments into fields, runs executePrivate on the calling thread, then copies the fields back.
 * executeSubmit runs a fresh instance on a thread-pool thread instead. executePrivate first probes
 * for the row with a locking SELECT (cursor 0). In mode "C" it inserts with cursor 1, otherwise it
 * updates with cursor 2 but only when the row exists. pgrabacronograma__default defines those
 * three cursors in the index order executePrivate uses, and initialize must run first because it
 * builds the provider.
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
   public class pgrabacronograma : GXProcedure
   {
      /// <summary>
      /// Standalone use: this instance builds and owns its own context and data stores, and IsMain
      /// makes cleanup close the connections afterwards.
      /// </summary>
      public pgrabacronograma( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "FennovanCarmine") ;
      }

      /// <summary>
      /// Nested use: this instance shares the caller's context and transaction, and IsMain is false
      /// so cleanup leaves the caller's connections open.
      /// </summary>
      public pgrabacronograma( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Every argument is ref, so the caller sees any value executePrivate changed. For example,
      /// mode "C" with HMId 0 and a default schedule found returns that schedule's HMId, extra
      /// hours and times, and the message comes back empty on success.
      /// </summary>
      public void execute( ref string aP0_Modo ,
                            ref DateTime aP1_CroFecha ,
                            ref int aP2_CroFunId ,
                            ref short aP3_CroNroJorn ,
                            ref string aP4_CroGHId ,
                            ref short aP5_HMId ,
                            ref decimal aP6_CroHsExtra ,
                            ref decimal aP7_CroHIng1 ,
                            ref decimal aP8_CroHSal1 ,
                            ref decimal aP9_CroHIng2 ,
                            ref decimal aP10_CroHSal2 ,
                            ref string aP11_Mensaje )
      {
         this.AV8Modo = aP0_Modo;
         this.A378CroFecha = aP1_CroFecha;
         this.A379CroFunId = aP2_CroFunId;
         this.A1104CroNroJorn = aP3_CroNroJorn;
         this.A383CroGHId = aP4_CroGHId;
         this.AV9HMId = aP5_HMId;
         this.AV10CroHsExtra = aP6_CroHsExtra;
         this.AV11CroHIng1 = aP7_CroHIng1;
         this.AV12CroHSal1 = aP8_CroHSal1;
         this.AV13CroHIng2 = aP9_CroHIng2;
         this.AV14CroHSal2 = aP10_CroHSal2;
         this.AV15Mensaje = aP11_Mensaje;
         initialize();
         executePrivate();
         aP0_Modo=this.AV8Modo;
         aP1_CroFecha=this.A378CroFecha;
         aP2_CroFunId=this.A379CroFunId;
         aP3_CroNroJorn=this.A1104CroNroJorn;
         aP4_CroGHId=this.A383CroGHId;
         aP5_HMId=this.AV9HMId;
         aP6_CroHsExtra=this.AV10CroHsExtra;
         aP7_CroHIng1=this.AV11CroHIng1;
         aP8_CroHSal1=this.AV12CroHSal1;
         aP9_CroHIng2=this.AV13CroHIng2;
         aP10_CroHSal2=this.AV14CroHSal2;
         aP11_Mensaje=this.AV15Mensaje;
      }

      public void executeSubmit( ref string aP0_Modo ,
                                  ref DateTime aP1_CroFecha ,
                                  ref int aP2_CroFunId ,
                                  ref short aP3_CroNroJorn ,
                                  ref string aP4_CroGHId ,
                                  ref short aP5_HMId ,
                                  ref decimal aP6_CroHsExtra ,
                                  ref decimal aP7_CroHIng1 ,
                                  ref decimal aP8_CroHSal1 ,
                                  ref decimal aP9_CroHIng2 ,
                                  ref decimal aP10_CroHSal2 ,
                                  ref string aP11_Mensaje )
      {
         // The copy gets its own context through the parameterless constructor;
         // SetSubmitInitialConfig then carries the caller's configuration over before initialize
         // builds its cursors.
         pgrabacronograma objpgrabacronograma;
         objpgrabacronograma = new pgrabacronograma();
         objpgrabacronograma.AV8Modo = aP0_Modo;
         objpgrabacronograma.A378CroFecha = aP1_CroFecha;
         objpgrabacronograma.A379CroFunId = aP2_CroFunId;
         objpgrabacronograma.A1104CroNroJorn = aP3_CroNroJorn;
         objpgrabacronograma.A383CroGHId = aP4_CroGHId;
         objpgrabacronograma.AV9HMId = aP5_HMId;
         objpgrabacronograma.AV10CroHsExtra = aP6_CroHsExtra;
         objpgrabacronograma.AV11CroHIng1 = aP7_CroHIng1;
         objpgrabacronograma.AV12CroHSal1 = aP8_CroHSal1;
         objpgrabacronograma.AV13CroHIng2 = aP9_CroHIng2;
         objpgrabacronograma.AV14CroHSal2 = aP10_CroHSal2;
         objpgrabacronograma.AV15Mensaje = aP11_Mensaje;
         objpgrabacronograma.context.SetSubmitInitialConfig(context);
         objpgrabacronograma.initialize();
         // The work is only queued here, so this method returns before the insert or update runs.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpgrabacronograma);
         // These write back this instance's own fields, not the results of the queued run, which
         // finishes later on its own.
         aP0_Modo=this.AV8Modo;
         aP1_CroFecha=this.A378CroFecha;
         aP2_CroFunId=this.A379CroFunId;
         aP3_CroNroJorn=this.A1104CroNroJorn;
         aP4_CroGHId=this.A383CroGHId;
         aP5_HMId=this.AV9HMId;
         aP6_CroHsExtra=this.AV10CroHsExtra;
         aP7_CroHIng1=this.AV11CroHIng1;
         aP8_CroHSal1=this.AV12CroHSal1;
         aP9_CroHIng2=this.AV13CroHIng2;
         aP10_CroHSal2=this.AV14CroHSal2;
         aP11_Mensaje=this.AV15Mensaje;
      }

      /// <summary>
      /// Runs on the thread-pool thread. Any failure is written to the event log under
      /// "PlanCapacitacion" and then rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pgrabacronograma)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Cleared first so that an empty message means the write went through.
         AV15Mensaje = "";
         /* Using cursor P00GR2 */
         pr_default.execute(0, new Object[] {A378CroFecha, A379CroFunId, A1104CroNroJorn, A383CroGHId});
         // Cursor 0 only tests whether the keyed row is present: a status other than 101 is taken
         // as found.
         AV16Existe = (bool)(pr_default.getStatus(0) != 101);
         pr_default.close(0);
         // Mode "C" creates the row. Every other mode value takes the update-or-report branch
         // below.
         if ( StringUtil.StrCmp(AV8Modo, "C") == 0 )
         {
            // In create mode an existing row ends the call with nothing written and the message
            // still empty. cleanup runs here because the final cleanup below is skipped by the
            // return.
            if ( AV16Existe )
            {
               cleanup();
               if (true) return;
            }
            // With no HMId given, the values come from pleecronograma for this employee, group,
            // date and shift.
            if ( AV9HMId == 0 )
            {
               new pleecronograma(context ).execute(  A379CroFunId,  A383CroGHId,  A378CroFecha,  1,  A1104CroNroJorn, out  AV17SDTCronograma, out  AV18Encontro) ;
               // Only the "S" answer overwrites the caller's HMId, extra hours and times.
               // Otherwise the values passed in are inserted unchanged, with HMId still 0.
               if ( StringUtil.StrCmp(AV18Encontro, "S") == 0 )
               {
                  AV9HMId = AV17SDTCronograma.gxTpr_Hmid;
                  AV10CroHsExtra = AV17SDTCronograma.gxTpr_Hmhsextrasaut;
                  AV11CroHIng1 = AV17SDTCronograma.gxTpr_Hmhing1;
                  AV12CroHSal1 = AV17SDTCronograma.gxTpr_Hmhsal1;
                  AV13CroHIng2 = AV17SDTCronograma.gxTpr_Hmhing2;
                  AV14CroHSal2 = AV17SDTCronograma.gxTpr_Hmhsal2;
               }
            }
            A385HMId = AV9HMId;
            // An HMId of 0 sets the null flag that goes with the nullable @HMId parameter, so the
            // column is sent as null rather than 0.
            n385HMId = (bool)(AV9HMId==0);
            /* Using cursor P00GR3 */
            pr_default.execute(1, new Object[] {A378CroFecha, A379CroFunId, A1104CroNroJorn, A383CroGHId, n385HMId, A385HMId, AV10CroHsExtra, AV11CroHIng1, AV12CroHSal1, AV13CroHIng2, AV14CroHSal2});
            pr_default.close(1);
            dsDefault.SmartCacheProvider.SetUpdated("Cronogra");
            // A status of 1 from the insert is reported as the day's schedule already existing.
            if ( (pr_default.getStatus(1) == 1) )
            {
               AV15Mensaje = "El cronograma del dia ya existe";
            }
         }
         else if ( AV16Existe )
         {
            // Update path for any mode other than "C" when the probe found the row. It uses the
            // same null rule for HMId as the insert.
            A385HMId = AV9HMId;
            n385HMId = (bool)(AV9HMId==0);
            /* Using cursor P00GR4 */
            pr_default.execute(2, new Object[] {n385HMId, A385HMId, AV10CroHsExtra, AV11CroHIng1, AV12CroHSal1, AV13CroHIng2, AV14CroHSal2, A378CroFecha, A379CroFunId, A1104CroNroJorn, A383CroGHId});
            pr_default.close(2);
            dsDefault.SmartCacheProvider.SetUpdated("Cronogra");
         }
         else
         {
            // Non-create mode with no row: nothing is written and the caller gets this message.
            AV15Mensaje = "No existe cronograma para el dia";
         }
         cleanup();
      }

      public override void cleanup( )
      {
         // The commit comes before the connections are closed, so the insert or update is kept.
         context.CommitDataStores("pgrabacronograma",pr_default);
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
         // Buffer slot 0 of cursor 0 is the one-element array that getResults case 0 fills with
         // the row's date. The two write cursors have empty buffer lists.
         AV17SDTCronograma = new SdtSDTCronograma(context);
         AV18Encontro = "";
         P00GR2_A378CroFecha = new DateTime[] {DateTime.MinValue} ;
         pr_default = new DataStoreProvider(context, new pgrabacronograma__default(),
            new Object[][] {
            new Object[] {
               P00GR2_A378CroFecha
            }
            , new Object[] {
            }
            , new Object[] {
            }
            }
         );
         // Resets the shared error code before each run.
         context.Gx_err = 0;
      }

      private string AV8Modo ;
      private DateTime A378CroFecha ;
      private int A379CroFunId ;
      private short A1104CroNroJorn ;
      private string A383CroGHId ;
      private short AV9HMId ;
      private decimal AV10CroHsExtra ;
      private decimal AV11CroHIng1 ;
      private decimal AV12CroHSal1 ;
      private decimal AV13CroHIng2 ;
      private decimal AV14CroHSal2 ;
      private string AV15Mensaje ;
      private short A385HMId ;
      /// <summary>
      /// True when HMId is to be stored as null, which is whenever AV9HMId is 0.
      /// </summary>
      private bool n385HMId ;
      private bool AV16Existe ;
      private string AV18Encontro ;
      private SdtSDTCronograma AV17SDTCronograma ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private DateTime[] P00GR2_A378CroFecha ;
   }

   /// <summary>
   /// Supplies the SQL for the default data store, as a list whose positions 0, 1 and 2 are the
   /// probe, insert and update that executePrivate runs.
   /// </summary>
   public class pgrabacronograma__default : DataStoreHelperBase, IDataStoreHelper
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

      /// <summary>
      /// Static, so the definitions are built once on the first getCursors call and shared by all
      /// instances.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00GR2;
            prmP00GR2 = new Object[] {
            new ParDef("@CroFecha",GXType.Date,8,0) ,
            new ParDef("@CroFunId",GXType.Int32,9,0) ,
            new ParDef("@CroNroJorn",GXType.Int16,1,0) ,
            new ParDef("@CroGHId",GXType.NVarChar,10,0)
            };
            Object[] prmP00GR3;
            prmP00GR3 = new Object[] {
            new ParDef("@CroFecha",GXType.Date,8,0) ,
            new ParDef("@CroFunId",GXType.Int32,9,0) ,
            new ParDef("@CroNroJorn",GXType.Int16,1,0) ,
            new ParDef("@CroGHId",GXType.NVarChar,10,0) ,
            new ParDef("@HMId",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@CroHsExtra",GXType.Decimal,5,2) ,
            new ParDef("@CroHIng1",GXType.Decimal,5,2) ,
            new ParDef("@CroHSal1",GXType.Decimal,5,2) ,
            new ParDef("@CroHIng2",GXType.Decimal,5,2) ,
            new ParDef("@CroHSal2",GXType.Decimal,5,2)
            };
            Object[] prmP00GR4;
            // Parameter order follows the UPDATE text: the six new values first, then the four key
            // columns. executePrivate passes its values in this same order.
            prmP00GR4 = new Object[] {
            new ParDef("@HMId",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@CroHsExtra",GXType.Decimal,5,2) ,
            new ParDef("@CroHIng1",GXType.Decimal,5,2) ,
            new ParDef("@CroHSal1",GXType.Decimal,5,2) ,
            new ParDef("@CroHIng2",GXType.Decimal,5,2) ,
            new ParDef("@CroHSal2",GXType.Decimal,5,2) ,
            new ParDef("@CroFecha",GXType.Date,8,0) ,
            new ParDef("@CroFunId",GXType.Int32,9,0) ,
            new ParDef("@CroNroJorn",GXType.Int16,1,0) ,
            new ParDef("@CroGHId",GXType.NVarChar,10,0)
            };
            // P00GR2 asks SQL Server for an update lock on the matched row. P00GR3 always stores 0
            // in CroPLiCorr.
            def= new CursorDef[] {
                new CursorDef("P00GR2", "SELECT [CroFecha], [CroFunId], [CroNroJorn], [CroGHId] FROM [Cronogra] WITH (UPDLOCK) WHERE [CroFecha] = @CroFecha AND [CroFunId] = @CroFunId AND [CroNroJorn] = @CroNroJorn AND [CroGHId] = @CroGHId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00GR2,1, GxCacheFrequency.OFF ,false,true )
            ,new CursorDef("P00GR3", "INSERT INTO [Cronogra]([CroFecha], [CroFunId], [CroNroJorn], [CroGHId], [HMId], [CroHsExtra], [CroHIng1], [CroHSal1], [CroHIng2], [CroHSal2], [CroPLiCorr]) VALUES(@CroFecha, @CroFunId, @CroNroJorn, @CroGHId, @HMId, @CroHsExtra, @CroHIng1, @CroHSal1, @CroHIng2, @CroHSal2, 0)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00GR3)
            ,new CursorDef("P00GR4", "UPDATE [Cronogra] SET [HMId]=@HMId, [CroHsExtra]=@CroHsExtra, [CroHIng1]=@CroHIng1, [CroHSal1]=@CroHSal1, [CroHIng2]=@CroHIng2, [CroHSal2]=@CroHSal2  WHERE [CroFecha] = @CroFecha AND [CroFunId] = @CroFunId AND [CroNroJorn] = @CroNroJorn AND [CroGHId] = @CroGHId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00GR4)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Only the probe returns data: its first column, the date, goes into the
            // single-element array created in initialize.
            case 0 :
               ((DateTime[]) buf[0])[0] = rslt.getGXDate(1);
               return;
         }
      }

   }

}
