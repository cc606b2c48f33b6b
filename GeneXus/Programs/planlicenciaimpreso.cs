/*
 * Forwards seven filter values (year, group, start and end dates, acceptance, type id and status)
 * to the class aplanlicenciaimpreso, which is loaded by name and receives the context in its
 * constructor. execute stores the values, resets the error code and runs on the current thread.
 * executeSubmit copies the values into a fresh instance that has its own context and queues that
 * instance on the thread pool. On both paths executePrivate forwards the call and then runs
 * cleanup, which closes connections only when the instance created its own context.
 */
using GeneXus.Cryptography;
using System;
using System.Threading;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class planlicenciaimpreso : GXProcedure
	{
		/// <summary>
		/// This instance owns a new context, so IsMain is true and cleanup will close its
		/// connections.
		/// </summary>
		public planlicenciaimpreso( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		/// <summary>
		/// This instance shares the caller's context, so IsMain is false and cleanup leaves the
		/// connections open for the caller.
		/// </summary>
		public planlicenciaimpreso( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( short aP0_anio ,
							 string aP1_grupoLicencia ,
							 DateTime aP2_PLiFecInicioF ,
							 DateTime aP3_PLiFecFinF ,
							 string aP4_PLiAceptada ,
							 string aP5_TLicId ,
							 string aP6_PLiEstado )
		{
			this.AV2anio = aP0_anio;
			this.AV3grupoLicencia = aP1_grupoLicencia;
			this.AV4PLiFecInicioF = aP2_PLiFecInicioF;
			this.AV5PLiFecFinF = aP3_PLiFecFinF;
			this.AV6PLiAceptada = aP4_PLiAceptada;
			this.AV7TLicId = aP5_TLicId;
			this.AV8PLiEstado = aP6_PLiEstado;
			initialize();
			executePrivate();
		}

		public void executeSubmit( short aP0_anio ,
									string aP1_grupoLicencia ,
									DateTime aP2_PLiFecInicioF ,
									DateTime aP3_PLiFecFinF ,
									string aP4_PLiAceptada ,
									string aP5_TLicId ,
									string aP6_PLiEstado )
		{
			planlicenciaimpreso objplanlicenciaimpreso;
			objplanlicenciaimpreso = new planlicenciaimpreso();
			objplanlicenciaimpreso.AV2anio = aP0_anio;
			objplanlicenciaimpreso.AV3grupoLicencia = aP1_grupoLicencia;
			objplanlicenciaimpreso.AV4PLiFecInicioF = aP2_PLiFecInicioF;
			objplanlicenciaimpreso.AV5PLiFecFinF = aP3_PLiFecFinF;
			objplanlicenciaimpreso.AV6PLiAceptada = aP4_PLiAceptada;
			objplanlicenciaimpreso.AV7TLicId = aP5_TLicId;
			objplanlicenciaimpreso.AV8PLiEstado = aP6_PLiEstado;
			objplanlicenciaimpreso.context.SetSubmitInitialConfig(context);
			objplanlicenciaimpreso.initialize();
			// The queued state is the new instance, not this one; executePrivateCatch casts it
			// back and runs executePrivate on it.
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objplanlicenciaimpreso);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((planlicenciaimpreso)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				// The exception is logged and then rethrown, so the failure is not swallowed on
				// the worker thread.
				throw;
			}
		}

		void executePrivate( )
		{
			// The order of this array must match the parameter order of the loaded class's execute
			// method, because the values are passed by position.
			args = new Object[] {AV2anio, AV3grupoLicencia, AV4PLiFecInicioF, AV5PLiFecFinF, AV6PLiAceptada, AV7TLicId, AV8PLiEstado};
			ClassLoader.Execute("aplanlicenciaimpreso","GeneXus.Programs","aplanlicenciaimpreso", new Object[] {context }, "execute", args);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			context.Gx_err = 0;
		}

		private short AV2anio ;
		private string AV3grupoLicencia ;
		private string AV6PLiAceptada ;
		private string AV7TLicId ;
		private string AV8PLiEstado ;
		private DateTime AV4PLiFecInicioF ;
		private DateTime AV5PLiFecFinF ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private Object[] args ;
	}

}
