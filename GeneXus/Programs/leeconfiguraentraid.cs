/*
 * Looks up one key in the text file configuraentraid.ini and returns its value together with a
 * status code. The file is read record by record through the context's delimited-file reader. Keys
 * compare case-insensitively and the first matching line wins. aP2_retN is 1 when the file does
 * not exist and 2 when the whole file was read without a match; on a match it holds the result of
 * closing the file. executeSubmit runs the lookup on a thread-pool worker using a new instance.
 */
using System.Threading;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Http;

namespace GeneXus.Programs {
	public class leeconfiguraentraid : GXProcedure {
		public leeconfiguraentraid( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public leeconfiguraentraid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_pclave ,
                             out string aP1_pvalor ,
                             out short aP2_retN )
		{
			this.AV16pclave = aP0_pclave;
			this.AV17pvalor = "" ;
			this.AV8retN = 0 ;
			initialize();
			executePrivate();
			aP1_pvalor=this.AV17pvalor;
			aP2_retN=this.AV8retN;
		}

		public void executeSubmit( string aP0_pclave ,
                                   out string aP1_pvalor ,
                                   out short aP2_retN )
		{
			leeconfiguraentraid objleeconfiguraentraid;
			objleeconfiguraentraid = new leeconfiguraentraid();
			objleeconfiguraentraid.AV16pclave = aP0_pclave;
			objleeconfiguraentraid.AV17pvalor = "" ;
			objleeconfiguraentraid.AV8retN = 0 ;
			objleeconfiguraentraid.context.SetSubmitInitialConfig(context);
			objleeconfiguraentraid.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objleeconfiguraentraid);
			aP1_pvalor=this.AV17pvalor;
			aP2_retN=this.AV8retN;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((leeconfiguraentraid)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV11ini = "configuraentraid.ini" ;
			AV8retN = 0 ;
			AV18pclaveAux = StringUtil.Lower( AV16pclave) ;
			AV17pvalor = "" ;
			// FileExists returns 0 when the file is missing, which leads straight to return code 1
			// without opening anything.
			if ( ! ( context.FileExists( AV11ini) == 0 ) )
			{
				AV8retN = (short)(context.FileIOInstance.dfropen(AV11ini, 1024, ",", "\"", ""));
				AV8retN = (short)(context.FileIOInstance.dfrnext());
				// dfrnext returns 0 while another record is available; any other value ends the
				// loop.
				while ( AV8retN == 0 )
				{
					GXt_int1 = (short)(context.FileIOInstance.dfrgtxt(out  AV12Linea, 1024));
					AV8retN = GXt_int1 ;
					// StringSearch gives the 1-based position of the first '=', or 0 when there is
					// none, in which case the whole line becomes the key with an empty value. For
					// 'ClientId=abc=1' the key is 'clientid' and the value 'abc=1', since only the
					// first '=' splits.
					AV13primIgual = (short)(StringUtil.StringSearch( AV12Linea, "=", 1));
					if ( AV13primIgual == 0 )
					{
						AV10clave = StringUtil.Lower( AV12Linea) ;
						AV15valor = "" ;
					}
					else
					{
						AV10clave = StringUtil.Lower( StringUtil.Substring( AV12Linea, 1, AV13primIgual-1)) ;
						AV15valor = StringUtil.Substring( AV12Linea, AV13primIgual+1, StringUtil.Len( AV12Linea)-1) ;
					}
					if ( StringUtil.StrCmp(AV10clave, AV18pclaveAux) == 0 )
					{
						// The file is closed and cleanup runs before the early return, so the
						// close after the loop is skipped on a match.
						AV17pvalor = StringUtil.Trim( AV15valor) ;
						/* Close file. */
						AV8retN = (short)(context.FileIOInstance.dfrclose());
						cleanup();
						if (true) return;
					}
					AV8retN = (short)(context.FileIOInstance.dfrnext());
				}
				/* Close file. */
				AV8retN = (short)(context.FileIOInstance.dfrclose());
				AV8retN = 2 ;
			}
			else
			{
				AV8retN = 1 ;
			}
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
			AV17pvalor = "" ;
			AV11ini = "" ;
			AV18pclaveAux = "" ;
			AV12Linea = "" ;
			AV10clave = "" ;
			AV15valor = "" ;
			context.Gx_err = 0;
		}

		private short AV8retN ;
		private short GXt_int1 ;
		private short AV13primIgual ;
		private string AV16pclave ;
		private string AV17pvalor ;
		private string AV11ini ;
		private string AV18pclaveAux ;
		private string AV12Linea ;
		private string AV10clave ;
		private string AV15valor ;
		private string aP1_pvalor ;
		private short aP2_retN ;
	}

}
