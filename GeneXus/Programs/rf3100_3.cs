/*
 * Invokes the execute method of the program "arf3100_3", which is loaded by name from
 * GeneXus.Programs, with an int FunId, a DateTime FecHasta and an int MesDesde. The arguments move
 * from ref parameters into fields and then into an object array for the dynamic call. Afterwards
 * they are read back from the array into the fields and the ref parameters. cleanup runs after
 * each call and closes connections only when this instance created its own context. executeSubmit
 * queues a separate instance on the thread pool.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Data;
using System.Threading;
using GeneXus.Utils;
using GeneXus.Metadata;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   public class rf3100_3 : GXProcedure
   {
      /// <summary>
      /// Top-level use: this instance owns a new context, so cleanup closes its connections.
      /// </summary>
      public rf3100_3( )
      {
         context = (IGxContext)new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
      }

      /// <summary>
      /// Called from another program: the caller's context is reused, and IsMain false leaves its
      /// connections open for the caller.
      /// </summary>
      public rf3100_3( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref int aP0_FunId ,
                           ref DateTime aP1_FecHasta ,
                           ref int aP2_MesDesde )
      {
         this.AV2FunId = aP0_FunId;
         this.AV3FecHasta = aP1_FecHasta;
         this.AV4MesDesde = aP2_MesDesde;
         initialize();
         executePrivate();
         aP0_FunId=this.AV2FunId;
         aP1_FecHasta=this.AV3FecHasta;
         aP2_MesDesde=this.AV4MesDesde;
      }

      public int executeUdp( ref int aP0_FunId ,
                             ref DateTime aP1_FecHasta )
      {
         // The private aP2_MesDesde field serves as the third ref argument: it is 0 on the first
         // call and afterwards holds the previous result. The updated MesDesde is returned.
         execute(ref aP0_FunId, ref aP1_FecHasta, ref aP2_MesDesde);
         return AV4MesDesde ;
      }

      public void executeSubmit( ref int aP0_FunId ,
                                 ref DateTime aP1_FecHasta ,
                                 ref int aP2_MesDesde )
      {
         rf3100_3 objrf3100_3;
         objrf3100_3 = new rf3100_3();
         objrf3100_3.AV2FunId = aP0_FunId;
         objrf3100_3.AV3FecHasta = aP1_FecHasta;
         objrf3100_3.AV4MesDesde = aP2_MesDesde;
         objrf3100_3.context.SetSubmitInitialConfig(context);
         objrf3100_3.initialize();
         // Returns at once. The values copied into the ref parameters below are this instance's
         // unchanged fields, not results of the queued run.
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objrf3100_3);
         aP0_FunId=this.AV2FunId;
         aP1_FecHasta=this.AV3FecHasta;
         aP2_MesDesde=this.AV4MesDesde;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((rf3100_3)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is recorded under "PlanCapacitacion" and then rethrown.
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw ;
         }
      }

      private void executePrivate( )
      {
         // Kept as a field so the array's contents after the call can be copied back into the
         // fields.
         args = new Object[] {(int)AV2FunId,(DateTime)AV3FecHasta,(int)AV4MesDesde} ;
         ClassLoader.Execute("arf3100_3","GeneXus.Programs","arf3100_3", new Object[] {context}
         , "execute", args);
         // Copies back only when args still has three entries, and the casts fail if a slot
         // changed type. Example: if args[0] is 12 after the call, AV2FunId becomes 12, and so
         // does the caller's FunId.
         if (  ( args != null ) && ( args.Length == 3 ) )
         {
            AV2FunId = (int)args[0];
            AV3FecHasta = (DateTime)args[1];
            AV4MesDesde = (int)args[2];
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // Resets the context error code, which is the only setup done before the dynamic call.
         context.Gx_err = 0;
      }

      int AV2FunId ;
      int AV4MesDesde ;
      DateTime AV3FecHasta ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private int aP0_FunId ;
      private DateTime aP1_FecHasta ;
      private int aP2_MesDesde ;
      private Object[] args ;
   }

}
