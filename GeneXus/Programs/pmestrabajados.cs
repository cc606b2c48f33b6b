/*
 * Splits the span between two dates into whole calendar months plus loose days, counting both
 * ends. A partial first month contributes its days up to the end of the month. A partial last
 * month contributes its days from the 1st. A range that starts on the 1st or ends on a month's
 * last day adds a whole month instead. executeUdp returns the day count directly; executeSubmit
 * runs the calculation on a thread-pool worker.
 */
namespace GeneXus.Programs {
	using System;
	using GeneXus.Application;
	using GeneXus.Utils;
	using GeneXus.Resources;
	using GeneXus.Data;
	using GeneXus.Data.ADO;
	using System.Xml.Serialization;
	using GeneXus.Data.NTier;
	using GeneXus.Data.NTier.ADO;
	using GeneXus.Procedure;
	using System.Threading;
	public class pmestrabajados : GXProcedure
	{
		public pmestrabajados( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pmestrabajados( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( DateTime aP0_FecIni ,
							 DateTime aP1_FecFin ,
							 out short aP2_MesesTrab ,
							 out short aP3_DiasTrab )
		{
			this.AV10FecIni = aP0_FecIni;
			this.AV9FecFin = aP1_FecFin;
			this.AV11MesesTrab = 0 ;
			this.AV8DiasTrab = 0 ;
			initialize();
			executePrivate();
			aP2_MesesTrab=this.AV11MesesTrab;
			aP3_DiasTrab=this.AV8DiasTrab;
		}

		public short executeUdp( DateTime aP0_FecIni ,
								 DateTime aP1_FecFin ,
								 out short aP2_MesesTrab )
		{
			// aP3_DiasTrab here is the class field, used only as the out target. The day count is
			// returned from AV8DiasTrab.
			execute(aP0_FecIni, aP1_FecFin, out aP2_MesesTrab, out aP3_DiasTrab);
			return AV8DiasTrab ;
		}

		public void executeSubmit( DateTime aP0_FecIni ,
								   DateTime aP1_FecFin ,
								   out short aP2_MesesTrab ,
								   out short aP3_DiasTrab )
		{
			pmestrabajados objpmestrabajados;
			objpmestrabajados = new pmestrabajados();
			objpmestrabajados.AV10FecIni = aP0_FecIni;
			objpmestrabajados.AV9FecFin = aP1_FecFin;
			objpmestrabajados.AV11MesesTrab = 0 ;
			objpmestrabajados.AV8DiasTrab = 0 ;
			objpmestrabajados.context.SetSubmitInitialConfig(context);
			objpmestrabajados.initialize();
			// The calculation runs on the worker thread, in the separately initialized instance.
			System.Threading.ThreadPool.QueueUserWorkItem(  GXProcedure.PropagateCulture( new System.Threading.WaitCallback( executePrivateCatch )), objpmestrabajados);
			aP2_MesesTrab=this.AV11MesesTrab;
			aP3_DiasTrab=this.AV8DiasTrab;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((pmestrabajados)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "PlanCapacitacion", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			if ( ( DateTimeUtil.Year( AV10FecIni) != DateTimeUtil.Year( AV9FecFin) ) || ( DateTimeUtil.Month( AV10FecIni) != DateTimeUtil.Month( AV9FecFin) ) )
			{
				// This counts the whole months strictly between the two months. For example, day
				// 15 of month 1 to day 10 of month 4 gives 0*12 + 4 - 1 - 1 = 2.
				AV11MesesTrab = (short)((DateTimeUtil.Year( AV9FecFin)-DateTimeUtil.Year( AV10FecIni))*12+DateTimeUtil.Month( AV9FecFin)-DateTimeUtil.Month( AV10FecIni)-1) ;
				if ( DateTimeUtil.Day( AV10FecIni) == 1 )
				{
					// Starting on the 1st makes the first month whole.
					AV11MesesTrab = (short)(AV11MesesTrab+1) ;
					AV8DiasTrab = 0 ;
				}
				else
				{
					// Days from the start to its month end, inclusive. In the example: 31 - 15 + 1
					// = 17.
					AV8DiasTrab = (short)(DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV10FecIni))-DateTimeUtil.Day( AV10FecIni)+1) ;
				}
				// Ending on the last day of the month makes the final month whole. Otherwise its
				// days from the 1st are added: 17 + 10 = 27, so the example yields 2 months and 27
				// days.
				if ( DateTimeUtil.Day( AV9FecFin) == DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV9FecFin)) )
				{
					AV11MesesTrab = (short)(AV11MesesTrab+1) ;
				}
				else
				{
					AV8DiasTrab = (short)(AV8DiasTrab+DateTimeUtil.Day( AV9FecFin)) ;
				}
			}
			else
			{
				// Within one month, only a range running from the 1st to the last day counts as a
				// month. Otherwise the inclusive day count is used, so days 5 to 5 gives 1.
				if ( ( DateTimeUtil.Day( AV10FecIni) == 1 ) && ( DateTimeUtil.Day( AV9FecFin) == DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV9FecFin)) ) )
				{
					AV11MesesTrab = 1 ;
					AV8DiasTrab = 0 ;
				}
				else
				{
					AV11MesesTrab = 0 ;
					AV8DiasTrab = (short)(DateTimeUtil.Day( AV9FecFin)-DateTimeUtil.Day( AV10FecIni)+1) ;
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
			context.Gx_err = 0;
		}

		private short AV11MesesTrab ;
		private short AV8DiasTrab ;
		private DateTime AV10FecIni ;
		private DateTime AV9FecFin ;
		private short aP2_MesesTrab ;
		private short aP3_DiasTrab ;
	}

}
