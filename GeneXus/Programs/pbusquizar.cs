/*
 * Turns free search text into a pattern for SQL LIKE matching that ignores accents on vowels. The
 * input is uppercased and read one character at a time. Each space becomes the wildcard "%", and
 * each vowel, plain or with an acute or grave accent, becomes a bracket set of its three forms;
 * every other character is copied. For example, "la casa" becomes "L[AÁÀ]%C[AÁÀ]S[AÁÀ]".
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Web;
namespace GeneXus.Programs {
	public class pbusquizar : GeneXus.Procedure.GXProcedure
	{
		public pbusquizar( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine") ;
		}

		public pbusquizar( GeneXus.Application.IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Direct call: returns the pattern through aP1_salida. An empty input gives an empty
		/// result because the loop does not run.
		/// </summary>
		public void execute( string aP0_entrada ,
					 out string aP1_salida )
		{
			this.AV8entrada = aP0_entrada;
			this.AV9salida = "" ;
			initialize();
			executePrivate();
			aP1_salida=this.AV9salida;
		}

		public string executeUdp( string aP0_entrada )
		{
			execute(aP0_entrada, out aP1_salida);
			return AV9salida ;
		}

		public void executeSubmit( string aP0_entrada ,
								   out string aP1_salida )
		{
			pbusquizar objpbusquizar;
			objpbusquizar = new pbusquizar();
			objpbusquizar.AV8entrada = aP0_entrada;
			objpbusquizar.AV9salida = "" ;
			objpbusquizar.context.SetSubmitInitialConfig(context);
			objpbusquizar.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objpbusquizar);
			aP1_salida=this.AV9salida;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pbusquizar)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "PlanCapacitacion", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			AV9salida = "" ;
			// Uppercasing first lets lowercase vowels, accented or not, reach the uppercase
			// comparisons below.
			AV11entradaMay = StringUtil.Upper( AV8entrada);
			AV12i = 1;
			// Positions are 1-based, running from 1 to the length of the uppercased text.
			while ( AV12i <= StringUtil.Len( AV11entradaMay) )
			{
				AV10c = StringUtil.Substring( AV11entradaMay, AV12i, 1);
				if ( StringUtil.StrCmp(AV10c, " ") == 0 )
				{
					// A space matches any run of characters, so the words of the input may be
					// separated by other text.
					AV9salida += "%";
				}
				else
				{
					// Each vowel becomes a class of its plain, acute and grave forms, so both
					// "CAFE" and "CAFÉ" match "C[AÁÀ]F[EÉÈ]".
					if ( StringUtil.StrCmp(AV10c, "A") == 0 || StringUtil.StrCmp(AV10c, "Á") == 0 || StringUtil.StrCmp(AV10c, "À") == 0 )
					{
						AV9salida += "[AÁÀ]";
					}
					else
					{
						if ( StringUtil.StrCmp(AV10c, "E") == 0 || StringUtil.StrCmp(AV10c, "É") == 0 || StringUtil.StrCmp(AV10c, "È") == 0 )
						{
							AV9salida += "[EÉÈ]";
						}
						else
						{
							if ( StringUtil.StrCmp(AV10c, "I") == 0 || StringUtil.StrCmp(AV10c, "Í") == 0 || StringUtil.StrCmp(AV10c, "Ì") == 0 )
							{
								AV9salida += "[IÍÌ]";
							}
							else
							{
								if ( StringUtil.StrCmp(AV10c, "O") == 0 || StringUtil.StrCmp(AV10c, "Ó") == 0 || StringUtil.StrCmp(AV10c, "Ò") == 0 )
								{
									AV9salida += "[OÓÒ]";
								}
								else
								{
									if ( StringUtil.StrCmp(AV10c, "U") == 0 || StringUtil.StrCmp(AV10c, "Ú") == 0 || StringUtil.StrCmp(AV10c, "Ù") == 0 )
									{
										AV9salida += "[UÚÙ]";
									}
									else
									{
										// Consonants, digits and other symbols, including any LIKE
										// wildcards in the input, pass through unchanged.
										AV9salida += AV10c;
									}
								}
							}
						}
					}
				}
				AV12i = (short)(AV12i+1);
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
			AV9salida = "" ;
			AV11entradaMay = "" ;
			AV10c = "" ;
			context.Gx_err = 0;
		}

		private short AV12i ;
		private string AV8entrada ;
		private string AV9salida ;
		private string AV11entradaMay ;
		private string AV10c ;
		private string aP1_salida ;
	}

}
