/*
 * Sends a PDF file named by the Ruta parameter as an inline HTTP response, or a 404 page when no
 * file exists at that path. webExecute first needs a GX_SESSION_ID cookie. A non-empty query
 * string must decrypt, with a key taken from that cookie, to the program name plus a matching
 * checksum; a failed check answers 403 and skips the file. execute(string) runs the file step
 * directly for a path given in code.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Encryption;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
using System;
using System.Threading;
using System.Web.SessionState;

namespace GeneXus.Programs {
	public class aopenpdf : GXWebProcedure, IRequiresSessionState
	{
		public aopenpdf( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public aopenpdf( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public override void webExecute( )
		{
			context.SetDefaultTheme("FennovanCarmine");
			initialize();
			// The key is derived before the emptiness check below; an empty cookie is what leads
			// to the 403.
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
				// Accepted only if the last 6 characters equal the checksum of everything before
				// them and the value starts with the 13-character program name.
				if ( ( StringUtil.StrCmp(StringUtil.Right( GXDecQS, 6), Crypto.CheckSum( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), 6)) == 0 ) && ( StringUtil.StrCmp(StringUtil.Substring( GXDecQS, 1, StringUtil.Len( "aopenpdf.aspx")), "aopenpdf.aspx") == 0 ) )
				{
					// Removes the name and the checksum: a decoded value of 21 characters is cut
					// to its first 15, then to its last 15 - 13 = 2, the parameter part.
					SetQueryString( StringUtil.Right( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), (short)(StringUtil.Len( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)))-StringUtil.Len( "aopenpdf.aspx")))) ;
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
				// Read whether or not a 403 was sent; GxWebError only gates the file step below.
				gxfirstwebparm = GetFirstPar( "Ruta");
				if ( ! entryPointCalled )
				{
					AV8Ruta = gxfirstwebparm;
				}
			}
			if ( GxWebError == 0 )
			{
				executePrivate();
			}
			cleanup();
		}

		public void execute( string aP0_Ruta )
		{
			initialize();
			this.AV8Ruta = aP0_Ruta;
			executePrivate();
		}

		private void executePrivate( )
		{
			// The path resolves against the application's physical path given to GxFile in
			// initialize, and Exists picks between sending the file and the 404.
			AV9File.Source = AV8Ruta;
			if ( AV9File.Exists() )
			{
				AV10HttpResponse.AddHeader("Content-Type", "application/pdf");
				// The inline disposition carries only the file's name, not the folder it came
				// from.
				AV10HttpResponse.AddHeader("Content-Disposition", "inline; filename="+AV9File.GetName());
				AV10HttpResponse.AddFile(AV9File.GetAbsoluteName());
			}
			else
			{
				context.HttpContext.Response.StatusCode = 404;
				context.WriteHtmlText( "<h1>404 Not Found</h1>") ;
			}
			// The output step ends with cleanup, so code calling execute directly need not call
			// it.
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			base.cleanup();
			// The connections are closed only when this instance built its own context.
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
			AV8Ruta = "";
			AV9File = new GxFile(context.GetPhysicalPath());
			AV10HttpResponse = new GxHttpResponse( context);
			context.Gx_err = 0;
		}

		private short GxWebError ;
		private short nGotPars ;
		private string GXKey ;
		private string GXDecQS ;
		private string gxfirstwebparm ;
		private string AV8Ruta ;
		private bool entryPointCalled ;
		private GxFile AV9File ;
		private GxHttpResponse AV10HttpResponse ;
	}

}
