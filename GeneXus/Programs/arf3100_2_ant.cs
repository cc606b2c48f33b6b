/*
 * Prints the same form 3100 as arf3100_3 under a different title, supplied by overriding Titulo,
 * which the base report draws at the top of the page.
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
   /* The form 3100 of arf3100_3 as its former version 2 titles it */
   public class arf3100_2_ant : arf3100_3
   {
      public arf3100_2_ant( )
      {
      }

      public arf3100_2_ant( IGxContext context ) : base( context )
      {
      }

      protected override string Titulo( )
      {
         return "FORMULARIO 3100 - IRPF (versión 2 anterior)" ;
      }

   }

}
