/*
 * Prints one employee's IRPF form 3100: a header with company, employee and period, one row of
 * four amounts per month from the start month up to the end date, and a totals row. execute copies
 * its arguments into fields, calls initialize to allocate buffers and wire the three queries, and
 * then runs executePrivate through GxPrintReport. executePrivate reads the company, the employee
 * and eight concept parameters, and has papoimponibles and pfunres353 fill the amount arrays. It
 * then draws, moving Gx_line down by the height of each block it prints.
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
   public class arf3100_3 : GXWebReport
   {
      /// <summary>
      /// Standalone entry: creates its own context and loads the data stores, and IsMain makes
      /// cleanup close the connections afterwards.
      /// </summary>
      public arf3100_3( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Runs inside a caller's context; IsMain false leaves that context's connections open at
      /// cleanup.
      /// </summary>
      public arf3100_3( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// All three arguments are by reference and copied back after printing, so a caller passing a
      /// month outside 1 to 12 gets 1 back.
      /// </summary>
      public void execute( ref int aP0_FunId ,
                           ref DateTime aP1_FecHasta ,
                           ref int aP2_MesDesde )
      {
         this.AV2FunId = aP0_FunId;
         this.AV3FecHasta = aP1_FecHasta;
         this.AV4MesDesde = aP2_MesDesde;
         initialize();
         GxPrintReport( 1, executePrivate) ;
         aP0_FunId=this.AV2FunId;
         aP1_FecHasta=this.AV3FecHasta;
         aP2_MesDesde=this.AV4MesDesde;
      }

      void executePrivate( )
      {
         // Any start month outside 1 to 12 falls back to January.
         if ( ( AV4MesDesde < 1 ) || ( AV4MesDesde > 12 ) )
         {
            AV4MesDesde = 1;
         }
         // The period starts on the 1st of the start month in the end date's year; with the end
         // date in month 6 and start month 3, it begins on the 1st of month 3. A start month after
         // the end date's month gives a start after the end, and then no month row prints.
         AV5FecDesde = context.localUtil.YMDToD( DateTimeUtil.Year( AV3FecHasta), AV4MesDesde, 1);
         /* Using cursor P00312 */
         pr_default.execute(0);
         // Only the first configuration row is used; break leaves the loop after copying it, and
         // if none exists the company name and RUT print empty.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1CfId = P00312_A1CfId[0];
            A2CfEmpresa = P00312_A2CfEmpresa[0];
            A3CfRUC = P00312_A3CfRUC[0];
            AV6CfEmpresa = A2CfEmpresa;
            AV7CfRUC = A3CfRUC;
            break;
         }
         pr_default.close(0);
         /* Using cursor P00313 */
         pr_default.execute(1, new Object[] {AV2FunId});
         // Same pattern for the employee: an unknown FunId leaves name and document empty but the
         // form still prints.
         while ( (pr_default.getStatus(1) != 101) )
         {
            A81FunId = P00313_A81FunId[0];
            A82FunApeNom = P00313_A82FunApeNom[0];
            A83FunDocumNr = P00313_A83FunDocumNr[0];
            AV8FunApeNom = A82FunApeNom;
            AV9FunDocumNr = A83FunDocumNr;
            break;
         }
         pr_default.close(1);
         /* Using cursor P00314 */
         pr_default.execute(2);
         // Reads every parameter row, indices 1 to 8 by the query's filter, into slot index-1 of
         // the 8-slot concept vector; an index with no row leaves its slot at 0.
         while ( (pr_default.getStatus(2) != 101) )
         {
            A4ParIndice = P00314_A4ParIndice[0];
            A5ParValorNu = P00314_A5ParValorNu[0];
            AV10VecConcep[A4ParIndice-1] = (short)(A5ParValorNu);
            pr_default.readNext(2);
         }
         pr_default.close(2);
         // papoimponibles fills the three 99-by-2 arrays allocated in initialize, which pfunres353
         // then receives together with the concept vector.
         new papoimponibles(context ).execute( ref  AV11ImponMontep, ref  AV12ImponIRPF, ref  AV13ImponIRNR) ;
         // pfunres353 returns the amount matrix read below as [row][column] with four columns, and
         // the flag that, when 0, prints the no-liquidations note.
         new pfunres353(context ).execute(  AV2FunId,  AV5FecDesde,  AV3FecHasta, ref  AV10VecConcep, ref  AV11ImponMontep, ref  AV12ImponIRPF, ref  AV13ImponIRNR, out  AV14VecImportes, out  AV15HayLiquidaciones, out  AV16HayImportesGravadosIRPF) ;
         // Reserves 150 units for the header block; everything below is drawn relative to Gx_line,
         // which advances by the same 150 only after the block is drawn.
         H310( false, 150) ;
         getPrinter().GxAttris("Arial", 11, true, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
         getPrinter().GxDrawText(Titulo( ), 40, Gx_line+0, 780, Gx_line+18, 1, 0, 0, 0) ;
         getPrinter().GxAttris("Arial", 9, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
         getPrinter().GxDrawText("Empresa "+StringUtil.RTrim( AV6CfEmpresa), 40, Gx_line+30, 520, Gx_line+45, 0, 0, 0, 0) ;
         getPrinter().GxDrawText("RUT "+StringUtil.RTrim( AV7CfRUC), 520, Gx_line+30, 780, Gx_line+45, 2, 0, 0, 0) ;
         getPrinter().GxDrawText("Funcionario "+StringUtil.Trim( StringUtil.Str( (decimal)(AV2FunId), 9, 0))+" "+StringUtil.RTrim( AV8FunApeNom), 40, Gx_line+50, 520, Gx_line+65, 0, 0, 0, 0) ;
         getPrinter().GxDrawText("Documento "+StringUtil.RTrim( AV9FunDocumNr), 520, Gx_line+50, 780, Gx_line+65, 2, 0, 0, 0) ;
         getPrinter().GxDrawText("Período "+context.localUtil.DToC( AV5FecDesde, 2, "/")+" - "+context.localUtil.DToC( AV3FecHasta, 2, "/"), 40, Gx_line+70, 520, Gx_line+85, 0, 0, 0, 0) ;
         getPrinter().GxAttris("Arial", 9, true, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
         getPrinter().GxDrawText("Mes", 40, Gx_line+120, 140, Gx_line+135, 0, 0, 0, 0) ;
         getPrinter().GxDrawText("Gravado IRPF", 150, Gx_line+120, 300, Gx_line+135, 2, 0, 0, 0) ;
         getPrinter().GxDrawText("Aportes", 310, Gx_line+120, 460, Gx_line+135, 2, 0, 0, 0) ;
         getPrinter().GxDrawText("Otras deducciones", 470, Gx_line+120, 620, Gx_line+135, 2, 0, 0, 0) ;
         getPrinter().GxDrawText("Retenciones", 630, Gx_line+120, 780, Gx_line+135, 2, 0, 0, 0) ;
         getPrinter().GxDrawLine(40, Gx_line+138, 780, Gx_line+138, 1, 0, 0, 0) ;
         Gx_OldLine = Gx_line;
         Gx_line = (int)(Gx_line+150);
         AV17Mes = AV5FecDesde;
         AV18i = 1;
         // A month prints only if its last day is not after the end date, and never more than 12
         // rows; with the end date on the 15th of month 6 and start month 1, months 1 to 5 print
         // and month 6 does not.
         while ( ( DateTimeUtil.ResetTime( DateTimeUtil.DateEndOfMonth( AV17Mes)) <= DateTimeUtil.ResetTime( AV3FecHasta) ) && ( AV18i <= 12 ) )
         {
            AV19j = 1;
            while ( AV19j <= 4 )
            {
               // Each row shows a column's value minus the previous row's, and AV20Total keeps the
               // latest value; a column holding 100, 250, 400 prints 100, 150, 150.
               AV21Importe[AV19j-1] = (decimal)(AV14VecImportes[AV18i-1][AV19j-1]-AV20Total[AV19j-1]);
               AV20Total[AV19j-1] = AV14VecImportes[AV18i-1][AV19j-1];
               AV19j = (short)(AV19j+1);
            }
            H310( false, 16) ;
            getPrinter().GxAttris("Arial", 9, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
            // Month padded to two digits, then a slash and the four-digit year; month 3 prints as
            // 03/ followed by the year.
            getPrinter().GxDrawText(StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( AV17Mes)), 2, 0)), 2, "0")+"/"+StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( AV17Mes)), 4, 0)), 40, Gx_line+0, 140, Gx_line+15, 0, 0, 0, 0) ;
            // The picture suppresses leading zeros and LTrim drops the leading blanks, so 1234.5
            // prints as 1234.50.
            getPrinter().GxDrawText(StringUtil.LTrim( context.localUtil.Format( AV21Importe[0], "ZZZZZZZZZZ9.99")), 150, Gx_line+0, 300, Gx_line+15, 2, 0, 0, 0) ;
            getPrinter().GxDrawText(StringUtil.LTrim( context.localUtil.Format( AV21Importe[1], "ZZZZZZZZZZ9.99")), 310, Gx_line+0, 460, Gx_line+15, 2, 0, 0, 0) ;
            getPrinter().GxDrawText(StringUtil.LTrim( context.localUtil.Format( AV21Importe[2], "ZZZZZZZZZZ9.99")), 470, Gx_line+0, 620, Gx_line+15, 2, 0, 0, 0) ;
            getPrinter().GxDrawText(StringUtil.LTrim( context.localUtil.Format( AV21Importe[3], "ZZZZZZZZZZ9.99")), 630, Gx_line+0, 780, Gx_line+15, 2, 0, 0, 0) ;
            Gx_OldLine = Gx_line;
            Gx_line = (int)(Gx_line+16);
            // Adding one day to the month's last day lands on the 1st of the next month.
            AV17Mes = DateTimeUtil.DAdd( DateTimeUtil.DateEndOfMonth( AV17Mes), 1);
            AV18i = (short)(AV18i+1);
         }
         // The totals block gets 60 units: the rule, the Total row and, when there were no
         // liquidations, a note 30 units below.
         H310( false, 60) ;
         getPrinter().GxDrawLine(40, Gx_line+2, 780, Gx_line+2, 1, 0, 0, 0) ;
         getPrinter().GxAttris("Arial", 9, true, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
         getPrinter().GxDrawText("Total", 40, Gx_line+6, 140, Gx_line+21, 0, 0, 0, 0) ;
         // AV20Total holds the last printed row's values, which equal the sum of the printed rows
         // since each row is a difference from the one before; with no month printed all four are
         // 0.
         getPrinter().GxDrawText(StringUtil.LTrim( context.localUtil.Format( AV20Total[0], "ZZZZZZZZZZ9.99")), 150, Gx_line+6, 300, Gx_line+21, 2, 0, 0, 0) ;
         getPrinter().GxDrawText(StringUtil.LTrim( context.localUtil.Format( AV20Total[1], "ZZZZZZZZZZ9.99")), 310, Gx_line+6, 460, Gx_line+21, 2, 0, 0, 0) ;
         getPrinter().GxDrawText(StringUtil.LTrim( context.localUtil.Format( AV20Total[2], "ZZZZZZZZZZ9.99")), 470, Gx_line+6, 620, Gx_line+21, 2, 0, 0, 0) ;
         getPrinter().GxDrawText(StringUtil.LTrim( context.localUtil.Format( AV20Total[3], "ZZZZZZZZZZ9.99")), 630, Gx_line+6, 780, Gx_line+21, 2, 0, 0, 0) ;
         if ( AV15HayLiquidaciones == 0 )
         {
            getPrinter().GxAttris("Arial", 9, false, true, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
            getPrinter().GxDrawText("Sin liquidaciones en el período", 40, Gx_line+30, 780, Gx_line+45, 0, 0, 0, 0) ;
         }
         Gx_OldLine = Gx_line;
         Gx_line = (int)(Gx_line+60);
         /* Print footer for last page */
         ToSkip = (int)(P_lines+1);
         H310( true, 0) ;
      }

      /* The versions 2 of the form (arf3100_2, arf3100_2_ant) print the same months and change only the title */
      protected virtual string Titulo( )
      {
         return "FORMULARIO 3100 - IRPF" ;
      }

      protected void H310( bool bFoot ,
                           int Inc )
      {
         // Each block calls this with its height before drawing; bFoot true with 0 is used only
         // for the closing footer.
         GxSkipLines( bFoot, Inc) ;
      }

      /// <summary>
      /// Connections are closed only for a standalone run, since a shared context belongs to its
      /// caller.
      /// </summary>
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
         // Resets every field, so a second execute on the same instance starts from blank values
         // and zeroed totals.
         AV5FecDesde = DateTime.MinValue;
         AV6CfEmpresa = "";
         AV7CfRUC = "";
         AV8FunApeNom = "";
         AV9FunDocumNr = "";
         AV10VecConcep = new short[8];
         // Rows of two values, 99 of them, the shape papoimponibles and pfunres353 exchange; each
         // row is allocated in the loop below.
         AV11ImponMontep = new decimal[99][];
         AV12ImponIRPF = new decimal[99][];
         AV13ImponIRNR = new decimal[99][];
         for ( GX_I = 0 ; (GX_I<99); GX_I = (int)(GX_I+1) )
         {
            AV11ImponMontep[GX_I] = new decimal[2];
            AV12ImponIRPF[GX_I] = new decimal[2];
            AV13ImponIRNR[GX_I] = new decimal[2];
         }
         AV20Total = new decimal[4];
         AV21Importe = new decimal[4];
         AV17Mes = DateTime.MinValue;
         scmdbuf = "";
         P00312_A1CfId = new short[1] ;
         P00312_A2CfEmpresa = new string[] {""} ;
         P00312_A3CfRUC = new string[] {""} ;
         P00313_A81FunId = new int[1] ;
         P00313_A82FunApeNom = new string[] {""} ;
         P00313_A83FunDocumNr = new string[] {""} ;
         P00314_A4ParIndice = new short[1] ;
         P00314_A5ParValorNu = new decimal[1] ;
         A2CfEmpresa = "";
         A3CfRUC = "";
         A82FunApeNom = "";
         A83FunDocumNr = "";
         // Each inner array lists one query's buffers in the order getResults of
         // arf3100_3__default fills them, so buf[0], buf[1] and on line up with the select's
         // columns; reordering either side misplaces values.
         pr_default = new DataStoreProvider(context, new arf3100_3__default(),
            new Object[][] {
                new Object[] {
               P00312_A1CfId, P00312_A2CfEmpresa, P00312_A3CfRUC
               }
               , new Object[] {
               P00313_A81FunId, P00313_A82FunApeNom, P00313_A83FunDocumNr
               }
               , new Object[] {
               P00314_A4ParIndice, P00314_A5ParValorNu
               }
            }
         );
         /* GeneXus formulas. */
         Gx_line = 0;
         context.Gx_err = 0;
      }

      private short AV15HayLiquidaciones ;
      private short AV18i ;
      private short AV19j ;
      private short A1CfId ;
      private short A4ParIndice ;
      /// <summary>
      /// Eight concept codes from the IRPF parameters, slot n-1 holding index n.
      /// </summary>
      private short[] AV10VecConcep ;
      private int AV2FunId ;
      private int AV4MesDesde ;
      private int A81FunId ;
      private int GX_I ;
      private decimal A5ParValorNu ;
      /// <summary>
      /// Latest value of each of the four columns; it starts at 0, so the first row shows its full
      /// value.
      /// </summary>
      private decimal[] AV20Total ;
      private decimal[] AV21Importe ;
      private decimal[][] AV11ImponMontep ;
      private decimal[][] AV12ImponIRPF ;
      private decimal[][] AV13ImponIRNR ;
      private decimal[][] AV14VecImportes ;
      private string scmdbuf ;
      private string A2CfEmpresa ;
      private string A3CfRUC ;
      private string A82FunApeNom ;
      private string A83FunDocumNr ;
      private string AV6CfEmpresa ;
      private string AV7CfRUC ;
      private string AV8FunApeNom ;
      private string AV9FunDocumNr ;
      private DateTime AV3FecHasta ;
      private DateTime AV5FecDesde ;
      private DateTime AV17Mes ;
      private bool AV16HayImportesGravadosIRPF ;
      private IDataStoreProvider pr_default ;
      private short[] P00312_A1CfId ;
      private string[] P00312_A2CfEmpresa ;
      private string[] P00312_A3CfRUC ;
      private int[] P00313_A81FunId ;
      private string[] P00313_A82FunApeNom ;
      private string[] P00313_A83FunDocumNr ;
      private short[] P00314_A4ParIndice ;
      private decimal[] P00314_A5ParValorNu ;
   }

   /// <summary>
   /// Declares the report's three queries once, into a static array shared by every instance, and
   /// copies each fetched row into the buffers wired in initialize.
   /// </summary>
   public class arf3100_3__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
       };
    }

    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP00312;
          prmP00312 = new Object[] {
          };
          Object[] prmP00313;
          prmP00313 = new Object[] {
          new ParDef("@AV2FunId",GXType.Int32,9,0)
          };
          Object[] prmP00314;
          prmP00314 = new Object[] {
          };
          // P00312 reads the configuration row with CfId 0 and P00313 the employee by FunId;
          // P00314 returns the parameter rows with indices 1 to 8, ordered by index.
          def= new CursorDef[] {
              new CursorDef("P00312", "SELECT [CfId], [CfEmpresa], [CfRUC] FROM [Configur] WITH (NOLOCK) WHERE [CfId] = 0 ORDER BY [CfId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00312, 1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("P00313", "SELECT [FunId], [FunApeNom], [FunDocumNr] FROM [Funciona] WITH (NOLOCK) WHERE [FunId] = @AV2FunId ORDER BY [FunId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00313, 1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("P00314", "SELECT [ParIndice], [ParValorNu] FROM [Parametr] WITH (NOLOCK) WHERE ([ParTabla] = 'IRPF' and [ParParamet] = 'Concep353') AND ([ParIndice] >= 1 and [ParIndice] <= 8) ORDER BY [ParTabla], [ParParamet], [ParIndice] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00314, 100, GxCacheFrequency.OFF ,false,false )
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       // Each case writes only slot 0 of each buffer, so the report sees one row at a time and
       // must copy it before the next read.
       switch ( cursor )
       {
             case 0 :
                ((short[]) buf[0])[0] = rslt.getShort(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 50);
                ((string[]) buf[2])[0] = rslt.getString(3, 14);
                return;
             case 1 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 35);
                ((string[]) buf[2])[0] = rslt.getString(3, 15);
                return;
             case 2 :
                ((short[]) buf[0])[0] = rslt.getShort(1);
                ((decimal[]) buf[1])[0] = rslt.getDecimal(2);
                return;
       }
    }

 }

}
