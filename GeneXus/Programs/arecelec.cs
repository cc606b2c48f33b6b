/*
 * Web procedure that takes a liquidation number (HLFCorLiq) and finds the current user's
 * electronic receipt file for it. It then redirects the browser either to a PDF viewer page or,
 * when no file is recorded, to a no-receipt page. webExecute checks the encrypted query string
 * against the session cookie key before reading the parameter, while execute and executeSubmit
 * take the number directly. executePrivate reads the user id from get_sdtglobal, queries the
 * receipt with cursor 0 and fills audit fields with cursor 1. It then builds the encrypted link
 * and records an audit entry through pauditoriaw.
 */
using GeneXus.Cryptography;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Encryption;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http;
using System;
using System.Security;
using System.Threading;
using System.Web.SessionState;
using System.Web.Services.Protocols;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using System.Web;

namespace GeneXus.Programs {
	public class arecelec : GXWebProcedure, IRequiresSessionState
	{
		public arecelec( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public arecelec( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		public override void webExecute( )
		{
			context.SetDefaultTheme("FennovanCarmine");
			initialize();
			// The session cookie, decrypted with the server key, yields GXKey, the key used both
			// to decrypt the incoming query string and to encrypt outgoing links.
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			// Without a session cookie there is no key to check the query string with, so the
			// request gets 403 and GxWebError stops executePrivate from running below.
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
				// The string is accepted only if its last 6 characters equal the checksum of
				// everything before them and it starts with "arecelec.aspx"; any other query
				// string gets 403.
				if ( ( StringUtil.StrCmp(StringUtil.Right( GXDecQS, 6), Crypto.CheckSum( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), 6)) == 0 ) && ( StringUtil.StrCmp(StringUtil.Substring( GXDecQS, 1, StringUtil.Len( "arecelec.aspx")), "arecelec.aspx") == 0 ) )
				{
					// Strips the 6-character checksum and the 13-character object name, leaving
					// only the parameters; for a 25-character decoded string, Left keeps 19
					// characters and Right keeps the last 6 of those.
					SetQueryString( StringUtil.Right( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), (short)(StringUtil.Len( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)))-StringUtil.Len( "arecelec.aspx")))) ;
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
				gxfirstwebparm = GetFirstPar( "HLFCorLiq");
				toggleJsOutput = isJsOutputEnabled( );
				if ( ! entryPointCalled )
				{
					AV9HLFCorLiq = (int)(NumberUtil.Val( gxfirstwebparm, "."));
				}
				if ( toggleJsOutput )
				{
				}
			}
			if ( GxWebError == 0 )
			{
				executePrivate();
			}
			cleanup();
		}

		public void execute( ref int aP0_HLFCorLiq )
		{
			this.AV9HLFCorLiq = aP0_HLFCorLiq;
			initialize();
			executePrivate();
			aP0_HLFCorLiq=this.AV9HLFCorLiq;
		}

		public int executeUdp( )
		{
			execute(ref aP0_HLFCorLiq);
			return AV9HLFCorLiq ;
		}

		public void executeSubmit( ref int aP0_HLFCorLiq )
		{
			arecelec objarecelec;
			objarecelec = new arecelec();
			objarecelec.AV9HLFCorLiq = aP0_HLFCorLiq;
			objarecelec.context.SetSubmitInitialConfig(context);
			objarecelec.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objarecelec);
			aP0_HLFCorLiq=this.AV9HLFCorLiq;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((arecelec)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			new get_sdtglobal(context).execute( out  AV23SdtGlobal) ;
			// A user id of 0 ends the request without querying or auditing, following any redirect
			// already queued.
			if ( 0 == AV23SdtGlobal.gxTpr_Funid )
			{
				context.nUserReturn = 1;
				if ( context.WillRedirect( ) )
				{
					context.Redirect( context.wjLoc );
					context.wjLoc = "";
				}
				cleanup();
				return  ;
			}
			AV8FunId = AV23SdtGlobal.gxTpr_Funid ;
			AV10Ruta = "";
			/* Using cursor P005T2 */
			pr_default.execute(0, new Object[] {AV9HLFCorLiq, AV8FunId});
			// Only the first row is used because the loop always ends with break; status 101 on
			// entry means no row matched, and AV10Ruta then stays empty.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A416HLFch = P005T2_A416HLFch[0];
				n416HLFch = P005T2_n416HLFch[0];
				A414HLTLId = P005T2_A414HLTLId[0];
				n414HLTLId = P005T2_n414HLTLId[0];
				A415HLTLDesc = P005T2_A415HLTLDesc[0];
				n415HLTLDesc = P005T2_n415HLTLDesc[0];
				A417HLDesc = P005T2_A417HLDesc[0];
				n417HLDesc = P005T2_n417HLDesc[0];
				A1092HLFCorLiq = P005T2_A1092HLFCorLiq[0];
				A81FunId = P005T2_A81FunId[0];
				A1225HLFRecElec = P005T2_A1225HLFRecElec[0];
				n1225HLFRecElec = P005T2_n1225HLFRecElec[0];
				AV10Ruta = A1225HLFRecElec;
				AV22AuxFile.Source = AV10Ruta;
				// When the stored file's name is ".tmp", it is copied to a fresh path from
				// creaarchivotmppath with extension "tmp". The original is deleted and the new
				// path is used for the link.
				if ( StringUtil.StrCmp(AV22AuxFile.GetName(), ".tmp") == 0 )
				{
					GXt_char1 = AV21RutaNueva;
					new creaarchivotmppath(context).execute(  "",  "tmp", out  GXt_char1) ;
					AV21RutaNueva = GXt_char1;
					AV20File.Source = AV10Ruta;
					AV20File.Copy(AV21RutaNueva);
					AV20File.Delete();
					AV10Ruta = AV21RutaNueva;
				}
				/* Using cursor P005T3 */
				pr_default.execute(1, new Object[] {AV9HLFCorLiq});
				// P005T3 only tests whether a row exists for this liquidation. If one does, the
				// date and descriptions from the outer P005T2 row are kept for the audit text;
				// otherwise they keep their initialized values, DateTime.MinValue and empty
				// strings.
				while ( (pr_default.getStatus(1) != 101) )
				{
					A413HLCorLiq = P005T3_A413HLCorLiq[0];
					AV15HLFch = A416HLFch;
					AV17HLTLId = A414HLTLId;
					AV18HLTLDesc = A415HLTLDesc;
					AV19HLDesc = A417HLDesc;
					break;
				}
				pr_default.close(1);
				break;
			}
			pr_default.close(0);
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10Ruta)) )
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
				{
					// The cookie is created if it is absent so that GXKey below can be derived
					// from it.
					gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", context.GetHttpSecure( ));
				}
				GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
				// The link is the target object name plus the URL-encoded path, followed by a
				// 6-character checksum and encrypted with GXKey, the same layout webExecute checks
				// on entry.
				GXEncryptionTmp = "aopenpdf.aspx"+UrlEncode(StringUtil.RTrim(AV10Ruta));
				CallWebObject(formatLink("aopenpdf.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey));
				context.wjLocDisableFrm = 2;
				// Joins the liquidation number (Str with length 6 and no decimals, then trimmed,
				// so 42 gives "42"), the date from DToC with mode 2 and "/" separator, the type id
				// and the two descriptions.
				AV14AudDescripcion = "Recibo electrónico, Liquidación "+StringUtil.Trim( StringUtil.Str( (decimal)(AV9HLFCorLiq), 6, 0))+" "+StringUtil.Trim( context.localUtil.DToC( AV15HLFch, 2, "/"))+" "+AV17HLTLId+" "+StringUtil.Trim( AV18HLTLDesc)+" "+StringUtil.Trim( AV19HLDesc);
				// The task code is placed in a temporary because pauditoriaw takes it by ref.
				GXt_int2 = 18;
				new pauditoriaw(context).execute( ref  GXt_int2, ref  AV14AudDescripcion) ;
			}
			else
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
				{
					gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", context.GetHttpSecure( ));
				}
				GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
				// Without a receipt path, the browser goes to the no-receipt page with a fixed
				// message as its parameter, in the same encrypted layout, and no audit entry is
				// written.
				GXEncryptionTmp = "sinreciboelec.aspx"+UrlEncode(StringUtil.RTrim("No ha generado recibo electrónico para esta liquidación"));
				CallWebObject(formatLink("sinreciboelec.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey));
				context.wjLocDisableFrm = 1;
			}
			// CallWebObject set wjLoc above; the redirect happens here and wjLoc is cleared after
			// use.
			if ( context.WillRedirect( ) )
			{
				context.Redirect( context.wjLoc );
				context.wjLoc = "";
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			base.cleanup();
			// Connections are closed only by an instance that created its own context; a
			// caller-supplied context is left open.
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
			AV23SdtGlobal = new SdtsdtGlobal(context);
			AV10Ruta = "";
			scmdbuf = "";
			// These one-element arrays are fetch buffers: each row from cursor 0 is written into
			// element 0, in the order the arrays are registered with the DataStoreProvider below.
			P005T2_A416HLFch = new DateTime[] {DateTime.MinValue} ;
			P005T2_n416HLFch = new bool[] {false} ;
			P005T2_A414HLTLId = new string[] {""} ;
			P005T2_n414HLTLId = new bool[] {false} ;
			P005T2_A415HLTLDesc = new string[] {""} ;
			P005T2_n415HLTLDesc = new bool[] {false} ;
			P005T2_A417HLDesc = new string[] {""} ;
			P005T2_n417HLDesc = new bool[] {false} ;
			P005T2_A1092HLFCorLiq = new int[1] ;
			P005T2_A81FunId = new int[1] ;
			P005T2_A1225HLFRecElec = new string[] {""} ;
			P005T2_n1225HLFRecElec = new bool[] {false} ;
			A416HLFch = DateTime.MinValue;
			A414HLTLId = "";
			A415HLTLDesc = "";
			A417HLDesc = "";
			A1225HLFRecElec = "";
			AV22AuxFile = new GxFile(context.GetPhysicalPath());
			AV21RutaNueva = "";
			GXt_char1 = "";
			AV20File = new GxFile(context.GetPhysicalPath());
			P005T3_A413HLCorLiq = new int[1] ;
			AV15HLFch = DateTime.MinValue;
			AV17HLTLId = "";
			AV18HLTLDesc = "";
			AV19HLDesc = "";
			GXEncryptionTmp = "";
			AV14AudDescripcion = "";
			// The outer array index is the cursor number used in pr_default.execute, getStatus and
			// close: 0 for P005T2 and 1 for P005T3. The inner order must match the columns each
			// cursor returns.
			pr_default = new DataStoreProvider(context, new arecelec__default(),
				new Object[][] {
					new Object[] {
					P005T2_A416HLFch, P005T2_n416HLFch, P005T2_A414HLTLId, P005T2_n414HLTLId, P005T2_A415HLTLDesc, P005T2_n415HLTLDesc, P005T2_A417HLDesc, P005T2_n417HLDesc, P005T2_A1092HLFCorLiq, P005T2_A81FunId,
					P005T2_A1225HLFRecElec, P005T2_n1225HLFRecElec
					}
					, new Object[] {
					P005T3_A413HLCorLiq
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short GxWebError ;
		private short nGotPars ;
		private short gxcookieaux ;
		private short GXt_int2 ;
		private int AV9HLFCorLiq ;
		private int AV8FunId ;
		private int A1092HLFCorLiq ;
		private int A81FunId ;
		private int A413HLCorLiq ;
		private string GXKey ;
		private string GXDecQS ;
		private string gxfirstwebparm ;
		private string AV10Ruta ;
		private string scmdbuf ;
		private string A414HLTLId ;
		private string A415HLTLDesc ;
		private string A417HLDesc ;
		private string AV21RutaNueva ;
		private string GXt_char1 ;
		private string AV17HLTLId ;
		private string AV18HLTLDesc ;
		private string AV19HLDesc ;
		private string GXEncryptionTmp ;
		private string AV14AudDescripcion ;
		private DateTime A416HLFch ;
		private DateTime AV15HLFch ;
		private bool entryPointCalled ;
		private bool toggleJsOutput ;
		private bool n416HLFch ;
		private bool n414HLTLId ;
		private bool n415HLTLDesc ;
		private bool n417HLDesc ;
		private bool n1225HLFRecElec ;
		private string A1225HLFRecElec ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private int aP0_HLFCorLiq ;
		private IDataStoreProvider pr_default ;
		private DateTime[] P005T2_A416HLFch ;
		private bool[] P005T2_n416HLFch ;
		private string[] P005T2_A414HLTLId ;
		private bool[] P005T2_n414HLTLId ;
		private string[] P005T2_A415HLTLDesc ;
		private bool[] P005T2_n415HLTLDesc ;
		private string[] P005T2_A417HLDesc ;
		private bool[] P005T2_n417HLDesc ;
		private int[] P005T2_A1092HLFCorLiq ;
		private int[] P005T2_A81FunId ;
		private string[] P005T2_A1225HLFRecElec ;
		private bool[] P005T2_n1225HLFRecElec ;
		private int[] P005T3_A413HLCorLiq ;
		private GxFile AV22AuxFile ;
		private GxFile AV20File ;
		private SdtsdtGlobal AV23SdtGlobal ;
	}

}
