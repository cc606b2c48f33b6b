/*
 * Answers an HTTP request with a small HTML page that shows the Mensaje parameter as an error
 * paragraph. webExecute checks first: a missing GX_SESSION_ID cookie, or an encrypted query string
 * whose checksum or program-name prefix does not match, gives a 403 and no page. Otherwise the
 * parameter is read and executePrivate writes the page; execute(string) writes it for a message
 * passed in code.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Encryption;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http;
using System;
using System.Threading;
using System.Web.SessionState;

namespace GeneXus.Programs {
	public class sinreciboelec : GXWebProcedure, IRequiresSessionState
	{
		public sinreciboelec( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public sinreciboelec( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public override void webExecute( )
		{
			context.SetDefaultTheme("FennovanCarmine");
			initialize();
			// The cookie is decrypted with the server key to get the query-string key, before the
			// empty-cookie test below.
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
				// Both the trailing 6-character checksum and the leading program name must match,
				// or the request ends with 403.
				if ( ( StringUtil.StrCmp(StringUtil.Right( GXDecQS, 6), Crypto.CheckSum( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), 6)) == 0 ) && ( StringUtil.StrCmp(StringUtil.Substring( GXDecQS, 1, StringUtil.Len( "sinreciboelec.aspx")), "sinreciboelec.aspx") == 0 ) )
				{
					// The program name is 18 characters: a decoded value of 30 characters is cut
					// to its first 24, then to the last 24 - 18 = 6, the parameters.
					SetQueryString( StringUtil.Right( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), (short)(StringUtil.Len( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)))-StringUtil.Len( "sinreciboelec.aspx")))) ;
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
				// The parameter is read even after a 403; only the page output depends on
				// GxWebError.
				gxfirstwebparm = GetFirstPar( "Mensaje");
				if ( ! entryPointCalled )
				{
					AV8Mensaje = gxfirstwebparm;
				}
			}
			if ( GxWebError == 0 )
			{
				executePrivate();
			}
			cleanup();
		}

		public void execute( string aP0_Mensaje )
		{
			initialize();
			this.AV8Mensaje = aP0_Mensaje;
			executePrivate();
		}

		private void executePrivate( )
		{
			context.HttpContext.Response.ContentType = "text/html";
			context.WriteHtmlText( "<html><head><title>Recibo electrónico</title></head><body>") ;
			// Trailing blanks are trimmed and the text is HTML-encoded, so markup is shown as
			// text: a<b> becomes a&lt;b&gt;.
			context.WriteHtmlText( "<p class=\"ErrorViewer\">"+System.Net.WebUtility.HtmlEncode( StringUtil.RTrim( AV8Mensaje))+"</p>") ;
			context.WriteHtmlText( "</body></html>") ;
			// Ends with cleanup, so a direct execute call needs no further call.
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			base.cleanup();
			// Connections are closed only for an instance that made its own context.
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
			GXKey = "";
			GXDecQS = "";
			gxfirstwebparm = "";
			AV8Mensaje = "";
			context.Gx_err = 0;
		}

		private short GxWebError ;
		private short nGotPars ;
		private string GXKey ;
		private string GXDecQS ;
		private string gxfirstwebparm ;
		private string AV8Mensaje ;
		private bool entryPointCalled ;
	}

}
