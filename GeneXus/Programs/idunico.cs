/*
 * Produces a 20-character identifier: the current date as an eight-digit year-month-day number,
 * followed by the first 12 hex digits of a new GUID. execute and executeUdp do the work inline and
 * hand the text back. executeSubmit instead runs a fresh instance on a thread-pool worker. In
 * every path initialize runs before executePrivate, which computes the value and then calls
 * cleanup.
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
   public class idunico : GXProcedure
   {
      public idunico( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "GenteagCarmine") ;
      }

      public idunico( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( out string aP0_Id )
      {
         this.AV8Id = "" ;
         initialize();
         executePrivate();
         aP0_Id=this.AV8Id;
      }

      public string executeUdp(  )
      {
         execute(out aP0_Id);
         return AV8Id ;
      }

      public void executeSubmit( out string aP0_Id )
      {
         idunico objidunico;
         objidunico = new idunico();
         objidunico.AV8Id = "" ;
         objidunico.context.SetSubmitInitialConfig(context);
         objidunico.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objidunico);
         aP0_Id=this.AV8Id;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((idunico)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV9Ahora = DateTimeUtil.Now( context);
         // Year*10000+Month*100+Day packs the date into digits, so day 5 of month 3 of a
         // four-digit year yields that year followed by 0305. Str with width 8 and Trim turn the
         // number into text. The GUID's "N" format (32 hex digits, no hyphens) supplies the random
         // tail.
         AV8Id = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( AV9Ahora)*10000+DateTimeUtil.Month( AV9Ahora)*100+DateTimeUtil.Day( AV9Ahora)), 8, 0)) + StringUtil.Substring( Guid.NewGuid( ).ToString("N"), 1, 12);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance built by the parameterless constructor created its own context, so
         // only that one closes the connections.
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
         AV9Ahora = (DateTime)(DateTime.MinValue);
         context.Gx_err = 0;
      }

      private string AV8Id ;
      private DateTime AV9Ahora ;
      private string aP0_Id ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
   }

}
