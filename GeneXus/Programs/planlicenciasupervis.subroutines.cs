/*
 * Handles the events and subroutines of a paged grid page built over the collection
 * AV87SDTPlanLicenciaGrid, sharing state through the class's fields. S122 loads year and group
 * values through pparln40, fills the year combo and sets the group label. S112, S132 and S142 each
 * take the first row of a numbered query to set licence-type fields, and S132 also toggles the
 * pending-days filter. E274S2 walks the whole collection to set per-row visibility and tooltips
 * and sends only the rows of the current page. E154S2, E164S2 and E174S2 react to user actions
 * with a redirect, a popup and an Ajax refresh, while S162 fills three parallel arrays from one
 * grid item.
 */
using System;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class planlicenciasupervis : GXDataArea , System.Web.SessionState.IRequiresSessionState
   {
      protected void E154S2( )
      {
         // Turns the page-relative row index into a 1-based collection position, as E274S2 counts
         // items from 1; for example, row index 3 on a page whose first record is 20 gives item
         // 23.
         AV134GXV1 = (int)(nGXsfl_103_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
         // The range check leaves CurrentItem unchanged when the computed position is zero,
         // negative or beyond Count.
         if ( ( AV134GXV1 > 0 ) && ( AV87SDTPlanLicenciaGrid.Count >= AV134GXV1 ) )
         {
            AV87SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1));
         }
         returnInSub = false;
         // With an empty collection nothing is stored and no navigation happens.
         if ( AV87SDTPlanLicenciaGrid.Count > 0 )
         {
            // Puts the whole grid into the web session as XML under a fixed key, so the page
            // opened next can read the rows without them going through the URL.
            AV28WebSession.Set("PlanLicenciaImpreso.SDTPlanLicenciaGrid", AV87SDTPlanLicenciaGrid.ToXml(false, true, "SDTPlanLicenciaGrid", ""));
            // The session cookie must exist before its value is decrypted into GXKey on the next
            // line, so it is created here if it is missing.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( )));
            }
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            // Builds the parameter string as the page name followed by the comma-separated filter
            // values; the year is written with up to four digits and the dates through
            // FormatDateParm.
            GXEncryptionTmp = "aplanlicenciaimpreso.aspx"+UrlEncode(StringUtil.LTrimStr((decimal)(AV30anio),4,0)) + "," + UrlEncode(StringUtil.RTrim(AV65grupoLicenciaF)) + "," + UrlEncode(DateTimeUtil.FormatDateParm(AV83PLiFecInicioF)) + "," + UrlEncode(DateTimeUtil.FormatDateParm(AV82PLiFecFinF)) + "," + UrlEncode(StringUtil.RTrim(AV79PLiAceptadaF)) + "," + UrlEncode(StringUtil.RTrim(AV90TLicIdF)) + "," + UrlEncode(StringUtil.RTrim(AV81PLiEstadoF));
            // Appends a six-character checksum of the parameter string, then encrypts both with
            // GXKey, so the receiving page gets one opaque query string.
            AV70Link = formatLink("aplanlicenciaimpreso.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey);
            AV71Link1 = formatLink("planlicenciasupervis.aspx");
            // Repeats the cookie check and key derivation, which leaves GXKey current before the
            // second URL is encrypted.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( )));
            }
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            // The already encrypted print link and the plain link back to this page become the two
            // parameters of redireccion.aspx, so one encrypted URL is nested inside another.
            GXEncryptionTmp = "redireccion.aspx"+UrlEncode(StringUtil.RTrim(AV70Link)) + "," + UrlEncode(StringUtil.RTrim(AV71Link1));
            CallWebObject(formatLink("redireccion.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey));
            // Set after CallWebObject so that the form is disabled while the browser moves to the
            // redirect page.
            context.wjLocDisableFrm = 1;
         }
      }

      private void E274S2( )
      {
         returnInSub = false;
         // Items are 1-based, so the loop runs from 1 up to Count inclusive.
         AV134GXV1 = 1;
         while ( AV134GXV1 <= AV87SDTPlanLicenciaGrid.Count )
         {
            AV87SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1));
            // The delete control shows only when the item has a nonzero correlative, a start date
            // that is set, and the selected year is after the closed year; for example, year 2024
            // with closed year 2023 shows it, while year 2023 hides it.
            if ( ( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)(AV87SDTPlanLicenciaGrid.CurrentItem)).gxTpr_Plicorrel != 0 ) && ! ( DateTime.MinValue == ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)(AV87SDTPlanLicenciaGrid.CurrentItem)).gxTpr_Plifecinicio ) && ( AV30anio > AV32anioCerrado ) )
            {
               edtavEliminar_Visible = 1;
            }
            else
            {
               edtavEliminar_Visible = 0;
            }
            // DateTime.MinValue stands for an unset date, in which case the start-date tooltip is
            // cleared rather than showing a formatted empty value.
            if ( ! ( DateTime.MinValue == ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)(AV87SDTPlanLicenciaGrid.CurrentItem)).gxTpr_Plifecmodif ) )
            {
               edtavCtlplifecinicio_Tooltiptext = "Solicitada "+context.localUtil.Format( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)(AV87SDTPlanLicenciaGrid.CurrentItem)).gxTpr_Plifecmodif, "99/99/99 99:99");
            }
            else
            {
               edtavCtlplifecinicio_Tooltiptext = "";
            }
            // The view control follows only the correlative, so rows with correlative 0 show
            // neither view nor delete.
            if ( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)(AV87SDTPlanLicenciaGrid.CurrentItem)).gxTpr_Plicorrel != 0 )
            {
               edtavVer_Visible = 1;
            }
            else
            {
               edtavVer_Visible = 0;
            }
            if ( wbStart != -1 )
            {
               wbStart = 103;
            }
            // A row is sent when the grid is on its last page, or when the running record counter
            // falls inside the current page window; with first record 10 and 10 rows per page,
            // records 10 to 19 are sent.
            if ( ( subGridplanlicencia_Islastpage == 1 ) || ( ( GRIDPLANLICENCIA_nCurrentRecord >= GRIDPLANLICENCIA_nFirstRecordOnPage ) && ( GRIDPLANLICENCIA_nCurrentRecord < GRIDPLANLICENCIA_nFirstRecordOnPage + subGridplanlicencia_fnc_Recordsperpage( ) ) ) )
            {
               sendrow_1032( ) ;
               GRIDPLANLICENCIA_nEOF = 0;
               GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nEOF), 1, 0, ".", "")));
               // EOF becomes 1 when the record just sent is the last one the record count allows,
               // and it is written to a hidden field in both cases.
               if ( ! ( GRIDPLANLICENCIA_nCurrentRecord + 1 < subGridplanlicencia_fnc_Recordcount( ) ) )
               {
                  GRIDPLANLICENCIA_nEOF = 1;
                  GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nEOF), 1, 0, ".", "")));
               }
            }
            // The counter advances for every item, sent or not, which is what keeps the
            // page-window test aligned with collection positions.
            GRIDPLANLICENCIA_nCurrentRecord = (long)(GRIDPLANLICENCIA_nCurrentRecord+1);
            if ( isFullAjaxMode( ) && ! bGXsfl_103_Refreshing )
            {
               // In full Ajax mode each row is also pushed as it is processed, unless the grid is
               // in the middle of a refresh.
               context.DoAjaxLoad(103, GridplanlicenciaRow);
            }
            AV134GXV1 = (int)(AV134GXV1+1);
         }
      }

      protected void E164S2( )
      {
         returnInSub = false;
         // The popup opens only when a group id is already set; a zero id does nothing.
         if ( ! (0==AV8FunAId) )
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( )));
            }
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            // The group id is the first parameter, written with up to four digits, and an empty
            // string is the second.
            GXEncryptionTmp = "selfunatribcod.aspx"+UrlEncode(StringUtil.LTrimStr((decimal)(AV8FunAId),4,0)) + "," + UrlEncode(StringUtil.RTrim(""));
            // The listed variable names receive the values returned by the popup, updating both
            // the group id and the group filter.
            context.PopUp(formatLink("selfunatribcod.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {"AV8FunAId","AV65grupoLicenciaF"});
         }
      }

      protected void E174S2( )
      {
         returnInSub = false;
         // Setting this flag before DoAjaxRefresh is what lets the refresh pass a true load flag
         // into the grid refresh below.
         AV36cargarGrid = true;
         AssignAttri("", false, "AV36cargarGrid", AV36cargarGrid);
         context.DoAjaxRefresh();
         // Re-selects the current year in the combo and resends its values, so the client keeps
         // the selected year after the refresh.
         cmbavAnio.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV30anio), 4, 0));
         AssignProp("", false, cmbavAnio_Internalname, "Values", cmbavAnio.ToJavascriptSource(), true);
         // When the grid must be rebuilt, the row index is saved and restored around the refresh,
         // since the refresh moves nGXsfl_103_idx through the rows.
         if ( gx_BV103 )
         {
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV87SDTPlanLicenciaGrid", AV87SDTPlanLicenciaGrid);
            nGXsfl_103_bak_idx = nGXsfl_103_idx;
            gxgrGridplanlicencia_refresh( subGridplanlicencia_Rows, AV30anio, AV34anioHabilitado, AV65grupoLicenciaF, AV76ModalidadBusqueda, AV59FunIdF, AV90TLicIdF, AV127RegLASinPer, AV37conDiasPendientes, AV81PLiEstadoF, AV79PLiAceptadaF, AV83PLiFecInicioF, AV82PLiFecFinF, AV78orden, AV32anioCerrado, AV8FunAId, AV36cargarGrid, AV27TLicTipo, AV51FechaCierre, AV84RedondeoModo, AV7flagRefresh, AV85respuesta, AV87SDTPlanLicenciaGrid, AV108HabilitaCorreo, AV129col_FunEmail, AV131NombreRemitente, AV102direccion, AV120usuario, AV116pwd, AV109host, AV99autentica, AV98asunto, AV100cuerpo, AV101cuerpoHTML, AV115PuertoSMTP, AV119SSL_TLS, AV103error, AV122ArchivoDetalleEnvio, AV158Mensajesenviados, AV60FunIdGrid, AV55FunALGrid, AV80PLiCorrelGrid, AV126OcultaFechaReintegro, AV91TLicIdFAnt, A1300TLicId, A1310TLicTipo, AV117pwd1, AV22SDTPlanLicenciaGridItem, AV21SdtGlobal, AV106FunApeNomAnt, AV113Nombre) ;
            nGXsfl_103_idx = nGXsfl_103_bak_idx;
            sGXsfl_103_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_103_idx), 4, 0), 4, "0");
            SubsflControlProps_1032( ) ;
         }
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV22SDTPlanLicenciaGridItem", AV22SDTPlanLicenciaGridItem);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV129col_FunEmail", AV129col_FunEmail);
      }

      protected void S112( )
      {
         returnInSub = false;
         // The three outputs are cleared first, so an empty AV25TLicId afterwards means that
         // neither query found a row.
         AV25TLicId = "";
         AV24TLicDes = "";
         AV26TLicPermSuper = "";
         // Query 2 is filtered by AV92TLicIdLicAnual, and the break keeps only the first row
         // returned.
         pr_default.execute(2, new Object[] {AV92TLicIdLicAnual});
         while ( (pr_default.getStatus(2) != 101) )
         {
            A1300TLicId = H004S4_A1300TLicId[0];
            A1309TLicDes = H004S4_A1309TLicDes[0];
            n1309TLicDes = H004S4_n1309TLicDes[0];
            A1315TLicPermSu = H004S4_A1315TLicPermSu[0];
            n1315TLicPermSu = H004S4_n1315TLicPermSu[0];
            AV25TLicId = StringUtil.Trim( A1300TLicId);
            AV24TLicDes = StringUtil.Trim( A1309TLicDes);
            AV26TLicPermSuper = A1315TLicPermSu;
            break;
         }
         pr_default.close(2);
         // If the first lookup found nothing, query 3 runs without parameters and again only its
         // first row is used.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV25TLicId)) )
         {
            pr_default.execute(3);
            while ( (pr_default.getStatus(3) != 101) )
            {
               A1310TLicTipo = H004S5_A1310TLicTipo[0];
               n1310TLicTipo = H004S5_n1310TLicTipo[0];
               A1300TLicId = H004S5_A1300TLicId[0];
               A1309TLicDes = H004S5_A1309TLicDes[0];
               n1309TLicDes = H004S5_n1309TLicDes[0];
               A1315TLicPermSu = H004S5_A1315TLicPermSu[0];
               n1315TLicPermSu = H004S5_n1315TLicPermSu[0];
               AV25TLicId = StringUtil.Trim( A1300TLicId);
               AV24TLicDes = StringUtil.Trim( A1309TLicDes);
               AV26TLicPermSuper = A1315TLicPermSu;
               break;
            }
            pr_default.close(3);
         }
      }

      protected void S132( )
      {
         returnInSub = false;
         // The pending-days checkbox and its label start hidden and become visible only when the
         // selected licence type qualifies.
         chkavCondiaspendientes.Visible = 0;
         AssignProp("", false, chkavCondiaspendientes_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(chkavCondiaspendientes.Visible), 5, 0), true);
         lblTbcondiaspendientes_Visible = 0;
         AssignProp("", false, lblTbcondiaspendientes_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTbcondiaspendientes_Visible), 5, 0), true);
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV90TLicIdF)) )
         {
            pr_default.execute(4, new Object[] {AV90TLicIdF});
            while ( (pr_default.getStatus(4) != 101) )
            {
               A1300TLicId = H004S6_A1300TLicId[0];
               A1310TLicTipo = H004S6_A1310TLicTipo[0];
               n1310TLicTipo = H004S6_n1310TLicTipo[0];
               A1312TLicCantMa = H004S6_A1312TLicCantMa[0];
               n1312TLicCantMa = H004S6_n1312TLicCantMa[0];
               A1347TLicCantDi = H004S6_A1347TLicCantDi[0];
               n1347TLicCantDi = H004S6_n1347TLicCantDi[0];
               AV93TLicTipoF = A1310TLicTipo;
               AV88TLicCantMaximaF = A1312TLicCantMa;
               // The controls are shown when the type code is "LA", when the maximum count is
               // nonzero, or when the days flag is set; any one of the three is enough.
               if ( ( StringUtil.StrCmp(A1310TLicTipo, "LA") == 0 ) || ( A1312TLicCantMa != 0 ) || A1347TLicCantDi )
               {
                  chkavCondiaspendientes.Visible = 1;
                  AssignProp("", false, chkavCondiaspendientes_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(chkavCondiaspendientes.Visible), 5, 0), true);
                  lblTbcondiaspendientes_Visible = 1;
                  AssignProp("", false, lblTbcondiaspendientes_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTbcondiaspendientes_Visible), 5, 0), true);
               }
               break;
            }
            pr_default.close(4);
         }
         // Clears the pending-days value whenever the checkbox stays hidden, so a hidden filter
         // cannot stay on from an earlier choice.
         if ( chkavCondiaspendientes.Visible == 0 )
         {
            AV37conDiasPendientes = false;
            AssignAttri("", false, "AV37conDiasPendientes", AV37conDiasPendientes);
         }
      }

      protected void S122( )
      {
         returnInSub = false;
         // Reset to 0 before loading, so an unset parameter leaves the year combo empty below.
         AV34anioHabilitado = 0;
         AssignAttri("", false, "AV34anioHabilitado", StringUtil.LTrimStr( (decimal)(AV34anioHabilitado), 4, 0));
         // The hidden field holds a signed token of the formatted value, refreshed each time the
         // value changes here.
         GxWebStd.gx_hidden_field( context, "gxhash_vANIOHABILITADO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV34anioHabilitado), "ZZZ9"), context));
         GXt_char5 = "PLANLICEN";
         GXt_char4 = "ANIOHABIL";
         GXt_int6 = 0;
         // pparln40 receives the two fixed key strings and writes its result into the last ref
         // argument.
         new pparln40(context ).execute( ref  GXt_char5, ref  GXt_char4, ref  GXt_int6, ref  AV34anioHabilitado) ;
         AssignAttri("", false, "AV34anioHabilitado", StringUtil.LTrimStr( (decimal)(AV34anioHabilitado), 4, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vANIOHABILITADO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV34anioHabilitado), "ZZZ9"), context));
         // 2018 is set before the call and is the value kept if the call leaves the variable
         // unchanged.
         AV33anioDesde = 2018;
         GXt_char5 = "PLANLICEN";
         GXt_char4 = "ANIODESDE";
         GXt_int6 = 0;
         new pparln40(context ).execute( ref  GXt_char5, ref  GXt_char4, ref  GXt_int6, ref  AV33anioDesde) ;
         // The combo is emptied before refilling, so repeated calls do not duplicate years.
         cmbavAnio.removeAllItems();
         if ( ! (0==AV34anioHabilitado) )
         {
            AV31anioAux = AV34anioHabilitado;
            // Adds years in descending order from the enabled year down to the first year; with
            // 2025 and 2023 the items are 2025, 2024 and 2023, and no items are added if the first
            // year is later.
            while ( AV31anioAux >= AV33anioDesde )
            {
               cmbavAnio.addItem(StringUtil.Trim( StringUtil.Str( (decimal)(AV31anioAux), 4, 0)), StringUtil.Str( (decimal)(AV31anioAux), 4, 0), 0);
               AV31anioAux = (short)(AV31anioAux+-1);
            }
         }
         GXt_char5 = "PLANLICEN";
         GXt_char4 = "ANIOCERRA";
         GXt_int6 = 0;
         new pparln40(context ).execute( ref  GXt_char5, ref  GXt_char4, ref  GXt_int6, ref  AV32anioCerrado) ;
         AssignAttri("", false, "AV32anioCerrado", StringUtil.LTrimStr( (decimal)(AV32anioCerrado), 4, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vANIOCERRADO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV32anioCerrado), "ZZZ9"), context));
         AV8FunAId = 0;
         AssignAttri("", false, "AV8FunAId", StringUtil.LTrimStr( (decimal)(AV8FunAId), 4, 0));
         GXt_char5 = "PLANLICEN";
         GXt_char4 = "FunAId";
         GXt_int6 = 0;
         new pparln40(context ).execute( ref  GXt_char5, ref  GXt_char4, ref  GXt_int6, ref  AV8FunAId) ;
         AssignAttri("", false, "AV8FunAId", StringUtil.LTrimStr( (decimal)(AV8FunAId), 4, 0));
         // When no group id came from the parameters, query 5 is read to its end; each row
         // overwrites the id and the label, so the last row returned wins.
         if ( (0==AV8FunAId) )
         {
            pr_default.execute(5);
            while ( (pr_default.getStatus(5) != 101) )
            {
               A1215FunADescri = H004S7_A1215FunADescri[0];
               A1205FunAId = H004S7_A1205FunAId[0];
               AV8FunAId = A1205FunAId;
               AssignAttri("", false, "AV8FunAId", StringUtil.LTrimStr( (decimal)(AV8FunAId), 4, 0));
               AV66GrupoLicenciaNombre = StringUtil.Trim( A1215FunADescri);
               lblTbgrupolicencia_Caption = AV66GrupoLicenciaNombre;
               AssignProp("", false, lblTbgrupolicencia_Internalname, "Caption", lblTbgrupolicencia_Caption, true);
               pr_default.readNext(5);
            }
            pr_default.close(5);
         }
         else
         {
            GXt_char5 = AV66GrupoLicenciaNombre;
            // With a known id, only the description is fetched and used for the label.
            new getfunadescripcion(context ).execute(  AV8FunAId, out  GXt_char5) ;
            AV66GrupoLicenciaNombre = GXt_char5;
            lblTbgrupolicencia_Caption = AV66GrupoLicenciaNombre;
            AssignProp("", false, lblTbgrupolicencia_Internalname, "Caption", lblTbgrupolicencia_Caption, true);
         }
         // The prompt text includes the group name found above, which may be empty when no group
         // was resolved.
         lblTbmasde400_Caption = "Por favor ingrese "+AV66GrupoLicenciaNombre+" o número de funcionario.";
         AssignProp("", false, lblTbmasde400_Internalname, "Caption", lblTbmasde400_Caption, true);
      }

      protected void S142( )
      {
         returnInSub = false;
         // The type is looked up again only when the type filter differs from the value remembered
         // on the previous call, which avoids a query on every refresh.
         if ( StringUtil.StrCmp(AV90TLicIdF, AV91TLicIdFAnt) != 0 )
         {
            AV27TLicTipo = "";
            AssignAttri("", false, "AV27TLicTipo", AV27TLicTipo);
            GxWebStd.gx_hidden_field( context, "gxhash_vTLICTIPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV27TLicTipo, "")), context));
            // An empty filter leaves AV27TLicTipo cleared, and only the first matching row is
            // used.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV90TLicIdF)) )
            {
               pr_default.execute(6, new Object[] {AV90TLicIdF});
               while ( (pr_default.getStatus(6) != 101) )
               {
                  A1300TLicId = H004S8_A1300TLicId[0];
                  A1310TLicTipo = H004S8_A1310TLicTipo[0];
                  n1310TLicTipo = H004S8_n1310TLicTipo[0];
                  AV27TLicTipo = A1310TLicTipo;
                  AssignAttri("", false, "AV27TLicTipo", AV27TLicTipo);
                  GxWebStd.gx_hidden_field( context, "gxhash_vTLICTIPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV27TLicTipo, "")), context));
                  break;
               }
               pr_default.close(6);
            }
         }
         // The current filter is always stored as the previous value, even when nothing changed,
         // so the next call compares against it.
         AV91TLicIdFAnt = AV90TLicIdF;
         AssignAttri("", false, "AV91TLicIdFAnt", AV91TLicIdFAnt);
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICIDFANT", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV91TLicIdFAnt, "@!")), context));
      }

      protected void S162( )
      {
         returnInSub = false;
         // Fills positions 0 to 6 of three parallel arrays, each with a key name, a value and the
         // fixed id "I"; the three arrays must stay aligned by index.
         AV114Pal[0] = "EMP";
         AV121Val[0] = StringUtil.Trim( StringUtil.Str( (decimal)(AV21SdtGlobal.gxTpr_Empresa), 4, 0));
         AV110id[0] = "I";
         AV114Pal[1] = "NOMFUN";
         AV121Val[1] = AV113Nombre;
         AV110id[1] = "I";
         AV114Pal[2] = "TIPLIC";
         // With the flag "ConfirmaTodos" the values come from AV22SDTPlanLicenciaGridItem, and
         // otherwise from the collection's CurrentItem, so the caller must set the matching source
         // before calling.
         if ( StringUtil.StrCmp(AV7flagRefresh, "ConfirmaTodos") == 0 )
         {
            GXt_char5 = "";
            new pgettipolice(context ).execute(  AV22SDTPlanLicenciaGridItem.gxTpr_Tlicid, out  GXt_char5) ;
            // The licence-type description from pgettipolice is stored in upper case.
            AV121Val[2] = StringUtil.Upper( GXt_char5);
         }
         else
         {
            GXt_char5 = "";
            new pgettipolice(context ).execute(  ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)(AV87SDTPlanLicenciaGrid.CurrentItem)).gxTpr_Tlicid, out  GXt_char5) ;
            AV121Val[2] = StringUtil.Upper( GXt_char5);
         }
         AV110id[2] = "I";
         AV114Pal[3] = "FCHINI";
         if ( StringUtil.StrCmp(AV7flagRefresh, "ConfirmaTodos") == 0 )
         {
            // Dates are written with DToC format mode 2 and "/" separators; the same choice
            // between sources is repeated for each date.
            AV121Val[3] = context.localUtil.DToC( AV22SDTPlanLicenciaGridItem.gxTpr_Plifecinicio, 2, "/");
         }
         else
         {
            AV121Val[3] = context.localUtil.DToC( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)(AV87SDTPlanLicenciaGrid.CurrentItem)).gxTpr_Plifecinicio, 2, "/");
         }
         AV110id[3] = "I";
         AV114Pal[4] = "FCHFIN";
         if ( StringUtil.StrCmp(AV7flagRefresh, "ConfirmaTodos") == 0 )
         {
            AV121Val[4] = context.localUtil.DToC( AV22SDTPlanLicenciaGridItem.gxTpr_Plifecfin, 2, "/");
         }
         else
         {
            AV121Val[4] = context.localUtil.DToC( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)(AV87SDTPlanLicenciaGrid.CurrentItem)).gxTpr_Plifecfin, 2, "/");
         }
         AV110id[4] = "I";
         AV114Pal[5] = "FCHREIN";
         if ( StringUtil.StrCmp(AV7flagRefresh, "ConfirmaTodos") == 0 )
         {
            AV121Val[5] = context.localUtil.DToC( AV22SDTPlanLicenciaGridItem.gxTpr_Plifecreintegro, 2, "/");
         }
         else
         {
            AV121Val[5] = context.localUtil.DToC( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)(AV87SDTPlanLicenciaGrid.CurrentItem)).gxTpr_Plifecreintegro, 2, "/");
         }
         AV110id[5] = "I";
         AV114Pal[6] = "OBSAPR";
         if ( StringUtil.StrCmp(AV7flagRefresh, "ConfirmaTodos") == 0 )
         {
            // The supervisor observation is copied as it is, with no trimming, unlike the type
            // description.
            AV121Val[6] = AV22SDTPlanLicenciaGridItem.gxTpr_Pliobssuper;
         }
         else
         {
            AV121Val[6] = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)(AV87SDTPlanLicenciaGrid.CurrentItem)).gxTpr_Pliobssuper;
         }
         AV110id[6] = "I";
      }
   }

}
