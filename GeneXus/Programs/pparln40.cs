/*
 * Reads the numeric value of the Parametr row keyed by table, parameter and index, and hands it
 * back as a short through the fourth ref parameter, or 0 when no such row exists. execute copies
 * the inputs, initialize binds a single decimal buffer to the query in pparln40__default, and
 * executePrivate runs the query, converts the buffer value and ends through cleanup. No write or
 * commit takes place.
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
   public class pparln40 : GXProcedure
   {
      /// <summary>
      /// Standalone form: owns its context, so cleanup closes the connections.
      /// </summary>
      public pparln40( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "GenteagCarmine") ;
      }

      /// <summary>
      /// Nested form: shares the caller's context and leaves its connections open.
      /// </summary>
      public pparln40( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Only the fourth ref parameter changes; the key parameters are returned as they were
      /// passed.
      /// </summary>
      public void execute( ref string aP0_ParTabla ,
                            ref string aP1_ParParamet ,
                            ref short aP2_ParIndice ,
                            ref short aP3_Valor )
      {
         this.A309ParTabla = aP0_ParTabla;
         this.A310ParParamet = aP1_ParParamet;
         this.A311ParIndice = aP2_ParIndice;
         this.AV8Valor = aP3_Valor;
         initialize();
         executePrivate();
         aP0_ParTabla=this.A309ParTabla;
         aP1_ParParamet=this.A310ParParamet;
         aP2_ParIndice=this.A311ParIndice;
         aP3_Valor=this.AV8Valor;
      }

      /// <summary>
      /// Queues the lookup on a fresh instance and returns at once; the value handed back is this
      /// instance's field, not the queued result.
      /// </summary>
      public void executeSubmit( ref string aP0_ParTabla ,
                                  ref string aP1_ParParamet ,
                                  ref short aP2_ParIndice ,
                                  ref short aP3_Valor )
      {
         pparln40 objpparln40;
         objpparln40 = new pparln40();
         objpparln40.A309ParTabla = aP0_ParTabla;
         objpparln40.A310ParParamet = aP1_ParParamet;
         objpparln40.A311ParIndice = aP2_ParIndice;
         objpparln40.AV8Valor = aP3_Valor;
         objpparln40.context.SetSubmitInitialConfig(context);
         objpparln40.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpparln40);
         aP0_ParTabla=this.A309ParTabla;
         aP1_ParParamet=this.A310ParParamet;
         aP2_ParIndice=this.A311ParIndice;
         aP3_Valor=this.AV8Valor;
      }

      /// <summary>
      /// Thread-pool callback: logs any exception under the fixed source name and rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pparln40)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Cleared first, so a missing row returns 0 rather than the caller's input.
         AV8Valor = 0;
         /* Using cursor P00LN2 */
         pr_default.execute(0, new Object[] {A309ParTabla, A310ParParamet, A311ParIndice});
         // Any status other than 101 means the first matching row's value is in the buffer.
         if ( pr_default.getStatus(0) != 101 )
         {
            A301ParValorNu = P00LN2_A301ParValorNu[0];
            // Converting a decimal to short drops the fraction toward zero, so 12.75 becomes 12
            // and -3.5 becomes -3. A value outside -32768 to 32767 makes the conversion throw
            // OverflowException.
            AV8Valor = (short)(A301ParValorNu);
         }
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Read-only, so there is no commit; connections are closed only when this instance owns
      /// them.
      /// </summary>
      public override void cleanup( )
      {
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

      /// <summary>
      /// One decimal buffer for the single column that getResults copies.
      /// </summary>
      public override void initialize( )
      {
         A301ParValorNu = 0;
         P00LN2_A301ParValorNu = new decimal[1] ;
         pr_default = new DataStoreProvider(context, new pparln40__default(),
            new Object[][] {
            new Object[] {
               P00LN2_A301ParValorNu
            }
            }
         );
         context.Gx_err = 0;
      }

      private string A309ParTabla ;
      private string A310ParParamet ;
      private short A311ParIndice ;
      private short AV8Valor ;
      private decimal A301ParValorNu ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private decimal[] P00LN2_A301ParValorNu ;
   }

   /// <summary>
   /// Holds the single read query for pparln40.
   /// </summary>
   public class pparln40__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Built once, on the first call, and shared by all instances.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00LN2;
            prmP00LN2 = new Object[] {
            new ParDef("@ParTabla",GXType.NChar,10,0) ,
            new ParDef("@ParParamet",GXType.NChar,10,0) ,
            new ParDef("@ParIndice",GXType.Int16,4,0)
            };
            // The read uses NOLOCK, so it takes no shared locks and can see uncommitted changes.
            def= new CursorDef[] {
                new CursorDef("P00LN2", "SELECT [ParTabla], [ParParamet], [ParIndice], [ParValorNu] FROM [Parametr] WITH (NOLOCK) WHERE [ParTabla] = @ParTabla and [ParParamet] = @ParParamet and [ParIndice] = @ParIndice ORDER BY [ParTabla], [ParParamet], [ParIndice] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00LN2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Only column 4, ParValorNu, is copied; the key columns are selected but never read.
            case 0 :
               ((decimal[]) buf[0])[0] = rslt.getDecimal(4);
               return;
         }
      }

   }

}
