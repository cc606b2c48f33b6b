/*
 * Computes annual leave figures for one employee: days generated and taken for the year before the
 * calculation date and, on request, days generated so far in the calculation year. executePrivate
 * sets a date range and calls S111, which narrows it to the employment period and leaves its
 * results in shared fields; each caller reads those fields right after the call. Taken days come
 * from a sum over PlanLice rows read through pcalclicencia__default. aP21_Ret is set to 1 when the
 * previous year has no employed days.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs
{
   public class pcalclicencia : GXProcedure
   {
      public pcalclicencia( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "GenteagCarmine") ;
      }

      public pcalclicencia( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( int aP0_FunId ,
                            short aP1_DiLId ,
                            short aP2_FunDiasTrabajoAnual ,
                            decimal aP3_FunHrsDiarias ,
                            DateTime aP4_FunFecRecono ,
                            DateTime aP5_FunFecBaja ,
                            string aP6_FunMenJor ,
                            DateTime aP7_FecCalculo ,
                            short aP8_DiasAjuste ,
                            short aP9_CalculaCorriente ,
                            DateTime aP10_FechaCierre ,
                            out decimal aP11_GozAntGen ,
                            out decimal aP12_GozAntGoz ,
                            out decimal aP13_GozAntNog ,
                            out decimal aP14_LiqAntGen ,
                            out decimal aP15_LiqAntLiq ,
                            out decimal aP16_LiqAntNol ,
                            out decimal aP17_GozCorGen ,
                            out decimal aP18_LiqCorGen ,
                            out decimal aP19_DiasTraAnt ,
                            out decimal aP20_DiasTraCor ,
                            out short aP21_Ret )
      {
         this.AV8FunId = aP0_FunId;
         this.AV9DiLId = aP1_DiLId;
         this.AV10FunDiasTrabajoAnual = aP2_FunDiasTrabajoAnual;
         this.AV11FunHrsDiarias = aP3_FunHrsDiarias;
         this.AV12FunFecRecono = aP4_FunFecRecono;
         this.AV13FunFecBaja = aP5_FunFecBaja;
         this.AV14FunMenJor = aP6_FunMenJor;
         this.AV15FecCalculo = aP7_FecCalculo;
         this.AV16DiasAjuste = aP8_DiasAjuste;
         this.AV17CalculaCorriente = aP9_CalculaCorriente;
         this.AV18FechaCierre = aP10_FechaCierre;
         this.AV19GozAntGen = 0 ;
         this.AV20GozAntGoz = 0 ;
         this.AV21GozAntNog = 0 ;
         this.AV22LiqAntGen = 0 ;
         this.AV23LiqAntLiq = 0 ;
         this.AV24LiqAntNol = 0 ;
         this.AV25GozCorGen = 0 ;
         this.AV26LiqCorGen = 0 ;
         this.AV27DiasTraAnt = 0 ;
         this.AV28DiasTraCor = 0 ;
         this.AV29Ret = 0 ;
         initialize();
         executePrivate();
         aP11_GozAntGen=this.AV19GozAntGen;
         aP12_GozAntGoz=this.AV20GozAntGoz;
         aP13_GozAntNog=this.AV21GozAntNog;
         aP14_LiqAntGen=this.AV22LiqAntGen;
         aP15_LiqAntLiq=this.AV23LiqAntLiq;
         aP16_LiqAntNol=this.AV24LiqAntNol;
         aP17_GozCorGen=this.AV25GozCorGen;
         aP18_LiqCorGen=this.AV26LiqCorGen;
         aP19_DiasTraAnt=this.AV27DiasTraAnt;
         aP20_DiasTraCor=this.AV28DiasTraCor;
         aP21_Ret=this.AV29Ret;
      }

      /// <summary>
      /// Same as execute, except that the status execute places in aP21_Ret becomes the return
      /// value instead of an out parameter.
      /// </summary>
      public short executeUdp( int aP0_FunId ,
                               short aP1_DiLId ,
                               short aP2_FunDiasTrabajoAnual ,
                               decimal aP3_FunHrsDiarias ,
                               DateTime aP4_FunFecRecono ,
                               DateTime aP5_FunFecBaja ,
                               string aP6_FunMenJor ,
                               DateTime aP7_FecCalculo ,
                               short aP8_DiasAjuste ,
                               short aP9_CalculaCorriente ,
                               DateTime aP10_FechaCierre ,
                               out decimal aP11_GozAntGen ,
                               out decimal aP12_GozAntGoz ,
                               out decimal aP13_GozAntNog ,
                               out decimal aP14_LiqAntGen ,
                               out decimal aP15_LiqAntLiq ,
                               out decimal aP16_LiqAntNol ,
                               out decimal aP17_GozCorGen ,
                               out decimal aP18_LiqCorGen ,
                               out decimal aP19_DiasTraAnt ,
                               out decimal aP20_DiasTraCor )
      {
         execute(aP0_FunId, aP1_DiLId, aP2_FunDiasTrabajoAnual, aP3_FunHrsDiarias, aP4_FunFecRecono, aP5_FunFecBaja, aP6_FunMenJor, aP7_FecCalculo, aP8_DiasAjuste, aP9_CalculaCorriente, aP10_FechaCierre, out aP11_GozAntGen, out aP12_GozAntGoz, out aP13_GozAntNog, out aP14_LiqAntGen, out aP15_LiqAntLiq, out aP16_LiqAntNol, out aP17_GozCorGen, out aP18_LiqCorGen, out aP19_DiasTraAnt, out aP20_DiasTraCor, out aP21_Ret);
         return AV29Ret ;
      }

      public void executeSubmit( int aP0_FunId ,
                                  short aP1_DiLId ,
                                  short aP2_FunDiasTrabajoAnual ,
                                  decimal aP3_FunHrsDiarias ,
                                  DateTime aP4_FunFecRecono ,
                                  DateTime aP5_FunFecBaja ,
                                  string aP6_FunMenJor ,
                                  DateTime aP7_FecCalculo ,
                                  short aP8_DiasAjuste ,
                                  short aP9_CalculaCorriente ,
                                  DateTime aP10_FechaCierre ,
                                  out decimal aP11_GozAntGen ,
                                  out decimal aP12_GozAntGoz ,
                                  out decimal aP13_GozAntNog ,
                                  out decimal aP14_LiqAntGen ,
                                  out decimal aP15_LiqAntLiq ,
                                  out decimal aP16_LiqAntNol ,
                                  out decimal aP17_GozCorGen ,
                                  out decimal aP18_LiqCorGen ,
                                  out decimal aP19_DiasTraAnt ,
                                  out decimal aP20_DiasTraCor ,
                                  out short aP21_Ret )
      {
         pcalclicencia objpcalclicencia;
         objpcalclicencia = new pcalclicencia();
         objpcalclicencia.AV8FunId = aP0_FunId;
         objpcalclicencia.AV9DiLId = aP1_DiLId;
         objpcalclicencia.AV10FunDiasTrabajoAnual = aP2_FunDiasTrabajoAnual;
         objpcalclicencia.AV11FunHrsDiarias = aP3_FunHrsDiarias;
         objpcalclicencia.AV12FunFecRecono = aP4_FunFecRecono;
         objpcalclicencia.AV13FunFecBaja = aP5_FunFecBaja;
         objpcalclicencia.AV14FunMenJor = aP6_FunMenJor;
         objpcalclicencia.AV15FecCalculo = aP7_FecCalculo;
         objpcalclicencia.AV16DiasAjuste = aP8_DiasAjuste;
         objpcalclicencia.AV17CalculaCorriente = aP9_CalculaCorriente;
         objpcalclicencia.AV18FechaCierre = aP10_FechaCierre;
         objpcalclicencia.AV19GozAntGen = 0 ;
         objpcalclicencia.AV20GozAntGoz = 0 ;
         objpcalclicencia.AV21GozAntNog = 0 ;
         objpcalclicencia.AV22LiqAntGen = 0 ;
         objpcalclicencia.AV23LiqAntLiq = 0 ;
         objpcalclicencia.AV24LiqAntNol = 0 ;
         objpcalclicencia.AV25GozCorGen = 0 ;
         objpcalclicencia.AV26LiqCorGen = 0 ;
         objpcalclicencia.AV27DiasTraAnt = 0 ;
         objpcalclicencia.AV28DiasTraCor = 0 ;
         objpcalclicencia.AV29Ret = 0 ;
         objpcalclicencia.context.SetSubmitInitialConfig(context);
         objpcalclicencia.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpcalclicencia);
         aP11_GozAntGen=this.AV19GozAntGen;
         aP12_GozAntGoz=this.AV20GozAntGoz;
         aP13_GozAntNog=this.AV21GozAntNog;
         aP14_LiqAntGen=this.AV22LiqAntGen;
         aP15_LiqAntLiq=this.AV23LiqAntLiq;
         aP16_LiqAntNol=this.AV24LiqAntNol;
         aP17_GozCorGen=this.AV25GozCorGen;
         aP18_LiqCorGen=this.AV26LiqCorGen;
         aP19_DiasTraAnt=this.AV27DiasTraAnt;
         aP20_DiasTraCor=this.AV28DiasTraCor;
         aP21_Ret=this.AV29Ret;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pcalclicencia)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* Licencia anual (ley 12.590): 20 dias por año trabajado, mas 1 dia por cada 4 años de antiguedad a partir del quinto, */
         /* en proporcion a los dias trabajados. La generada en el año anterior se goza en el año de la fecha de calculo. */
         AV29Ret = 0;
         // Every range below is tied to the calendar year of aP7_FecCalculo. The previous full
         // year, January 1 to December 31 of Anio-1, is measured first.
         AV30Anio = (short)(DateTimeUtil.Year( AV15FecCalculo));
         AV31Desde = context.localUtil.YMDToD( AV30Anio-1, 1, 1);
         AV32Hasta = context.localUtil.YMDToD( AV30Anio-1, 12, 31);
         S111 ();
         // S111 has just left its results in AV33Dias, AV38DiasTrabajados and AV39Generados. They
         // must be read before the next S111 call overwrites them.
         AV27DiasTraAnt = AV38DiasTrabajados;
         // Zero means the employee was employed on no day of the previous year, being hired after
         // it or leaving before it. The amounts are still computed and come out as just the
         // adjustment.
         if ( AV33Dias == 0 )
         {
            AV29Ret = 1;
         }
         // aP8_DiasAjuste is added to the generated days as given, and the same total is reported
         // as both the enjoyable and the payable amount for the previous year.
         AV19GozAntGen = (decimal)(AV39Generados+AV16DiasAjuste);
         AV22LiqAntGen = AV19GozAntGen;
         AV20GozAntGoz = 0;
         /* Using cursor P00CL2 */
         pr_default.execute(0, new Object[] {AV8FunId, AV30Anio});
         // The cursor sums PLiDias over the employee's PlanLice rows whose PLiAnioGoz is the
         // calculation year, whose type has TLicTipo 'LA' and whose PLiEstado is 'CO'. Without a
         // row, the taken days stay 0.
         if ( pr_default.getStatus(0) != 101 )
         {
            A1301PLiDias = P00CL2_A1301PLiDias[0];
            AV20GozAntGoz = (decimal)(A1301PLiDias);
         }
         pr_default.close(0);
         // Pending days are generated minus taken, so 21 generated and 15 taken leave 6. Nothing
         // is counted as already paid, so the pending payable amount equals the payable amount.
         AV21GozAntNog = (decimal)(AV19GozAntGen-AV20GozAntGoz);
         AV23LiqAntLiq = 0;
         AV24LiqAntNol = (decimal)(AV22LiqAntGen-AV23LiqAntLiq);
         AV25GozCorGen = 0;
         AV26LiqCorGen = 0;
         AV28DiasTraCor = 0;
         // Only the value 1 enables the current-year figures; with any other value they stay 0.
         if ( AV17CalculaCorriente == 1 )
         {
            AV31Desde = context.localUtil.YMDToD( AV30Anio, 1, 1);
            AV32Hasta = AV15FecCalculo;
            // The end of the current range moves out to aP10_FechaCierre only when that date lies
            // in the same year and after the calculation date. A closing date in another year is
            // ignored.
            if ( ( DateTimeUtil.Year( AV18FechaCierre) == AV30Anio ) && ( AV18FechaCierre > AV32Hasta ) )
            {
               AV32Hasta = AV18FechaCierre;
            }
            // This second S111 call starts from the new range, but it also narrows that range by
            // the hire and leave dates. aP21_Ret is not changed by its day count.
            S111 ();
            AV28DiasTraCor = AV38DiasTrabajados;
            AV25GozCorGen = AV39Generados;
            AV26LiqCorGen = AV39Generados;
         }
         cleanup();
      }

      /// <summary>
      /// Narrows the range held in AV31Desde and AV32Hasta in place, then derives day count,
      /// seniority, base, worked days and generated days from it. AV34DiasAnio is the number of
      /// days in the calendar year of the range end, taken before narrowing: 365, or 366 in a leap
      /// year. It scales worked days so that a full year counts as one year's work.
      /// </summary>
      protected void S111( )
      {
         /* 'DIASDELPERIODO' Routine */
         AV34DiasAnio = (short)((context.localUtil.YMDToD( DateTimeUtil.Year( AV32Hasta), 12, 31)-context.localUtil.YMDToD( DateTimeUtil.Year( AV32Hasta), 1, 1)).Days+1);
         // The range starts no earlier than aP4_FunFecRecono. A MinValue hire date never exceeds
         // the start, so it leaves the start unchanged.
         if ( AV12FunFecRecono > AV31Desde )
         {
            AV31Desde = AV12FunFecRecono;
         }
         // A MinValue aP5_FunFecBaja means no leave date; otherwise the range ends no later than
         // that date.
         if ( ! (DateTime.MinValue==AV13FunFecBaja) && ( AV13FunFecBaja < AV32Hasta ) )
         {
            AV32Hasta = AV13FunFecBaja;
         }
         AV33Dias = 0;
         // The count includes both ends, so January 1 to December 31 of a common year gives 364+1
         // = 365. An empty range yields 0.
         if ( AV32Hasta >= AV31Desde )
         {
            AV33Dias = (short)((AV32Hasta-AV31Desde).Days+1);
         }
         AV35Antiguedad = 0;
         if ( ! (DateTime.MinValue==AV12FunFecRecono) )
         {
            // Completed years of service at the range end: the year difference, less one when the
            // range end's month-and-day comes before the hire month-and-day. Hired on July 1 and
            // measured on December 31 nine years later gives 9; measured on June 30 of that year,
            // it gives 8.
            AV35Antiguedad = (short)(DateTimeUtil.Year( AV32Hasta)-DateTimeUtil.Year( AV12FunFecRecono));
            if ( ( DateTimeUtil.Month( AV32Hasta)*100+DateTimeUtil.Day( AV32Hasta) ) < ( DateTimeUtil.Month( AV12FunFecRecono)*100+DateTimeUtil.Day( AV12FunFecRecono) ) )
            {
               AV35Antiguedad = (short)(AV35Antiguedad-1);
            }
         }
         // The base is 20 days. From five years of service it rises by (Antiguedad-1)/4 with
         // integer division, so 5 to 8 years give 21, 9 to 12 give 22, and 13 give 23. Below five
         // years it stays 20.
         AV36Base = 20;
         if ( AV35Antiguedad >= 5 )
         {
            AV36Base = (short)(AV36Base+(AV35Antiguedad-1)/4);
         }
         // With a positive working-days-per-year figure, calendar days are first converted into
         // working days and the base is prorated over those. For example, 182 calendar days in a
         // 365-day year with 250 working days give 182*250/365 ≈ 124.66 worked days and
         // 20*124.66/250 ≈ 9.97 generated days. A full year gives 250 worked days and exactly the
         // base.
         if ( AV10FunDiasTrabajoAnual > 0 )
         {
            AV38DiasTrabajados = (decimal)(AV33Dias*AV10FunDiasTrabajoAnual/ (decimal)(AV34DiasAnio));
            AV39Generados = (decimal)(AV36Base*AV38DiasTrabajados/ (decimal)(AV10FunDiasTrabajoAnual));
         }
         else
         {
            // Without that figure, the worked days are the calendar days themselves and the base
            // is prorated over the days of the year. This gives the same 20*182/365 ≈ 9.97 for the
            // example above.
            AV38DiasTrabajados = AV33Dias;
            AV39Generados = (decimal)(AV36Base*AV33Dias/ (decimal)(AV34DiasAnio));
         }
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
         // The range fields are reset here, but executePrivate sets them again before each S111
         // call.
         AV31Desde = DateTime.MinValue;
         AV32Hasta = DateTime.MinValue;
         P00CL2_A1301PLiDias = new int[1] ;
         pr_default = new DataStoreProvider(context, new pcalclicencia__default(),
            new Object[][] {
            new Object[] {
               P00CL2_A1301PLiDias
            }
            }
         );
         context.Gx_err = 0;
      }

      private int AV8FunId ;
      private short AV9DiLId ;
      private short AV10FunDiasTrabajoAnual ;
      private decimal AV11FunHrsDiarias ;
      private DateTime AV12FunFecRecono ;
      private DateTime AV13FunFecBaja ;
      private string AV14FunMenJor ;
      private DateTime AV15FecCalculo ;
      private short AV16DiasAjuste ;
      private short AV17CalculaCorriente ;
      private DateTime AV18FechaCierre ;
      private decimal AV19GozAntGen ;
      private decimal AV20GozAntGoz ;
      private decimal AV21GozAntNog ;
      private decimal AV22LiqAntGen ;
      private decimal AV23LiqAntLiq ;
      private decimal AV24LiqAntNol ;
      private decimal AV25GozCorGen ;
      private decimal AV26LiqCorGen ;
      private decimal AV27DiasTraAnt ;
      private decimal AV28DiasTraCor ;
      private short AV29Ret ;
      private short AV30Anio ;
      private short AV33Dias ;
      private short AV34DiasAnio ;
      private short AV35Antiguedad ;
      private short AV36Base ;
      private int A1301PLiDias ;
      private decimal AV38DiasTrabajados ;
      private decimal AV39Generados ;
      private DateTime AV31Desde ;
      private DateTime AV32Hasta ;
      private decimal aP11_GozAntGen ;
      private decimal aP12_GozAntGoz ;
      private decimal aP13_GozAntNog ;
      private decimal aP14_LiqAntGen ;
      private decimal aP15_LiqAntLiq ;
      private decimal aP16_LiqAntNol ;
      private decimal aP17_GozCorGen ;
      private decimal aP18_LiqCorGen ;
      private decimal aP19_DiasTraAnt ;
      private decimal aP20_DiasTraCor ;
      private short aP21_Ret ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P00CL2_A1301PLiDias ;
   }

   public class pcalclicencia__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00CL2;
            prmP00CL2 = new Object[] {
            new ParDef("@AV8FunId",GXType.Int32,9,0) ,
            new ParDef("@AV30Anio",GXType.Int16,4,0)
            };
            // Defined once and kept in the static field for all instances. getResults copies its
            // single summed column as an integer into the buffer registered in initialize.
            def= new CursorDef[] {
                new CursorDef("P00CL2", "SELECT SUM(T1.[PLiDias]) FROM ([PlanLice] T1 WITH (NOLOCK) INNER JOIN [TipoLice] T2 WITH (NOLOCK) ON T2.[TLicId] = T1.[TLicId]) WHERE (T1.[FunId] = @AV8FunId) AND (T1.[PLiAnioGoz] = @AV30Anio) AND (T2.[TLicTipo] = 'LA') AND (T1.[PLiEstado] = 'CO') ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            case 0 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               return;
         }
      }

   }

}
