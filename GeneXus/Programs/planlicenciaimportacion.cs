/*
 * Web page that bulk-loads leave records for one year's plan from an uploaded .xlsx workbook.
 * webExecute first checks the encrypted query string and takes the year and closing date from it.
 * It then handles a posted event and finally renders the form unless the request was redirected.
 * On Enter, each row is checked against the allowed leave types from cargatiplic and saved through
 * grabaplanlicencia. Per-row errors and a final count of added leaves go to the message list.
 * Volver returns to the caller without saving anything.
 */
using System;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Office;
using System.Web.SessionState;
namespace GeneXus.Programs {
   public class planlicenciaimportacion : GXDataArea, IRequiresSessionState
   {
      /// <summary>
      /// Standalone request: the page owns its context and data stores.
      /// </summary>
      public planlicenciaimportacion( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public planlicenciaimportacion( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public override void webExecute( )
      {
         initialize();
         // The session cookie, decrypted with the server key, is the key used to decrypt the query
         // string.
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         if ( ( StringUtil.StrCmp(context.GetRequestQueryString( ), "") != 0 ) && ( GxWebError == 0 ) )
         {
            GXDecQS = UriDecrypt64( context.GetRequestQueryString( ), GXKey);
            // The decrypted text must end in a 6-character checksum of everything before it, and
            // must start with the page name. For a decrypted text of length L, the first L−6
            // characters are the payload. The payload minus its first 28 characters, the length of
            // "planlicenciaimportacion.aspx", becomes the parameter string.
            if ( ( StringUtil.StrCmp(StringUtil.Right( GXDecQS, 6), Crypto.CheckSum( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), 6)) == 0 ) && ( StringUtil.StrCmp(StringUtil.Substring( GXDecQS, 1, StringUtil.Len( "planlicenciaimportacion.aspx")), "planlicenciaimportacion.aspx") == 0 ) )
            {
               SetQueryString( StringUtil.Right( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), (short)(StringUtil.Len( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)))-StringUtil.Len( "planlicenciaimportacion.aspx")))) ;
            }
            else
            {
               // A bad checksum or a wrong page name ends the request with 403, and the GxWebError
               // check below keeps events and rendering from running.
               GxWebError = 1;
               context.HttpContext.Response.StatusCode = 403;
               context.WriteHtmlText( "<title>403 Forbidden</title>") ;
               context.WriteHtmlText( "<h1>403 Forbidden</h1>") ;
            }
         }
         if ( nGotPars == 0 )
         {
            // Parameters are read in order: the plan year first, as a number, then the closing
            // date.
            AV5anio = (short)(NumberUtil.Val( GetNextPar( ), "."));
            AV6FechaCierre = context.localUtil.ParseDateParm( GetNextPar( ));
         }
         if ( GxWebError == 0 )
         {
            EVT112( ) ;
            // A redirect set by an event, such as the return from Volver, skips drawing the page.
            if ( ! GxWebStd.gx_redirect( context) )
            {
               WB110( ) ;
            }
         }
         cleanup();
      }

      /* Enter adds the leaves of the uploaded workbook, Volver goes back */
      protected void EVT112( )
      {
         // A GET only renders the form. Events and the uploaded file name are read only from a
         // POST.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            sEvt = cgiGet( "_EventName");
            /* the uploaded file, kept in the temporary folder */
            AV7Archivo = cgiGet( edtavArchivo_Internalname);
            // The event names match those given to the two buttons in WB110.
            if ( StringUtil.StrCmp(sEvt, "EENTER.") == 0 )
            {
               /* Execute user event: Enter */
               E11112 ();
            }
            else if ( StringUtil.StrCmp(sEvt, "ECANCEL.") == 0 )
            {
               /* Execute user event: Cancel */
               E12112 ();
            }
         }
      }

      protected void E11112( )
      {
         /* Enter Routine */
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV7Archivo)) )
         {
            // Stops before the workbook is touched when no file was chosen.
            GX_msglist.addItem("Seleccione el libro de Excel");
            return;
         }
         GXt_char1 = AV8Ext;
         new pextension(context ).execute(  AV7Archivo, out  GXt_char1) ;
         AV8Ext = GXt_char1;
         // Because of ||, Open runs only when the extension is xlsx. A nonzero result from Open is
         // treated as an unreadable workbook.
         if ( ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( AV8Ext)), "xlsx") != 0 ) || ( AV9ExcelDocument.Open(AV7Archivo) != 0 ) )
         {
            GX_msglist.addItem("El archivo debe ser un libro de Excel (xlsx)");
            return;
         }
         // The allowed leave types are loaded once per upload and checked against every row.
         new cargatiplic(context ).execute( "INS",  "S", out  AV10SdtTipLicencia) ;
         AV11Agregadas = 0;
         /* one leave a row, after the header: FunId, FunAL, type, start, end, days, return date, observations */
         AV12Fila = 2;
         // Reading stops at the first row whose column 1 is 0 or empty, so a gap in the FunId
         // column ends the import.
         while ( AV9ExcelDocument.get_Cells(AV12Fila, 1, 1, 1).Number != 0 )
         {
            AV13TLicId = StringUtil.Trim( AV9ExcelDocument.get_Cells(AV12Fila, 3, 1, 1).Text);
            // The message starts as the rejection text and is cleared only when the row's type
            // matches one of the allowed types.
            AV14Mensaje = "El tipo de licencia no está permitido";
            foreach ( SdtSDTTipLicencia_SDTTipLicenciaItem AV15SdtTipLicenciaItem in AV10SdtTipLicencia )
            {
               if ( StringUtil.StrCmp(AV15SdtTipLicenciaItem.gxTpr_Tlicid, AV13TLicId) == 0 )
               {
                  AV14Mensaje = "";
               }
            }
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14Mensaje)) )
            {
               // The correlative starts at 0 and is passed by ref for grabaplanlicencia to fill.
               // Column 7, the return date, is passed before column 6, the day count, in the order
               // grabaplanlicencia takes them. Its output message replaces the type-check message.
               AV16PLiCorrel = 0;
               new grabaplanlicencia(context ).execute(  "INS", ref  AV16PLiCorrel,  (int)(AV9ExcelDocument.get_Cells(AV12Fila, 1, 1, 1).Number),  (short)(AV9ExcelDocument.get_Cells(AV12Fila, 2, 1, 1).Number),  AV13TLicId,  AV9ExcelDocument.get_Cells(AV12Fila, 4, 1, 1).Date,  AV9ExcelDocument.get_Cells(AV12Fila, 5, 1, 1).Date,  AV9ExcelDocument.get_Cells(AV12Fila, 7, 1, 1).Date,  (short)(AV9ExcelDocument.get_Cells(AV12Fila, 6, 1, 1).Number),  AV5anio,  AV9ExcelDocument.get_Cells(AV12Fila, 8, 1, 1).Text, out  AV14Mensaje) ;
            }
            // A row counts as added only when the message is still empty after the type check and
            // the save.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14Mensaje)) )
            {
               AV11Agregadas = (short)(AV11Agregadas+1);
            }
            else
            {
               // The row number is shown so the user can find the failing line in the workbook.
               // Failing rows do not stop the loop.
               GX_msglist.addItem("Fila "+StringUtil.LTrimStr( (decimal)(AV12Fila), 4, 0)+": "+AV14Mensaje);
            }
            AV12Fila = (short)(AV12Fila+1);
         }
         // Closed only after the loop. The summary line then reports how many rows were saved.
         AV9ExcelDocument.Close();
         GX_msglist.addItem("Licencias agregadas: "+StringUtil.LTrimStr( (decimal)(AV11Agregadas), 4, 0));
      }

      protected void E12112( )
      {
         /* Cancel Routine */
         context.setWebReturnParms(new Object[] {});
         context.setWebReturnParmsMetadata(new Object[] {});
         // The form is disabled and control goes back to the caller, with no return values.
         context.wjLocDisableFrm = 1;
         context.nUserReturn = 1;
      }

      protected void WB110( )
      {
         GxWebStd.set_html_headers( context, 0, "", "");
         context.WriteHtmlText( "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Importar desde Excel</title></head><body>") ;
         // The multipart encoding lets the browser send the chosen file with the post.
         context.WriteHtmlText( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" enctype=\"multipart/form-data\" class=\"form-horizontal Form\">") ;
         GxWebStd.gx_label_ctrl( context, lblTitulo_Internalname, "Importar licencias del plan "+StringUtil.LTrimStr( (decimal)(AV5anio), 4, 0), "TextBlock");
         GxWebStd.gx_msg_list( context);
         context.WriteHtmlText( "<p>Libro de Excel (.xlsx), una licencia por fila desde la fila 2: funcionario (FunId), cargo (FunAL), tipo de licencia, fecha inicio, fecha fin, días, fecha reintegro, observaciones.</p>") ;
         // The input's name is the same internal name that EVT112 reads the file from.
         context.WriteHtmlText( "<p><input type=\"file\" name=\""+edtavArchivo_Internalname+"\" id=\""+edtavArchivo_Internalname+"\" accept=\".xlsx\"></p>") ;
         context.WriteHtmlText( "<p>") ;
         // Each button posts the event name that EVT112 compares against.
         GxWebStd.gx_button_ctrl( context, bttBtn_enter_Internalname, "Confirmar", "EENTER.", 1, 1, "BtnEnter");
         GxWebStd.gx_button_ctrl( context, bttBtn_cancel_Internalname, "Volver", "ECANCEL.", 1, 1, "BtnCancel");
         context.WriteHtmlText( "</p>") ;
         // Writes the page state inside the form so that it is posted back with the next event.
         SendState();
         context.WriteHtmlText( "</form></body></html>") ;
      }

      public override void initialize( )
      {
         GXKey = "";
         GXDecQS = "";
         sEvt = "";
         AV6FechaCierre = DateTime.MinValue;
         AV7Archivo = "";
         AV8Ext = "";
         AV9ExcelDocument = new ExcelDocumentI();
         AV10SdtTipLicencia = new GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem>( context, "SDTTipLicenciaItem", "GenteAGv2");
         AV13TLicId = "";
         AV14Mensaje = "";
         GXt_char1 = "";
         lblTitulo_Internalname = "TITULO";
         // These internal names tie the rendered controls to the values read back in EVT112.
         edtavArchivo_Internalname = "vARCHIVO";
         bttBtn_enter_Internalname = "BTN_ENTER";
         bttBtn_cancel_Internalname = "BTN_CANCEL";
      }

      private short GxWebError ;
      private short nGotPars ;
      private short AV5anio ;
      private short AV11Agregadas ;
      private short AV12Fila ;
      private long AV16PLiCorrel ;
      private string GXKey ;
      private string GXDecQS ;
      private string sEvt ;
      private string AV7Archivo ;
      private string AV8Ext ;
      private string AV13TLicId ;
      private string AV14Mensaje ;
      private string GXt_char1 ;
      private string lblTitulo_Internalname ;
      private string edtavArchivo_Internalname ;
      private string bttBtn_enter_Internalname ;
      private string bttBtn_cancel_Internalname ;
      private DateTime AV6FechaCierre ;
      private ExcelDocumentI AV9ExcelDocument ;
      private GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> AV10SdtTipLicencia ;
   }

}
