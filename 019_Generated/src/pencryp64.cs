/*
 * Encrypts a text with a fixed key literal and returns it as Base64 text, the inverse of
 * pdecryp64, which uses the same literal; beforeconnectnet uses it to keep stored database
 * credentials encrypted. The input goes into a field, initialize clears the output, and
 * executePrivate encrypts and then calls cleanup. executeUdp returns the encrypted text directly,
 * and executeSubmit queues the encryption on a thread-pool thread for a separately set-up
 * instance.
 */
namespace GeneXus.Programs {
	using System;
	using System.Xml.Serialization;
	using GeneXus.Application;
	using GeneXus.Data.ADO;
	using GeneXus.Data.NTier;
	using GeneXus.Procedure;
	using GeneXus.Utils;

	public class pencryp64 : GXProcedure {
		public pencryp64( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public pencryp64( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( String aP0_Texto ,
                         out String aP1_textoEnc )
		{
			this.AV8Texto = aP0_Texto;
			this.AV9textoEnc = "" ;
			initialize();
			executePrivate();
			aP1_textoEnc=this.AV9textoEnc;
		}

		public String executeUdp( String aP0_Texto )
		{
			execute(aP0_Texto, out aP1_textoEnc);
			return AV9textoEnc ;
		}

		public void executeSubmit( String aP0_Texto ,
                               out String aP1_textoEnc )
		{
			pencryp64 objpencryp64;
			objpencryp64 = new pencryp64();
			objpencryp64.AV8Texto = aP0_Texto;
			objpencryp64.AV9textoEnc = "" ;
			objpencryp64.context.SetSubmitInitialConfig(context);
			objpencryp64.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpencryp64);
			// The out value is assigned at once from this instance, without waiting for the queued
			// worker.
			aP1_textoEnc=this.AV9textoEnc;
		}

		private void executePrivateCatch(Object stateInfo)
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
			AV9textoEnc = Encrypt64( AV8Texto, "<encryption-key>") ;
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
			AV9textoEnc = "" ;
			context.Gx_err = 0;
		}

		private String AV8Texto ;
		private String AV9textoEnc ;
		private String aP1_textoEnc ;
	}

}
