/*
 * Sends a server file to the browser as a download, with a content type and file name chosen by
 * the caller. execute stores the name, type and path, then runs executePrivate. If no name is
 * given, executePrivate uses the file's own name. It then adds Content-Type and an attachment
 * Content-Disposition header along with the file, or clears the name when the file is missing. The
 * web entry point for the same class is in apdownload.webexecute.cs.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Web.SessionState;
namespace GeneXus.Programs {
   public partial class apdownload : GXWebProcedure, IRequiresSessionState
   {
      public apdownload( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public apdownload( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// aP0_NomArch is passed by reference: on return it holds the name actually used, or an empty
      /// string when the file did not exist.
      /// </summary>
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

      private void executePrivate( )
      {
         AV5File.Source = AV4arch;
         // A blank or space-only name falls back to the file's own name, so a path ending in
         // report.xlsx downloads as report.xlsx.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV2NomArch)) )
         {
            AV2NomArch = AV5File.GetName();
         }
         if ( AV5File.Exists() )
         {
            AV6HttpResponse.AddHeader("Content-Type", AV3tipo);
            // Trim removes padding spaces from the name before it goes into the header.
            AV6HttpResponse.AddHeader("Content-Disposition", "attachment; filename="+StringUtil.Trim( AV2NomArch));
            AV6HttpResponse.AddFile(AV5File.GetAbsoluteName());
         }
         else
         {
            // The empty name is how a caller learns that nothing was sent.
            AV2NomArch = "";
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
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV5File = new GxFile(context.GetPhysicalPath());
         AV6HttpResponse = new GxHttpResponse( context);
         context.Gx_err = 0;
      }

      private string AV2NomArch ;
      private string AV3tipo ;
      private string AV4arch ;
      private GxFile AV5File ;
      private GxHttpResponse AV6HttpResponse ;
   }

}
