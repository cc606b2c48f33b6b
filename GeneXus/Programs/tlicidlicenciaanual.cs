/*
 * Fetches a leave-type code from pparlc and returns it trimmed and upper-cased, using ANUAL when
 * the lookup yields nothing. Each entry point (execute, executeUdp, executeSubmit) calls
 * initialize to reset the temporary fields and then runs executePrivate, which ends in cleanup.
 * executeSubmit does this on a new instance queued to the thread pool rather than on the current
 * one.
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
   public class tlicidlicenciaanual : GXProcedure
   {
      /// <summary>
      /// Standalone use: the instance builds and owns its context, so IsMain makes cleanup close
      /// that context's connections.
      /// </summary>
      public tlicidlicenciaanual( )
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
      /// Shares the caller's context; IsMain stays false, so closing connections is left to the
      /// caller.
      /// </summary>
      public tlicidlicenciaanual( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( out string aP0_TLicId )
      {
         this.AV8TLicId = "" ;
         initialize();
         executePrivate();
         aP0_TLicId=this.AV8TLicId;
      }

      public string executeUdp(  )
      {
         execute(out aP0_TLicId);
         return AV8TLicId ;
      }

      /// <summary>
      /// Runs the work on a separate instance whose context is set up from this one through
      /// SetSubmitInitialConfig, queued to the thread pool with the current culture propagated.
      /// </summary>
      public void executeSubmit( out string aP0_TLicId )
      {
         tlicidlicenciaanual objtlicidlicenciaanual;
         objtlicidlicenciaanual = new tlicidlicenciaanual();
         objtlicidlicenciaanual.AV8TLicId = "" ;
         objtlicidlicenciaanual.context.SetSubmitInitialConfig(context);
         objtlicidlicenciaanual.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objtlicidlicenciaanual);
         aP0_TLicId=this.AV8TLicId;
      }

      /// <summary>
      /// Any failure of the queued run is written to the event log under the given source and then
      /// rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((tlicidlicenciaanual)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // All four arguments go by ref, but only the fourth, reset to empty here, is read back as
         // the result.
         GXt_char1 = "PLANLICEN";
         GXt_char2 = "TLICANUAL";
         GXt_int3 = 0;
         GXt_char4 = "";
         new pparlc(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  GXt_char4) ;
         // Example: a returned " anual " becomes "ANUAL"; a returned "   " becomes empty and falls
         // to the default below.
         AV8TLicId = StringUtil.Upper( StringUtil.Trim( GXt_char4));
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8TLicId)) )
         {
            AV8TLicId = "ANUAL";
         }
         cleanup();
      }

      /// <summary>
      /// Called at the end of executePrivate; ExitApp runs whether or not the context is owned.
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

      public override void initialize( )
      {
         GXt_char1 = "";
         GXt_char2 = "";
         GXt_char4 = "";
         context.Gx_err = 0;
      }

      private string AV8TLicId ;
      private short GXt_int3 ;
      private string GXt_char1 ;
      private string GXt_char2 ;
      private string GXt_char4 ;
      private string aP0_TLicId ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
   }

}
