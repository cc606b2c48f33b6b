/*
 * Turns a one-character concept code into a display label by testing the code against each known
 * literal in turn. The first match sets the label, and any other code leaves the empty string set
 * by initialize. Each label starts with its own number, which is not the code: "A" gives "11-...".
 * Several codes share one number. Every suma/resta correction pair differs only in the leading
 * digit of that number, 1 for suma and 2 for resta.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
namespace GeneXus.Programs
{
	public class pconchldesc : GXProcedure
	{
		public pconchldesc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public pconchldesc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_ConConcHL ,
							 out string aP1_ConConcHLDesc )
		{
			// The output is cleared here and again in initialize before the lookup, so a reused
			// instance never returns an earlier label.
			this.AV8ConConcHL = aP0_ConConcHL;
			this.AV9ConConcHLDesc = "" ;
			initialize();
			executePrivate();
			aP1_ConConcHLDesc=this.AV9ConConcHLDesc;
		}

		public string executeUdp( string aP0_ConConcHL )
		{
			execute(aP0_ConConcHL, out aP1_ConConcHLDesc);
			return AV9ConConcHLDesc ;
		}

		public void executeSubmit( string aP0_ConConcHL ,
								   out string aP1_ConConcHLDesc )
		{
			pconchldesc objpconchldesc;
			objpconchldesc = new pconchldesc();
			objpconchldesc.AV8ConConcHL = aP0_ConConcHL;
			objpconchldesc.AV9ConConcHLDesc = "" ;
			objpconchldesc.context.SetSubmitInitialConfig(context);
			objpconchldesc.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpconchldesc);
			aP1_ConConcHLDesc=this.AV9ConConcHLDesc;
		}

		private void executePrivateCatch(Object stateInfo)
		{
			try
			{
				((pconchldesc)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			// Codes "1", "F", "R" and "V" all map to labels numbered 1 that differ only in the
			// text in parentheses.
			if ( StringUtil.StrCmp(AV8ConConcHL, "1") == 0 )
			{
				AV9ConConcHLDesc = "1-Monto imponible mensual";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "F") == 0 )
			{
				AV9ConConcHLDesc = "1-Monto imponible mensual (ficto patronal)";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "R") == 0 )
			{
				AV9ConConcHLDesc = "1-Monto imponible mensual (patrón con remuner.)";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "V") == 0 )
			{
				AV9ConConcHLDesc = "1-Monto imponible mensual (viáticos)";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "2") == 0 )
			{
				// "2" and "3" map to labels 2 and 3; no code in this chain gives a label numbered
				// 4.
				AV9ConConcHLDesc = "2-Aguinaldo";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "3") == 0 )
			{
				AV9ConConcHLDesc = "3-Otros hechos generadores";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "5") == 0 )
			{
				// "5" and "6" both name materia gravada adicional IRPF, with 6 covering its
				// retroactive part.
				AV9ConConcHLDesc = "5-Materia gravada adicional IRPF";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "6") == 0 )
			{
				AV9ConConcHLDesc = "6-Retroactividad materia gravada adicional IRPF";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "7") == 0 )
			{
				// "7", "M" and "N" share number 7, and M and N split it by whether the ficto
				// amount is below or above the real one.
				AV9ConConcHLDesc = "7-Partidas con aporte patronal jubilatorio gradual";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "M") == 0 )
			{
				AV9ConConcHLDesc = "7-Partidas con ap. patr. jub. grad. (ficto < real)";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "N") == 0 )
			{
				AV9ConConcHLDesc = "7-Partidas con ap. patr. jub. grad. (ficto > real)";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "P") == 0 )
			{
				// "P" and "Q" are the suma and resta corrections of item 7: 10 plus 7 gives 17,
				// and 20 plus 7 gives 27.
				AV9ConConcHLDesc = "17-Rectificación suma partida con aporte patronal jubilatorio";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "Q") == 0 )
			{
				AV9ConConcHLDesc = "27-Rectificación resta partida con aporte patronal jubilatorio";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "8") == 0 )
			{
				// "8" and "9" map to labels 8 and 9; item 8 later gets its own corrections through
				// "J" and "K".
				AV9ConConcHLDesc = "8-Partidas exclusivas CESS";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "9") == 0 )
			{
				AV9ConConcHLDesc = "9-Comp. laudo partidas con aporte patronal jub.";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "A") == 0 )
			{
				// The correction pairs follow one rule, base number plus 10 for suma and plus 20
				// for resta: A/B correct item 1 as 11/21, C/D item 2 as 12/22, G/H item 5 as
				// 15/25, and J/K item 8 as 18/28.
				AV9ConConcHLDesc = "11-Rectificación suma monto imponible mensual";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "B") == 0 )
			{
				AV9ConConcHLDesc = "21-Rectificación resta monto imponible mensual";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "C") == 0 )
			{
				AV9ConConcHLDesc = "12-Rectificación suma aguinaldo";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "D") == 0 )
			{
				AV9ConConcHLDesc = "22-Rectificación resta aguinaldo";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "G") == 0 )
			{
				AV9ConConcHLDesc = "15-Rectificación suma materia gravada adic. IRPF";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "H") == 0 )
			{
				AV9ConConcHLDesc = "25-Rectificación resta materia gravada adic. IRPF";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "J") == 0 )
			{
				AV9ConConcHLDesc = "18-Rectificación suma partidas exclusivas CESS";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "K") == 0 )
			{
				AV9ConConcHLDesc = "28-Rectificación resta partidas exclusivas CESS";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "S") == 0 )
			{
				// "S", "E" and "T" give 41, 42 and 43; their corrections add 100 for suma and 200
				// for resta, as W/X for 41, L/U for 42 and Y/Z for 43.
				AV9ConConcHLDesc = "41-Salario vacacional";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "E") == 0 )
			{
				AV9ConConcHLDesc = "42-Retroactividad aguinaldo";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "T") == 0 )
			{
				AV9ConConcHLDesc = "43-Retroactividad Salario vacacional";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "W") == 0 )
			{
				AV9ConConcHLDesc = "141-Suma salario vacacional";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "X") == 0 )
			{
				AV9ConConcHLDesc = "241-Resta salario vacacional";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "Y") == 0 )
			{
				AV9ConConcHLDesc = "143-Suma retroactividad salario vacacional";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "Z") == 0 )
			{
				AV9ConConcHLDesc = "243-Resta retroactividad salario vacacional";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "L") == 0 )
			{
				AV9ConConcHLDesc = "142-Suma retroactividad aguinaldo";
			}
			else if ( StringUtil.StrCmp(AV8ConConcHL, "U") == 0 )
			{
				AV9ConConcHLDesc = "242-Resta retroactividad aguinaldo";
			}
			// cleanup runs whether or not a code matched, so an unknown or empty code returns "".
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
			AV9ConConcHLDesc = "";
			context.Gx_err = 0;
		}

		private string AV8ConConcHL ;
		private string AV9ConConcHLDesc ;
		private string aP1_ConConcHLDesc ;
	}

}
