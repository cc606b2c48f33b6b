/*
 * Encrypts a text with the inherited Encrypt64 using a key fixed in the code, the same literal
 * pdecryp64 uses to reverse it. beforeconnectnet encrypts the user and password with it before
 * saving them to the session. The result is returned through execute's out parameter or
 * executeUdp. executeSubmit runs on the thread pool and does not wait.
 */
using System.Threading;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Http;

namespace GeneXus.Programs {
	public class pencryp64 : GXProcedure {
		public pencryp64( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pencryp64( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// The output starts out empty, and the encrypted text is set only once executePrivate has
		/// run.
		/// </summary>
		public void execute( string aP0_Texto ,
                             out string aP1_textoEnc )
		{
			this.AV8Texto = aP0_Texto;
			this.AV9textoEnc = "" ;
			initialize();
			executePrivate();
			aP1_textoEnc=this.AV9textoEnc;
		}

		public string executeUdp( string aP0_Texto )
		{
			execute( aP0_Texto, out aP1_textoEnc);
			return AV9textoEnc ;
		}

		/// <summary>
		/// Queues the work on a new instance and returns without waiting for it.
		/// </summary>
		public void executeSubmit( string aP0_Texto ,
                                   out string aP1_textoEnc )
		{
			pencryp64 objpencryp64;
			objpencryp64 = new pencryp64();
			objpencryp64.AV8Texto = aP0_Texto;
			objpencryp64.AV9textoEnc = "" ;
			objpencryp64.context.SetSubmitInitialConfig(context);
			objpencryp64.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpencryp64);
			aP1_textoEnc=this.AV9textoEnc;
		}

		/// <summary>
		/// Logs the exception to the event log, then rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pencryp64)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* GeneXus formulas. */
			AV9textoEnc = Encrypt64( AV8Texto, "<ENCRYPTION_KEY>");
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

		/// <summary>
		/// Resets the output and the context error code.
		/// </summary>
		public override void initialize( )
		{
			AV9textoEnc = "";
			/* Execute Start event if defined. */
			context.Gx_err = 0;
		}

		private string AV8Texto ;
		private string AV9textoEnc ;
		private string aP1_textoEnc ;
	}

}
