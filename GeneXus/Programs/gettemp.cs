/*
 * Builds the path of the public temporary storage folder by appending "PublicTempStorage" to the
 * application base directory from getpathapplication. The lookup runs on the same context, so the
 * inner procedure is not main and leaves connection handling to this one. execute, executeUdp and
 * executeSubmit share the usual flow: set the fields, run initialize, then run executePrivate,
 * which ends with cleanup.
 */
namespace GeneXus.Programs {
	using System;
	using System.Xml.Serialization;
	using GeneXus.Application;
	using GeneXus.Data.ADO;
	using GeneXus.Data.NTier;
	using GeneXus.Procedure;
	using GeneXus.Utils;

	public class gettemp : GXProcedure {
		public gettemp( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public gettemp( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out String aP0_tmp )
		{
			this.AV8tmp = "" ;
			initialize();
			executePrivate();
			aP0_tmp=this.AV8tmp;
		}

		public String executeUdp( )
		{
			execute(out aP0_tmp);
			return AV8tmp ;
		}

		public void executeSubmit( out String aP0_tmp )
		{
			gettemp objgettemp;
			objgettemp = new gettemp();
			objgettemp.AV8tmp = "" ;
			objgettemp.context.SetSubmitInitialConfig(context);
			objgettemp.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgettemp);
			aP0_tmp=this.AV8tmp;
		}

		private void executePrivateCatch(Object stateInfo)
		{
			try
			{
				((gettemp)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The seed value is overwritten, since the path comes back through an out parameter.
			GXt_char1 = AV8tmp;
			new GeneXus.Programs.getpathapplication(context ).execute( out  GXt_char1) ;
			// No separator is added, so a base of "C:\app\" yields "C:\app\PublicTempStorage",
			// without a trailing separator.
			AV8tmp = GXt_char1 + "PublicTempStorage";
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
			AV8tmp = "" ;
			GXt_char1 = "" ;
			context.Gx_err = 0;
		}

		private String AV8tmp ;
		private String GXt_char1 ;
		private String aP0_tmp ;
	}

}
