/*
 * Decrypts a text with the inherited Decrypt64 using a key fixed in the code. pencryp64 uses the
 * same key literal, so values it encrypts can be decrypted here. beforeconnectnet uses this to
 * read the gente.ini credentials and the credentials stored in the session. The result comes back
 * through execute's out parameter or executeUdp.
 */
using System.Threading;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Http;

namespace GeneXus.Programs {
	public class pdecryp64 : GXProcedure {
		public pdecryp64( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pdecryp64( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// The output starts out empty, and the decrypted text is assigned only once executePrivate
		/// has run.
		/// </summary>
		public void execute( string aP0_textoEnc ,
                             out string aP1_Texto )
		{
			this.AV9textoEnc = aP0_textoEnc;
			this.AV8Texto = "" ;
			initialize();
			executePrivate();
			aP1_Texto=this.AV8Texto;
		}

		public string executeUdp( string aP0_textoEnc )
		{
			execute( aP0_textoEnc, out aP1_Texto);
			return AV8Texto ;
		}

		/// <summary>
		/// Runs on a new thread-pool instance and returns without waiting for it.
		/// </summary>
		public void executeSubmit( string aP0_textoEnc ,
                                   out string aP1_Texto )
		{
			pdecryp64 objpdecryp64;
			objpdecryp64 = new pdecryp64();
			objpdecryp64.AV9textoEnc = aP0_textoEnc;
			objpdecryp64.AV8Texto = "" ;
			objpdecryp64.context.SetSubmitInitialConfig(context);
			objpdecryp64.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpdecryp64);
			aP1_Texto=this.AV8Texto;
		}

		/// <summary>
		/// Logs the exception to the event log, then rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pdecryp64)stateInfo).executePrivate();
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
			AV8Texto = Decrypt64( AV9textoEnc, "<ENCRYPTION_KEY>");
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
			AV8Texto = "";
			/* Execute Start event if defined. */
			context.Gx_err = 0;
		}

		private string AV9textoEnc ;
		private string AV8Texto ;
		private string aP1_Texto ;
	}

}
