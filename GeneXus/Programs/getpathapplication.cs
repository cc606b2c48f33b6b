/*
 * Returns the application domain's base directory, the folder the running application was loaded
 * from. execute clears the output, initialize resets it, and executePrivate reads
 * AppDomain.CurrentDomain.BaseDirectory before cleanup; executeUdp hands back the same path as a
 * value. gettemp and panalizararchivo append names straight onto this path without adding a
 * separator.
 */
namespace GeneXus.Programs {
	using System;
	using System.Xml.Serialization;
	using GeneXus.Application;
	using GeneXus.Data.ADO;
	using GeneXus.Data.NTier;
	using GeneXus.Procedure;
	using GeneXus.Utils;

	public class getpathapplication : GXProcedure {
		public getpathapplication( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public getpathapplication( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out String aP0_Path )
		{
			this.AV8Path = "" ;
			initialize();
			executePrivate();
			aP0_Path=this.AV8Path;
		}

		public String executeUdp( )
		{
			execute(out aP0_Path);
			return AV8Path ;
		}

		public void executeSubmit( out String aP0_Path )
		{
			getpathapplication objgetpathapplication;
			objgetpathapplication = new getpathapplication();
			objgetpathapplication.AV8Path = "" ;
			objgetpathapplication.context.SetSubmitInitialConfig(context);
			objgetpathapplication.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgetpathapplication);
			// The out value is taken from this instance and assigned before the queued worker has
			// run.
			aP0_Path=this.AV8Path;
		}

		private void executePrivateCatch(Object stateInfo)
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

		void executePrivate( )
		{
			// No database or session is used here, so cleanup only matters for closing a context
			// this procedure created itself.
			AV8Path = AppDomain.CurrentDomain.BaseDirectory;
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

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV8Path = "" ;
			context.Gx_err = 0;
		}

		private String AV8Path ;
		private String aP0_Path ;
	}

}
