/*
 * Rebuilds the sdtGlobal structure from the XML stored in the web session under the key "global"
 * and hands it back. execute runs initialize, which creates an empty SdtsdtGlobal and takes the
 * session from the context. executePrivate then parses the session text into it and calls cleanup,
 * and executeSubmit queues the same steps on a pool thread.
 */
using System;
using System.Text;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.Web.Services;
namespace GeneXus.Programs {
	public class get_sdtglobal : GXProcedure
	{
		public get_sdtglobal( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public get_sdtglobal( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out SdtsdtGlobal aP0_SdtGlobal )
		{
			this.AV9SdtGlobal = new SdtsdtGlobal(context) ;
			// Must precede executePrivate, which reads AV8Session; it also swaps in a new
			// AV9SdtGlobal, so the object from the line above is discarded.
			initialize();
			executePrivate();
			aP0_SdtGlobal=this.AV9SdtGlobal;
		}

		public SdtsdtGlobal executeUdp( )
		{
			execute(out aP0_SdtGlobal);
			return AV9SdtGlobal ;
		}

		public void executeSubmit( out SdtsdtGlobal aP0_SdtGlobal )
		{
			get_sdtglobal objget_sdtglobal;
			objget_sdtglobal = new get_sdtglobal();
			objget_sdtglobal.AV9SdtGlobal = new SdtsdtGlobal(context) ;
			objget_sdtglobal.context.SetSubmitInitialConfig(context);
			objget_sdtglobal.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objget_sdtglobal);
			// The caller receives this instance's AV9SdtGlobal immediately; the worker's parsed
			// object stays on the worker.
			aP0_SdtGlobal=this.AV9SdtGlobal;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((get_sdtglobal)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			this.AV9SdtGlobal.FromXml(AV8Session.Get("global"), null, "", "");
			/* Exiting routine */
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance that built its own context closes its connections; one given a
			// context leaves them for the caller.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			this.AV9SdtGlobal = new SdtsdtGlobal(context);
			this.AV8Session =  context.GetSession();
			/*
				INITIALIZE NONSUBMITTABLE VARIABLES
			*/
			context.Gx_err = 0;
		}

		private SdtsdtGlobal AV9SdtGlobal ;
		private IGxSession AV8Session ;
		private SdtsdtGlobal aP0_SdtGlobal ;
	}
}
