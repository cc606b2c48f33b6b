/*
 * Loads the connection-data object from the current session by deserializing the XML stored under
 * the key "datos_conexion" into a new SdtSDT_Datos_Conexion and handing it back. execute creates
 * the object, initialize fetches the session from the context, and executePrivate fills the object
 * and then calls cleanup, so initialize must come before executePrivate. An instance built with
 * the parameterless constructor owns its context and closes its connections in cleanup; one built
 * with a caller's context leaves them open.
 */
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace GeneXus.Programs {
	public class get_sdt_datos_conexion : GXProcedure
	{
		public get_sdt_datos_conexion( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public get_sdt_datos_conexion( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion )
		{
			this.AV8SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context) ;
			// initialize assigns a fresh object again, replacing the one created just above, and
			// fetches the session that executePrivate reads.
			initialize();
			executePrivate();
			aP0_SDT_Datos_Conexion=this.AV8SDT_Datos_Conexion;
		}

		public SdtSDT_Datos_Conexion executeUdp( )
		{
			execute(out aP0_SDT_Datos_Conexion);
			return AV8SDT_Datos_Conexion;
		}

		public void executeSubmit( out SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion )
		{
			get_sdt_datos_conexion objget_sdt_datos_conexion;
			objget_sdt_datos_conexion = new get_sdt_datos_conexion();
			objget_sdt_datos_conexion.AV8SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context) ;
			objget_sdt_datos_conexion.context.SetSubmitInitialConfig(context);
			objget_sdt_datos_conexion.initialize();
			// The new instance is the work item's state, so executePrivate runs against that
			// instance's context on a pool thread.
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objget_sdt_datos_conexion);
			aP0_SDT_Datos_Conexion=this.AV8SDT_Datos_Conexion;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((get_sdt_datos_conexion)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			this.AV8SDT_Datos_Conexion.FromXml(AV9Session.Get("datos_conexion"), null, "", "");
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
			AV8SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context) ;
			AV9Session = context.GetSession();
			/* GeneXus formulas. */
			context.Gx_err = 0;
			/* End function initialize */
		}

		private IGxSession AV9Session ;
		private SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion ;
		private SdtSDT_Datos_Conexion AV8SDT_Datos_Conexion ;
	}

}
