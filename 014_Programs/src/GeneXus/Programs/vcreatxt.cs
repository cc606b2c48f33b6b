using System.Threading;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Http;

namespace GeneXus.Programs {
	public class vcreatxt : GXProcedure {
		public vcreatxt( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public vcreatxt( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref string aP0_archivo )
		{
			this.AV9archivo = aP0_archivo;
			initialize();
			executePrivate();
			aP0_archivo=this.AV9archivo;
		}

		public void executeSubmit( ref string aP0_archivo )
		{
			vcreatxt objvcreatxt;
			objvcreatxt = new vcreatxt();
			objvcreatxt.AV9archivo = aP0_archivo;
			objvcreatxt.context.SetSubmitInitialConfig(context);
			objvcreatxt.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objvcreatxt);
			aP0_archivo=this.AV9archivo;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((vcreatxt)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV8file.Source = AV9archivo;
			if ( ! AV8file.Exists() )
			{
				AV8file.WriteAllText("", "");
				if ( AV8file.ErrCode != 0 )
				{
					GX_msglist.addItem("Error al crear el archivo "+StringUtil.Trim( AV9archivo)+": "+AV8file.ErrDescription);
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

		public override void initialize( )
		{
			AV8file = new GxFile(context.GetPhysicalPath());
			context.Gx_err = 0;
		}

		private string AV9archivo ;
		private GxFile AV8file ;
		private string aP0_archivo ;
	}

}
