/*
 * Rounds a decimal to a multiple of a unit and hands the result back through the fourth ref
 * parameter. execute copies the ref arguments into fields, runs executePrivate on this instance
 * and copies the fields back. executeSubmit fills a new instance and queues it on the thread pool.
 * executePrivate divides the value by the unit, adjusts the integer part according to the mode and
 * multiplies by the unit again.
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
   public class predond : GXProcedure
   {
      public predond( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         // IsMain marks an instance that created its own context; cleanup closes connections only
         // in that case, and the constructor that takes a context leaves them open.
         IsMain = true;
         context.SetDefaultTheme( "GenteagCarmine") ;
      }

      public predond( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref decimal aP0_Valor ,
                            ref decimal aP1_Unidad ,
                            ref short aP2_Modo ,
                            ref decimal aP3_Resultado )
      {
         this.AV8Valor = aP0_Valor;
         this.AV9Unidad = aP1_Unidad;
         this.AV10Modo = aP2_Modo;
         this.AV11Resultado = aP3_Resultado;
         initialize();
         executePrivate();
         aP0_Valor=this.AV8Valor;
         aP1_Unidad=this.AV9Unidad;
         aP2_Modo=this.AV10Modo;
         aP3_Resultado=this.AV11Resultado;
      }

      public void executeSubmit( ref decimal aP0_Valor ,
                                  ref decimal aP1_Unidad ,
                                  ref short aP2_Modo ,
                                  ref decimal aP3_Resultado )
      {
         predond objpredond;
         objpredond = new predond();
         objpredond.AV8Valor = aP0_Valor;
         objpredond.AV9Unidad = aP1_Unidad;
         objpredond.AV10Modo = aP2_Modo;
         objpredond.AV11Resultado = aP3_Resultado;
         // The new instance was built with a context of its own, so it takes the submitting
         // context's configuration before it is initialized and queued.
         objpredond.context.SetSubmitInitialConfig(context);
         objpredond.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpredond);
         aP0_Valor=this.AV8Valor;
         aP1_Unidad=this.AV9Unidad;
         aP2_Modo=this.AV10Modo;
         aP3_Resultado=this.AV11Resultado;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((predond)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            // The failure is written to the event log on the worker thread and then rethrown.
            throw;
         }
      }

      void executePrivate( )
      {
         /* Modo: 0 = al mas cercano, 1 = hacia arriba, 2 = hacia abajo */
         if ( AV9Unidad <= Convert.ToDecimal( 0 ) )
         {
            // A unit of zero or below becomes 1, so the division below never divides by zero and
            // the value is rounded to a whole number.
            AV9Unidad = 1;
         }
         AV12Cociente = (decimal)(AV8Valor/ (decimal)(AV9Unidad));
         // AV13Entero starts as the integer part of the quotient; modes 1 and 0 may move it by
         // one, and any other mode, 2 included, keeps it.
         AV13Entero = NumberUtil.Int( AV12Cociente);
         if ( AV10Modo == 1 )
         {
            if ( AV12Cociente != AV13Entero )
            {
               // A fraction moves a positive quotient up by one and a negative one not at all:
               // value 7, unit 5 gives 1.4, integer 1, then 2, result 10.
               AV13Entero = (decimal)(AV13Entero+(AV12Cociente>0 ? 1 : 0));
            }
         }
         else if ( AV10Modo == 0 )
         {
            // The integer moves one step away from zero when the fraction is 0.5 or more in size:
            // value 8, unit 5 gives 1.6, so 2 and result 10, while value 7 gives 1.4 and stays at
            // 5.
            if ( Math.Abs( AV12Cociente-AV13Entero) >= 0.5m )
            {
               AV13Entero = (decimal)(AV13Entero+(AV12Cociente>0 ? 1 : -1));
            }
         }
         // The unit used here is the replaced one when the caller passed zero or less, and it is
         // also copied back to the caller.
         AV11Resultado = (decimal)(AV13Entero*AV9Unidad);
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

      private decimal AV8Valor ;
      private decimal AV9Unidad ;
      private short AV10Modo ;
      private decimal AV11Resultado ;
      private decimal AV12Cociente ;
      private decimal AV13Entero ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
   }

}
