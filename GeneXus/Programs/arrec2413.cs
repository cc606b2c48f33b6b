/*
 * Prints one pay receipt per employee for a single liquidation. The liquidation header and the
 * company are read once. The history rows of the selected employees, ordered by employee and line,
 * are then walked with a control break that starts a new receipt whenever the employee changes.
 * Each receipt has a header, one line per concept, and a net total with the payment date and a
 * signature line. The parts that vary between layouts are virtual: Titulo, S111, S121, S131 and
 * S141, which subclasses override while this loop keeps the order in which they are called.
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
   public class arrec2413 : GXWebReport
   {
      /// <summary>
      /// Standalone entry: creates its own context and loads the data stores, and IsMain makes
      /// cleanup close the connections afterwards.
      /// </summary>
      public arrec2413( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Runs inside a caller's context; IsMain false leaves its connections open at cleanup.
      /// </summary>
      public arrec2413( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// All eleven arguments are by reference and copied back after printing; executePrivate
      /// changes none of them.
      /// </summary>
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
         // initialize runs after the fields are set and before printing, so an override of it can
         // read state prepared beforehand, as aprecpgrafico does with its file name.
         initialize();
         GxPrintReport( 1, executePrivate) ;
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

      void executePrivate( )
      {
         /* Using cursor P00262 */
         pr_default.execute(0, new Object[] {AV5pHCorLiq});
         // The header comes from an inner join with the liquidation type, so a number without a
         // matching type returns no row and its date and descriptions stay as initialize left
         // them; only the first row is taken.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A413HLCorLiq = P00262_A413HLCorLiq[0];
            A416HLFch = P00262_A416HLFch[0];
            A414HLTLId = P00262_A414HLTLId[0];
            A415HLTLDesc = P00262_A415HLTLDesc[0];
            A417HLDesc = P00262_A417HLDesc[0];
            AV15HLFch = A416HLFch;
            AV16HLTLDesc = A415HLTLDesc;
            AV17HLDesc = A417HLDesc;
            break;
         }
         pr_default.close(0);
         /* Using cursor P00263 */
         pr_default.execute(1);
         // The company is the configuration row with CfId 0; if it is absent, name and RUT print
         // empty.
         while ( (pr_default.getStatus(1) != 101) )
         {
            A1CfId = P00263_A1CfId[0];
            A2CfEmpresa = P00263_A2CfEmpresa[0];
            A3CfRUC = P00263_A3CfRUC[0];
            AV13CfEmpresa = A2CfEmpresa;
            AV14CfRUC = A3CfRUC;
            break;
         }
         pr_default.close(1);
         /* Using cursor P00264 */
         pr_default.execute(2, new Object[] {AV5pHCorLiq, AV6FunIdDesde, AV7FunIdHasta, AV8cobIdDesde, AV9cobIdHasta});
         // Rows come ordered by employee and then by line, which lets the inner loop group one
         // employee's concepts by comparing FunId with the current row.
         while ( (pr_default.getStatus(2) != 101) )
         {
            // Each pass of this outer loop prints one receipt; BRK264 records whether the inner
            // loop has already moved the cursor.
            BRK264 = false;
            A81FunId = P00264_A81FunId[0];
            A82FunApeNom = P00264_A82FunApeNom[0];
            A83FunDocumNr = P00264_A83FunDocumNr[0];
            // The net amount restarts at 0 for every employee.
            AV18Liquido = 0;
            // Putting Gx_line past the page's last line makes the next H260 start a fresh page, so
            // every receipt begins on its own page.
            Gx_line = (int)(P_lines+1);
            // Reserves 120 units for the header: its text sits at offsets up to 97, S121's rule at
            // 110, and Gx_line advances by 120 after S121.
            H260( false, 120) ;
            // S111 runs before any header text, so whatever it draws lies underneath.
            S111( ) ;
            getPrinter().GxAttris("Arial", 10, true, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
            getPrinter().GxDrawText(StringUtil.RTrim( AV13CfEmpresa), 40, Gx_line+0, 500, Gx_line+18, 0, 0, 0, 0) ;
            getPrinter().GxDrawText("RUT "+StringUtil.RTrim( AV14CfRUC), 520, Gx_line+0, 780, Gx_line+18, 2, 0, 0, 0) ;
            getPrinter().GxDrawText(Titulo( ), 40, Gx_line+20, 780, Gx_line+38, 1, 0, 0, 0) ;
            getPrinter().GxAttris("Arial", 9, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
            getPrinter().GxDrawText("Liquidación "+StringUtil.Trim( StringUtil.Str( (decimal)(AV5pHCorLiq), 6, 0))+" "+StringUtil.RTrim( AV16HLTLDesc)+" "+StringUtil.RTrim( AV17HLDesc), 40, Gx_line+42, 520, Gx_line+57, 0, 0, 0, 0) ;
            // Only the value 1 prints the liquidation date; any other value omits it.
            if ( AV12ImprimeFechaLiquidacion == 1 )
            {
               getPrinter().GxDrawText("Fecha "+context.localUtil.DToC( AV15HLFch, 2, "/"), 520, Gx_line+42, 780, Gx_line+57, 2, 0, 0, 0) ;
            }
            getPrinter().GxDrawText("Período "+context.localUtil.DToC( AV3FechaDesde, 2, "/")+" - "+context.localUtil.DToC( AV4FechaHasta, 2, "/"), 40, Gx_line+60, 520, Gx_line+75, 0, 0, 0, 0) ;
            getPrinter().GxDrawText("Funcionario "+StringUtil.Trim( StringUtil.Str( (decimal)(A81FunId), 9, 0))+" "+StringUtil.RTrim( A82FunApeNom), 40, Gx_line+82, 520, Gx_line+97, 0, 0, 0, 0) ;
            getPrinter().GxDrawText("Documento "+StringUtil.RTrim( A83FunDocumNr), 520, Gx_line+82, 780, Gx_line+97, 2, 0, 0, 0) ;
            // S121 still draws relative to the header's top, because Gx_line has not moved yet.
            S121( ) ;
            Gx_OldLine = Gx_line;
            Gx_line = (int)(Gx_line+120);
            // Starts on the row the outer loop just read and keeps reading while FunId stays the
            // same, so the first row of the next employee remains in the buffers for the next
            // outer pass.
            while ( (pr_default.getStatus(2) != 101) && ( P00264_A81FunId[0] == A81FunId ) )
            {
               A573HConId = P00264_A573HConId[0];
               A574HConDesc = P00264_A574HConDesc[0];
               A577HMovImp = P00264_A577HMovImp[0];
               A569HCorLin = P00264_A569HCorLin[0];
               // Amounts are summed with their stored signs; concept lines of 100 and -30 give a
               // net of 70.
               AV18Liquido = (decimal)(AV18Liquido+A577HMovImp);
               // Each concept line reserves 16 units; the concept id is drawn here and S131 draws
               // the rest of the line.
               H260( false, 16) ;
               getPrinter().GxAttris("Arial", 9, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
               getPrinter().GxDrawText(StringUtil.Trim( StringUtil.Str( (decimal)(A573HConId), 4, 0)), 40, Gx_line+0, 90, Gx_line+15, 2, 0, 0, 0) ;
               S131( ) ;
               Gx_OldLine = Gx_line;
               Gx_line = (int)(Gx_line+16);
               BRK264 = true;
               pr_default.readNext(2);
            }
            // S141 reserves and opens the totals block; the text below sits at offsets 10 to 51
            // and Gx_line advances 60 afterwards, so an override that drops its H260 call must
            // reserve that space itself.
            S141( ) ;
            getPrinter().GxAttris("Arial", 10, true, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
            getPrinter().GxDrawText("Líquido a cobrar", 100, Gx_line+10, 560, Gx_line+26, 0, 0, 0, 0) ;
            // Formatted like each concept's amount, with leading zeros suppressed and blanks
            // trimmed, so 70 prints as 70.00.
            getPrinter().GxDrawText(StringUtil.LTrim( context.localUtil.Format( AV18Liquido, "ZZZZZZZZZZ9.99")), 600, Gx_line+10, 780, Gx_line+26, 2, 0, 0, 0) ;
            getPrinter().GxAttris("Arial", 9, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
            getPrinter().GxDrawText("Fecha de pago "+context.localUtil.DToC( AV2fechaPago, 2, "/"), 40, Gx_line+36, 400, Gx_line+51, 0, 0, 0, 0) ;
            getPrinter().GxDrawText("Firma ______________________", 480, Gx_line+36, 780, Gx_line+51, 2, 0, 0, 0) ;
            Gx_OldLine = Gx_line;
            Gx_line = (int)(Gx_line+60);
            if ( ! BRK264 )
            {
               BRK264 = true;
               pr_default.readNext(2);
            }
         }
         pr_default.close(2);
         /* Print footer for last page */
         ToSkip = (int)(P_lines+1);
         H260( true, 0) ;
      }

      /* The layouts of the receipt (arrecblamatriz, arrecbla2col, aprecpgrafico) print the same
         liquidation as this one and change only these parts of it */
      protected virtual string Titulo( )
      {
         return "RECIBO DE HABERES" ;
      }

      /// <summary>
      /// Empty here, so the plain receipt has nothing under its header.
      /// </summary>
      protected virtual void S111( )
      {
         /* 'DIBUJAFONDO' Routine: what goes under the employee's header */
      }

      /// <summary>
      /// The rule sits 110 units below the header's top, inside the 120 units reserved for it.
      /// </summary>
      protected virtual void S121( )
      {
         /* 'CIERRAENCABEZADO' Routine: the close of the employee's header */
         getPrinter().GxDrawLine(40, Gx_line+110, 780, Gx_line+110, 1, 0, 0, 0) ;
      }

      /// <summary>
      /// Reads A574HConDesc and A577HMovImp, which hold the current concept row; they are protected
      /// so overrides can print them their own way.
      /// </summary>
      protected virtual void S131( )
      {
         /* 'IMPRIMECONCEPTO' Routine: the concept's description and amount */
         getPrinter().GxDrawText(StringUtil.RTrim( A574HConDesc), 100, Gx_line+0, 560, Gx_line+15, 0, 0, 0, 0) ;
         getPrinter().GxDrawText(StringUtil.LTrim( context.localUtil.Format( A577HMovImp, "ZZZZZZZZZZ9.99")), 600, Gx_line+0, 780, Gx_line+15, 2, 0, 0, 0) ;
      }

      /// <summary>
      /// Called after an employee's last concept line, with Gx_line already below it.
      /// </summary>
      protected virtual void S141( )
      {
         /* 'ABRETOTALES' Routine: the block of the totals and what opens it */
         H260( false, 60) ;
         getPrinter().GxDrawLine(40, Gx_line+4, 780, Gx_line+4, 1, 0, 0, 0) ;
      }

      /// <summary>
      /// Every block calls this with its height before drawing, and the final call with bFoot true
      /// and 0 prints the last page's footer.
      /// </summary>
      protected void H260( bool bFoot ,
                           int Inc )
      {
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

      /// <summary>
      /// Allocates the single-slot buffers the queries write into and resets every field, so each
      /// execute starts with blank header values.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P00262_A413HLCorLiq = new int[1] ;
         P00262_A416HLFch = new DateTime[] {DateTime.MinValue} ;
         P00262_A414HLTLId = new string[] {""} ;
         P00262_A415HLTLDesc = new string[] {""} ;
         P00262_A417HLDesc = new string[] {""} ;
         P00263_A1CfId = new short[1] ;
         P00263_A2CfEmpresa = new string[] {""} ;
         P00263_A3CfRUC = new string[] {""} ;
         P00264_A81FunId = new int[1] ;
         P00264_A82FunApeNom = new string[] {""} ;
         P00264_A83FunDocumNr = new string[] {""} ;
         P00264_A573HConId = new short[1] ;
         P00264_A574HConDesc = new string[] {""} ;
         P00264_A577HMovImp = new decimal[1] ;
         P00264_A569HCorLin = new short[1] ;
         A416HLFch = DateTime.MinValue;
         A414HLTLId = "";
         A415HLTLDesc = "";
         A417HLDesc = "";
         A2CfEmpresa = "";
         A3CfRUC = "";
         A82FunApeNom = "";
         A83FunDocumNr = "";
         A574HConDesc = "";
         AV13CfEmpresa = "";
         AV14CfRUC = "";
         AV15HLFch = DateTime.MinValue;
         AV16HLTLDesc = "";
         AV17HLDesc = "";
         // Buffer order in each inner array must match the buf indices in
         // arrec2413__default.getResults; cursor 2 fills seven buffers, one for each column it
         // copies.
         pr_default = new DataStoreProvider(context, new arrec2413__default(),
            new Object[][] {
                new Object[] {
               P00262_A413HLCorLiq, P00262_A416HLFch, P00262_A414HLTLId, P00262_A415HLTLDesc, P00262_A417HLDesc
               }
               , new Object[] {
               P00263_A1CfId, P00263_A2CfEmpresa, P00263_A3CfRUC
               }
               , new Object[] {
               P00264_A81FunId, P00264_A82FunApeNom, P00264_A83FunDocumNr, P00264_A573HConId, P00264_A574HConDesc, P00264_A577HMovImp, P00264_A569HCorLin
               }
            }
         );
         /* GeneXus formulas. */
         Gx_line = 0;
         context.Gx_err = 0;
      }

      private short AV8cobIdDesde ;
      private short AV9cobIdHasta ;
      private short AV10SinCorreoE ;
      private short AV11AgAutorizada ;
      private short AV12ImprimeFechaLiquidacion ;
      private short A1CfId ;
      private short A573HConId ;
      private short A569HCorLin ;
      private int AV5pHCorLiq ;
      private int AV6FunIdDesde ;
      private int AV7FunIdHasta ;
      private int A413HLCorLiq ;
      private int A81FunId ;
      protected decimal A577HMovImp ;
      /// <summary>
      /// Net amount of the current receipt, summed over its concept lines.
      /// </summary>
      private decimal AV18Liquido ;
      private string scmdbuf ;
      private string A414HLTLId ;
      private string A415HLTLDesc ;
      private string A417HLDesc ;
      private string A2CfEmpresa ;
      private string A3CfRUC ;
      private string A82FunApeNom ;
      private string A83FunDocumNr ;
      protected string A574HConDesc ;
      private string AV13CfEmpresa ;
      private string AV14CfRUC ;
      private string AV16HLTLDesc ;
      private string AV17HLDesc ;
      private DateTime AV2fechaPago ;
      private DateTime AV3FechaDesde ;
      private DateTime AV4FechaHasta ;
      private DateTime A416HLFch ;
      private DateTime AV15HLFch ;
      private bool BRK264 ;
      private IDataStoreProvider pr_default ;
      private int[] P00262_A413HLCorLiq ;
      private DateTime[] P00262_A416HLFch ;
      private string[] P00262_A414HLTLId ;
      private string[] P00262_A415HLTLDesc ;
      private string[] P00262_A417HLDesc ;
      private short[] P00263_A1CfId ;
      private string[] P00263_A2CfEmpresa ;
      private string[] P00263_A3CfRUC ;
      private int[] P00264_A81FunId ;
      private string[] P00264_A82FunApeNom ;
      private string[] P00264_A83FunDocumNr ;
      private short[] P00264_A573HConId ;
      private string[] P00264_A574HConDesc ;
      private decimal[] P00264_A577HMovImp ;
      private short[] P00264_A569HCorLin ;
   }

   /// <summary>
   /// Declares the report's three queries once, into a static array shared by every instance, and
   /// copies each fetched row into slot 0 of the buffers wired in initialize.
   /// </summary>
   public class arrec2413__default : DataStoreHelperBase, IDataStoreHelper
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
          Object[] prmP00262;
          prmP00262 = new Object[] {
          new ParDef("@AV5pHCorLiq",GXType.Int32,6,0)
          };
          Object[] prmP00263;
          prmP00263 = new Object[] {
          };
          Object[] prmP00264;
          prmP00264 = new Object[] {
          new ParDef("@AV5pHCorLiq",GXType.Int32,6,0) ,
          new ParDef("@AV6FunIdDesde",GXType.Int32,9,0) ,
          new ParDef("@AV7FunIdHasta",GXType.Int32,9,0) ,
          new ParDef("@AV8cobIdDesde",GXType.Int16,4,0) ,
          new ParDef("@AV9cobIdHasta",GXType.Int16,4,0)
          };
          // P00264 filters by the liquidation number and by inclusive ranges of employee and
          // CobId; its inner joins drop history rows whose employee or concept is missing.
          def= new CursorDef[] {
              new CursorDef("P00262", "SELECT T1.[HLCorLiq], T1.[HLFch], T1.[HLTLId] AS HLTLId, T2.[TLDesc] AS HLTLDesc, T1.[HLDesc] FROM ([HisLiq] T1 WITH (NOLOCK) INNER JOIN [TipLiqui] T2 WITH (NOLOCK) ON T2.[TLId] = T1.[HLTLId]) WHERE T1.[HLCorLiq] = @AV5pHCorLiq ORDER BY T1.[HLCorLiq] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00262, 1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("P00263", "SELECT [CfId], [CfEmpresa], [CfRUC] FROM [Configur] WITH (NOLOCK) WHERE [CfId] = 0 ORDER BY [CfId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00263, 1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("P00264", "SELECT T1.[FunId], T2.[FunApeNom], T2.[FunDocumNr], T1.[HConId] AS HConId, T3.[ConDesc] AS HConDesc, T1.[HMovImp], T1.[HCorLin], T1.[HCorLiq] FROM (([Historia] T1 WITH (NOLOCK) INNER JOIN [Funciona] T2 WITH (NOLOCK) ON T2.[FunId] = T1.[FunId]) INNER JOIN [Concept] T3 WITH (NOLOCK) ON T3.[ConId] = T1.[HConId]) WHERE (T1.[HCorLiq] = @AV5pHCorLiq) AND (T1.[FunId] >= @AV6FunIdDesde and T1.[FunId] <= @AV7FunIdHasta) AND (T2.[CobId] >= @AV8cobIdDesde and T2.[CobId] <= @AV9cobIdHasta) ORDER BY T1.[FunId], T1.[HCorLin] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00264, 100, GxCacheFrequency.OFF ,true,false )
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
                ((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 1);
                ((string[]) buf[3])[0] = rslt.getString(4, 20);
                ((string[]) buf[4])[0] = rslt.getString(5, 40);
                return;
             case 1 :
                ((short[]) buf[0])[0] = rslt.getShort(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 50);
                ((string[]) buf[2])[0] = rslt.getString(3, 14);
                return;
             case 2 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 35);
                ((string[]) buf[2])[0] = rslt.getString(3, 15);
                ((short[]) buf[3])[0] = rslt.getShort(4);
                ((string[]) buf[4])[0] = rslt.getString(5, 30);
                ((decimal[]) buf[5])[0] = rslt.getDecimal(6);
                ((short[]) buf[6])[0] = rslt.getShort(7);
                return;
       }
    }

 }

}
