/*
 * Shows a yes/no page and, on yes, passes each number that cursor 0 returns for the given number
 * to eliminalicencia. webExecute verifies the encrypted query string, reads four positional
 * parameters, lets EVT0Y2 run the posted button event, then renders the form with WB0Y0 unless a
 * redirect was produced. Both event handlers end by returning to the caller with no parameters,
 * but E110Y2 stays on the page when eliminalicencia reports a message.
 */
using System;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using System.Web.SessionState;
namespace GeneXus.Programs {
   public class confirmeliminalicencia : GXDataArea, IRequiresSessionState
   {
      public confirmeliminalicencia( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public confirmeliminalicencia( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public override void webExecute( )
      {
         initialize();
         // The session cookie, decrypted with the server key, gives the key the query string was
         // encrypted with.
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         if ( ( StringUtil.StrCmp(context.GetRequestQueryString( ), "") != 0 ) && ( GxWebError == 0 ) )
         {
            GXDecQS = UriDecrypt64( context.GetRequestQueryString( ), GXKey);
            // The decrypted text must start with the page name and end in a six-character checksum
            // of everything before it; "confirmeliminalicencia.aspx" + P + C passes only when C
            // equals that checksum of the page name plus P.
            if ( ( StringUtil.StrCmp(StringUtil.Right( GXDecQS, 6), Crypto.CheckSum( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), 6)) == 0 ) && ( StringUtil.StrCmp(StringUtil.Substring( GXDecQS, 1, StringUtil.Len( "confirmeliminalicencia.aspx")), "confirmeliminalicencia.aspx") == 0 ) )
            {
               // Drops the six checksum characters, then keeps what follows the 27-character page
               // name, so SetQueryString receives just P.
               SetQueryString( StringUtil.Right( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), (short)(StringUtil.Len( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)))-StringUtil.Len( "confirmeliminalicencia.aspx")))) ;
            }
            else
            {
               // A failed check sets GxWebError, which skips event handling and rendering below,
               // so only the 403 text is written.
               GxWebError = 1;
               context.HttpContext.Response.StatusCode = 403;
               context.WriteHtmlText( "<title>403 Forbidden</title>") ;
               context.WriteHtmlText( "<h1>403 Forbidden</h1>") ;
            }
         }
         if ( nGotPars == 0 )
         {
            // Parameters are positional: the page title, the label text, the number and
            // AV8supervisa must be passed in this order.
            AV5titulo = GetNextPar( );
            AV6pregunta = GetNextPar( );
            // The third parameter is parsed with "." as decimal separator and cast to long.
            A1299PLiCorrel = (long)(NumberUtil.Val( GetNextPar( ), "."));
            AV8supervisa = GetNextPar( );
         }
         if ( GxWebError == 0 )
         {
            EVT0Y2( ) ;
            if ( ! GxWebStd.gx_redirect( context) )
            {
               WB0Y0( ) ;
            }
         }
         cleanup();
      }

      /* The question's answer: Enter is yes, Cancel is no */
      protected void EVT0Y2( )
      {
         // Events come only from a posted form; a GET request just renders the page.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            // _EventName carries the event string given to each button in WB0Y0, so these literals
            // and the button events must stay identical.
            sEvt = cgiGet( "_EventName");
            if ( StringUtil.StrCmp(sEvt, "EENTER.") == 0 )
            {
               /* Execute user event: Enter */
               E110Y2 ();
            }
            else if ( StringUtil.StrCmp(sEvt, "ECANCEL.") == 0 )
            {
               /* Execute user event: Cancel */
               E120Y2 ();
            }
         }
      }

      /// <summary>
      /// The number is copied to AV9PLiCorrel before the cursor opens because the loop overwrites
      /// A1299PLiCorrel with each fetched row. Gx_msg is replaced on every call, so only the last
      /// call's message is tested afterwards.
      /// </summary>
      protected void E110Y2( )
      {
         /* Enter Routine */
         AV9PLiCorrel = A1299PLiCorrel;
         /* Using cursor H00412 */
         pr_default.execute(0, new Object[] {AV9PLiCorrel});
         // Loops while the cursor status differs from 101, advancing with readNext after each row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1299PLiCorrel = H00412_A1299PLiCorrel[0];
            new eliminalicencia(context ).execute(  A1299PLiCorrel,  AV8supervisa, out  Gx_msg) ;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // A non-empty message goes to the page's message list and the caller is not returned to;
         // an empty one closes the page the same way Cancel does.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( Gx_msg)) )
         {
            GX_msglist.addItem(Gx_msg);
         }
         else
         {
            context.setWebReturnParms(new Object[] {});
            context.setWebReturnParmsMetadata(new Object[] {});
            context.wjLocDisableFrm = 1;
            context.nUserReturn = 1;
         }
      }

      /// <summary>
      /// Returns to the caller with an empty parameter list and a disabled form, without running
      /// the cursor.
      /// </summary>
      protected void E120Y2( )
      {
         /* Cancel Routine */
         context.setWebReturnParms(new Object[] {});
         context.setWebReturnParmsMetadata(new Object[] {});
         context.wjLocDisableFrm = 1;
         context.nUserReturn = 1;
      }

      /// <summary>
      /// Writes the page title HTML-encoded, the message list where E110Y2's message appears, the
      /// label and both buttons, then SendState before the form closes.
      /// </summary>
      protected void WB0Y0( )
      {
         GxWebStd.set_html_headers( context, 0, "", "");
         context.WriteHtmlText( "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>"+System.Web.HttpUtility.HtmlEncode( StringUtil.RTrim( AV5titulo))+"</title></head><body>") ;
         context.WriteHtmlText( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" class=\"form-horizontal Form\">") ;
         GxWebStd.gx_msg_list( context);
         GxWebStd.gx_label_ctrl( context, lblPregunta_Internalname, StringUtil.RTrim( AV6pregunta), "TextBlock");
         context.WriteHtmlText( "<p>") ;
         GxWebStd.gx_button_ctrl( context, bttBtn_enter_Internalname, "Sí", "EENTER.", 1, 1, "BtnEnter");
         GxWebStd.gx_button_ctrl( context, bttBtn_cancel_Internalname, "No", "ECANCEL.", 1, 1, "BtnCancel");
         context.WriteHtmlText( "</p>") ;
         SendState();
         context.WriteHtmlText( "</form></body></html>") ;
      }

      public override void cleanup( )
      {
         pr_default.close(0);
         base.cleanup();
         ExitApp();
      }

      public override void initialize( )
      {
         GXKey = "";
         GXDecQS = "";
         sEvt = "";
         AV5titulo = "";
         AV6pregunta = "";
         AV8supervisa = "";
         Gx_msg = "";
         // One-element buffer the provider fills with the number column of each row of cursor 0;
         // it is created before the provider that binds it.
         H00412_A1299PLiCorrel = new long[1] ;
         pr_default = new DataStoreProvider(context, new confirmeliminalicencia__default(),
            new Object[][] {
            new Object[] {
               H00412_A1299PLiCorrel
            }
            }
         );
         lblPregunta_Internalname = "PREGUNTA";
         bttBtn_enter_Internalname = "BTN_ENTER";
         bttBtn_cancel_Internalname = "BTN_CANCEL";
      }

      private short GxWebError ;
      private short nGotPars ;
      private string GXKey ;
      private string GXDecQS ;
      private string sEvt ;
      private string AV5titulo ;
      private string AV6pregunta ;
      private string AV8supervisa ;
      private string Gx_msg ;
      private long A1299PLiCorrel ;
      private long AV9PLiCorrel ;
      private long[] H00412_A1299PLiCorrel ;
      private IDataStoreProvider pr_default ;
      private string lblPregunta_Internalname ;
      private string bttBtn_enter_Internalname ;
      private string bttBtn_cancel_Internalname ;
   }

}
