/*
 * Prints the receipt of arrec2413 with an image file, named by the caller, drawn behind the top of
 * each employee's receipt. execute stores the file name and then runs the base report. The base
 * execute calls the overridden initialize, which resolves that name to an absolute path, and the
 * base loop calls S111 once per employee.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Printer;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   /* The receipt of arrec2413 printed over a template image (NomPlantilla) */
   public class aprecpgrafico : arrec2413
   {
      public aprecpgrafico( )
      {
      }

      public aprecpgrafico( IGxContext context ) : base( context )
      {
      }

      /// <summary>
      /// Takes the base report's arguments in another order, with the file name first; only
      /// fechaPago is passed back to the caller.
      /// </summary>
      public void execute( string aP0_NomPlantilla ,
                           DateTime aP1_FechaDesde ,
                           DateTime aP2_FechaHasta ,
                           int aP3_pHCorLiq ,
                           ref DateTime aP4_fechaPago ,
                           int aP5_FunIdDesde ,
                           int aP6_FunIdHasta ,
                           short aP7_cobIdDesde ,
                           short aP8_cobIdHasta ,
                           short aP9_SinCorreoE ,
                           short aP10_AgAutorizada ,
                           short aP11_ImprimeFechaLiquidacion )
      {
         // Must be set before base.execute, because that call runs initialize, which reads this
         // name to locate the file.
         this.AV19NomPlantilla = aP0_NomPlantilla;
         base.execute( ref aP4_fechaPago, ref aP1_FechaDesde, ref aP2_FechaHasta, ref aP3_pHCorLiq, ref aP5_FunIdDesde, ref aP6_FunIdHasta, ref aP7_cobIdDesde, ref aP8_cobIdHasta, ref aP9_SinCorreoE, ref aP10_AgAutorizada, ref aP11_ImprimeFechaLiquidacion) ;
      }

      /// <summary>
      /// Runs before the header text is drawn, so the image, spanning 500 units down from the
      /// current line, lies under it.
      /// </summary>
      protected override void S111( )
      {
         /* 'DIBUJAFONDO' Routine */
         getPrinter().GxDrawBitMap(AV21Plantilla, 30, Gx_line+0, 790, Gx_line+500) ;
      }

      public override void initialize( )
      {
         base.initialize();
         // The file name is resolved against the context's physical path, giving GxDrawBitMap an
         // absolute name.
         AV20File = new GxFile(context.GetPhysicalPath());
         AV20File.Source = AV19NomPlantilla;
         AV21Plantilla = AV20File.GetAbsoluteName();
      }

      private string AV19NomPlantilla ;
      private string AV21Plantilla ;
      private GxFile AV20File ;
   }

}
