/*
 * Web page that shows a link inside a frame, with a button that leaves it. webExecute checks the
 * encrypted query string, reads two link parameters, handles a posted event and writes the page
 * unless that event redirected. The first link fills the frame and an anchor that opens a new
 * window. The second link is where the Volver button sends the browser.
 */
using System;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Data.NTier;
using GeneXus.Http;
using System.Web.SessionState;
namespace GeneXus.Programs {
   public class redireccion : GXDataArea, IRequiresSessionState
   {
      public redireccion( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public redireccion( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public override void webExecute( )
      {
         initialize();
         // The key that decrypts the query string comes from the session cookie, itself decrypted
         // with the server key.
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         if ( ( StringUtil.StrCmp(context.GetRequestQueryString( ), "") != 0 ) && ( GxWebError == 0 ) )
         {
            GXDecQS = UriDecrypt64( context.GetRequestQueryString( ), GXKey);
            // The decrypted text must end in a six-character checksum of everything before it and
            // begin with the page name; if either check fails the response is 403 and no page is
            // written.
            if ( ( StringUtil.StrCmp(StringUtil.Right( GXDecQS, 6), Crypto.CheckSum( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), 6)) == 0 ) && ( StringUtil.StrCmp(StringUtil.Substring( GXDecQS, 1, StringUtil.Len( "redireccion.aspx")), "redireccion.aspx") == 0 ) )
            {
               // Only the parameters are kept: with 30 decrypted characters, Left drops the
               // checksum and leaves 24, and Right takes the last 24-16 = 8, skipping the
               // 16-character page name.
               SetQueryString( StringUtil.Right( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), (short)(StringUtil.Len( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)))-StringUtil.Len( "redireccion.aspx")))) ;
            }
            else
            {
               GxWebError = 1;
               context.HttpContext.Response.StatusCode = 403;
               context.WriteHtmlText( "<title>403 Forbidden</title>") ;
               context.WriteHtmlText( "<h1>403 Forbidden</h1>") ;
            }
         }
         // nGotPars is never set in this class, so both links are read on every request, in the
         // order the caller passed them.
         if ( nGotPars == 0 )
         {
            AV5Link = GetNextPar( );
            AV6Link1 = GetNextPar( );
         }
         if ( GxWebError == 0 )
         {
            EVT0Z2( ) ;
            // When the event has set up a redirect, the page itself is not written.
            if ( ! GxWebStd.gx_redirect( context) )
            {
               WB0Z0( ) ;
            }
         }
         cleanup();
      }

      /* Volver goes back to the calling page */
      protected void EVT0Z2( )
      {
         // Events arrive only with a POST, named in the _EventName field; a plain GET only draws
         // the page.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            sEvt = cgiGet( "_EventName");
            if ( StringUtil.StrCmp(sEvt, "EENTER.") == 0 )
            {
               /* Execute user event: Enter */
               E110Z2 ();
            }
         }
      }

      protected void E110Z2( )
      {
         /* Enter Routine */
         CallWebObject(formatLink(AV6Link1) );
         context.wjLocDisableFrm = 1;
      }

      /* the page opens the link in its frame */
      protected void WB0Z0( )
      {
         GxWebStd.set_html_headers( context, 0, "", "");
         context.WriteHtmlText( "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Redirección</title></head><body>") ;
         context.WriteHtmlText( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" class=\"form-horizontal Form\">") ;
         context.WriteHtmlText( "<p>") ;
         GxWebStd.gx_button_ctrl( context, bttBtn_enter_Internalname, "Volver", "EENTER.", 1, 1, "BtnEnter");
         // The link is attribute-encoded so quotes or angle brackets in it cannot end the href
         // value early; the frame source gets the same treatment.
         context.WriteHtmlText( " <a id=\""+lnkLink_Internalname+"\" href=\""+System.Web.HttpUtility.HtmlAttributeEncode( StringUtil.RTrim( AV5Link))+"\" target=\"_blank\">Abrir en otra ventana</a>") ;
         context.WriteHtmlText( "</p>") ;
         context.WriteHtmlText( "<iframe id=\""+ifrLink_Internalname+"\" src=\""+System.Web.HttpUtility.HtmlAttributeEncode( StringUtil.RTrim( AV5Link))+"\" style=\"width:100%;height:85vh;border:0\"></iframe>") ;
         // The form state is written before the closing form tag so it is inside the form that is
         // posted.
         SendState();
         context.WriteHtmlText( "</form></body></html>") ;
      }

      public override void initialize( )
      {
         GXKey = "";
         GXDecQS = "";
         sEvt = "";
         AV5Link = "";
         AV6Link1 = "";
         bttBtn_enter_Internalname = "BTN_ENTER";
         lnkLink_Internalname = "LINK";
         ifrLink_Internalname = "FRAME";
      }

      private short GxWebError ;
      private short nGotPars ;
      private string GXKey ;
      private string GXDecQS ;
      private string sEvt ;
      private string AV5Link ;
      private string AV6Link1 ;
      private string bttBtn_enter_Internalname ;
      private string lnkLink_Internalname ;
      private string ifrLink_Internalname ;
   }

}
