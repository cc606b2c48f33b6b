/*
 * Returns the application's base directory, read from AppDomain.CurrentDomain.BaseDirectory,
 * through the usual procedure entry points. The parameterless constructor builds its own context
 * and marks the instance as main, so cleanup closes connections only in that case. The
 * context-taking constructor reuses a caller's context instead. execute runs initialize, then
 * executePrivate, then copies AV8Path into the out parameter.
 */
using GeneXus.Cryptography;
using GeneXus.Application;
using GeneXus.Procedure;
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
	public class getpathapplication : GXProcedure
	{
		public getpathapplication( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public getpathapplication( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out string aP0_Path )
		{
			this.AV8Path = "" ;
			initialize();
			executePrivate();
			aP0_Path=this.AV8Path;
		}

		public string executeUdp( )
		{
			// The aP0_Path field is passed only to satisfy the out signature; the result is read
			// back from AV8Path after execute returns.
			execute(out aP0_Path);
			return AV8Path ;
		}

		public void executeSubmit( out string aP0_Path )
		{
			getpathapplication objgetpathapplication;
			objgetpathapplication = new getpathapplication();
			objgetpathapplication.AV8Path = "" ;
			objgetpathapplication.context.SetSubmitInitialConfig(context);
			objgetpathapplication.initialize();
			// The queued copy runs executePrivate on a pool thread; any exception there is written
			// to the event log and rethrown.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetpathapplication);
			aP0_Path=this.AV8Path;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((getpathapplication)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			AV8Path = AppDomain.CurrentDomain.BaseDirectory;
			cleanup();
		}

		protected void CloseOpenCursors( )
		{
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

		public override void initialize( )
		{
			AV8Path = "";
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string AV8Path ;
		private string aP0_Path ;
	}

}
