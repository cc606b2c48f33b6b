/*
 * Prints the receipt of arrec2413 with each concept's amount in one of two columns, and a total
 * under each column. Amounts of zero or more go under earnings and negative ones under deductions.
 * The running totals AV19Haberes and AV20Descuentos are shared by the three overrides: S121 zeroes
 * them while closing the header, S131 adds to one of them per concept, and S141 prints both.
 * Correct totals therefore need S121 before the concepts and S141 after them.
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
   /* The receipt of arrec2413 with the earnings and the deductions in two columns */
   public class arrecbla2col : arrec2413
   {
      public arrecbla2col( )
      {
      }

      public arrecbla2col( IGxContext context ) : base( context )
      {
      }

      protected override string Titulo( )
      {
         return "RECIBO DE HABERES - DOS COLUMNAS" ;
      }

      protected override void S121( )
      {
         /* 'CIERRAENCABEZADO' Routine */
         AV19Haberes = 0;
         AV20Descuentos = 0;
         getPrinter().GxAttris("Arial", 9, true, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
         // The heading boxes span x 440 to 600 and 620 to 780, the same ranges S131 and S141 use
         // for the figures, so headings and amounts line up.
         getPrinter().GxDrawText("Haberes", 440, Gx_line+100, 600, Gx_line+115, 2, 0, 0, 0) ;
         getPrinter().GxDrawText("Descuentos", 620, Gx_line+100, 780, Gx_line+115, 2, 0, 0, 0) ;
         getPrinter().GxDrawLine(40, Gx_line+116, 780, Gx_line+116, 1, 0, 0, 0) ;
      }

      protected override void S131( )
      {
         /* 'IMPRIMECONCEPTO' Routine */
         if ( A577HMovImp >= Convert.ToDecimal( 0 ) )
         {
            // A zero amount lands here, in the earnings column.
            AV19Haberes = (decimal)(AV19Haberes+A577HMovImp);
            AV21Columna = 440;
         }
         else
         {
            // Subtracting a negative amount keeps the deductions total positive: an amount of
            // -150.00 adds 150.00 to AV20Descuentos and prints as 150.00 at x 620 through
            // Math.Abs.
            AV20Descuentos = (decimal)(AV20Descuentos-A577HMovImp);
            AV21Columna = 620;
         }
         getPrinter().GxDrawText(StringUtil.RTrim( A574HConDesc), 100, Gx_line+0, 430, Gx_line+15, 0, 0, 0, 0) ;
         getPrinter().GxDrawText(StringUtil.LTrim( context.localUtil.Format( Math.Abs( A577HMovImp), "ZZZZZZZZZZ9.99")), AV21Columna, Gx_line+0, AV21Columna+160, Gx_line+15, 2, 0, 0, 0) ;
      }

      protected override void S141( )
      {
         /* 'ABRETOTALES' Routine */
         H260( false, 80) ;
         getPrinter().GxDrawLine(40, Gx_line+4, 780, Gx_line+4, 1, 0, 0, 0) ;
         getPrinter().GxDrawText(StringUtil.LTrim( context.localUtil.Format( AV19Haberes, "ZZZZZZZZZZ9.99")), 440, Gx_line+10, 600, Gx_line+26, 2, 0, 0, 0) ;
         getPrinter().GxDrawText(StringUtil.LTrim( context.localUtil.Format( AV20Descuentos, "ZZZZZZZZZZ9.99")), 620, Gx_line+10, 780, Gx_line+26, 2, 0, 0, 0) ;
         Gx_OldLine = Gx_line;
         // Moves the current line down 20 past the totals, after keeping the previous position in
         // Gx_OldLine.
         Gx_line = (int)(Gx_line+20);
      }

      private decimal AV19Haberes ;
      private decimal AV20Descuentos ;
      private int AV21Columna ;
   }

}
