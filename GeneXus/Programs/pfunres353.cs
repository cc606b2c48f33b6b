/*
 * Totals one employee's payroll history month by month between two dates. executePrivate splits
 * the range into calendar-month windows starting at FecInicio, runs cursor P00402 once per window
 * to fetch that FunId's Historia rows with their liquidation type and concept class, and adds the
 * amounts into running totals. After each window the totals go into the next row of VecImportes,
 * and at the end two more totals go into the first row. pfunres353__default supplies the
 * parameterised SQL and copies each row into the P00402 buffers that initialize registers with the
 * provider. Alongside the table it reports whether any row was read and whether any taxed amount
 * was found.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System.Web.Services;
using GeneXus.Programs;

namespace GeneXus.Programs {
   public class pfunres353 : GXProcedure
   {
      /// <summary>
      /// Standalone entry: own context, data stores loaded, three named stores resolved; IsMain
      /// true lets cleanup close connections.
      /// </summary>
      public pfunres353( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = (IGxDataStore)(context.GetDataStore("TELLAVIO_MASTER"));
         dsMaster = (IGxDataStore)(context.GetDataStore("Master"));
         dsDefault = (IGxDataStore)(context.GetDataStore("Default"));
         IsMain = true ;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Nested entry on the caller's context; IsMain false keeps cleanup from closing its
      /// connections.
      /// </summary>
      public pfunres353( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = (IGxDataStore)(context.GetDataStore("TELLAVIO_MASTER"));
         dsMaster = (IGxDataStore)(context.GetDataStore("Master"));
         dsDefault = (IGxDataStore)(context.GetDataStore("Default"));
      }

      /// <summary>
      /// Allocates VecImportes as 12 rows of 6 columns before running, so the date range can fill
      /// at most 12 month windows; the ref arrays are stored and copied back to the caller after
      /// the run.
      /// </summary>
      public void execute( int aP0_FunId ,
                           DateTime aP1_FecInicio ,
                           DateTime aP2_FecFin ,
                           ref short[] aP3_VecConcep ,
                           ref decimal[][] aP4_ImponMontep ,
                           ref decimal[][] aP5_ImponIrpf ,
                           ref decimal[][] aP6_ImponIRNR ,
                           out decimal[][] aP7_VecImportes ,
                           out short aP8_HayLiquidaciones ,
                           out bool aP9_HayImportesGravadosIRPF )
      {
         this.A81FunId = aP0_FunId;
         this.AV9FecInicio = aP1_FecInicio;
         this.AV8FecFin = aP2_FecFin;
         this.AV13VecConcep = aP3_VecConcep;
         this.AV12ImponMontep = aP4_ImponMontep;
         this.AV11ImponIrpf = aP5_ImponIrpf;
         this.AV10ImponIRNR = aP6_ImponIRNR;
         this.AV14VecImportes = new decimal [12][] ;
         for ( GX_I = 0 ; (GX_I<12); GX_I = (short)(GX_I+1) )
         {
            this.AV14VecImportes[GX_I] = new decimal[6];
         }
         GX_I = 1 ;
         this.AV22HayLiquidaciones = 0 ;
         this.AV30HayImportesGravadosIRPF = false ;
         initialize();
         executePrivate();
         aP3_VecConcep=this.AV13VecConcep;
         aP4_ImponMontep=this.AV12ImponMontep;
         aP5_ImponIrpf=this.AV11ImponIrpf;
         aP6_ImponIRNR=this.AV10ImponIRNR;
         aP7_VecImportes=this.AV14VecImportes;
         aP8_HayLiquidaciones=this.AV22HayLiquidaciones;
         aP9_HayImportesGravadosIRPF=this.AV30HayImportesGravadosIRPF;
      }

      /// <summary>
      /// Same as execute, but returns the taxed-amount flag instead of exposing it as an out
      /// parameter.
      /// </summary>
      public bool executeUdp( int aP0_FunId ,
                              DateTime aP1_FecInicio ,
                              DateTime aP2_FecFin ,
                              ref short[] aP3_VecConcep ,
                              ref decimal[][] aP4_ImponMontep ,
                              ref decimal[][] aP5_ImponIrpf ,
                              ref decimal[][] aP6_ImponIRNR ,
                              out decimal[][] aP7_VecImportes ,
                              out short aP8_HayLiquidaciones )
      {
         execute(aP0_FunId, aP1_FecInicio, aP2_FecFin, ref aP3_VecConcep, ref aP4_ImponMontep, ref aP5_ImponIrpf, ref aP6_ImponIRNR, out aP7_VecImportes, out aP8_HayLiquidaciones, out aP9_HayImportesGravadosIRPF);
         return AV30HayImportesGravadosIRPF ;
      }

      /// <summary>
      /// Copies every input into a fresh instance, gives it its own 12×6 VecImportes and zeroed
      /// flags, and queues its executePrivate on the thread pool without waiting for it.
      /// </summary>
      public void executeSubmit( int aP0_FunId ,
                                 DateTime aP1_FecInicio ,
                                 DateTime aP2_FecFin ,
                                 ref short[] aP3_VecConcep ,
                                 ref decimal[][] aP4_ImponMontep ,
                                 ref decimal[][] aP5_ImponIrpf ,
                                 ref decimal[][] aP6_ImponIRNR ,
                                 out decimal[][] aP7_VecImportes ,
                                 out short aP8_HayLiquidaciones ,
                                 out bool aP9_HayImportesGravadosIRPF )
      {
         pfunres353 objpfunres353;
         objpfunres353 = new pfunres353();
         objpfunres353.A81FunId = aP0_FunId;
         objpfunres353.AV9FecInicio = aP1_FecInicio;
         objpfunres353.AV8FecFin = aP2_FecFin;
         objpfunres353.AV13VecConcep = aP3_VecConcep;
         objpfunres353.AV12ImponMontep = aP4_ImponMontep;
         objpfunres353.AV11ImponIrpf = aP5_ImponIrpf;
         objpfunres353.AV10ImponIRNR = aP6_ImponIRNR;
         objpfunres353.AV14VecImportes = new decimal [12][] ;
         for ( GX_I = 0 ; (GX_I<12); GX_I = (short)(GX_I+1) )
         {
            objpfunres353.AV14VecImportes[GX_I] = new decimal[6];
         }
         GX_I = 1 ;
         objpfunres353.AV22HayLiquidaciones = 0 ;
         objpfunres353.AV30HayImportesGravadosIRPF = false ;
         objpfunres353.context.SetSubmitInitialConfig(context);
         objpfunres353.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpfunres353);
         aP3_VecConcep=this.AV13VecConcep;
         aP4_ImponMontep=this.AV12ImponMontep;
         aP5_ImponIrpf=this.AV11ImponIrpf;
         aP6_ImponIRNR=this.AV10ImponIRNR;
         aP7_VecImportes=this.AV14VecImportes;
         aP8_HayLiquidaciones=this.AV22HayLiquidaciones;
         aP9_HayImportesGravadosIRPF=this.AV30HayImportesGravadosIRPF;
      }

      /// <summary>
      /// Pool-thread wrapper: failures are logged under PlanCapacitacion and rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pfunres353)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // The first window runs from FecInicio to the end of that month. For FecInicio 15 Mar and
         // FecFin 31 May the windows are 15–31 Mar, 1–30 Apr and 1–31 May, filling rows 0, 1 and
         // 2. If FecFin falls before the end of FecInicio's month, for example 20 Mar, no window
         // runs and the table stays zero.
         AV16FecInicioAux = AV9FecInicio ;
         AV15FecFinAux = DateTimeUtil.DateEndOfMonth( AV9FecInicio) ;
         // These totals are set once here and never reset between windows, so each VecImportes row
         // holds the sum from FecInicio through the end of its own month.
         AV17HaberesGraIrpf = 0 ;
         AV28HaberesGraAg = 0 ;
         AV29HaberesGraSV = 0 ;
         AV18ImponDeduc = 0 ;
         AV25OtrasDeduc = 0 ;
         AV26Retenciones = 0 ;
         // Clears all 12×6 cells, so rows past the last window read as zero.
         GX_I = 1 ;
         while ( ( GX_I <= 12 ) )
         {
            GX_J = 1 ;
            while ( ( GX_J <= 6 ) )
            {
               AV14VecImportes[GX_I-1][GX_J-1] = 0 ;
               GX_J = (int)(GX_J+1) ;
            }
            GX_I = (short)(GX_I+1) ;
         }
         AV24x = 1 ;
         AV22HayLiquidaciones = 0 ;
         // Dates are compared without time, and a window runs only while its month end is on or
         // before FecFin, so a final partial month is not read. A range needing a thirteenth
         // window would index past the 12 rows and throw.
         while ( DateTimeUtil.ResetTime(AV15FecFinAux) <= DateTimeUtil.ResetTime( AV8FecFin) )
         {
            /* Using cursor P00402 */
            pr_default.execute(0, new Object[] {A81FunId, AV16FecInicioAux, AV15FecFinAux});
            // Every fetched row sets HayLiquidaciones to 1, so it ends as 1 exactly when some
            // window returned at least one row.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A12TLId = P00402_A12TLId[0] ;
               A898TLAdelanto = P00402_A898TLAdelanto[0] ;
               n898TLAdelanto = P00402_n898TLAdelanto[0] ;
               A567HPLFch = P00402_A567HPLFch[0] ;
               A592HConClase = P00402_A592HConClase[0] ;
               n592HConClase = P00402_n592HConClase[0] ;
               A579HMovImpGrI = P00402_A579HMovImpGrI[0] ;
               A573HConId = P00402_A573HConId[0] ;
               A577HMovImp = P00402_A577HMovImp[0] ;
               A568HCorLiq = P00402_A568HCorLiq[0] ;
               A569HCorLin = P00402_A569HCorLin[0] ;
               A898TLAdelanto = P00402_A898TLAdelanto[0] ;
               n898TLAdelanto = P00402_n898TLAdelanto[0] ;
               A592HConClase = P00402_A592HConClase[0] ;
               n592HConClase = P00402_n592HConClase[0] ;
               AV22HayLiquidaciones = 1 ;
               // For windows starting in a year after 2014, HMovImpGrI is split by class: A into
               // HaberesGraAg, V into HaberesGraSV and any other class into HaberesGraIrpf;
               // windows in earlier years put every row into HaberesGraIrpf.
               if ( DateTimeUtil.Year( AV16FecInicioAux) > 2014 )
               {
                  if ( StringUtil.StrCmp(A592HConClase, "A") == 0 )
                  {
                     AV28HaberesGraAg = (decimal)(AV28HaberesGraAg+A579HMovImpGrI) ;
                  }
                  else if ( StringUtil.StrCmp(A592HConClase, "V") == 0 )
                  {
                     AV29HaberesGraSV = (decimal)(AV29HaberesGraSV+A579HMovImpGrI) ;
                  }
                  else
                  {
                     AV17HaberesGraIrpf = (decimal)(AV17HaberesGraIrpf+A579HMovImpGrI) ;
                  }
               }
               else
               {
                  AV17HaberesGraIrpf = (decimal)(AV17HaberesGraIrpf+A579HMovImpGrI) ;
               }
               // Compares HConId with the first eight entries of VecConcep, which must hold at
               // least eight; each match adds the negated HMovImp to OtrasDeduc, so a concept
               // listed twice is counted twice. For example HMovImp -250 matched once adds 250.
               AV23i = 1 ;
               while ( ( AV23i <= 8 ) )
               {
                  if ( AV13VecConcep[AV23i-1] == A573HConId )
                  {
                     AV25OtrasDeduc = (decimal)(AV25OtrasDeduc+(A577HMovImp*-1)) ;
                  }
                  AV23i = (short)(AV23i+1) ;
               }
               if ( StringUtil.StrCmp(A592HConClase, "I") == 0 )
               {
                  AV26Retenciones = (decimal)(AV26Retenciones+(A577HMovImp*-1)) ;
               }
               if ( StringUtil.StrCmp(A592HConClase, "M") == 0 )
               {
                  AV18ImponDeduc = (decimal)(AV18ImponDeduc+(A577HMovImp*-1)) ;
               }
               pr_default.readNext(0);
            }
            pr_default.close(0);
            // Row x-1 receives columns 0..3: IRPF taxed total, M deductions, other deductions and
            // retentions, all cumulative from FecInicio.
            AV14VecImportes[AV24x-1][0] = AV17HaberesGraIrpf ;
            AV14VecImportes[AV24x-1][1] = AV18ImponDeduc ;
            AV14VecImportes[AV24x-1][2] = AV25OtrasDeduc ;
            AV14VecImportes[AV24x-1][3] = AV26Retenciones ;
            // The flag turns true once any of the three taxed totals is nonzero and stays true for
            // the remaining windows.
            if ( ( AV14VecImportes[AV24x-1][0] != Convert.ToDecimal( 0 ) ) || ( AV28HaberesGraAg != Convert.ToDecimal( 0 ) ) || ( AV29HaberesGraSV != Convert.ToDecimal( 0 ) ) )
            {
               AV30HayImportesGravadosIRPF = true ;
            }
            AV24x = (short)(AV24x+1);
            // The next window starts the day after the current month end and ends at the end of
            // that month.
            AV16FecInicioAux = DateTimeUtil.DAdd( AV15FecFinAux, 1) ;
            AV15FecFinAux = DateTimeUtil.DateEndOfMonth( AV16FecInicioAux) ;
         }
         // Only row 0 gets columns 4 and 5, holding the final A and V totals for the whole range;
         // the other rows keep zero there.
         AV14VecImportes[0][4] = AV28HaberesGraAg ;
         AV14VecImportes[0][5] = AV29HaberesGraSV ;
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

      /// <summary>
      /// Allocates the one-element buffers for each fetched column and registers them with the
      /// provider in the order getResults fills buf[0..11], so the two lists must stay aligned.
      /// </summary>
      public override void initialize( )
      {
         AV16FecInicioAux = DateTime.MinValue;
         AV15FecFinAux = DateTime.MinValue;
         scmdbuf = "";
         P00402_A81FunId = new int[1] ;
         P00402_A12TLId = new string[] {""} ;
         P00402_A898TLAdelanto = new string[] {""} ;
         P00402_n898TLAdelanto = new bool[] {false} ;
         P00402_A567HPLFch = new DateTime[] {DateTime.MinValue} ;
         P00402_A592HConClase = new string[] {""} ;
         P00402_n592HConClase = new bool[] {false} ;
         P00402_A579HMovImpGrI = new decimal[1] ;
         P00402_A573HConId = new short[1] ;
         P00402_A577HMovImp = new decimal[1] ;
         P00402_A568HCorLiq = new int[1] ;
         P00402_A569HCorLin = new short[1] ;
         A12TLId = "";
         A898TLAdelanto = "";
         A567HPLFch = DateTime.MinValue;
         A592HConClase = "";
         pr_default = new DataStoreProvider(context, new pfunres353__default(),
            new Object[][] {
                new Object[] {
               P00402_A81FunId, P00402_A12TLId, P00402_A898TLAdelanto, P00402_n898TLAdelanto, P00402_A567HPLFch, P00402_A592HConClase, P00402_n592HConClase, P00402_A579HMovImpGrI, P00402_A573HConId, P00402_A577HMovImp,
               P00402_A568HCorLiq, P00402_A569HCorLin
               }
            }
         );
         context.Gx_err = 0;
      }

      private short[] AV13VecConcep ;
      private short GX_I ;
      private short AV22HayLiquidaciones ;
      private short AV24x ;
      private short A573HConId ;
      private short A569HCorLin ;
      private short AV23i ;
      private int A81FunId ;
      private int GX_J ;
      private int A568HCorLiq ;
      private decimal[][] AV12ImponMontep ;
      private decimal[][] AV11ImponIrpf ;
      private decimal[][] AV10ImponIRNR ;
      /// <summary>
      /// 12×6 result table: one row per month window, columns 0..3 per window, columns 4 and 5 used
      /// only in row 0.
      /// </summary>
      private decimal[][] AV14VecImportes ;
      private decimal AV17HaberesGraIrpf ;
      private decimal AV28HaberesGraAg ;
      private decimal AV29HaberesGraSV ;
      private decimal AV18ImponDeduc ;
      private decimal AV25OtrasDeduc ;
      private decimal AV26Retenciones ;
      private decimal A579HMovImpGrI ;
      private decimal A577HMovImp ;
      private string scmdbuf ;
      private string A12TLId ;
      private string A898TLAdelanto ;
      private string A592HConClase ;
      private DateTime AV9FecInicio ;
      private DateTime AV8FecFin ;
      private DateTime AV16FecInicioAux ;
      private DateTime AV15FecFinAux ;
      private DateTime A567HPLFch ;
      private bool AV30HayImportesGravadosIRPF ;
      private bool n898TLAdelanto ;
      private bool n592HConClase ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private short[] aP3_VecConcep ;
      private decimal[][] aP4_ImponMontep ;
      private decimal[][] aP5_ImponIrpf ;
      private decimal[][] aP6_ImponIRNR ;
      private IDataStoreProvider pr_default ;
      private int[] P00402_A81FunId ;
      private string[] P00402_A12TLId ;
      private string[] P00402_A898TLAdelanto ;
      private bool[] P00402_n898TLAdelanto ;
      private DateTime[] P00402_A567HPLFch ;
      private string[] P00402_A592HConClase ;
      private bool[] P00402_n592HConClase ;
      private decimal[] P00402_A579HMovImpGrI ;
      private short[] P00402_A573HConId ;
      private decimal[] P00402_A577HMovImp ;
      private int[] P00402_A568HCorLiq ;
      private short[] P00402_A569HCorLin ;
      private decimal[][] aP7_VecImportes ;
      private short aP8_HayLiquidaciones ;
      private bool aP9_HayImportesGravadosIRPF ;
   }

   public class pfunres353__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, shared by all instances and built on the first getCursors call.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] displayCursordef1;
            displayCursordef1 = new Object[]{
            new ParDef("@FunId",GXType.Int32,9,0) ,
            new ParDef("@AV16FecInicioAux",GXType.Date,8,0) ,
            new ParDef("@AV15FecFinAux",GXType.Date,8,0)
            };
            // Binds three parameters in order, FunId, window start and window end, with both dates
            // compared inclusively against HPLFch. Rows whose TipLiqui has TLAdelanto 'S' or whose
            // TLId is '@' are left out; under SQL comparison a NULL TLAdelanto also fails the <>
            // test and is dropped.
            def= new CursorDef[] {
                new CursorDef("P00402", "SELECT T1.[FunId], T1.[TLId], T2.[TLAdelanto], T1.[HPLFch], T3.[ConClase] AS HConClase, T1.[HMovImpGrI], T1.[HConId] AS HConId, T1.[HMovImp], T1.[HCorLiq], T1.[HCorLin] FROM (([Historia] T1 WITH (NOLOCK) INNER JOIN [TipLiqui] T2 WITH (NOLOCK) ON T2.[TLId] = T1.[TLId]) INNER JOIN [Concept] T3 WITH (NOLOCK) ON T3.[ConId] = T1.[HConId]) WHERE (T1.[FunId] = @FunId and T1.[HPLFch] >= @AV16FecInicioAux) AND (T2.[TLAdelanto] <> 'S') AND (T1.[TLId] <> '@') AND (T1.[HPLFch] <= @AV15FecFinAux) ORDER BY T1.[FunId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,displayCursordef1, 100,GxCacheFrequency.OFF,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Buffers 0..11 follow select columns 1..10, with NULL flags after TLAdelanto and
               // the class; the date is read through getGXDate.
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 1);
                  ((string[]) buf[2])[0] = rslt.getString(3, 1);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDate(4);
                  ((string[]) buf[5])[0] = rslt.getString(5, 1);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  ((decimal[]) buf[7])[0] = rslt.getDecimal(6);
                  ((short[]) buf[8])[0] = rslt.getShort(7);
                  ((decimal[]) buf[9])[0] = rslt.getDecimal(8);
                  ((int[]) buf[10])[0] = rslt.getInt(9);
                  ((short[]) buf[11])[0] = rslt.getShort(10);
                  return;
         }
      }

      /// <summary>
      /// Binding of the ParDef values is left to DataStoreHelperBase.
      /// </summary>
      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         base.setParameters(cursor, stmt, parms);
      }

   }

}
