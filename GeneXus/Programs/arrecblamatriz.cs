/*
 * Prints the receipt of arrec2413 framed in boxes: one rectangle around the header area, another
 * around the Concepto and Importe headings, and a third around the totals. Concepts are printed by
 * the inherited S131, since it is not overridden here.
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
   /* The receipt of arrec2413 in a framed matrix */
   public class arrecblamatriz : arrec2413
   {
      public arrecblamatriz( )
      {
      }

      public arrecblamatriz( IGxContext context ) : base( context )
      {
      }

      protected override string Titulo( )
      {
         return "RECIBO DE HABERES - MATRIZ" ;
      }

      protected override void S121( )
      {
         /* 'CIERRAENCABEZADO' Routine */
         getPrinter().GxDrawRect(30, Gx_line-4, 790, Gx_line+102, 1, 0, 0, 0, 0, 255, 255, 255) ;
         getPrinter().GxAttris("Arial", 9, true, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
         getPrinter().GxDrawText("Concepto", 40, Gx_line+104, 560, Gx_line+119, 0, 0, 0, 0) ;
         getPrinter().GxDrawText("Importe", 600, Gx_line+104, 780, Gx_line+119, 2, 0, 0, 0) ;
         // This box spans Gx_line+102 to +120, so its top edge sits on the bottom edge of the
         // header box drawn first and the two frames touch.
         getPrinter().GxDrawRect(30, Gx_line+102, 790, Gx_line+120, 1, 0, 0, 0, 0, 255, 255, 255) ;
      }

      protected override void S141( )
      {
         /* 'ABRETOTALES' Routine */
         H260( false, 60) ;
         // The totals frame is drawn after H260 has been called with 60.
         getPrinter().GxDrawRect(30, Gx_line+4, 790, Gx_line+30, 1, 0, 0, 0, 0, 255, 255, 255) ;
      }

   }

}
