/*
 * Forwards eleven by-reference arguments to the procedure arrec2413, which is loaded by name
 * through ClassLoader, and hands back the values found afterwards. execute copies the arguments
 * into fields, and initialize clears only the error code. executePrivate packs the fields into
 * args in a fixed order, runs the target with this context, and unpacks args back into the fields.
 * execute finally copies the fields into the caller's ref variables. executeUdp and executeSubmit
 * are thin variants over the same fields.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
namespace GeneXus.Programs
{
   public class rrec2413 : GXProcedure
   {
      /// <summary>
      /// The parameterless form creates and owns a context and loads its data stores, then looks up
      /// the three named stores from it.
      /// </summary>
      public rrec2413( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
      }

      /// <summary>
      /// In the borrowed-context form, IsMain false keeps cleanup from closing connections the
      /// caller still uses.
      /// </summary>
      public rrec2413( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref DateTime aP0_fechaPago ,
                           ref DateTime aP1_FechaDesde ,
                           ref DateTime aP2_FechaHasta ,
                           ref int aP3_pHCorLiq ,
                           ref int aP4_FunIdDesde ,
                           ref int aP5_FunIdHasta ,
                           ref short aP6_cobIdDesde ,
                           ref short aP7_cobIdHasta ,
                           ref short aP8_SinCorreoE ,
                           ref short aP9_AgAutorizada ,
                           ref short aP10_ImprimeFechaLiquidacion )
      {
         this.AV2fechaPago = aP0_fechaPago;
         this.AV3FechaDesde = aP1_FechaDesde;
         this.AV4FechaHasta = aP2_FechaHasta;
         this.AV5pHCorLiq = aP3_pHCorLiq;
         this.AV6FunIdDesde = aP4_FunIdDesde;
         this.AV7FunIdHasta = aP5_FunIdHasta;
         this.AV8cobIdDesde = aP6_cobIdDesde;
         this.AV9cobIdHasta = aP7_cobIdHasta;
         this.AV10SinCorreoE = aP8_SinCorreoE;
         this.AV11AgAutorizada = aP9_AgAutorizada;
         this.AV12ImprimeFechaLiquidacion = aP10_ImprimeFechaLiquidacion;
         // initialize resets only Gx_err, so the fields just set are kept for executePrivate.
         initialize();
         executePrivate();
         aP0_fechaPago=this.AV2fechaPago;
         aP1_FechaDesde=this.AV3FechaDesde;
         aP2_FechaHasta=this.AV4FechaHasta;
         aP3_pHCorLiq=this.AV5pHCorLiq;
         aP4_FunIdDesde=this.AV6FunIdDesde;
         aP5_FunIdHasta=this.AV7FunIdHasta;
         aP6_cobIdDesde=this.AV8cobIdDesde;
         aP7_cobIdHasta=this.AV9cobIdHasta;
         aP8_SinCorreoE=this.AV10SinCorreoE;
         aP9_AgAutorizada=this.AV11AgAutorizada;
         aP10_ImprimeFechaLiquidacion=this.AV12ImprimeFechaLiquidacion;
      }

      /// <summary>
      /// Takes ten arguments. The eleventh ref slot is this instance's aP10_ImprimeFechaLiquidacion
      /// field, so it carries that field's value into the call, 0 on a new instance, and the call
      /// writes the result back into it.
      /// </summary>
      public short executeUdp( ref DateTime aP0_fechaPago ,
                               ref DateTime aP1_FechaDesde ,
                               ref DateTime aP2_FechaHasta ,
                               ref int aP3_pHCorLiq ,
                               ref int aP4_FunIdDesde ,
                               ref int aP5_FunIdHasta ,
                               ref short aP6_cobIdDesde ,
                               ref short aP7_cobIdHasta ,
                               ref short aP8_SinCorreoE ,
                               ref short aP9_AgAutorizada )
      {
         execute(ref aP0_fechaPago, ref aP1_FechaDesde, ref aP2_FechaHasta, ref aP3_pHCorLiq, ref aP4_FunIdDesde, ref aP5_FunIdHasta, ref aP6_cobIdDesde, ref aP7_cobIdHasta, ref aP8_SinCorreoE, ref aP9_AgAutorizada, ref aP10_ImprimeFechaLiquidacion);
         // Returns the eleventh value as the call left it.
         return AV12ImprimeFechaLiquidacion ;
      }

      public void executeSubmit( ref DateTime aP0_fechaPago ,
                                 ref DateTime aP1_FechaDesde ,
                                 ref DateTime aP2_FechaHasta ,
                                 ref int aP3_pHCorLiq ,
                                 ref int aP4_FunIdDesde ,
                                 ref int aP5_FunIdHasta ,
                                 ref short aP6_cobIdDesde ,
                                 ref short aP7_cobIdHasta ,
                                 ref short aP8_SinCorreoE ,
                                 ref short aP9_AgAutorizada ,
                                 ref short aP10_ImprimeFechaLiquidacion )
      {
         rrec2413 objrrec2413;
         // The queued work runs on a separate instance with its own context, and its ref results
         // are not copied back here.
         objrrec2413 = new rrec2413();
         objrrec2413.AV2fechaPago = aP0_fechaPago;
         objrrec2413.AV3FechaDesde = aP1_FechaDesde;
         objrrec2413.AV4FechaHasta = aP2_FechaHasta;
         objrrec2413.AV5pHCorLiq = aP3_pHCorLiq;
         objrrec2413.AV6FunIdDesde = aP4_FunIdDesde;
         objrrec2413.AV7FunIdHasta = aP5_FunIdHasta;
         objrrec2413.AV8cobIdDesde = aP6_cobIdDesde;
         objrrec2413.AV9cobIdHasta = aP7_cobIdHasta;
         objrrec2413.AV10SinCorreoE = aP8_SinCorreoE;
         objrrec2413.AV11AgAutorizada = aP9_AgAutorizada;
         objrrec2413.AV12ImprimeFechaLiquidacion = aP10_ImprimeFechaLiquidacion;
         objrrec2413.context.SetSubmitInitialConfig(context);
         objrrec2413.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objrrec2413);
         // These ref values are whatever this instance's fields already held, not results of the
         // queued run.
         aP0_fechaPago=this.AV2fechaPago;
         aP1_FechaDesde=this.AV3FechaDesde;
         aP2_FechaHasta=this.AV4FechaHasta;
         aP3_pHCorLiq=this.AV5pHCorLiq;
         aP4_FunIdDesde=this.AV6FunIdDesde;
         aP5_FunIdHasta=this.AV7FunIdHasta;
         aP6_cobIdDesde=this.AV8cobIdDesde;
         aP7_cobIdHasta=this.AV9cobIdHasta;
         aP8_SinCorreoE=this.AV10SinCorreoE;
         aP9_AgAutorizada=this.AV11AgAutorizada;
         aP10_ImprimeFechaLiquidacion=this.AV12ImprimeFechaLiquidacion;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((rrec2413)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged and then rethrown on the pool thread.
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // The order is the contract with the target's execute: positions 0 to 10 must match its
         // parameter list.
         args = new Object[] {AV2fechaPago,AV3FechaDesde,AV4FechaHasta,AV5pHCorLiq,AV6FunIdDesde,AV7FunIdHasta,AV8cobIdDesde,AV9cobIdHasta,AV10SinCorreoE,AV11AgAutorizada,AV12ImprimeFechaLiquidacion} ;
         // Creates arrec2413 from GeneXus.Programs with this context as the constructor argument
         // and calls its execute with args. The code that follows reads the results from the same
         // array.
         ClassLoader.Execute("arrec2413","GeneXus.Programs","arrec2413", new Object[] {context }, "execute", args);
         // Copies back only when the array still holds all eleven slots; otherwise the fields keep
         // the values that were sent.
         if ( ( args != null ) && ( args.Length == 11 ) )
         {
            // Each cast unboxes, so a slot must hold exactly the listed type or an
            // InvalidCastException is thrown. For example, a boxed int in slot 6 would fail the
            // short cast.
            AV2fechaPago = (DateTime)(args[0]) ;
            AV3FechaDesde = (DateTime)(args[1]) ;
            AV4FechaHasta = (DateTime)(args[2]) ;
            AV5pHCorLiq = (int)(args[3]) ;
            AV6FunIdDesde = (int)(args[4]) ;
            AV7FunIdHasta = (int)(args[5]) ;
            AV8cobIdDesde = (short)(args[6]) ;
            AV9cobIdHasta = (short)(args[7]) ;
            AV10SinCorreoE = (short)(args[8]) ;
            AV11AgAutorizada = (short)(args[9]) ;
            AV12ImprimeFechaLiquidacion = (short)(args[10]) ;
         }
         // cleanup closes cursors and any owned connections but calls no ExitApp.
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      /// <summary>
      /// Empty because this procedure opens no cursors of its own.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private DateTime AV2fechaPago ;
      private DateTime AV3FechaDesde ;
      private DateTime AV4FechaHasta ;
      private int AV5pHCorLiq ;
      private int AV6FunIdDesde ;
      private int AV7FunIdHasta ;
      private short AV8cobIdDesde ;
      private short AV9cobIdHasta ;
      private short AV10SinCorreoE ;
      private short AV11AgAutorizada ;
      /// <summary>
      /// Used only as the eleventh ref slot in executeUdp, so it is set only by the write-back of
      /// that call.
      /// </summary>
      private short aP10_ImprimeFechaLiquidacion ;
      private short AV12ImprimeFechaLiquidacion ;
      private GeneXus.Data.IGxDataStore dsTELLAVIO_MASTER ;
      private GeneXus.Data.IGxDataStore dsMaster ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      private DateTime aP0_fechaPago ;
      private DateTime aP1_FechaDesde ;
      private DateTime aP2_FechaHasta ;
      private int aP3_pHCorLiq ;
      private int aP4_FunIdDesde ;
      private int aP5_FunIdHasta ;
      private short aP6_cobIdDesde ;
      private short aP7_cobIdHasta ;
      private short aP8_SinCorreoE ;
      private short aP9_AgAutorizada ;
	  /// <summary>
	  /// Rebuilt on every executePrivate, it holds the packed arguments between the target call and
	  /// the copy-back.
	  /// </summary>
	  private object[] args ;
   }

}
