/*
 * Web entry point of apdownload, kept in the other half of the partial class. It refuses requests
 * without a GX_SESSION_ID cookie and decrypts the query string with a key derived from that
 * cookie. After the checksum and program name match, it reads NomArch, tipo and arch as
 * parameters. A failed check answers 403 and the file is not sent; otherwise the parameters go
 * through the same executePrivate that execute uses.
 */
using System;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;
using GeneXus.Http;
using System.Web.SessionState;
namespace GeneXus.Programs {
   public partial class apdownload : GXWebProcedure, IRequiresSessionState
   {
      public override void webExecute( )
      {
         context.SetDefaultTheme("FennovanCarmine");
         initialize();
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            // GxWebError records the refusal; the later steps test it to skip decryption and the
            // file transfer, and cleanup still runs.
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
            // The decrypted text must end in a 6-character checksum of the rest and must start
            // with the program name.
            if ( ( StringUtil.StrCmp(StringUtil.Right( GXDecQS, 6), Crypto.CheckSum( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), 6)) == 0 ) && ( StringUtil.StrCmp(StringUtil.Substring( GXDecQS, 1, StringUtil.Len( "apdownload.aspx")), "apdownload.aspx") == 0 ) )
            {
               // apdownload.aspx has 15 characters; for apdownload.aspx?a,b plus a 6-character
               // checksum (25 in all), Left keeps 19 and Right keeps the last 4, ?a,b, as the
               // query string.
               SetQueryString( StringUtil.Right( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), (short)(StringUtil.Len( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)))-StringUtil.Len( "apdownload.aspx")))) ;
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
            // NomArch is read as the first parameter, and tipo and arch are read by name after it.
            gxfirstwebparm = GetFirstPar( "NomArch");
            if ( ! entryPointCalled )
            {
               AV2NomArch = gxfirstwebparm;
               AV3tipo = GetPar( "tipo");
               AV4arch = GetPar( "arch");
            }
         }
         // The file is sent only when neither check set GxWebError.
         if ( GxWebError == 0 )
         {
            executePrivate();
         }
         cleanup();
      }

      private short GxWebError ;
      private short nGotPars ;
      private bool entryPointCalled ;
      private string GXKey ;
      private string GXDecQS ;
      private string gxfirstwebparm ;
   }

}
