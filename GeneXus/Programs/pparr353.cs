/*
 * Runs one call per element of an eight-element short array. It calls pparln40 when Funcion is "L"
 * and ppargn40 otherwise, passing "IRPF", "Concep353", the 1-based position and the current
 * element. Each call takes the element by reference, and the value it returns is written back at
 * the same index. The caller then gets the updated array back through the ref parameter.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using System.Xml.Serialization;
using GeneXus.Procedure;
namespace GeneXus.Programs {
	public class pparr353 : GXProcedure
	{
		public pparr353( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pparr353( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_Funcion ,
                             ref short[] aP1_VecConcepto )
		{
			this.AV9Funcion = aP0_Funcion;
			this.AV10VecConcepto = aP1_VecConcepto;
			initialize();
			executePrivate();
			aP1_VecConcepto=this.AV10VecConcepto;
		}

		public short[] executeUdp( string aP0_Funcion )
		{
			// executeUdp allocates eight elements because the loop reads and writes indexes 0
			// through 7. A shorter array passed to execute would raise an out-of-range exception.
			aP1_VecConcepto = new short[8];
			execute(aP0_Funcion, ref aP1_VecConcepto);
			return AV10VecConcepto ;
		}

		public void executeSubmit( string aP0_Funcion ,
                                   ref short[] aP1_VecConcepto )
		{
			pparr353 objpparr353;
			objpparr353 = new pparr353();
			objpparr353.AV9Funcion = aP0_Funcion;
			objpparr353.AV10VecConcepto = aP1_VecConcepto;
			objpparr353.context.SetSubmitInitialConfig(context);
			objpparr353.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpparr353);
			// The ref parameter receives this instance's array field, not the array handled by the
			// queued instance.
			aP1_VecConcepto=this.AV10VecConcepto;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pparr353)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			// Only a string equal to "L" takes the first branch. Any other value, including an
			// empty one, goes to ppargn40.
			if ( StringUtil.StrCmp(AV9Funcion, "L") == 0 )
			{
				AV8i = 1;
				while ( AV8i <= 8 )
				{
					GXt_char1 = "IRPF";
					GXt_char2 = "Concep353";
					// AV8i runs from 1 to 8 while the array is 0-based, hence AV8i-1. AV8i is also
					// passed by ref, so if the callee changed it, the loop position would change
					// too.
					GXt_int3 = AV10VecConcepto[AV8i-1];
					new pparln40(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  AV8i, ref  GXt_int3) ;
					AV10VecConcepto[AV8i-1] = GXt_int3;
					AV8i = (short)(AV8i+1);
				}
			}
			else
			{
				AV8i = 1;
				while ( AV8i <= 8 )
				{
					// The two temporaries swap roles compared with the first branch, but the
					// callee still receives "IRPF" first and "Concep353" second.
					GXt_char2 = "IRPF";
					GXt_char1 = "Concep353";
					GXt_int3 = AV10VecConcepto[AV8i-1];
					new ppargn40(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  AV8i, ref  GXt_int3) ;
					AV10VecConcepto[AV8i-1] = GXt_int3;
					AV8i = (short)(AV8i+1);
				}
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
			// Only the string temporaries are reset here. AV8i is set at the start of each branch.
			GXt_char2 = "";
			GXt_char1 = "";
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV8i ;
		private short GXt_int3 ;
		private string AV9Funcion ;
		private string GXt_char2 ;
		private string GXt_char1 ;
		private short[] aP1_VecConcepto ;
		private short[] AV10VecConcepto ;
	}

}
