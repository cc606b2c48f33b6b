/*
 * Decrypts a Base64 text with a fixed key literal and returns the plain text; it pairs with
 * pencryp64, which encrypts with the same literal. execute stores the input, initialize clears the
 * output, and executePrivate decrypts and then calls cleanup; executeUdp returns the same result
 * as a value. executeSubmit sets up a separate instance and runs the decryption on a thread-pool
 * thread, assigning its out parameter before that work finishes.
 */
namespace GeneXus.Programs {
	using System;
	using System.Xml.Serialization;
	using GeneXus.Application;
	using GeneXus.Data.ADO;
	using GeneXus.Data.NTier;
	using GeneXus.Procedure;
	using GeneXus.Utils;

	public class pdecryp64 : GXProcedure {
		public pdecryp64( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public pdecryp64( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( String aP0_textoEnc ,
                         out String aP1_Texto )
		{
			this.AV9textoEnc = aP0_textoEnc;
			this.AV8Texto = "" ;
			initialize();
			executePrivate();
			aP1_Texto=this.AV8Texto;
		}

		public String executeUdp( String aP0_textoEnc )
		{
			execute(aP0_textoEnc, out aP1_Texto);
			return AV8Texto ;
		}

		public void executeSubmit( String aP0_textoEnc ,
                               out String aP1_Texto )
		{
			pdecryp64 objpdecryp64;
			objpdecryp64 = new pdecryp64();
			objpdecryp64.AV9textoEnc = aP0_textoEnc;
			objpdecryp64.AV8Texto = "" ;
			objpdecryp64.context.SetSubmitInitialConfig(context);
			objpdecryp64.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpdecryp64);
			aP1_Texto=this.AV8Texto;
		}

		/// <summary>
		/// Runs the queued instance, writes any exception to the event log and then rethrows it.
		/// </summary>
		private void executePrivateCatch(Object stateInfo)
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
			AV8Texto = Decrypt64( AV9textoEnc, "<encryption-key>") ;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only a procedure that created its own context closes connections here, so a caller
			// sharing its context keeps them.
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
			AV8Texto = "" ;
			context.Gx_err = 0;
		}

		private String AV9textoEnc ;
		private String AV8Texto ;
		private String aP1_Texto ;
	}

}
