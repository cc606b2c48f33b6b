/*
 * Reads a connection-data structure out of the current session and hands it back to the caller.
 * execute and executeUdp run it inline: initialize binds the session and resets Gx_err, then
 * executePrivate deserializes the XML stored under the key datos_conexion and calls cleanup.
 * executeSubmit instead prepares a separate instance and queues it on a thread pool worker.
 * Whether cleanup closes the connections depends on IsMain, which is set by the constructor used.
 */
using System;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs {
	/// <summary>
	/// Procedure GET_SDT_DATOS_CONEXION
	/// </summary>
	public class get_sdt_datos_conexion: GXProcedure
	{
		public get_sdt_datos_conexion( )
		{
			// Standalone use builds its own context and data stores, so IsMain is true and cleanup
			// closes the connections when the run ends.
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public get_sdt_datos_conexion( IGxContext context )
		{
			// Shares the caller's context, and IsMain false keeps cleanup from closing connections
			// the caller still owns.
			this.context = context;
			IsMain = false;
		}

		public void execute( out SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion )
		{
			this.AV8SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context) ;
			initialize();
			executePrivate();
			aP0_SDT_Datos_Conexion=this.AV8SDT_Datos_Conexion;
		}

		public SdtSDT_Datos_Conexion executeUdp( )
		{
			this.execute(out aP0_SDT_Datos_Conexion);
			return AV8SDT_Datos_Conexion ;
		}

		public void executeSubmit( out SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion )
		{
			get_sdt_datos_conexion objget_sdt_datos_conexion;
			objget_sdt_datos_conexion = new get_sdt_datos_conexion();
			objget_sdt_datos_conexion.AV8SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context) ;
			objget_sdt_datos_conexion.context.SetSubmitInitialConfig(context);
			objget_sdt_datos_conexion.initialize();
			// The worker runs on the separate object, which was configured from this context
			// through SetSubmitInitialConfig; PropagateCulture carries the culture over to the
			// pool thread.
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objget_sdt_datos_conexion);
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
				GXUtil.SaveToEventLog("PlanCapacitacion",e);
				// Records the failure under the event source PlanCapacitacion, then a bare throw
				// rethrows it with its original stack trace.
				throw;
			}
		}

		void executePrivate( )
		{
			AV8SDT_Datos_Conexion.FromXml(AV9Session.Get("datos_conexion"), null, "", "");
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
			AV8SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context);
			AV9Session = context.GetSession();
			context.Gx_err = 0;
		}

		private IGxSession AV9Session ;
		private SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion ;
		private SdtSDT_Datos_Conexion AV8SDT_Datos_Conexion ;
	}

}
