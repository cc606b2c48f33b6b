/*
 * Returns one Azure AD PKCE setting, chosen by the name passed in fitro. It reads the settings
 * file name from configuration and loads that JSON file from the application base directory. It
 * then either builds a page URL from the current request's base URL or decodes a stored field with
 * pdecryp64entraid. If the file fails to load, or the name matches none of the handled ones, the
 * result stays an empty string. initialize must run before executePrivate because it creates the
 * file, settings and request objects.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace GeneXus.Programs
{
	public class obtenervaloresazurepkcee : GXProcedure
	{
		public obtenervaloresazurepkcee( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}
		public obtenervaloresazurepkcee(IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}
		/// <summary>
		/// fitro selects which value to return, and campo receives it. campo is "" when nothing
		/// matched.
		/// </summary>
		public void execute( string aP0_fitro ,
							 out string aP1_campo )
		{
			this.AV17fitro = aP0_fitro;
			this.AV18campo = "" ;
			initialize();
			executePrivate();
			aP1_campo=this.AV18campo;
		}

		public string executeUdp( string aP0_fitro )
		{
			execute(aP0_fitro, out aP1_campo);
			return AV18campo;
		}

		/// <summary>
		/// Runs the lookup on a fresh instance on the thread pool. campo is set from this instance
		/// without waiting for that work.
		/// </summary>
		public void executeSubmit( string aP0_fitro ,
								   out string aP1_campo )
		{
			obtenervaloresazurepkcee objobtenervaloresazurepkcee;
			objobtenervaloresazurepkcee = new obtenervaloresazurepkcee();
			objobtenervaloresazurepkcee.AV17fitro = aP0_fitro;
			objobtenervaloresazurepkcee.AV18campo = "" ;
			objobtenervaloresazurepkcee.context.SetSubmitInitialConfig(context);
			objobtenervaloresazurepkcee.initialize();
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback( executePrivateCatch )), objobtenervaloresazurepkcee);
			aP1_campo=this.AV18campo;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((obtenervaloresazurepkcee)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			AV18campo = "";
			// Reads the configuration key "nombreArchivoAzure" to get the base name of the
			// settings file.
			new leeconfiguraentraid(context ).execute( "nombreArchivoAzure", out  AV20nombreArchivo, out  AV21retN) ;
			GXt_char1 = AV16path;
			// GXt_char1 is a shared temporary for out results, and the call discards whatever it
			// held before.
			new getpathapplication(context ).execute( out  GXt_char1) ;
			// No separator is added here. For example, a base directory "C:\app\" and a name "cfg"
			// give the path "C:\app\cfg.json".
			AV16path = GXt_char1+AV20nombreArchivo+".json";
			AV9File.Source = AV16path;
			// If FromJSonFile returns false, every branch below is skipped and campo stays "".
			AV13isOk = AV22AzureAdSettingsPKCE.FromJSonFile(AV9File, null);
			if ( AV13isOk )
			{
				// The three URI names join the request's base URL with a fixed page name. They
				// read no settings field, but they still need the file to load.
				if ( StringUtil.StrCmp(AV17fitro, "ProcessUri") == 0 )
				{
					AV18campo = AV23httpRequest.BaseURL+"process_tokenpkcee.aspx";
				}
				else if ( StringUtil.StrCmp(AV17fitro, "LogoutUri") == 0 )
				{
					AV18campo = AV23httpRequest.BaseURL+"fennovan.aspx";
				}
				else if ( StringUtil.StrCmp(AV17fitro, "RedirectUri") == 0 )
				{
					AV18campo = AV23httpRequest.BaseURL+"puenteauthpkcee.aspx";
				}
				else if ( StringUtil.StrCmp(AV17fitro, "ClientId") == 0 )
				{
					// The remaining names pass the matching settings field through
					// pdecryp64entraid and return its output.
					GXt_char1 = AV18campo;
					new pdecryp64entraid(context ).execute(  AV22AzureAdSettingsPKCE.gxTpr_Clientid, out  GXt_char1) ;
					AV18campo = GXt_char1;
				}
				else if ( StringUtil.StrCmp(AV17fitro, "TenantId") == 0 )
				{
					GXt_char1 = AV18campo;
					new pdecryp64entraid(context ).execute(  AV22AzureAdSettingsPKCE.gxTpr_Tenantid, out  GXt_char1) ;
					AV18campo = GXt_char1;
				}
				else if ( StringUtil.StrCmp(AV17fitro, "Instance") == 0 )
				{
					GXt_char1 = AV18campo;
					new pdecryp64entraid(context ).execute(  AV22AzureAdSettingsPKCE.gxTpr_Instance, out  GXt_char1) ;
					AV18campo = GXt_char1;
				}
				else if ( StringUtil.StrCmp(AV17fitro, "ClientSecret") == 0 )
				{
					GXt_char1 = AV18campo;
					new pdecryp64entraid(context ).execute(  AV22AzureAdSettingsPKCE.gxTpr_Clientsecret, out  GXt_char1) ;
					AV18campo = GXt_char1;
				}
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

		/// <summary>
		/// Creates the objects executePrivate uses: a file rooted at the context's physical path,
		/// an empty settings object and a request wrapper built on this context.
		/// </summary>
		public override void initialize( )
		{
			AV18campo = "";
			AV20nombreArchivo = "";
			AV16path = "";
			AV9File = new GxFile(context.GetPhysicalPath());
			AV22AzureAdSettingsPKCE = new SdtAzureAdSettingsPKCE(context);
			AV23httpRequest = new GeneXus.Http.Server.GxHttpRequest( context);
			GXt_char1 = "";
			context.Gx_err = 0;
			/* GeneXus formulas */
		}

		private short AV21retN ;
		private string AV17fitro ;
		private string AV18campo ;
		private string AV16path ;
		private string GXt_char1 ;
		private bool AV13isOk ;
		private string AV20nombreArchivo ;
		private SdtAzureAdSettingsPKCE AV22AzureAdSettingsPKCE ;
		private string aP1_campo ;
		private GeneXus.Http.Server.GxHttpRequest AV23httpRequest ;
		private GxFile AV9File ;
	}

}
