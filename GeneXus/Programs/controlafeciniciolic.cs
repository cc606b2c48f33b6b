/*
 * Tells whether a record's start date is still ahead: execute looks up the PlanLice row for the
 * given number and returns true only when the row exists, its date is set and it falls on or after
 * today. executeUdp returns the same flag, and executeSubmit runs the lookup on a pool thread.
 * initialize must run before executePrivate because it builds the buffers and provider the cursor
 * writes into.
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
   public class controlafeciniciolic : GXProcedure
   {
      public controlafeciniciolic( )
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
      /// For calls from another program: it shares the caller's context, and with IsMain false
      /// cleanup leaves the caller's connections open.
      /// </summary>
      public controlafeciniciolic( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( long aP0_PLiCorrel ,
                            out bool aP1_Habilitado )
      {
         // The flag starts false, so any path that finds no qualifying row returns false.
         this.A1299PLiCorrel = aP0_PLiCorrel;
         this.AV8Habilitado = false ;
         initialize();
         executePrivate();
         aP1_Habilitado=this.AV8Habilitado;
      }

      public bool executeUdp( long aP0_PLiCorrel )
      {
         execute(aP0_PLiCorrel, out aP1_Habilitado);
         return AV8Habilitado ;
      }

      /// <summary>
      /// Builds a separate instance whose context is configured from this one and queues its
      /// executePrivate on the thread pool; the call does not wait, so aP1_Habilitado is read from
      /// this instance at once, not from the queued run.
      /// </summary>
      public void executeSubmit( long aP0_PLiCorrel ,
                                  out bool aP1_Habilitado )
      {
         controlafeciniciolic objcontrolafeciniciolic;
         objcontrolafeciniciolic = new controlafeciniciolic();
         objcontrolafeciniciolic.A1299PLiCorrel = aP0_PLiCorrel;
         objcontrolafeciniciolic.AV8Habilitado = false ;
         objcontrolafeciniciolic.context.SetSubmitInitialConfig(context);
         objcontrolafeciniciolic.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objcontrolafeciniciolic);
         aP1_Habilitado=this.AV8Habilitado;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((controlafeciniciolic)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Failures of the background run are written to the event log under "PlanCapacitacion"
            // and then rethrown.
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV8Habilitado = false;
         /* Using cursor P00CF2 */
         pr_default.execute(0, new Object[] {A1299PLiCorrel});
         if ( pr_default.getStatus(0) != 101 )
         {
            A1302PLiFecInic = P00CF2_A1302PLiFecInic[0];
            n1302PLiFecInic = P00CF2_n1302PLiFecInic[0];
            // Time of day is dropped before comparing, so a date of today gives true, yesterday
            // gives false, and a date equal to DateTime.MinValue counts as unset and gives false.
            if ( ! (DateTime.MinValue==A1302PLiFecInic) && ( DateTimeUtil.ResetTime( A1302PLiFecInic) >= DateTimeUtil.Today( context) ) )
            {
               AV8Habilitado = true;
            }
         }
         // The cursor is closed whether or not a row was found.
         pr_default.close(0);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that created its own context closes the connections.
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
         A1302PLiFecInic = DateTime.MinValue;
         P00CF2_A1299PLiCorrel = new long[1] ;
         P00CF2_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
         P00CF2_n1302PLiFecInic = new bool[] {false} ;
         pr_default = new DataStoreProvider(context, new controlafeciniciolic__default(),
            new Object[][] {
            new Object[] {
               P00CF2_A1299PLiCorrel, P00CF2_A1302PLiFecInic, P00CF2_n1302PLiFecInic
            }
            }
         );
         context.Gx_err = 0;
      }

      private long A1299PLiCorrel ;
      private bool AV8Habilitado ;
      private bool n1302PLiFecInic ;
      private DateTime A1302PLiFecInic ;
      private bool aP1_Habilitado ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P00CF2_A1299PLiCorrel ;
      private DateTime[] P00CF2_A1302PLiFecInic ;
      private bool[] P00CF2_n1302PLiFecInic ;
   }

   public class controlafeciniciolic__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the cursor definitions are built on the first getCursors call and shared by
      /// every instance of this helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00CF2;
            prmP00CF2 = new Object[] {
            new ParDef("@PLiCorrel",GXType.Decimal,10,0)
            };
            // A single read by key; NOLOCK reads without taking shared locks.
            def= new CursorDef[] {
                new CursorDef("P00CF2", "SELECT [PLiCorrel], [PLiFecInic] FROM [PlanLice] WITH (NOLOCK) WHERE [PLiCorrel] = @PLiCorrel ORDER BY [PLiCorrel] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CF2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Fills the buffers in the order set up in initialize: number, date, and a flag
            // telling whether the date column was null.
            case 0 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
               ((bool[]) buf[2])[0] = rslt.wasNull(2);
               return;
         }
      }

   }

}
