/*
 * Web panel that shows one leave record for an employee and lets it be inserted, updated or only
 * viewed, depending on the mode passed in. webExecute checks the encrypted query string and reads
 * the caller's parameters. It then runs PA0T2 to build the list of allowed types and load the
 * record, then EVT0T2 to apply a posted form and fire Enter or Cancel. Last, it runs WB0T0 to
 * render the form. The A-prefixed fields carry the record's values through all of these steps. The
 * T000T2 and T000T3 arrays receive the two cursor reads set up in initialize.
 */
using System;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.WebControls;
using System.Web.SessionState;
namespace GeneXus.Programs {
   public class tplanlicencia : GXDataArea, IRequiresSessionState
   {
      /// <summary>
      /// Standalone page with its own context; IsMain lets cleanup close its connections.
      /// </summary>
      public tplanlicencia( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public tplanlicencia( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public override void webExecute( )
      {
         initialize();
         // The query-string key comes from the session cookie, decrypted with the server key.
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         if ( ( StringUtil.StrCmp(context.GetRequestQueryString( ), "") != 0 ) && ( GxWebError == 0 ) )
         {
            GXDecQS = UriDecrypt64( context.GetRequestQueryString( ), GXKey);
            // The decrypted text must end in a 6-character checksum of everything before it and
            // must start with this page's name. Otherwise the request gets a 403, and GxWebError
            // blocks all further processing.
            if ( ( StringUtil.StrCmp(StringUtil.Right( GXDecQS, 6), Crypto.CheckSum( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), 6)) == 0 ) && ( StringUtil.StrCmp(StringUtil.Substring( GXDecQS, 1, StringUtil.Len( "tplanlicencia.aspx")), "tplanlicencia.aspx") == 0 ) )
            {
               // Drops the checksum and the 18-character page name. Example: a 30-character
               // decrypted string leaves a 24-character payload and 6 characters of parameters.
               SetQueryString( StringUtil.Right( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), (short)(StringUtil.Len( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)))-StringUtil.Len( "tplanlicencia.aspx")))) ;
            }
            else
            {
               GxWebError = 1;
               context.HttpContext.Response.StatusCode = 403;
               context.WriteHtmlText( "<title>403 Forbidden</title>") ;
               context.WriteHtmlText( "<h1>403 Forbidden</h1>") ;
            }
         }
         if ( nGotPars == 0 )
         {
            // Parameters are consumed by position, so the caller must send them in exactly this
            // order: employee, FunAL, record number, type, days, year, mode, closing date,
            // supervisa.
            A81FunId = (int)(NumberUtil.Val( GetNextPar( ), "."));
            A82FunAL = (short)(NumberUtil.Val( GetNextPar( ), "."));
            A1299PLiCorrel = (long)(NumberUtil.Val( GetNextPar( ), "."));
            AV8TLicId = GetNextPar( );
            AV9TotalDias = (short)(NumberUtil.Val( GetNextPar( ), "."));
            AV10anio = (short)(NumberUtil.Val( GetNextPar( ), "."));
            Gx_mode = GetNextPar( );
            AV11FechaCierre = context.localUtil.ParseDateParm( GetNextPar( ));
            AV12supervisa = GetNextPar( );
         }
         if ( GxWebError == 0 )
         {
            // PA0T2 runs before EVT0T2. This way the type list and the stored values exist before
            // posted values overwrite them, and Enter can validate against that list.
            PA0T2( ) ;
            EVT0T2( ) ;
            if ( ! GxWebStd.gx_redirect( context) )
            {
               // When gx_redirect reports a redirect, no form is rendered.
               WB0T0( ) ;
            }
         }
         cleanup();
      }

      /* The leave: the record's values (update, display) or the caller's (insert); the types of the mode */
      protected void PA0T2( )
      {
         // The offered types depend on the mode and the supervisa value. The combo is rebuilt from
         // scratch on every request, GET or POST alike.
         new cargatiplic(context ).execute( Gx_mode,  AV12supervisa, out  AV13SdtTipLicencia) ;
         dynTLicId.removeAllItems();
         foreach ( SdtSDTTipLicencia_SDTTipLicenciaItem AV14SdtTipLicenciaItem in AV13SdtTipLicencia )
         {
            dynTLicId.addItem(AV14SdtTipLicenciaItem.gxTpr_Tlicid, AV14SdtTipLicenciaItem.gxTpr_Tlicdes, 0);
         }
         // The caller's type and day count are the defaults; outside insert mode the stored record
         // replaces them.
         A1300TLicId = AV8TLicId;
         A1301PLiDias = AV9TotalDias;
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            /* Using cursor T000T2 */
            pr_default.execute(0, new Object[] {A1299PLiCorrel});
            // Status 101 is the not-found result. The page then drops to display mode, which
            // disables the inputs and stops Enter from saving.
            if ( pr_default.getStatus(0) != 101 )
            {
               A81FunId = T000T2_A81FunId[0];
               A82FunAL = T000T2_A82FunAL[0];
               A1300TLicId = StringUtil.Trim( T000T2_A1300TLicId[0]);
               A1302PLiFecInic = T000T2_A1302PLiFecInic[0];
               A1303PLiFecFin = T000T2_A1303PLiFecFin[0];
               A1304PLiFecRein = T000T2_A1304PLiFecRein[0];
               A1301PLiDias = T000T2_A1301PLiDias[0];
               A1307PLiObsSupe = T000T2_A1307PLiObsSupe[0];
               A1308PLiAnioGoz = T000T2_A1308PLiAnioGoz[0];
            }
            else
            {
               GX_msglist.addItem("No existe la licencia");
               Gx_mode = "DSP";
            }
            pr_default.close(0);
         }
         else
         {
            // Only an insert takes the year from the caller; other modes keep the stored year.
            A1308PLiAnioGoz = AV10anio;
         }
         /* the leave's own type, or the one the panel passes, stays in the list */
         if ( ( ( dynTLicId.ItemCount == 0 ) || ( StringUtil.StrCmp(dynTLicId.getValidValue( A1300TLicId), A1300TLicId) != 0 ) ) && ! String.IsNullOrEmpty(StringUtil.RTrim( A1300TLicId)) )
         {
            // The missing type is added with its description from pgettipolice, so a stored record
            // still shows its type even when cargatiplic did not offer it. A blank type is never
            // added.
            dynTLicId.addItem(A1300TLicId, new pgettipolice(context ).executeUdp(  A1300TLicId), 0);
         }
         // A value that differs from its getValidValue result is one the list does not hold; after
         // the addition above, a nonblank stored type matches itself.
         A1300TLicId = dynTLicId.getValidValue( A1300TLicId);
         /* Using cursor T000T3 */
         pr_default.execute(1, new Object[] {A81FunId});
         if ( pr_default.getStatus(1) != 101 )
         {
            A84FunApeNom = T000T3_A84FunApeNom[0];
         }
         pr_default.close(1);
      }

      /* Confirm saves the leave, Cancel goes back */
      protected void EVT0T2( )
      {
         // Only a POST applies form values or fires events; a GET shows just what PA0T2 loaded.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            sEvt = cgiGet( "_EventName");
            // In display mode posted inputs are ignored and the loaded values stay.
            if ( StringUtil.StrCmp(Gx_mode, "DSP") != 0 )
            {
               A1300TLicId = cgiGet( dynTLicId_Internalname);
               // Posted dates are parsed with CToD using date format 2; Dias is parsed as a number
               // and cast to short.
               A1302PLiFecInic = context.localUtil.CToD( cgiGet( edtPLiFecInic_Internalname), 2);
               A1303PLiFecFin = context.localUtil.CToD( cgiGet( edtPLiFecFin_Internalname), 2);
               A1304PLiFecRein = context.localUtil.CToD( cgiGet( edtPLiFecRein_Internalname), 2);
               A1301PLiDias = (short)(NumberUtil.Val( cgiGet( edtPLiDias_Internalname), "."));
               A1307PLiObsSupe = cgiGet( edtPLiObsSupe_Internalname);
            }
            // Enter is ignored in display mode; Cancel fires in every mode.
            if ( ( StringUtil.StrCmp(sEvt, "EENTER.") == 0 ) && ( StringUtil.StrCmp(Gx_mode, "DSP") != 0 ) )
            {
               /* Execute user event: Enter */
               E110T2 ();
            }
            else if ( StringUtil.StrCmp(sEvt, "ECANCEL.") == 0 )
            {
               /* Execute user event: Cancel */
               E120T2 ();
            }
         }
      }

      protected void E110T2( )
      {
         /* Enter Routine */
         if ( ( dynTLicId.ItemCount == 0 ) || ( StringUtil.StrCmp(dynTLicId.getValidValue( A1300TLicId), A1300TLicId) != 0 ) || String.IsNullOrEmpty(StringUtil.RTrim( A1300TLicId)) )
         {
            GX_msglist.addItem("El tipo de licencia no está permitido");
            return;
         }
         // PLiCorrel is passed by ref, so whatever grabaplanlicencia leaves in it stays in
         // A1299PLiCorrel. A non-empty AV15Mensaje is shown and the page stays open.
         new grabaplanlicencia(context ).execute(  Gx_mode, ref  A1299PLiCorrel,  A81FunId,  A82FunAL,  A1300TLicId,  A1302PLiFecInic,  A1303PLiFecFin,  A1304PLiFecRein,  A1301PLiDias,  A1308PLiAnioGoz,  A1307PLiObsSupe, out  AV15Mensaje) ;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15Mensaje)) )
         {
            GX_msglist.addItem(AV15Mensaje);
            return;
         }
         // Empty return parameters plus nUserReturn send the panel back to its caller. Cancel does
         // the same without saving.
         context.setWebReturnParms(new Object[] {});
         context.setWebReturnParmsMetadata(new Object[] {});
         context.wjLocDisableFrm = 1;
         context.nUserReturn = 1;
      }

      protected void E120T2( )
      {
         /* Cancel Routine */
         context.setWebReturnParms(new Object[] {});
         context.setWebReturnParmsMetadata(new Object[] {});
         context.wjLocDisableFrm = 1;
         context.nUserReturn = 1;
      }

      protected void WB0T0( )
      {
         // In display mode all inputs and the Confirm button render disabled; Cancel is always
         // enabled.
         nEnabled = (short)((StringUtil.StrCmp(Gx_mode, "DSP")==0) ? 0 : 1);
         dynTLicId.Enabled = nEnabled;
         GxWebStd.set_html_headers( context, 0, "", "");
         context.WriteHtmlText( "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Licencia</title></head><body>") ;
         context.WriteHtmlText( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" class=\"form-horizontal Form\">") ;
         // The number and year are added only for a saved record. Example: correl 15 with AnioGoz
         // 7 gives " (N° 15, año 7)"; correl 0 gives only the name.
         GxWebStd.gx_label_ctrl( context, lblTitulo_Internalname, "Licencia de "+StringUtil.Trim( A84FunApeNom)+((A1299PLiCorrel==0) ? "" : " (N° "+StringUtil.LTrimStr( (decimal)(A1299PLiCorrel), 10, 0)+", año "+StringUtil.LTrimStr( (decimal)(A1308PLiAnioGoz), 4, 0)+")"), "TextBlock");
         GxWebStd.gx_msg_list( context);
         context.WriteHtmlText( "<p>Tipo de licencia ") ;
         GxWebStd.gx_combobox_ctrl1( context, dynTLicId, dynTLicId_Internalname, StringUtil.RTrim( A1300TLicId), "");
         context.WriteHtmlText( "</p><p>Fecha inicio ") ;
         // Dates are shown with the 99/99/99 picture in 8-character inputs; each input is enabled
         // or disabled by nEnabled.
         GxWebStd.gx_single_line_edit( context, edtPLiFecInic_Internalname, context.localUtil.Format( A1302PLiFecInic, "99/99/99"), 8, nEnabled, "Attribute", "");
         context.WriteHtmlText( " Fecha fin ") ;
         GxWebStd.gx_single_line_edit( context, edtPLiFecFin_Internalname, context.localUtil.Format( A1303PLiFecFin, "99/99/99"), 8, nEnabled, "Attribute", "");
         context.WriteHtmlText( " Fecha reintegro ") ;
         GxWebStd.gx_single_line_edit( context, edtPLiFecRein_Internalname, context.localUtil.Format( A1304PLiFecRein, "99/99/99"), 8, nEnabled, "Attribute", "");
         context.WriteHtmlText( " Días ") ;
         GxWebStd.gx_single_line_edit( context, edtPLiDias_Internalname, StringUtil.LTrimStr( (decimal)(A1301PLiDias), 4, 0), 4, nEnabled, "Attribute", "");
         context.WriteHtmlText( "</p><p>Observaciones ") ;
         GxWebStd.gx_single_line_edit( context, edtPLiObsSupe_Internalname, StringUtil.RTrim( A1307PLiObsSupe), 60, nEnabled, "Attribute", "");
         context.WriteHtmlText( "</p><p>") ;
         // The event names EENTER. and ECANCEL. are the _EventName values EVT0T2 compares against.
         GxWebStd.gx_button_ctrl( context, bttBtn_enter_Internalname, "Confirmar", "EENTER.", nEnabled, 1, "BtnEnter");
         GxWebStd.gx_button_ctrl( context, bttBtn_cancel_Internalname, "Cancelar", "ECANCEL.", 1, 1, "BtnCancel");
         context.WriteHtmlText( "</p>") ;
         SendState();
         context.WriteHtmlText( "</form></body></html>") ;
      }

      /// <summary>
      /// Connections are closed only when the page owns its context.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Runs at the start of every request, so each POST starts from empty values before PA0T2
      /// reloads them.
      /// </summary>
      public override void initialize( )
      {
         GXKey = "";
         GXDecQS = "";
         sEvt = "";
         Gx_mode = "";
         AV8TLicId = "";
         AV11FechaCierre = DateTime.MinValue;
         AV12supervisa = "";
         AV13SdtTipLicencia = new GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem>( context, "SDTTipLicenciaItem", "GenteAGv2");
         A1300TLicId = "";
         A1302PLiFecInic = DateTime.MinValue;
         A1303PLiFecFin = DateTime.MinValue;
         A1304PLiFecRein = DateTime.MinValue;
         A1307PLiObsSupe = "";
         AV15Mensaje = "";
         A84FunApeNom = "";
         dynTLicId = new GXCombobox();
         // These internal names are both the rendered control names and the keys that EVT0T2 reads
         // back with cgiGet, so a change here affects both sides.
         lblTitulo_Internalname = "TITULO";
         dynTLicId_Internalname = "TLICID";
         edtPLiFecInic_Internalname = "PLIFECINIC";
         edtPLiFecFin_Internalname = "PLIFECFIN";
         edtPLiFecRein_Internalname = "PLIFECREIN";
         edtPLiDias_Internalname = "PLIDIAS";
         edtPLiObsSupe_Internalname = "PLIOBSSUPE";
         bttBtn_enter_Internalname = "BTN_ENTER";
         bttBtn_cancel_Internalname = "BTN_CANCEL";
         // One-element buffers that the cursors fill; PA0T2 reads index 0 after a read that found
         // a row.
         T000T2_A81FunId = new int[1] ;
         T000T2_A82FunAL = new short[1] ;
         T000T2_A1300TLicId = new string[] {""} ;
         T000T2_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
         T000T2_A1303PLiFecFin = new DateTime[] {DateTime.MinValue} ;
         T000T2_A1304PLiFecRein = new DateTime[] {DateTime.MinValue} ;
         T000T2_A1301PLiDias = new short[1] ;
         T000T2_A1307PLiObsSupe = new string[] {""} ;
         T000T2_A1308PLiAnioGoz = new short[1] ;
         T000T3_A84FunApeNom = new string[] {""} ;
         // Cursor 0 (T000T2) fills its nine arrays in this order; cursor 1 (T000T3) fills only the
         // name.
         pr_default = new DataStoreProvider(context, new tplanlicencia__default(),
            new Object[][] {
                new Object[] {
               T000T2_A81FunId, T000T2_A82FunAL, T000T2_A1300TLicId, T000T2_A1302PLiFecInic, T000T2_A1303PLiFecFin, T000T2_A1304PLiFecRein, T000T2_A1301PLiDias, T000T2_A1307PLiObsSupe, T000T2_A1308PLiAnioGoz
               }
               , new Object[] {
               T000T3_A84FunApeNom
               }
            }
         );
      }

      private short GxWebError ;
      private short nGotPars ;
      private short nEnabled ;
      private short A82FunAL ;
      private short AV9TotalDias ;
      private short AV10anio ;
      private short A1301PLiDias ;
      private short A1308PLiAnioGoz ;
      private int A81FunId ;
      /// <summary>
      /// Zero means the record has no number yet, and WB0T0 then leaves the number and year out of
      /// the title.
      /// </summary>
      private long A1299PLiCorrel ;
      private string GXKey ;
      private string GXDecQS ;
      private string sEvt ;
      private string Gx_mode ;
      private string AV8TLicId ;
      private string AV12supervisa ;
      private string A1300TLicId ;
      private string A1307PLiObsSupe ;
      private string A84FunApeNom ;
      private string AV15Mensaje ;
      private DateTime AV11FechaCierre ;
      private DateTime A1302PLiFecInic ;
      private DateTime A1303PLiFecFin ;
      private DateTime A1304PLiFecRein ;
      private GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> AV13SdtTipLicencia ;
      private GXCombobox dynTLicId ;
      private string lblTitulo_Internalname ;
      private string dynTLicId_Internalname ;
      private string edtPLiFecInic_Internalname ;
      private string edtPLiFecFin_Internalname ;
      private string edtPLiFecRein_Internalname ;
      private string edtPLiDias_Internalname ;
      private string edtPLiObsSupe_Internalname ;
      private string bttBtn_enter_Internalname ;
      private string bttBtn_cancel_Internalname ;
      private IDataStoreProvider pr_default ;
      private int[] T000T2_A81FunId ;
      private short[] T000T2_A82FunAL ;
      private string[] T000T2_A1300TLicId ;
      private DateTime[] T000T2_A1302PLiFecInic ;
      private DateTime[] T000T2_A1303PLiFecFin ;
      private DateTime[] T000T2_A1304PLiFecRein ;
      private short[] T000T2_A1301PLiDias ;
      private string[] T000T2_A1307PLiObsSupe ;
      private short[] T000T2_A1308PLiAnioGoz ;
      private string[] T000T3_A84FunApeNom ;
   }

}
