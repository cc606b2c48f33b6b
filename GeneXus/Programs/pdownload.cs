/*
 * Runs the apdownload program through ClassLoader with a file name, a type and a path, passing
 * this procedure's context as its constructor argument. The name argument is passed by reference:
 * after a synchronous execute, the value that apdownload leaves in args[0] is copied back to the
 * caller. executeSubmit instead queues a fresh instance on the thread pool. cleanup here closes
 * connections for a main instance but does not call ExitApp.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Windows;
using GeneXus.Http.Client;
using GeneXus.Mail;
using System.Threading;
using System.Web.Services.Protocols;
using GeneXus.Metadata;
using GeneXus.Programs;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using GeneXus.Programs;
using GeneXus.Programs;
using GeneXus.Programs;
using GeneXus.Metadata;
namespace GeneXus.Programs {
   public class pdownload : GXProcedure
   {
      /// <summary>
      /// Owns a new context, so IsMain is true and cleanup closes its connections.
      /// </summary>
      public pdownload( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
      }

      /// <summary>
      /// Shares the caller's context, so its connections stay open after cleanup.
      /// </summary>
      public pdownload( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref string aP0_NomArch ,
                           string aP1_tipo ,
                           string aP2_arch )
      {
         this.AV2NomArch = aP0_NomArch;
         this.AV3tipo = aP1_tipo;
         this.AV4arch = aP2_arch;
         initialize();
         executePrivate();
         aP0_NomArch=this.AV2NomArch;
      }

      public void executeSubmit( ref string aP0_NomArch ,
                                 string aP1_tipo ,
                                 string aP2_arch )
      {
         pdownload objpdownload;
         objpdownload = new pdownload();
         objpdownload.AV2NomArch = aP0_NomArch;
         objpdownload.AV3tipo = aP1_tipo;
         objpdownload.AV4arch = aP2_arch;
         objpdownload.context.SetSubmitInitialConfig(context);
         objpdownload.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objpdownload);
         // The ref parameter gets this instance's field, which still holds the value passed in,
         // because the queued instance does the work.
         aP0_NomArch=this.AV2NomArch;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((pdownload)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Logs the exception and then rethrows it on the pool thread.
            GXUtil.SaveToEventLog( "PlanCapacitacion", e);
            throw ;
         }
      }

      private void executePrivate( )
      {
         // The array is kept in a field so that any change apdownload makes to element 0 can be
         // read after the call returns.
         args = new Object[] {(string)AV2NomArch,(string)AV3tipo,(string)AV4arch} ;
         ClassLoader.Execute("apdownload","GeneXus.Programs","apdownload", new Object[] {context }, "execute", args);
         // Element 0 is copied back only when args is non-null and still has three elements;
         // otherwise AV2NomArch keeps the caller's value.
         if ( ( args != null ) && ( args.Length == 3 ) )
         {
            AV2NomArch = (string)(args[0]) ;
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
         context.Gx_err = 0;
      }

      private string AV2NomArch ;
      private string AV3tipo ;
      private string AV4arch ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private Object[] args ;
   }

}
