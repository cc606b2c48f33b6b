/*
 * Returns the extension of a path in upper case, taken from the text after the last dot, or an
 * empty string when there is no dot. executePrivate walks backward from the last character and
 * stops at the first dot it meets, so only the final extension counts. execute and executeUdp wrap
 * the same flow, and each exit goes through cleanup.
 */
namespace GeneXus.Programs {
	using System;
	using System.Xml.Serialization;
	using GeneXus.Application;
	using GeneXus.Data.ADO;
	using GeneXus.Data.NTier;
	using GeneXus.Procedure;
	using GeneXus.Utils;

	public class pextension : GXProcedure {
		public pextension( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public pextension( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( String aP0_ruta ,
                         out String aP1_extension )
		{
			this.AV8ruta = aP0_ruta;
			this.AV9extension = "" ;
			initialize();
			executePrivate();
			aP1_extension=this.AV9extension;
		}

		public String executeUdp( String aP0_ruta )
		{
			execute(aP0_ruta, out aP1_extension);
			return AV9extension ;
		}

		public void executeSubmit( String aP0_ruta ,
                               out String aP1_extension )
		{
			pextension objpextension;
			objpextension = new pextension();
			objpextension.AV8ruta = aP0_ruta;
			objpextension.AV9extension = "" ;
			objpextension.context.SetSubmitInitialConfig(context);
			objpextension.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpextension);
			aP1_extension=this.AV9extension;
		}

		private void executePrivateCatch(Object stateInfo)
		{
			try
			{
				((pextension)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Positions are 1-based, so the scan starts at the full length and stops after
			// position 1.
			AV10i = (short)(StringUtil.Len( AV8ruta)) ;
			while ( AV10i > 0 )
			{
				if ( StringUtil.StrCmp(StringUtil.Substring( AV8ruta, AV10i, 1), ".") == 0 )
				{
					// Stepping past the dot before taking up to 1000 characters means
					// "C:\docs\a.b.pdf" gives "pdf", which is then trimmed and upper-cased to
					// "PDF".
					AV10i = (short)(AV10i+1) ;
					AV9extension = StringUtil.Substring( AV8ruta, AV10i, 1000) ;
					AV9extension = StringUtil.Upper( StringUtil.Trim( AV9extension)) ;
					cleanup();
					if (true) return;
				}
				AV10i = (short)(AV10i-1) ;
			}
			// Reached only when no dot was found, including for an empty path, whose length of 0
			// skips the loop.
			AV9extension = "" ;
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
			AV9extension = "" ;
			context.Gx_err = 0;
		}

		private short AV10i ;
		private String AV8ruta ;
		private String AV9extension ;
		private String aP1_extension ;
	}

}
