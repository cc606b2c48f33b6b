/*
 * Decrypts the given text with Decrypt64 under a fixed key and hands the plain text back through
 * an out parameter. execute fills the fields, calls initialize, runs executePrivate and then
 * copies the result out, so the output exists only after executePrivate returns. executeSubmit
 * instead runs a separate instance on the thread pool and returns before that work finishes.
 */
using System.Threading;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Http;

namespace GeneXus.Programs {
	public class pdecryp64entraid : GXProcedure {
		public pdecryp64entraid( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pdecryp64entraid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_textoEnc ,
                             out string aP1_Texto )
		{
			this.AV9textoEnc = aP0_textoEnc;
			this.AV8Texto = "" ;
			initialize();
			executePrivate();
			aP1_Texto=this.AV8Texto;
		}

		public void executeSubmit( string aP0_textoEnc ,
                                   out string aP1_Texto )
		{
			pdecryp64entraid objpdecryp64entraid;
			objpdecryp64entraid = new pdecryp64entraid();
			objpdecryp64entraid.AV9textoEnc = aP0_textoEnc;
			objpdecryp64entraid.AV8Texto = "" ;
			objpdecryp64entraid.context.SetSubmitInitialConfig(context);
			objpdecryp64entraid.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpdecryp64entraid);
			// The out value is read from this instance and not from the queued one, so it does not
			// carry the background result.
			aP1_Texto=this.AV8Texto;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pdecryp64entraid)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				// An exception on the pool thread is logged first, then rethrown.
				throw;
			}
		}

		void executePrivate( )
		{
			/* GeneXus formulas. */
			AV8Texto = Decrypt64( AV9textoEnc, "A7C35E1F9B2D48E6A0F4C8B1D3E5F702");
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
			AV8Texto = "";
			context.Gx_err = 0;
		}

		private string AV9textoEnc ;
		private string AV8Texto ;
		private string aP1_Texto ;
	}

}
