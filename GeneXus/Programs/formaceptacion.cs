/*
 * Serves a web page where a user uploads a model form file and confirms it. A request first has
 * its encrypted query string checked and unpacked, and four parameters are read from it. Then a
 * posted Enter or Cancel event is handled and, unless a redirect was set, the page is rendered.
 * Enter checks that a file was sent and that its extension is in the allowed list before handing
 * the correlative, person id and file to creaformaceptacion; Cancel returns to the caller. A
 * GxWebError set during the query-string check stops both event handling and rendering.
 */
using System;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Data.NTier;
using GeneXus.Http;
using System.Web.SessionState;
namespace GeneXus.Programs {
   public class formaceptacion : GXDataArea, IRequiresSessionState
   {
      public formaceptacion( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public formaceptacion( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public override void webExecute( )
      {
         initialize();
         // The key for the query string is the GX_SESSION_ID cookie value, decrypted with the
         // server key.
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         if ( ( StringUtil.StrCmp(context.GetRequestQueryString( ), "") != 0 ) && ( GxWebError == 0 ) )
         {
            GXDecQS = UriDecrypt64( context.GetRequestQueryString( ), GXKey);
            // The decrypted text must end in a 6-character checksum of everything before it and
            // must start with this page's name; otherwise the request gets a 403 and neither
            // events nor rendering run.
            if ( ( StringUtil.StrCmp(StringUtil.Right( GXDecQS, 6), Crypto.CheckSum( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), 6)) == 0 ) && ( StringUtil.StrCmp(StringUtil.Substring( GXDecQS, 1, StringUtil.Len( "formaceptacion.aspx")), "formaceptacion.aspx") == 0 ) )
            {
               // Strips the page name in front and the checksum behind: for a decrypted text of 19
               // + N + 6 characters, where 19 is the page name's length, the N characters in
               // between become the query string the parameters are read from.
               SetQueryString( StringUtil.Right( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), (short)(StringUtil.Len( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)))-StringUtil.Len( "formaceptacion.aspx")))) ;
            }
            else
            {
               GxWebError = 1;
               context.HttpContext.Response.StatusCode = 403;
               context.WriteHtmlText( "<title>403 Forbidden</title>") ;
               context.WriteHtmlText( "<h1>403 Forbidden</h1>") ;
            }
         }
         // Parameters are read by position, so callers must pass the correlative, person id,
         // allowed-extension list and title in that order; the two numbers are parsed with '.' as
         // the decimal point.
         if ( nGotPars == 0 )
         {
            AV5PLiCorrel = (long)(NumberUtil.Val( GetNextPar( ), "."));
            AV6FunId = (int)(NumberUtil.Val( GetNextPar( ), "."));
            AV7extension = GetNextPar( );
            AV8titulo = GetNextPar( );
         }
         if ( GxWebError == 0 )
         {
            EVT102( ) ;
            // If an event handler set a redirect, the page body is not written.
            if ( ! GxWebStd.gx_redirect( context) )
            {
               WB100( ) ;
            }
         }
         cleanup();
      }

      /* Enter fills the uploaded form model and downloads it, Cancel goes back */
      protected void EVT102( )
      {
         // Events only run on a POST; a GET just renders the form.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            sEvt = cgiGet( "_EventName");
            /* the uploaded file, kept in the temporary folder */
            AV9Archivo = cgiGet( edtavArchivo_Internalname);
            // The event name is the one posted by the button pressed, as set in WB100.
            if ( StringUtil.StrCmp(sEvt, "EENTER.") == 0 )
            {
               /* Execute user event: Enter */
               E11102 ();
            }
            else if ( StringUtil.StrCmp(sEvt, "ECANCEL.") == 0 )
            {
               /* Execute user event: Cancel */
               E12102 ();
            }
         }
      }

      /// <summary>
      /// Posting no file only adds a message, and the page is then rendered again showing it.
      /// </summary>
      protected void E11102( )
      {
         /* Enter Routine */
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9Archivo)) )
         {
            GX_msglist.addItem("Seleccione el formulario modelo");
         }
         else
         {
            GXt_char1 = AV10Ext;
            new pextension(context ).execute(  AV9Archivo, out  GXt_char1) ;
            AV10Ext = GXt_char1;
            // Example: the list '*.doc;*.docx' becomes ';doc;docx;' and an extension 'DOCX' is
            // searched as ';docx;', so it matches; wrapping both sides in ';' keeps 'doc' from
            // matching inside 'docx'.
            if ( StringUtil.StringSearch( ";"+StringUtil.StringReplace( StringUtil.Lower( AV7extension), "*.", "")+";", ";"+StringUtil.Lower( StringUtil.Trim( AV10Ext))+";", 1) == 0 )
            {
               // The allowed types are listed with '*.' removed and ';' shown as ', ', so
               // '*.doc;*.docx' reads 'doc, docx'.
               GX_msglist.addItem("El formulario modelo debe ser de tipo "+StringUtil.StringReplace( StringUtil.StringReplace( AV7extension, "*.", ""), ";", ", "));
            }
            else
            {
               new creaformaceptacion(context ).execute(  AV5PLiCorrel,  AV6FunId,  AV9Archivo) ;
            }
         }
      }

      /// <summary>
      /// Clears the return values and sets the context's return flags, which is how this page goes
      /// back to its caller.
      /// </summary>
      protected void E12102( )
      {
         /* Cancel Routine */
         context.setWebReturnParms(new Object[] {});
         context.setWebReturnParmsMetadata(new Object[] {});
         context.wjLocDisableFrm = 1;
         context.nUserReturn = 1;
      }

      protected void WB100( )
      {
         GxWebStd.set_html_headers( context, 0, "", "");
         context.WriteHtmlText( "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Formulario de aceptación</title></head><body>") ;
         // multipart/form-data is needed so the file content is posted together with the event
         // name.
         context.WriteHtmlText( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" enctype=\"multipart/form-data\" class=\"form-horizontal Form\">") ;
         GxWebStd.gx_msg_list( context);
         GxWebStd.gx_label_ctrl( context, lblTitulo_Internalname, StringUtil.RTrim( AV8titulo), "TextBlock");
         // The browser's accept filter is built from the same list, '*.doc;*.docx' giving
         // '.doc,.docx', and is attribute-encoded because the list comes from the request.
         context.WriteHtmlText( "<p><input type=\"file\" name=\""+edtavArchivo_Internalname+"\" id=\""+edtavArchivo_Internalname+"\" accept=\""+System.Web.HttpUtility.HtmlAttributeEncode( "."+StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.Trim( AV7extension), "*.", ""), ";", ",."))+"\"></p>") ;
         context.WriteHtmlText( "<p>") ;
         GxWebStd.gx_button_ctrl( context, bttBtn_enter_Internalname, "Confirmar", "EENTER.", 1, 1, "BtnEnter");
         GxWebStd.gx_button_ctrl( context, bttBtn_cancel_Internalname, "Volver", "ECANCEL.", 1, 1, "BtnCancel");
         context.WriteHtmlText( "</p>") ;
         // Hidden state is written before the form is closed so that it is posted back with the
         // next event.
         SendState();
         context.WriteHtmlText( "</form></body></html>") ;
      }

      public override void initialize( )
      {
         GXKey = "";
         GXDecQS = "";
         sEvt = "";
         AV7extension = "";
         AV8titulo = "";
         AV9Archivo = "";
         AV10Ext = "";
         GXt_char1 = "";
         // These control names are shared by the rendering in WB100 and the cgiGet read in EVT102,
         // so they must stay in step.
         lblTitulo_Internalname = "TITULO";
         edtavArchivo_Internalname = "vARCHIVO";
         bttBtn_enter_Internalname = "BTN_ENTER";
         bttBtn_cancel_Internalname = "BTN_CANCEL";
      }

      private short GxWebError ;
      private short nGotPars ;
      private int AV6FunId ;
      private long AV5PLiCorrel ;
      private string GXKey ;
      private string GXDecQS ;
      private string sEvt ;
      private string AV7extension ;
      private string AV8titulo ;
      private string AV9Archivo ;
      private string AV10Ext ;
      private string GXt_char1 ;
      private string lblTitulo_Internalname ;
      private string edtavArchivo_Internalname ;
      private string bttBtn_enter_Internalname ;
      private string bttBtn_cancel_Internalname ;
   }

}
