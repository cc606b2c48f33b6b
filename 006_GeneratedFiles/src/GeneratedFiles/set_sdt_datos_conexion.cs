/*
 * Stores a connection-data object in the current session as XML under the key "datos_conexion",
 * the same key get_sdt_datos_conexion reads back. execute keeps the caller's object reference,
 * initialize fetches the session, and executePrivate serializes the object and stores it before
 * cleanup.
 */
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace GeneXus.Programs {
	public class set_sdt_datos_conexion : GXProcedure
	{
		public set_sdt_datos_conexion( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public set_sdt_datos_conexion( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion )
		{
			this.AV8SDT_Datos_Conexion = aP0_SDT_Datos_Conexion;
			initialize();
			executePrivate();
		}

		public void executeSubmit( SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion )
		{
			set_sdt_datos_conexion objset_sdt_datos_conexion;
			objset_sdt_datos_conexion = new set_sdt_datos_conexion();
			// Only the reference is handed over, so the XML reflects the object's state when the
			// pool thread runs, not when executeSubmit returns.
			objset_sdt_datos_conexion.AV8SDT_Datos_Conexion = aP0_SDT_Datos_Conexion;
			objset_sdt_datos_conexion.context.SetSubmitInitialConfig(context);
			objset_sdt_datos_conexion.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objset_sdt_datos_conexion);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((set_sdt_datos_conexion)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			// Serialization happens here, after initialize has set AV9WebSession; running
			// executePrivate without initialize would find the session field unset.
			AV9WebSession.Set("datos_conexion", AV8SDT_Datos_Conexion.ToXml(false, true, "", ""));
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
			AV9WebSession = context.GetSession();
			/* GeneXus formulas. */
			context.Gx_err = 0;
			/* End function initialize */
		}

		private IGxSession AV9WebSession ;
		private SdtSDT_Datos_Conexion AV8SDT_Datos_Conexion ;
	}

}
