/*
 * Stores the given connection-data object in the web session as XML under the key
 * "datos_conexion". It runs either synchronously through execute or on a thread-pool worker
 * through executeSubmit. initialize must run before executePrivate, because it fetches the session
 * that executePrivate writes to.
 */
using System;

namespace GeneXus.Programs
{
	public class set_sdt_datos_conexion : GeneXus.Procedure.GXProcedure
	{

		/// <summary>
		/// This standalone form creates its own context and sets IsMain, so cleanup also closes the
		/// connections.
		/// </summary>
		public set_sdt_datos_conexion( )
		{
			context = new GeneXus.Application.GxContext();
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		/// <summary>
		/// This form reuses the caller's context, and IsMain is false, so the caller's connections
		/// stay open.
		/// </summary>
		public set_sdt_datos_conexion( GeneXus.Application.IGxContext context )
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
			objset_sdt_datos_conexion.AV8SDT_Datos_Conexion = aP0_SDT_Datos_Conexion;
			objset_sdt_datos_conexion.context.SetSubmitInitialConfig(context);
			objset_sdt_datos_conexion.initialize();
			// The copy runs on a pool thread, and the caller returns at once without waiting for
			// the session write.
			System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objset_sdt_datos_conexion);
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((set_sdt_datos_conexion)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// After logging, the exception is rethrown on the worker thread.
				GeneXus.Utils.GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Any value already stored under this key is replaced.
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
			// The session comes from this instance's own context.
			AV9WebSession = context.GetSession();
			context.Gx_err = 0;
		}

		private GeneXus.Http.IGxSession AV9WebSession ;
		private SdtSDT_Datos_Conexion AV8SDT_Datos_Conexion ;
	}

}
