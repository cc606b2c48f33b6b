/*
 * Prints a leave-plan report from rows already held in the web session rather than read from the
 * database. webExecute checks the session cookie and the encrypted query string as the other web
 * procedures do, then reads the year and the filter values; these appear only in the page heading.
 * executePrivate loads the grid rows stored under PlanLicenciaImpreso.SDTPlanLicenciaGrid and
 * draws one line per row, counting rows and adding up days. It then prints a totals line and makes
 * a final footer call. Before each block it calls H340, which draws the heading whenever a new
 * page starts.
 */
using System;
using System.Threading;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Printer;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class aplanlicenciaimpreso : GXWebReport, IRequiresSessionState
   {
      public override void webExecute( )
      {
         context.SetDefaultTheme("FennovanCarmine");
         initialize();
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            GxWebError = 1;
            context.HttpContext.Response.StatusDescription = 403.ToString();
            context.HttpContext.Response.StatusCode = 403;
            context.WriteHtmlText( "<title>403 Forbidden</title>") ;
            context.WriteHtmlText( "<h1>403 Forbidden</h1>") ;
            context.WriteHtmlText( "<p /><hr />") ;
            GXUtil.WriteLog("send_http_error_code " + 403.ToString());
         }
         if ( ( StringUtil.StrCmp(context.GetRequestQueryString( ), "") != 0 ) && ( GxWebError == 0 ) )
         {
            GXDecQS = UriDecrypt64( context.GetRequestQueryString( ), GXKey);
            if ( ( StringUtil.StrCmp(StringUtil.Right( GXDecQS, 6), Crypto.CheckSum( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), 6)) == 0 ) && ( StringUtil.StrCmp(StringUtil.Substring( GXDecQS, 1, StringUtil.Len( "aplanlicenciaimpreso.aspx")), "aplanlicenciaimpreso.aspx") == 0 ) )
            {
               SetQueryString( StringUtil.Right( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), (short)(StringUtil.Len( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)))-StringUtil.Len( "aplanlicenciaimpreso.aspx")))) ;
            }
            else
            {
               GxWebError = 1;
               context.HttpContext.Response.StatusDescription = 403.ToString();
               context.HttpContext.Response.StatusCode = 403;
               context.WriteHtmlText( "<title>403 Forbidden</title>") ;
               context.WriteHtmlText( "<h1>403 Forbidden</h1>") ;
               context.WriteHtmlText( "<p /><hr />") ;
               GXUtil.WriteLog("send_http_error_code " + 403.ToString());
            }
         }
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetFirstPar( "anio");
            if ( ! entryPointCalled )
            {
               // The year arrives as text, is converted with . as the decimal separator, and is
               // narrowed to short.
               AV2anio = (short)(NumberUtil.Val( gxfirstwebparm, "."));
               AV3grupoLicencia = GetPar( "grupoLicencia");
               AV4PLiFecInicioF = context.localUtil.ParseDateParm( GetPar( "PLiFecInicioF"));
               AV5PLiFecFinF = context.localUtil.ParseDateParm( GetPar( "PLiFecFinF"));
               AV6PLiAceptada = GetPar( "PLiAceptada");
               AV7TLicId = GetPar( "TLicId");
               AV8PLiEstado = GetPar( "PLiEstado");
            }
         }
         if ( GxWebError == 0 )
         {
            // The report body runs through GxPrintReport instead of being called directly, and
            // only when both checks passed.
            GxPrintReport( 2, executePrivate) ;
         }
         cleanup();
      }

      public aplanlicenciaimpreso( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public aplanlicenciaimpreso( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( short aP0_anio ,
                           string aP1_grupoLicencia ,
                           DateTime aP2_PLiFecInicioF ,
                           DateTime aP3_PLiFecFinF ,
                           string aP4_PLiAceptada ,
                           string aP5_TLicId ,
                           string aP6_PLiEstado )
      {
         this.AV2anio = aP0_anio;
         this.AV3grupoLicencia = aP1_grupoLicencia;
         this.AV4PLiFecInicioF = aP2_PLiFecInicioF;
         this.AV5PLiFecFinF = aP3_PLiFecFinF;
         this.AV6PLiAceptada = aP4_PLiAceptada;
         this.AV7TLicId = aP5_TLicId;
         this.AV8PLiEstado = aP6_PLiEstado;
         initialize();
         // Direct callers skip the cookie and query-string checks but still print through
         // GxPrintReport.
         GxPrintReport( 2, executePrivate) ;
      }

      void executePrivate( )
      {
         // Both totals are reset at the start of each run.
         AV9Cantidad = 0;
         AV10Dias = 0;
         /* the rows of the panel's grid, as the supervisor sees them */
         AV11SDTPlanLicenciaGrid.FromXml(AV13WebSession.Get("PlanLicenciaImpreso.SDTPlanLicenciaGrid"), null, "SDTPlanLicenciaGrid", "");
         // The collection is indexed from 1, so the loop runs from 1 to Count inclusive; an empty
         // collection prints only the heading, a zero totals line and the footer.
         AV14GXV1 = 1;
         while ( AV14GXV1 <= AV11SDTPlanLicenciaGrid.Count )
         {
            AV12SDTPlanLicenciaGridItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV11SDTPlanLicenciaGrid.Item(AV14GXV1));
            // With three rows of 10, 5 and 15 days, Cantidad ends at 3 and Dias at 30.
            AV9Cantidad = (int)(AV9Cantidad+1);
            AV10Dias = (int)(AV10Dias+AV12SDTPlanLicenciaGridItem.gxTpr_Plidias);
            // Asks for 16 units of room before the row; when GxSkipLines reports a new page, H340
            // draws the heading block first so the row lands under it.
            H340( false, 16) ;
            getPrinter().GxAttris("Arial", 8, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
            // Each column has a fixed x range that matches its title in H340: employee 30–330,
            // leave 340–600, start 610–690, end 700–780, days 790–840, state 860–920 and accepted
            // 930–1000. Funid is formatted with width 9 and trimmed, so 42 prints as 42 followed
            // by the name.
            getPrinter().GxDrawText(StringUtil.Trim( StringUtil.Str( (decimal)(AV12SDTPlanLicenciaGridItem.gxTpr_Funid), 9, 0))+" "+StringUtil.RTrim( AV12SDTPlanLicenciaGridItem.gxTpr_Funapenom), 30, Gx_line+0, 330, Gx_line+15, 0, 0, 0, 0) ;
            getPrinter().GxDrawText(StringUtil.RTrim( AV12SDTPlanLicenciaGridItem.gxTpr_Tlicid)+" "+StringUtil.RTrim( AV12SDTPlanLicenciaGridItem.gxTpr_Tlicdes), 340, Gx_line+0, 600, Gx_line+15, 0, 0, 0, 0) ;
            getPrinter().GxDrawText(context.localUtil.DToC( AV12SDTPlanLicenciaGridItem.gxTpr_Plifecinicio, 2, "/"), 610, Gx_line+0, 690, Gx_line+15, 0, 0, 0, 0) ;
            getPrinter().GxDrawText(context.localUtil.DToC( AV12SDTPlanLicenciaGridItem.gxTpr_Plifecfin, 2, "/"), 700, Gx_line+0, 780, Gx_line+15, 0, 0, 0, 0) ;
            getPrinter().GxDrawText(StringUtil.Trim( StringUtil.Str( (decimal)(AV12SDTPlanLicenciaGridItem.gxTpr_Plidias), 4, 0)), 790, Gx_line+0, 840, Gx_line+15, 2, 0, 0, 0) ;
            getPrinter().GxDrawText(StringUtil.RTrim( AV12SDTPlanLicenciaGridItem.gxTpr_Pliestado), 860, Gx_line+0, 920, Gx_line+15, 0, 0, 0, 0) ;
            getPrinter().GxDrawText(StringUtil.RTrim( AV12SDTPlanLicenciaGridItem.gxTpr_Pliaceptada), 930, Gx_line+0, 1000, Gx_line+15, 0, 0, 0, 0) ;
            // Gx_line moves on by 16, the same room requested from H340, so consecutive rows do
            // not overlap.
            Gx_OldLine = Gx_line;
            Gx_line = (int)(Gx_line+16);
            AV14GXV1 = (int)(AV14GXV1+1);
         }
         // The totals block needs 30 units: a rule at +2 and bold text from +8 to +23.
         H340( false, 30) ;
         getPrinter().GxDrawLine(30, Gx_line+2, 1020, Gx_line+2, 1, 0, 0, 0) ;
         getPrinter().GxAttris("Arial", 9, true, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
         // For the example above this prints Licencias 3   Días 30.
         getPrinter().GxDrawText("Licencias "+StringUtil.Trim( StringUtil.Str( (decimal)(AV9Cantidad), 6, 0))+"   Días "+StringUtil.Trim( StringUtil.Str( (decimal)(AV10Dias), 8, 0)), 30, Gx_line+8, 600, Gx_line+23, 0, 0, 0, 0) ;
         Gx_OldLine = Gx_line;
         Gx_line = (int)(Gx_line+30);
         /* Print footer for last page */
         ToSkip = (int)(P_lines+1);
         H340( true, 0) ;
      }

      /// <summary>
      /// The heading is drawn only when GxSkipLines returns true. Inc is the room the caller needs,
      /// and bFoot is true only for the final footer call. The block takes 66 units, leaving
      /// Gx_line below the rule drawn at +62.
      /// </summary>
      protected void H340( bool bFoot ,
                           int Inc )
      {
         if ( GxSkipLines( bFoot, Inc) )
         {
            /* Print headers */
            getPrinter().GxAttris("Arial", 11, true, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
            getPrinter().GxDrawText("PLAN DE LICENCIAS "+StringUtil.Trim( StringUtil.Str( (decimal)(AV2anio), 4, 0)), 30, Gx_line+0, 1020, Gx_line+18, 1, 0, 0, 0) ;
            getPrinter().GxAttris("Arial", 8, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
            // Each page repeats the filters that produced the grid, together with the current page
            // number Gx_page.
            getPrinter().GxDrawText("Grupo "+StringUtil.RTrim( AV3grupoLicencia)+"  Licencia "+StringUtil.RTrim( AV7TLicId)+"  Estado "+StringUtil.RTrim( AV8PLiEstado)+"  Aceptada "+StringUtil.RTrim( AV6PLiAceptada)+"  Desde "+context.localUtil.DToC( AV4PLiFecInicioF, 2, "/")+"  Hasta "+context.localUtil.DToC( AV5PLiFecFinF, 2, "/")+"  Página "+StringUtil.Trim( StringUtil.Str( (decimal)(Gx_page), 6, 0)), 30, Gx_line+22, 1020, Gx_line+36, 0, 0, 0, 0) ;
            getPrinter().GxAttris("Arial", 8, true, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
            getPrinter().GxDrawText("Funcionario", 30, Gx_line+44, 330, Gx_line+59, 0, 0, 0, 0) ;
            getPrinter().GxDrawText("Licencia", 340, Gx_line+44, 600, Gx_line+59, 0, 0, 0, 0) ;
            getPrinter().GxDrawText("Inicio", 610, Gx_line+44, 690, Gx_line+59, 0, 0, 0, 0) ;
            getPrinter().GxDrawText("Fin", 700, Gx_line+44, 780, Gx_line+59, 0, 0, 0, 0) ;
            getPrinter().GxDrawText("Días", 790, Gx_line+44, 840, Gx_line+59, 2, 0, 0, 0) ;
            getPrinter().GxDrawText("Estado", 860, Gx_line+44, 920, Gx_line+59, 0, 0, 0, 0) ;
            getPrinter().GxDrawText("Aceptada", 930, Gx_line+44, 1000, Gx_line+59, 0, 0, 0, 0) ;
            getPrinter().GxDrawLine(30, Gx_line+62, 1020, Gx_line+62, 1, 0, 0, 0) ;
            // Moves past the title, filter and column lines and the rule at +62, so the rows start
            // below the heading.
            Gx_line = (int)(Gx_line+66);
         }
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         base.cleanup();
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
      /// Gx_line starts at 0 so that the first H340 call begins at the top of the first page.
      /// </summary>
      public override void initialize( )
      {
         GXKey = "";
         GXDecQS = "";
         gxfirstwebparm = "";
         AV11SDTPlanLicenciaGrid = new GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem>( context, "SDTPlanLicenciaGridItem", "GenteAGv2");
         AV12SDTPlanLicenciaGridItem = new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem(context);
         AV13WebSession = context.GetSession();
         /* GeneXus formulas. */
         Gx_line = 0;
         context.Gx_err = 0;
      }

      private short GxWebError ;
      private short nGotPars ;
      private short AV2anio ;
      private int AV9Cantidad ;
      private int AV10Dias ;
      private int AV14GXV1 ;
      private string GXKey ;
      private string GXDecQS ;
      private string gxfirstwebparm ;
      private string AV3grupoLicencia ;
      private string AV6PLiAceptada ;
      private string AV7TLicId ;
      private string AV8PLiEstado ;
      private DateTime AV4PLiFecInicioF ;
      private DateTime AV5PLiFecFinF ;
      private bool entryPointCalled ;
      private GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> AV11SDTPlanLicenciaGrid ;
      private SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem AV12SDTPlanLicenciaGridItem ;
      private IGxSession AV13WebSession ;
   }

}
