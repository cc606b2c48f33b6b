/*
 * Exposes a POST REST endpoint that reports whether the request carries a given application-state
 * cookie. pcheckappstatus_services checks the headers, runs a pcheckappstatus worker on its own
 * context and wraps the worker's SdtSDTResponse in the REST type. The worker reads the raw Cookie
 * header and sets Isappactive to the string "true" or "false".
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[ServiceContract(Namespace = "GeneXus.Programs.pcheckappstatus_services")]
	[ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class pcheckappstatus_services : GxRestService
	{
		/// <summary>
		/// Runs the worker only when ProcessHeaders returns true; otherwise the caller receives the
		/// empty response created at the start.
		/// </summary>
		[OperationContract(Name="PCheckAppStatus")]
		[WebInvoke(Method="POST" ,BodyStyle = WebMessageBodyStyle.Wrapped,
			ResponseFormat=WebMessageFormat.Json, UriTemplate="/")]
		public void execute( out SdtSDTResponse_RESTInterface sdtResponse )
		{
			sdtResponse = new SdtSDTResponse_RESTInterface() ;
			try
			{
				if ( ProcessHeaders( "pcheckappstatus") )
				{
					pcheckappstatus worker = new pcheckappstatus(context) ;
					worker.IsMain = RunAsMain ;
					// The wrapper's inner object is passed in as the out variable, and the
					// worker's result is then wrapped in a new REST object.
					SdtSDTResponse gxCallFocus = sdtResponse.sdt ;
					worker.execute( out  gxCallFocus ) ;
					worker.cleanup();
					sdtResponse = (SdtSDTResponse_RESTInterface)(new SdtSDTResponse_RESTInterface(gxCallFocus));
				}
			}
			catch ( Exception e )
			{
				// Exceptions are turned into a web error response by WebException instead of
				// escaping the service method.
				WebException(e);
			}
			finally
			{
				// Runs the service's cleanup whether the call succeeded, was refused by
				// ProcessHeaders, or failed.
				Cleanup();
			}
		}

	}
	public class pcheckappstatus : GXProcedure
	{
		public pcheckappstatus( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public pcheckappstatus( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out SdtSDTResponse aP0_sdtResponse )
		{
			this.AV12sdtResponse = new SdtSDTResponse(context) ;
			initialize();
			executePrivate();
			aP0_sdtResponse=this.AV12sdtResponse;
		}

		public SdtSDTResponse executeUdp( )
		{
			execute(out aP0_sdtResponse);
			return AV12sdtResponse ;
		}

		public void executeSubmit( out SdtSDTResponse aP0_sdtResponse )
		{
			pcheckappstatus objpcheckappstatus;
			objpcheckappstatus = new pcheckappstatus();
			objpcheckappstatus.AV12sdtResponse = new SdtSDTResponse(context) ;
			objpcheckappstatus.context.SetSubmitInitialConfig(context);
			objpcheckappstatus.initialize();
			Submit( executePrivateCatch,objpcheckappstatus);
			aP0_sdtResponse=this.AV12sdtResponse;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pcheckappstatus)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			AV8cookieName = "SAICOAGCK3appState" ;
			// A new response object replaces the one from execute, so the result depends only on
			// the header check below.
			AV12sdtResponse = new SdtSDTResponse(context);
			// Starts as "false", a string rather than a boolean, so a request with no Cookie
			// header reports "false".
			AV12sdtResponse.gxTpr_Isappactive = "false" ;
			AV14allCookies = AV13HttpRequest.GetHeader("Cookie") ;
			// A plain substring search for name followed by "=", so any cookie whose name ends
			// with this name also counts as a match.
			if ( StringUtil.StringSearch( AV14allCookies, AV8cookieName+"=", 1) > 0 )
			{
				AV12sdtResponse.gxTpr_Isappactive = "true" ;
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
			AV12sdtResponse = new SdtSDTResponse(context);
			AV8cookieName = "" ;
			AV14allCookies = "" ;
			// The request object is bound to this context, so it reads the headers of the request
			// being served.
			AV13HttpRequest = new GxHttpRequest( context);
			/*GeneXus formulas*/
			context.Gx_err = 0;
		}

		private string AV8cookieName ;
		private string AV14allCookies ;
		private GxHttpRequest AV13HttpRequest ;
		private SdtSDTResponse aP0_sdtResponse ;
		private SdtSDTResponse AV12sdtResponse ;
	}

}
