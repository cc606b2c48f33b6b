/*
 * Creates the file named by its argument and hands the file's absolute name back to the caller.
 * execute copies the argument in, and initialize builds a GxFile from the context's physical path.
 * executePrivate then resolves the name, creates the file and ends with cleanup, which closes
 * connections only for an instance that built its own context. executeSubmit runs the same steps
 * instead on a new instance queued to the thread pool.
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
   public class vcreatxt : GXProcedure
   {
      public vcreatxt( )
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
      /// Used when another object calls this one: it shares that caller's context, and setting
      /// IsMain to false keeps cleanup from closing connections the caller still uses.
      /// </summary>
      public vcreatxt( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref string aP0_Archivo )
      {
         this.AV8Archivo = aP0_Archivo;
         initialize();
         executePrivate();
         aP0_Archivo=this.AV8Archivo;
      }

      public void executeSubmit( ref string aP0_Archivo )
      {
         vcreatxt objvcreatxt;
         objvcreatxt = new vcreatxt();
         objvcreatxt.AV8Archivo = aP0_Archivo;
         objvcreatxt.context.SetSubmitInitialConfig(context);
         objvcreatxt.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objvcreatxt);
         aP0_Archivo=this.AV8Archivo;
      }

      /// <summary>
      /// Runs on a pool thread. The exception is written to the event log under PlanCapacitacion
      /// and then rethrown, and cleanup is never reached because executePrivate calls it only after
      /// its last step.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((vcreatxt)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Source is set from the caller's name, replaced by GetAbsoluteName's result and then set
         // again, so Create works on the absolute path. The execute method returns that absolute
         // name through its ref argument.
         AV9File.Source = AV8Archivo;
         AV8Archivo = AV9File.GetAbsoluteName();
         AV9File.Source = AV8Archivo;
         AV9File.Create();
         cleanup();
      }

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

      public override void initialize( )
      {
         AV9File = new GxFile(context.GetPhysicalPath());
         context.Gx_err = 0;
      }

      private string AV8Archivo ;
      private GxFile AV9File ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
   }

}
