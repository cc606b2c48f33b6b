/*
 * Appends one line of text to a file. execute stores the file name and the line, and initialize
 * builds a GxFile from the context's physical path. executePrivate points that GxFile at the name,
 * appends the line followed by a newline, and then calls cleanup. executeSubmit does the same work
 * on a new instance with its own context on the thread pool, so the caller may return before the
 * line is written.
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
   public class vgrabatxt : GXProcedure
   {
      public vgrabatxt( )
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
      /// Shares the calling object's context. Setting IsMain to false stops cleanup from closing
      /// that context's connections.
      /// </summary>
      public vgrabatxt( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( string aP0_Archivo ,
                            string aP1_Linea )
      {
         this.AV8Archivo = aP0_Archivo;
         this.AV9Linea = aP1_Linea;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Each call builds a separate instance, so nothing here orders several submitted appends to
      /// the same file relative to each other.
      /// </summary>
      public void executeSubmit( string aP0_Archivo ,
                                  string aP1_Linea )
      {
         vgrabatxt objvgrabatxt;
         objvgrabatxt = new vgrabatxt();
         objvgrabatxt.AV8Archivo = aP0_Archivo;
         objvgrabatxt.AV9Linea = aP1_Linea;
         objvgrabatxt.context.SetSubmitInitialConfig(context);
         objvgrabatxt.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objvgrabatxt);
      }

      /// <summary>
      /// Logs an exception under PlanCapacitacion and rethrows it. Cleanup is skipped when
      /// AppendAllText throws.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((vgrabatxt)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Unlike vcreatxt, this uses the name as given, with no GetAbsoluteName step. For
         // example, execute("a.txt", "x") appends "x" plus StringUtil.NewLine() to whatever file
         // the GxFile resolves for a.txt.
         AV10File.Source = AV8Archivo;
         AV10File.AppendAllText(AV9Linea+StringUtil.NewLine( ), "");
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
         AV10File = new GxFile(context.GetPhysicalPath());
         context.Gx_err = 0;
      }

      private string AV8Archivo ;
      private string AV9Linea ;
      private GxFile AV10File ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
   }

}
