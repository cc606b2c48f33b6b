/*
 * Returns the application's base directory as a string. It follows the same steps as the other
 * procedures: construct, initialize, executePrivate, then cleanup. obtenervaloresazurepkcee calls
 * it to find a settings file that sits beside the application.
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
	public class getpathapplication : GXProcedure
	{
		private string AV8Path;
		private string aP0_Path;
		/// <summary>
		/// Standalone use: this constructor creates and owns its context, so cleanup later closes
		/// its connections.
		/// </summary>
		public getpathapplication( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}
		/// <summary>
		/// Nested use: this constructor shares the caller's context, and cleanup leaves that
		/// context's connections open.
		/// </summary>
		public getpathapplication(IGxContext context )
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
			execute(out aP0_Path);
			return AV8Path;
		}

		/// <summary>
		/// Queues the lookup on a new instance on the thread pool. The out value is read from this
		/// instance without waiting for that work.
		/// </summary>
		public void executeSubmit( out string aP0_Path )
		{
			getpathapplication objgetpathapplication;
			objgetpathapplication = new getpathapplication();
			objgetpathapplication.AV8Path = "" ;
			objgetpathapplication.context.SetSubmitInitialConfig(context);
			objgetpathapplication.initialize();
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback( executePrivateCatch )), objgetpathapplication);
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
			// BaseDirectory normally ends with a path separator. Callers rely on this when they
			// append a file name directly.
			AV8Path = AppDomain.CurrentDomain.BaseDirectory;
			cleanup();
		}

		/// <summary>
		/// Connections are closed only when this instance created its own context.
		/// </summary>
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
			AV8Path = "";
			context.Gx_err = 0;
			/* GeneXus formulas */
		}

	}

}
