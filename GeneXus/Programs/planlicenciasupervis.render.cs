/*
 * Renders and drives a web panel for the "Plan de licencias" data: a set of filter controls (year,
 * license group, license type, employee, state, acceptance, order, date range) above a paged grid
 * whose rows come from the collection AV87SDTPlanLicenciaGrid. A request goes through PA4S2 and
 * START4S2, EVT4S2 decodes the posted event name and calls the matching handler, and Draw runs
 * Refresh before WB4S0 writes the layout and the grid. sendrow_1032 writes one grid row at a time,
 * and SubsflControlProps_1032 gives each row's controls a four-digit suffix that grid events carry
 * back to identify the row. Validators reached through dyncall check the date filters and a row's
 * state. SendCloseFormHiddens and RenderHtmlCloseForm write filter and grid state into hidden
 * fields so the next post can restore it.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.WebControls;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using System.Threading;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace GeneXus.Programs {
   public partial class planlicenciasupervis : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Entry point for a validation call named by GXMethod. Before dispatching, it reloads the
      /// license-type combo and snaps every multi-value control to a valid item, so each validator
      /// sees normalized values. A name that matches none of the four branches does nothing.
      /// </summary>
      protected void dyncall( string GXMethod )
      {
         // Rebuilds the dynavTlicidf items from the database on every call, so Validv_Tlicidf can
         // check the posted value against the current list.
         GXVvTLICIDF_html4S2( ) ;
         fix_multi_value_controls();
         if ( StringUtil.StrCmp(GXMethod, "Validv_Tlicidf") == 0 )
         {
            Validv_Tlicidf( ) ;
         }
         else if ( StringUtil.StrCmp(GXMethod, "Validv_Plifeciniciof") == 0 )
         {
            Validv_Plifeciniciof( ) ;
         }
         else if ( StringUtil.StrCmp(GXMethod, "Validv_Plifecfinf") == 0 )
         {
            Validv_Plifecfinf( ) ;
         }
         else if ( StringUtil.StrCmp(GXMethod, "Validv_Gxv14") == 0 )
         {
            Validv_Gxv14( ) ;
         }
      }

      /// <summary>
      /// Writes the opening of the page form. When sDynURL is set it first emits a BASE tag so
      /// relative links resolve against that URL. It then makes sure the session cookie exists,
      /// loads GXKey from it, and writes the MAINFORM tag that posts back to
      /// planlicenciasupervis.aspx. It also writes the two hidden event fields and a hidden,
      /// disabled submit input.
      /// </summary>
      public override void RenderHtmlOpenForm( )
      {
         if ( StringUtil.Len( sDynURL) > 0 )
         {
            context.WriteHtmlText( "<BASE href=\""+sDynURL+"\" />") ;
         }
         define_styles( ) ;
         context.WriteHtmlText( Form.Headerrawhtml) ;
         // In an SPA request, output is switched off here, so the form tag and the fields below it
         // are not written to the response; RenderHtmlCloseForm matches this around the closing
         // tag.
         if ( context.isSpaRequest( ) )
         {
            disableOutput();
         }
         FormProcess = " data-HasEnter=\"false\" data-Skiponenter=\"false\"";
         // When the request has no GX_SESSION_ID cookie, one is created holding the encryption key
         // encrypted with the server key. The cookie has no expiry date, and its secure flag
         // follows the connection.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
         }
         // GXKey is read back by decrypting the cookie with the server key, so later code works
         // from the per-session key and not from the cookie text.
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         GXEncryptionTmp = "planlicenciasupervis.aspx";
         context.WriteHtmlText( "<form id=\"MAINFORM\" autocomplete=\"off\" name=\"MAINFORM\" method=\"post\" tabindex=-1  class=\"form-horizontal Form\" data-gx-class=\"form-horizontal Form\" novalidate action=\""+formatLink("planlicenciasupervis.aspx")+"\""+FormProcess+">") ;
         // _EventGridId and _EventRowId start out empty; EVT4S2 reads them again together with
         // _EventName when the form is posted.
         GxWebStd.gx_hidden_field( context, "_EventGridId", "");
         GxWebStd.gx_hidden_field( context, "_EventRowId", "");
         context.WriteHtmlText( "<input type=\"submit\" title=\"submit\" style=\"display:none\" disabled>") ;
         AssignProp("", false, "FORM", "Class", "form-horizontal Form", true);
         // The current JavaScript output setting is saved in toggleJsOutput before an SPA request
         // turns script output off.
         toggleJsOutput = isJsOutputEnabled( );
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
      }

      /// <summary>
      /// Only reloads GXKey by decrypting the session cookie with the server key. Refresh and the
      /// grid refresh call it after rendering so the key reflects the current cookie.
      /// </summary>
      protected void send_integrity_footer_hashes( )
      {
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
      }

      /// <summary>
      /// Writes the hidden state the next post needs to rebuild the page. That state is the grid
      /// collection, the rendered row count nRC_GXsfl_103, the current grid row keys, the refresh
      /// and answer flags, and the first record shown on the current page.
      /// </summary>
      protected void SendCloseFormHiddens( )
      {
         /* Send hidden variables. */
         send_integrity_lvl_hashes4S2( ) ;
         /* Send saved values. */
         send_integrity_footer_hashes( ) ;
         // In an Ajax response the whole grid collection is sent back as an assigned attribute. In
         // a full page it is written as a hidden SDT field, so the next post can restore
         // AV87SDTPlanLicenciaGrid either way.
         if ( context.isAjaxRequest( ) )
         {
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "Sdtplanlicenciagrid", AV87SDTPlanLicenciaGrid);
         }
         else
         {
            context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("Sdtplanlicenciagrid", AV87SDTPlanLicenciaGrid);
         }
         // Numbers are formatted with NToC to a fixed width with no thousands separator and
         // LTrim-ed. For example, nRC_GXsfl_103 = 12 is written as "12".
         GxWebStd.gx_hidden_field( context, "nRC_GXsfl_103", StringUtil.LTrim( StringUtil.NToC( (decimal)(nRC_GXsfl_103), 8, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "vFUNAID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV8FunAId), 4, 0, ",", "")));
         GxWebStd.gx_boolean_hidden_field( context, "vCARGARGRID", AV36cargarGrid);
         GxWebStd.gx_hidden_field( context, "vFLAGREFRESH", StringUtil.RTrim( AV7flagRefresh));
         GxWebStd.gx_hidden_field( context, "vRESPUESTA", StringUtil.RTrim( AV85respuesta));
         // vFUNIDGRID, vFUNALGRID and vPLICORRELGRID carry the keys of the grid row last worked
         // on, with widths of 9, 4 and 10 digits.
         GxWebStd.gx_hidden_field( context, "vFUNIDGRID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV60FunIdGrid), 9, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "vFUNALGRID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV55FunALGrid), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "vPLICORRELGRID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV80PLiCorrelGrid), 10, 0, ",", "")));
         // The first record on page uses "." as decimal separator and 15 digits. Paging events
         // post this value back, and EVT4S2 adds it to the row index to find the collection item.
         GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nFirstRecordOnPage), 15, 0, ".", "")));
      }

      /// <summary>
      /// Closes the form in a fixed order: first the hidden fields, then the focus control and the
      /// saved state, then the closing tag, and last the scripts. The hidden fields must come
      /// before the closing tag or they fall outside the posted form.
      /// </summary>
      public override void RenderHtmlCloseForm( )
      {
         SendCloseFormHiddens( ) ;
         GxWebStd.gx_hidden_field( context, "GX_FocusControl", GX_FocusControl);
         SendState();
         // An SPA request suppresses only the closing form tag and then turns output back on, so
         // include_jscripts still writes.
         if ( context.isSpaRequest( ) )
         {
            disableOutput();
         }
         context.WriteHtmlText( "</form>") ;
         if ( context.isSpaRequest( ) )
         {
            enableOutput();
         }
         include_jscripts( ) ;
      }

      /// <summary>
      /// Writes the page body only for a full, error-free request. In Ajax call mode or when
      /// GxWebError is nonzero, nothing is written here and Draw is not called.
      /// </summary>
      public override void RenderHtmlContent( )
      {
         gxajaxcallmode = (short)((isAjaxCallMode( ) ? 1 : 0));
         if ( ( gxajaxcallmode == 0 ) && ( GxWebError == 0 ) )
         {
            context.WriteHtmlText( "<div") ;
            GxWebStd.ClassAttribute( context, "gx-ct-body"+" "+"form-horizontal Form"+"-fx");
            context.WriteHtmlText( ">") ;
            Draw( ) ;
            context.WriteHtmlText( "</div>") ;
         }
      }

      /// <summary>
      /// Refreshes the data with Rfr0gs set to true and then writes the layout. Each step runs only
      /// while no redirect is pending: a redirect set before or during Refresh stops WB4S0 from
      /// writing.
      /// </summary>
      public void Draw( )
      {
         if ( ! GxWebStd.gx_redirect( context) )
         {
            Rfr0gs = true;
            Refresh( ) ;
            if ( ! GxWebStd.gx_redirect( context) )
            {
               WB4S0( ) ;
            }
         }
      }

      /// <summary>
      /// Posted events are handled only by EVT4S2.
      /// </summary>
      public override void DispatchEvents( )
      {
         EVT4S2( ) ;
      }

      public override GXWebForm GetForm( )
      {
         return Form ;
      }

      /// <summary>
      /// Writes the panel: the filter groups, the action icons and the grid container. It also
      /// closes the grid when wbEnd reaches 103. The layout part runs once per request, because
      /// wbLoad is set to true at the end; sendrow_1032 calls this for each row and so reaches only
      /// the grid-closing part.
      /// </summary>
      protected void WB4S0( )
      {
         // In an Ajax request HTML output is switched off, so only property assignments and grid
         // JSON reach the client.
         if ( context.isAjaxRequest( ) )
         {
            disableOutput();
         }
         if ( ! wbLoad )
         {
            // When the page is not wrapped by a master page (nGXWrapped is 1), this method writes
            // the HTML headers and opening form itself.
            if ( nGXWrapped == 1 )
            {
               RenderHtmlHeaders( ) ;
               RenderHtmlOpenForm( ) ;
            }
            GxWebStd.gx_msg_list( context, "", context.GX_msglist.DisplayMode, "", "", "", "false");
            /* Div Control */
            GxWebStd.gx_div_start( context, divMaintable_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divTable2_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Control Group */
            GxWebStd.gx_group_start( context, grpGroup2_Internalname, "Filtros", 1, 0, "px", 0, "px", "Group", "", "HLP_PlanLicenciaSupervis.htm");
            /* Div Control */
            GxWebStd.gx_div_start( context, divGroup2table1_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divTable6_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", ""+" data-gx-for=\""+cmbavAnio_Internalname+"\"", "", "div");
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, cmbavAnio_Internalname, "Año", "col-sm-3 AttributeLabel", 1, true, "");
            // TempTags holds the focus hook for the next control. Its numeric argument identifies
            // the control to the client event code and is repeated in the matching onblur call.
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 17,'',false,'',0)\"";
            /* ComboBox */
            GxWebStd.gx_combobox_ctrl1( context, cmbavAnio, cmbavAnio_Internalname, StringUtil.Trim( StringUtil.Str( (decimal)(AV30anio), 4, 0)), 1, cmbavAnio_Jsonclick, 0, "'"+""+"'"+",false,"+"'"+""+"'", "int", "", 1, 1, 0, 0, 0, "em", 0, "", "", "Attribute", "", "", TempTags+" onchange=\""+""+";gx.evt.onchange(this, event)\" "+" onblur=\""+""+";gx.evt.onblur(this,17);\"", "", true, "HLP_PlanLicenciaSupervis.htm");
            // The combo's selected value is set to the year as a trimmed 4-digit string, the same
            // text used to render it, so the client-side list and the server value agree.
            cmbavAnio.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV30anio), 4, 0));
            // The full item list is also sent as the "Values" property, so an Ajax response can
            // redraw the combo options.
            AssignProp("", false, cmbavAnio_Internalname, "Values", (string)(cmbavAnio.ToJavascriptSource()), true);
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divTable4_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTbgrupolicencia_Internalname, lblTbgrupolicencia_Caption, "", "", lblTbgrupolicencia_Jsonclick, "'"+""+"'"+",false,"+"'"+""+"'", "", "TextBlock", 0, "", 1, 1, 0, 0, "HLP_PlanLicenciaSupervis.htm");
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 22,'',false,'',0)\"";
            /* ComboBox */
            GxWebStd.gx_combobox_ctrl1( context, cmbavModalidadbusqueda, cmbavModalidadbusqueda_Internalname, StringUtil.Trim( StringUtil.Str( (decimal)(AV76ModalidadBusqueda), 1, 0)), 1, cmbavModalidadbusqueda_Jsonclick, 0, "'"+""+"'"+",false,"+"'"+""+"'", "int", "", 1, 1, 0, 0, 0, "em", 0, "", "", "Attribute", "", "", TempTags+" onchange=\""+""+";gx.evt.onchange(this, event)\" "+" onblur=\""+""+";gx.evt.onblur(this,22);\"", "", true, "HLP_PlanLicenciaSupervis.htm");
            cmbavModalidadbusqueda.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV76ModalidadBusqueda), 1, 0));
            AssignProp("", false, cmbavModalidadbusqueda_Internalname, "Values", (string)(cmbavModalidadbusqueda.ToJavascriptSource()), true);
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 23,'',false,'',0)\"";
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavGrupolicenciaf_Internalname, AV65grupoLicenciaF, StringUtil.RTrim( context.localUtil.Format( AV65grupoLicenciaF, "")), TempTags+" onchange=\""+""+";gx.evt.onchange(this, event)\" "+" onblur=\""+""+";gx.evt.onblur(this,23);\"", "'"+""+"'"+",false,"+"'"+""+"'", "", "", "", "", edtavGrupolicenciaf_Jsonclick, 0, "Attribute", "", "", "", "", 1, edtavGrupolicenciaf_Enabled, 0, "text", "", 20, "chr", 1, "row", 50, 0, 0, 0, 1, -1, -1, true, "", "left", true, "", "HLP_PlanLicenciaSupervis.htm");
            /* Static images/pictures */
            ClassString = "Image";
            StyleString = "";
            sImgUrl = (string)(context.GetImagePath( "b7d8e3b4-d1b8-4f5d-8f5e-33f5f1c0ab52", "", context.GetTheme( )));
            // The search image posts the event 'BUSCAGRUPO', which EVT4S2 sends to E164S2. Images
            // and buttons in this layout all trigger their events this way.
            GxWebStd.gx_bitmap( context, imgImgbuscagrupo_Internalname, sImgUrl, "", "", "", context.GetTheme( ), 1, 1, "", "Buscar", 0, 0, 0, "px", 0, "px", 0, 0, 5, imgImgbuscagrupo_Jsonclick, "'"+""+"'"+",false,"+"'"+"E\\'BUSCAGRUPO\\'."+"'", StyleString, ClassString, "", "", "", "", " "+"data-gx-image"+" "+TempTags, "", "", 1, false, false, context.GetImageSrcSet( sImgUrl), "HLP_PlanLicenciaSupervis.htm");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", ""+" data-gx-for=\""+dynavTlicidf_Internalname+"\"", "", "div");
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, dynavTlicidf_Internalname, "Tipo de licencia", "col-sm-3 AttributeLabel", 1, true, "");
            // The license-type combo posts "VTLICIDF.ISVALID" when it changes. EVT4S2 sends that
            // event to E114S2, and the server-side check is Validv_Tlicidf.
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 27,'',false,'',0)\"";
            /* ComboBox */
            GxWebStd.gx_combobox_ctrl1( context, dynavTlicidf, dynavTlicidf_Internalname, StringUtil.RTrim( AV90TLicIdF), 1, dynavTlicidf_Jsonclick, 5, "'"+""+"'"+",false,"+"'"+"EVTLICIDF.ISVALID."+"'", "char", "", 1, 1, 0, 0, 0, "em", 0, "", "", "Attribute", "", "", TempTags+" onchange=\""+"gx.evt.onchange(this, event)\" "+" onblur=\""+""+";gx.evt.onblur(this,27);\"", "", true, "HLP_PlanLicenciaSupervis.htm");
            dynavTlicidf.CurrentValue = StringUtil.RTrim( AV90TLicIdF);
            AssignProp("", false, dynavTlicidf_Internalname, "Values", (string)(dynavTlicidf.ToJavascriptSource()), true);
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divTable8_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, edtavFunidf_Internalname, "Funcionario", "col-sm-3 AttributeLabel", 1, true, "");
            // The employee number is shown with picture ZZZZZZZZ9, which blanks leading zeros.
            // When the edit is enabled the result is also left-trimmed. For example, 42 shows as
            // "42" when enabled, and with leading spaces to nine characters when disabled.
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 31,'',false,'',0)\"";
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavFunidf_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV59FunIdF), 9, 0, ",", "")), ((edtavFunidf_Enabled!=0) ? StringUtil.LTrim( context.localUtil.Format( (decimal)(AV59FunIdF), "ZZZZZZZZ9")) : context.localUtil.Format( (decimal)(AV59FunIdF), "ZZZZZZZZ9")), " inputmode=\"numeric\" pattern=\"[0-9]*\""+TempTags+" onchange=\""+"gx.num.valid_integer( this,'.');"+";gx.evt.onchange(this, event)\" "+" onblur=\""+"gx.num.valid_integer( this,'.');"+";gx.evt.onblur(this,31);\"", "'"+""+"'"+",false,"+"'"+""+"'", "", "", "", "", edtavFunidf_Jsonclick, 0, "Attribute", "", "", "", "", 1, edtavFunidf_Enabled, 0, "number", "1", 9, "chr", 1, "row", 9, 0, 0, 0, 1, -1, 0, true, "", "right", false, "", "HLP_PlanLicenciaSupervis.htm");
            /* Static images/pictures */
            ClassString = "Image";
            StyleString = "";
            sImgUrl = (string)(context.GetImagePath( "b7d8e3b4-d1b8-4f5d-8f5e-33f5f1c0ab52", "", context.GetTheme( )));
            GxWebStd.gx_bitmap( context, imgImage1_Internalname, sImgUrl, "", "", "", context.GetTheme( ), 1, 1, "", "Seleccionar funcionario", 0, 0, 0, "px", 0, "px", 0, 0, 5, imgImage1_Jsonclick, "'"+""+"'"+",false,"+"'"+"E\\'SELFUNCIONARIO\\'."+"'", StyleString, ClassString, "", "", "", "", " "+"data-gx-image"+" "+TempTags, "", "", 1, false, false, context.GetImageSrcSet( sImgUrl), "HLP_PlanLicenciaSupervis.htm");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divTable5_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTbcondiaspendientes_Internalname, "Con días pendientes", "", "", lblTbcondiaspendientes_Jsonclick, "'"+""+"'"+",false,"+"'"+""+"'", "", "TextBlock", 0, "", lblTbcondiaspendientes_Visible, 1, 0, 0, "HLP_PlanLicenciaSupervis.htm");
            /* Check box */
            ClassString = "Attribute";
            StyleString = "";
            // The checkbox is posted as the text "true" or "false"; its visibility comes from
            // chkavCondiaspendientes.Visible, which init_default_properties sets to 1.
            GxWebStd.gx_checkbox_ctrl( context, chkavCondiaspendientes_Internalname, StringUtil.BoolToStr( AV37conDiasPendientes), "", "", chkavCondiaspendientes.Visible, 1, "true", "", StyleString, ClassString, "", "", TempTags+" onclick="+"\"gx.fn.checkboxClick(37, this, 'true', 'false',"+"''"+");"+"gx.evt.onchange(this, event);\""+" onblur=\""+""+";gx.evt.onblur(this,37);\"");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_group_end( context);
            /* Control Group */
            GxWebStd.gx_group_start( context, grpGroup1_Internalname, "Estado", 1, 0, "px", 0, "px", "Group", "", "HLP_PlanLicenciaSupervis.htm");
            /* Div Control */
            GxWebStd.gx_div_start( context, divGroup1table1_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divTable11_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTextblock5_Internalname, "Estado", "", "", lblTextblock5_Jsonclick, "'"+""+"'"+",false,"+"'"+""+"'", "", "TextBlock", 0, "", 1, 1, 0, 0, "HLP_PlanLicenciaSupervis.htm");
            // The state filter holds one of the codes that init_web_controls adds: TO, N, SO, CO
            // or LI.
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 45,'',false,'',0)\"";
            /* ComboBox */
            GxWebStd.gx_combobox_ctrl1( context, cmbavPliestadof, cmbavPliestadof_Internalname, StringUtil.RTrim( AV81PLiEstadoF), 1, cmbavPliestadof_Jsonclick, 0, "'"+""+"'"+",false,"+"'"+""+"'", "char", "", 1, 1, 0, 0, 0, "em", 0, "", "", "Attribute", "", "", TempTags+" onchange=\""+""+";gx.evt.onchange(this, event)\" "+" onblur=\""+""+";gx.evt.onblur(this,45);\"", "", true, "HLP_PlanLicenciaSupervis.htm");
            cmbavPliestadof.CurrentValue = StringUtil.RTrim( AV81PLiEstadoF);
            AssignProp("", false, cmbavPliestadof_Internalname, "Values", (string)(cmbavPliestadof.ToJavascriptSource()), true);
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, cmbavPliaceptadaf_Internalname, "Aceptada", "col-sm-3 AttributeLabel", 1, true, "");
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 47,'',false,'',0)\"";
            /* ComboBox */
            GxWebStd.gx_combobox_ctrl1( context, cmbavPliaceptadaf, cmbavPliaceptadaf_Internalname, StringUtil.RTrim( AV79PLiAceptadaF), 1, cmbavPliaceptadaf_Jsonclick, 0, "'"+""+"'"+",false,"+"'"+""+"'", "char", "", 1, 1, 0, 0, 0, "em", 0, "", "", "Attribute", "", "", TempTags+" onchange=\""+""+";gx.evt.onchange(this, event)\" "+" onblur=\""+""+";gx.evt.onblur(this,47);\"", "", true, "HLP_PlanLicenciaSupervis.htm");
            cmbavPliaceptadaf.CurrentValue = StringUtil.RTrim( AV79PLiAceptadaF);
            AssignProp("", false, cmbavPliaceptadaf_Internalname, "Values", (string)(cmbavPliaceptadaf.ToJavascriptSource()), true);
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, cmbavOrden_Internalname, "Orden", "col-sm-3 AttributeLabel", 1, true, "");
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 49,'',false,'',0)\"";
            /* ComboBox */
            GxWebStd.gx_combobox_ctrl1( context, cmbavOrden, cmbavOrden_Internalname, StringUtil.Trim( StringUtil.Str( (decimal)(AV78orden), 1, 0)), 1, cmbavOrden_Jsonclick, 0, "'"+""+"'"+",false,"+"'"+""+"'", "int", "", 1, 1, 0, 0, 0, "em", 0, "", "", "Attribute", "", "", TempTags+" onchange=\""+""+";gx.evt.onchange(this, event)\" "+" onblur=\""+""+";gx.evt.onblur(this,49);\"", "", true, "HLP_PlanLicenciaSupervis.htm");
            cmbavOrden.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV78orden), 1, 0));
            AssignProp("", false, cmbavOrden_Internalname, "Values", (string)(cmbavOrden.ToJavascriptSource()), true);
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, edtavPlifeciniciof_Internalname, "Desde", "col-sm-3 AttributeLabel", 1, true, "");
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 51,'',false,'',0)\"";
            // Each date edit is wrapped in a "_dp_container" div with no line wrapping, so the
            // field and its date picker stay on one line.
            context.WriteHtmlText( "<div id=\""+edtavPlifeciniciof_Internalname+"_dp_container\" class=\"dp_container\" style=\"white-space:nowrap;display:inline;\">") ;
            // Dates use the 99/99/99 picture. On change and blur the client checks them as
            // 8-character day-month-year dates before the server validators Validv_Plifeciniciof
            // and Validv_Plifecfinf run.
            GxWebStd.gx_single_line_edit( context, edtavPlifeciniciof_Internalname, context.localUtil.Format(AV83PLiFecInicioF, "99/99/99"), context.localUtil.Format( AV83PLiFecInicioF, "99/99/99"), TempTags+" onchange=\""+"gx.date.valid_date(this, 8,'DMY',0,24,'spa',false,0);"+";gx.evt.onchange(this, event)\" "+" onblur=\""+"gx.date.valid_date(this, 8,'DMY',0,24,'spa',false,0);"+";gx.evt.onblur(this,51);\"", "'"+""+"'"+",false,"+"'"+""+"'", "", "", "", "", edtavPlifeciniciof_Jsonclick, 0, "Attribute", "", "", "", "", 1, edtavPlifeciniciof_Enabled, 0, "text", "", 8, "chr", 1, "row", 8, 0, 0, 0, 1, -1, 0, true, "", "right", false, "", "HLP_PlanLicenciaSupervis.htm");
            context.WriteHtmlText( "</div>") ;
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, edtavPlifecfinf_Internalname, "Hasta", "col-sm-3 AttributeLabel", 1, true, "");
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 53,'',false,'',0)\"";
            context.WriteHtmlText( "<div id=\""+edtavPlifecfinf_Internalname+"_dp_container\" class=\"dp_container\" style=\"white-space:nowrap;display:inline;\">") ;
            GxWebStd.gx_single_line_edit( context, edtavPlifecfinf_Internalname, context.localUtil.Format(AV82PLiFecFinF, "99/99/99"), context.localUtil.Format( AV82PLiFecFinF, "99/99/99"), TempTags+" onchange=\""+"gx.date.valid_date(this, 8,'DMY',0,24,'spa',false,0);"+";gx.evt.onchange(this, event)\" "+" onblur=\""+"gx.date.valid_date(this, 8,'DMY',0,24,'spa',false,0);"+";gx.evt.onblur(this,53);\"", "'"+""+"'"+",false,"+"'"+""+"'", "", "", "", "", edtavPlifecfinf_Jsonclick, 0, "Attribute", "", "", "", "", 1, edtavPlifecfinf_Enabled, 0, "text", "", 8, "chr", 1, "row", 8, 0, 0, 0, 1, -1, 0, true, "", "right", false, "", "HLP_PlanLicenciaSupervis.htm");
            context.WriteHtmlText( "</div>") ;
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, chkavReglasinper_Internalname, "Licencia anual sin período", "col-sm-3 AttributeLabel", 1, true, "");
            /* Check box */
            ClassString = "Attribute";
            StyleString = "";
            GxWebStd.gx_checkbox_ctrl( context, chkavReglasinper_Internalname, StringUtil.BoolToStr( AV127RegLASinPer), "", "", 1, 1, "true", "", StyleString, ClassString, "", "", TempTags+" onclick="+"\"gx.fn.checkboxClick(55, this, 'true', 'false',"+"''"+");"+"gx.evt.onchange(this, event);\""+" onblur=\""+""+";gx.evt.onblur(this,55);\"");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_group_end( context);
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divTable7_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 58,'',false,'',0)\"";
            ClassString = "BtnEnter";
            StyleString = "";
            // "Actualizar" posts the event 'RENOVAR', which EVT4S2 sends to E174S2. The three
            // images after it post CONFIRMARTODOS, IMPRESION and EXCELEXPORTA in the same way.
            GxWebStd.gx_button_ctrl( context, bttRenovar_Internalname, "", "Actualizar", bttRenovar_Jsonclick, 5, "Actualizar", "", StyleString, ClassString, 1, 1, "standard", "'"+""+"'"+",false,"+"'"+"E\\'RENOVAR\\'."+"'", TempTags, "", context.GetButtonType( ), "HLP_PlanLicenciaSupervis.htm");
            /* Static images/pictures */
            ClassString = "Image";
            StyleString = "";
            sImgUrl = (string)(context.GetImagePath( "efa7dbda-1f63-4285-9125-1d157eaf2e2e", "", context.GetTheme( )));
            GxWebStd.gx_bitmap( context, imgImgconfirmartodos_Internalname, sImgUrl, "", "", "", context.GetTheme( ), 1, 1, "", "Confirmar todos", 0, 0, 0, "px", 0, "px", 0, 0, 5, imgImgconfirmartodos_Jsonclick, "'"+""+"'"+",false,"+"'"+"E\\'CONFIRMARTODOS\\'."+"'", StyleString, ClassString, "", "", "", "", " "+"data-gx-image"+" "+TempTags, "", "", 1, false, false, context.GetImageSrcSet( sImgUrl), "HLP_PlanLicenciaSupervis.htm");
            /* Static images/pictures */
            ClassString = "Image";
            StyleString = "";
            sImgUrl = (string)(context.GetImagePath( "3c0f2a70-6b85-4d5e-9b7f-0c1a8b1e5f41", "", context.GetTheme( )));
            GxWebStd.gx_bitmap( context, imgImgimpresion_Internalname, sImgUrl, "", "", "", context.GetTheme( ), 1, 1, "", "Imprimir", 0, 0, 0, "px", 0, "px", 0, 0, 5, imgImgimpresion_Jsonclick, "'"+""+"'"+",false,"+"'"+"E\\'IMPRESION\\'."+"'", StyleString, ClassString, "", "", "", "", " "+"data-gx-image"+" "+TempTags, "", "", 1, false, false, context.GetImageSrcSet( sImgUrl), "HLP_PlanLicenciaSupervis.htm");
            /* Static images/pictures */
            ClassString = "Image";
            StyleString = "";
            sImgUrl = (string)(context.GetImagePath( "da69a816-fd11-445b-8aaf-1a2f7f1acc93", "", context.GetTheme( )));
            GxWebStd.gx_bitmap( context, imgImgexcel2_Internalname, sImgUrl, "", "", "", context.GetTheme( ), 1, 1, "", "Exportar a Excel", 0, 0, 0, "px", 0, "px", 0, 0, 5, imgImgexcel2_Jsonclick, "'"+""+"'"+",false,"+"'"+"E\\'EXCELEXPORTA\\'."+"'", StyleString, ClassString, "", "", "", "", " "+"data-gx-image"+" "+TempTags, "", "", 1, false, false, context.GetImageSrcSet( sImgUrl), "HLP_PlanLicenciaSupervis.htm");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /*  Grid Control  */
            StartGridControl103( ) ;
         }
         // When the grid has been fully written (wbEnd is 103), this closes it. The rendered row
         // count becomes the next index minus one; for example, after 12 rows the index is 13, so
         // nRC_GXsfl_103 is 12.
         if ( wbEnd == 103 )
         {
            wbEnd = 0;
            nRC_GXsfl_103 = (int)(nGXsfl_103_idx-1);
            // A wrapped grid is plain HTML, so only its table and div are closed. Otherwise the
            // rows travel as a JSON container holding the end-of-file flag and the first-record
            // position.
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "</table>") ;
               context.WriteHtmlText( "</div>") ;
            }
            else
            {
               GridplanlicenciaContainer.AddObjectProperty("GRIDPLANLICENCIA_nEOF", GRIDPLANLICENCIA_nEOF);
               GridplanlicenciaContainer.AddObjectProperty("GRIDPLANLICENCIA_nFirstRecordOnPage", GRIDPLANLICENCIA_nFirstRecordOnPage);
               sStyleString = "";
               context.WriteHtmlText( "<div id=\""+"GridplanlicenciaContainer"+"Div\" "+sStyleString+">"+"</div>") ;
               context.httpAjaxContext.ajax_rsp_assign_grid("_"+"Gridplanlicencia", GridplanlicenciaContainer);
               // The grid data is written as a hidden field only on a full, non-SPA load. Ajax and
               // SPA responses already carry it through ajax_rsp_assign_grid.
               if ( ! isAjaxCallMode( ) && ! context.isSpaRequest( ) )
               {
                  GxWebStd.gx_hidden_field( context, "GridplanlicenciaContainerData", GridplanlicenciaContainer.ToJavascriptSource());
               }
            }
            // The paging bar appears only when there are more records than fit on one page. For
            // example, if the grid functions report 30 records and 12 per page, it shows "current
            // / pages" and four buttons that post the FIRSTPAGE, PREVPAGE, NEXTPAGE and LASTPAGE
            // events.
            if ( subGridplanlicencia_fnc_Recordcount( ) > subGridplanlicencia_fnc_Recordsperpage( ) )
            {
               /* Paging bar of the grid: a button for each paging event of the grid */
               context.WriteHtmlText( "<div class=\"GridPaging\">"+StringUtil.Trim( StringUtil.Str( (decimal)(subGridplanlicencia_fnc_Currentpage( )), 4, 0))+" / "+StringUtil.Trim( StringUtil.Str( (decimal)(subGridplanlicencia_fnc_Pagecount( )), 4, 0))+" ") ;
               GxWebStd.gx_button_ctrl( context, "GRIDPLANLICENCIA_FIRSTPAGE", "Primera", "EGRIDPLANLICENCIA_FIRSTPAGE.", 1, 1, "BtnPaging");
               GxWebStd.gx_button_ctrl( context, "GRIDPLANLICENCIA_PREVPAGE", "Anterior", "EGRIDPLANLICENCIA_PREVPAGE.", 1, 1, "BtnPaging");
               GxWebStd.gx_button_ctrl( context, "GRIDPLANLICENCIA_NEXTPAGE", "Siguiente", "EGRIDPLANLICENCIA_NEXTPAGE.", 1, 1, "BtnPaging");
               GxWebStd.gx_button_ctrl( context, "GRIDPLANLICENCIA_LASTPAGE", "Última", "EGRIDPLANLICENCIA_LASTPAGE.", 1, 1, "BtnPaging");
               context.WriteHtmlText( "</div>") ;
            }
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTbmasde400_Internalname, lblTbmasde400_Caption, "", "", lblTbmasde400_Jsonclick, "'"+""+"'"+",false,"+"'"+""+"'", "", "TextBlock", 0, "", lblTbmasde400_Visible, 1, 0, 0, "HLP_PlanLicenciaSupervis.htm");
            /* Div Control */
            GxWebStd.gx_div_start( context, divTable3_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 130,'',false,'',0)\"";
            ClassString = "BtnEnter";
            StyleString = "";
            // The import button posts 'EXCELIMPORTA', which EVT4S2 sends to E264S2.
            GxWebStd.gx_button_ctrl( context, bttButton1_Internalname, "", "Importar desde Excel", bttButton1_Jsonclick, 5, "Importar desde Excel", "", StyleString, ClassString, 1, 1, "standard", "'"+""+"'"+",false,"+"'"+"E\\'EXCELIMPORTA\\'."+"'", TempTags, "", context.GetButtonType( ), "HLP_PlanLicenciaSupervis.htm");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
         }
         // Setting wbLoad keeps later calls in the same request (from sendrow_1032) from writing
         // the layout again.
         wbLoad = true;
      }

      /// <summary>
      /// Prepares a request. It clears the layout and grid flags, adds page meta items outside SPA
      /// requests, and resets the context's return, redirect-location and handled markers. It then
      /// calls STRUP4S0.
      /// </summary>
      protected void START4S2( )
      {
         wbLoad = false;
         wbEnd = 0;
         wbStart = 0;
         if ( ! context.isSpaRequest( ) )
         {
            if ( context.ExposeMetadata( ) )
            {
               Form.Meta.addItem("generator", "GeneXus C# 16_0_10-142546", 0) ;
            }
            Form.Meta.addItem("description", "Plan de licencias", 0) ;
         }
         context.wjLoc = "";
         context.nUserReturn = 0;
         context.wbHandled = 0;
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
         }
         wbErr = false;
         STRUP4S0( ) ;
      }

      /// <summary>
      /// Decodes the posted _EventName and calls the matching handler. It works only for POST
      /// requests with no pending redirect, no user return and no error. The first character gives
      /// the event kind; only kind "E" is decoded further, and "M" events are skipped entirely.
      /// </summary>
      protected void EVT4S2( )
      {
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            // Dispatch is skipped when a redirect or user return is already set, or when wbErr is
            // set, so no handler runs after the response has been decided.
            if ( ! context.WillRedirect( ) && ( context.nUserReturn != 1 ) && ! wbErr )
            {
               /* Read Web Panel buttons. */
               sEvt = cgiGet( "_EventName");
               // The grid and row ids come from the hidden fields that RenderHtmlOpenForm wrote,
               // which the client fills before posting.
               EvtGridId = cgiGet( "_EventGridId");
               EvtRowId = cgiGet( "_EventRowId");
               if ( StringUtil.Len( sEvt) > 0 )
               {
                  // For example, "E'RENOVAR'." gives kind "E" and the rest "'RENOVAR'.". That rest
                  // ends with ".", so it is trimmed to "'RENOVAR'" and matched below.
                  sEvtType = StringUtil.Left( sEvt, 1);
                  sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-1));
                  // Any event that is not kind "M" ends by setting wbHandled to 1, even when no
                  // branch below matched.
                  if ( StringUtil.StrCmp(sEvtType, "M") != 0 )
                  {
                     if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
                     {
                        // A trailing "." marks a form-level event. Any other last character means
                        // a grid event, whose name ends with a four-digit row number.
                        sEvtType = StringUtil.Right( sEvt, 1);
                        if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                        {
                           sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
                           if ( StringUtil.StrCmp(sEvt, "RFR") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                           }
                           else if ( StringUtil.StrCmp(sEvt, "VTLICIDF.ISVALID") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              /* Execute user event: Vtlicidf.Isvalid */
                              E114S2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'SELFUNCIONARIO'") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              /* Execute user event: 'SelFuncionario' */
                              E124S2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'CONFIRMARTODOS'") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              /* Execute user event: 'ConfirmarTodos' */
                              E134S2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'EXCELEXPORTA'") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              /* Execute user event: 'ExcelExporta' */
                              E144S2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'IMPRESION'") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              /* Execute user event: 'Impresion' */
                              E154S2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'BUSCAGRUPO'") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              /* Execute user event: 'BuscaGrupo' */
                              E164S2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'RENOVAR'") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              /* Execute user event: 'Renovar' */
                              E174S2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'EXCELIMPORTA'") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              /* Execute user event: 'ExcelImporta' */
                              E264S2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "LSCR") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              dynload_actions( ) ;
                           }
                           else if ( StringUtil.StrCmp(sEvt, "GRIDPLANLICENCIA_FIRSTPAGE") == 0 )
                           {
                              // The paging events only move the grid page; they call no user event
                              // and skip dynload_actions.
                              context.wbHandled = 1;
                              subgridplanlicencia_firstpage( ) ;
                           }
                           else if ( StringUtil.StrCmp(sEvt, "GRIDPLANLICENCIA_PREVPAGE") == 0 )
                           {
                              context.wbHandled = 1;
                              subgridplanlicencia_previouspage( ) ;
                           }
                           else if ( StringUtil.StrCmp(sEvt, "GRIDPLANLICENCIA_NEXTPAGE") == 0 )
                           {
                              context.wbHandled = 1;
                              subgridplanlicencia_nextpage( ) ;
                           }
                           else if ( StringUtil.StrCmp(sEvt, "GRIDPLANLICENCIA_LASTPAGE") == 0 )
                           {
                              context.wbHandled = 1;
                              subgridplanlicencia_lastpage( ) ;
                           }
                        }
                        else
                        {
                           // Grid events end with the row suffix. For example, "'VER'.0003" splits
                           // into the row "0003" and the name "'VER'.", and the name is then
                           // checked against the known row-event prefixes.
                           sEvtType = StringUtil.Right( sEvt, 4);
                           sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-4));
                           if ( ( StringUtil.StrCmp(StringUtil.Left( sEvt, 5), "START") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 7), "REFRESH") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 4), "LOAD") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 5), "ENTER") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 6), "CANCEL") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 5), "'VER'") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 9), "'AGREGAR'") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 11), "'MODIFICAR'") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 10), "'ELIMINAR'") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 12), "'CONFIRMADA'") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 22), "'FORMULARIOACEPTACION'") == 0 ) )
                           {
                              // Val("0003") gives row 3, and the padded suffix is rebuilt so
                              // SubsflControlProps_1032 points the control names at that row's
                              // controls.
                              nGXsfl_103_idx = (int)(NumberUtil.Val( sEvtType, "."));
                              sGXsfl_103_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_103_idx), 4, 0), 4, "0");
                              SubsflControlProps_1032( ) ;
                              // The row on the page is turned into a collection position by adding
                              // the first record shown on the page. For example, row 3 with
                              // GRIDPLANLICENCIA_nFirstRecordOnPage = 12 gives item 15.
                              AV134GXV1 = (int)(nGXsfl_103_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
                              // The item is selected only when the position is between 1 and the
                              // collection count. Otherwise CurrentItem and the image values stay
                              // as they were, and the handler below still runs.
                              if ( ( AV87SDTPlanLicenciaGrid.Count >= AV134GXV1 ) && ( AV134GXV1 > 0 ) )
                              {
                                 AV87SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1));
                                 // The row's six image cells are read back from their suffixed
                                 // field names, such as vCONFIRMADA_0003, into the variables the
                                 // handlers use.
                                 AV38confirmada = cgiGet( edtavConfirmada_Internalname);
                                 AV54formAceptacion = cgiGet( edtavFormaceptacion_Internalname);
                                 AV96ver = cgiGet( edtavVer_Internalname);
                                 AV29agregar = cgiGet( edtavAgregar_Internalname);
                                 AV77modificar = cgiGet( edtavModificar_Internalname);
                                 AV47eliminar = cgiGet( edtavEliminar_Internalname);
                              }
                              // After the row suffix is removed, the name must end with "." to be
                              // dispatched. A name that does not is matched by no branch and runs
                              // no handler.
                              sEvtType = StringUtil.Right( sEvt, 1);
                              if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                              {
                                 sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
                                 if ( StringUtil.StrCmp(sEvt, "START") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    /* Execute user event: Start */
                                    E184S2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "REFRESH") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    /* Execute user event: Refresh */
                                    E194S2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "LOAD") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "'VER'") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    /* Execute user event: 'Ver' */
                                    E204S2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "'AGREGAR'") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    /* Execute user event: 'Agregar' */
                                    E214S2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "'MODIFICAR'") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    /* Execute user event: 'Modificar' */
                                    E224S2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "'ELIMINAR'") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    /* Execute user event: 'Eliminar' */
                                    E234S2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "'CONFIRMADA'") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    /* Execute user event: 'Confirmada' */
                                    E244S2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "'FORMULARIOACEPTACION'") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    /* Execute user event: 'FormularioAceptacion' */
                                    E254S2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "ENTER") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    if ( ! wbErr )
                                    {
                                       Rfr0gs = false;
                                       if ( ! Rfr0gs )
                                       {
                                       }
                                       dynload_actions( ) ;
                                    }
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "CANCEL") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                 }
                              }
                              else
                              {
                              }
                           }
                        }
                     }
                     // wbHandled is set here for any event kind except "M", whether or not a
                     // branch matched.
                     context.wbHandled = 1;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Runs once per request, guarded by nDonePA. It makes sure the session cookie exists and
      /// loads GXKey, sets up the filter and grid controls (with script output paused for SPA
      /// requests), and on a non-Ajax request puts the focus on the year combo.
      /// </summary>
      protected void PA4S2( )
      {
         if ( nDonePA == 0 )
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
            }
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            toggleJsOutput = isJsOutputEnabled( );
            if ( context.isSpaRequest( ) )
            {
               disableJsOutput();
            }
            // init_web_controls fills the fixed combo lists and snaps the current values to valid
            // items, so it must run before anything reads those values.
            init_web_controls( ) ;
            if ( toggleJsOutput )
            {
               if ( context.isSpaRequest( ) )
               {
                  enableJsOutput();
               }
            }
            if ( ! context.isAjaxRequest( ) )
            {
               GX_FocusControl = cmbavAnio_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
            }
            nDonePA = 1;
         }
      }

      /// <summary>
      /// Has an empty body, so the many calls to it in this class add no work.
      /// </summary>
      protected void dynload_actions( )
      {
         /* End function dynload_actions */
      }

      protected void GXDLVvTLICIDF4S2( )
      {
         if ( ! context.isAjaxRequest( ) )
         {
            // Outside Ajax the response is marked no-store, so browsers fetch the list again
            // instead of reusing a cached copy.
            context.GX_webresponse.AppendHeader("Cache-Control", "no-store");
         }
         AddString( "[[") ;
         GXDLVvTLICIDF_data4S2( ) ;
         gxdynajaxindex = 1;
         // The collections are 1-based, so the loop runs from 1 to Count inclusive. gxwrpcisep
         // becomes "," after each item so later items are comma-separated, and codes and
         // descriptions are escaped with EncodeJSConstant.
         while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
         {
            AddString( gxwrpcisep+"{\"c\":\""+GXUtil.EncodeJSConstant( ((string)gxdynajaxctrlcodr.Item(gxdynajaxindex)))+"\",\"d\":\""+GXUtil.EncodeJSConstant( ((string)gxdynajaxctrldescr.Item(gxdynajaxindex)))+"\"}") ;
            gxdynajaxindex = (int)(gxdynajaxindex+1);
            gxwrpcisep = ",";
         }
         AddString( "]") ;
         if ( gxdynajaxctrlcodr.Count == 0 )
         {
            AddString( ",101") ;
         }
         AddString( "]") ;
      }

      /// <summary>
      /// Rebuilds the license-type combo on the server from the same cursor data as the JSON list.
      /// It then replaces AV90TLicIdF with a valid item if the current value is no longer in the
      /// list.
      /// </summary>
      protected void GXVvTLICIDF_html4S2( )
      {
         string gxdynajaxvalue;
         GXDLVvTLICIDF_data4S2( ) ;
         gxdynajaxindex = 1;
         if ( ! (false) )
         {
            dynavTlicidf.removeAllItems();
         }
         while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
         {
            gxdynajaxvalue = ((string)gxdynajaxctrlcodr.Item(gxdynajaxindex));
            dynavTlicidf.addItem(gxdynajaxvalue, ((string)gxdynajaxctrldescr.Item(gxdynajaxindex)), 0);
            gxdynajaxindex = (int)(gxdynajaxindex+1);
         }
         if ( dynavTlicidf.ItemCount > 0 )
         {
            // getValidValue keeps the current code when it is listed; otherwise the combo supplies
            // a valid item. The result is pushed to the client with AssignAttri.
            AV90TLicIdF = dynavTlicidf.getValidValue(AV90TLicIdF);
            AssignAttri("", false, "AV90TLicIdF", AV90TLicIdF);
         }
      }

      /// <summary>
      /// Loads the codes and descriptions into two parallel lists that share one index. It clears
      /// both first so repeated calls do not stack entries.
      /// </summary>
      protected void GXDLVvTLICIDF_data4S2( )
      {
         gxdynajaxctrlcodr.Clear();
         gxdynajaxctrldescr.Clear();
         gxdynajaxctrlcodr.Add("");
         gxdynajaxctrldescr.Add("(Todos)");
         /* Using cursor H004S2 */
         pr_default.execute(0);
         // Reads the cursor until its status is 101, which ends the read. Codes and descriptions
         // are RTrim-ed so padded database values match the combo items.
         while ( (pr_default.getStatus(0) != 101) )
         {
            gxdynajaxctrlcodr.Add(StringUtil.RTrim( H004S2_A1300TLicId[0]));
            gxdynajaxctrldescr.Add(StringUtil.RTrim( H004S2_A1309TLicDes[0]));
            pr_default.readNext(0);
         }
         // The cursor is closed after the loop so a later call can execute it again.
         pr_default.close(0);
      }

      /// <summary>
      /// Answers a request for more grid rows. It sends rows from the current index up to
      /// nRC_GXsfl_103, refreshing the suffixed control names after each row, and then returns the
      /// grid container as JSON.
      /// </summary>
      protected void gxnrGridplanlicencia_newrow( )
      {
         GxWebStd.set_html_headers( context, 0, "", "");
         SubsflControlProps_1032( ) ;
         while ( nGXsfl_103_idx <= nRC_GXsfl_103 )
         {
            sendrow_1032( ) ;
            // The index wraps to 1 on the last page once it would pass the records per page. For
            // example, with 12 per page, row 12 on the last page is followed by row 1 instead of
            // 13, which ends the loop when nRC_GXsfl_103 is 12.
            nGXsfl_103_idx = ((subGridplanlicencia_Islastpage==1)&&(nGXsfl_103_idx+1>subGridplanlicencia_fnc_Recordsperpage( )) ? 1 : nGXsfl_103_idx+1);
            sGXsfl_103_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_103_idx), 4, 0), 4, "0");
            SubsflControlProps_1032( ) ;
         }
         AddString( context.httpAjaxContext.getJSONContainerResponse( GridplanlicenciaContainer)) ;
         /* End function gxnrGridplanlicencia_newrow */
      }

      /// <summary>
      /// Grid refresh entry for Ajax paging and refresh. It receives every filter and state value
      /// as parameters, whose names hide the fields of the same name inside this method. It resets
      /// the current-record counter before RF4S2 reloads the grid, then renews GXKey around the
      /// footer hashes.
      /// </summary>
      protected void gxgrGridplanlicencia_refresh( int subGridplanlicencia_Rows ,
                                                   short AV30anio ,
                                                   short AV34anioHabilitado ,
                                                   string AV65grupoLicenciaF ,
                                                   short AV76ModalidadBusqueda ,
                                                   int AV59FunIdF ,
                                                   string AV90TLicIdF ,
                                                   bool AV127RegLASinPer ,
                                                   bool AV37conDiasPendientes ,
                                                   string AV81PLiEstadoF ,
                                                   string AV79PLiAceptadaF ,
                                                   DateTime AV83PLiFecInicioF ,
                                                   DateTime AV82PLiFecFinF ,
                                                   short AV78orden ,
                                                   short AV32anioCerrado ,
                                                   short AV8FunAId ,
                                                   bool AV36cargarGrid ,
                                                   string AV27TLicTipo ,
                                                   DateTime AV51FechaCierre ,
                                                   short AV84RedondeoModo ,
                                                   string AV7flagRefresh ,
                                                   string AV85respuesta ,
                                                   GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> AV87SDTPlanLicenciaGrid ,
                                                   short AV108HabilitaCorreo ,
                                                   GxSimpleCollection<string> AV129col_FunEmail ,
                                                   string AV131NombreRemitente ,
                                                   string AV102direccion ,
                                                   string AV120usuario ,
                                                   string AV116pwd ,
                                                   string AV109host ,
                                                   short AV99autentica ,
                                                   string AV98asunto ,
                                                   string AV100cuerpo ,
                                                   string AV101cuerpoHTML ,
                                                   short AV115PuertoSMTP ,
                                                   short AV119SSL_TLS ,
                                                   short AV103error ,
                                                   string AV122ArchivoDetalleEnvio ,
                                                   decimal AV158Mensajesenviados ,
                                                   int AV60FunIdGrid ,
                                                   short AV55FunALGrid ,
                                                   long AV80PLiCorrelGrid ,
                                                   string AV126OcultaFechaReintegro ,
                                                   string AV91TLicIdFAnt ,
                                                   string A1300TLicId ,
                                                   string A1310TLicTipo ,
                                                   string AV117pwd1 ,
                                                   SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem AV22SDTPlanLicenciaGridItem ,
                                                   SdtsdtGlobal AV21SdtGlobal ,
                                                   string AV106FunApeNomAnt ,
                                                   string AV113Nombre )
      {
         initialize_formulas( ) ;
         GxWebStd.set_html_headers( context, 0, "", "");
         // The counter is reset so RF4S2 counts rows from zero for this refresh.
         GRIDPLANLICENCIA_nCurrentRecord = 0;
         RF4S2( ) ;
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         send_integrity_footer_hashes( ) ;
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         /* End function gxgrGridplanlicencia_refresh */
      }

      /// <summary>
      /// Snaps each filter control's value to an item its control allows and reports it to the
      /// client. Numbers are formatted, validated and parsed back; for example, year 2024 becomes
      /// "2024" and returns as 2024 when listed. Booleans go through BoolToStr and StrToBool.
      /// </summary>
      protected void fix_multi_value_controls( )
      {
         if ( cmbavAnio.ItemCount > 0 )
         {
            // A combo with no items is left unchanged, because there is nothing to validate
            // against.
            AV30anio = (short)(NumberUtil.Val( cmbavAnio.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV30anio), 4, 0))), "."));
            AssignAttri("", false, "AV30anio", StringUtil.LTrimStr( (decimal)(AV30anio), 4, 0));
         }
         // In an Ajax request the year combo's value and item list are also sent again, so the
         // client redraws it.
         if ( context.isAjaxRequest( ) )
         {
            cmbavAnio.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV30anio), 4, 0));
            AssignProp("", false, cmbavAnio_Internalname, "Values", cmbavAnio.ToJavascriptSource(), true);
         }
         if ( cmbavModalidadbusqueda.ItemCount > 0 )
         {
            AV76ModalidadBusqueda = (short)(NumberUtil.Val( cmbavModalidadbusqueda.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV76ModalidadBusqueda), 1, 0))), "."));
            AssignAttri("", false, "AV76ModalidadBusqueda", StringUtil.Str( (decimal)(AV76ModalidadBusqueda), 1, 0));
         }
         if ( dynavTlicidf.ItemCount > 0 )
         {
            AV90TLicIdF = dynavTlicidf.getValidValue(AV90TLicIdF);
            AssignAttri("", false, "AV90TLicIdF", AV90TLicIdF);
         }
         AV37conDiasPendientes = StringUtil.StrToBool( StringUtil.BoolToStr( AV37conDiasPendientes));
         AssignAttri("", false, "AV37conDiasPendientes", AV37conDiasPendientes);
         if ( cmbavPliestadof.ItemCount > 0 )
         {
            AV81PLiEstadoF = cmbavPliestadof.getValidValue(AV81PLiEstadoF);
            AssignAttri("", false, "AV81PLiEstadoF", AV81PLiEstadoF);
         }
         if ( cmbavPliaceptadaf.ItemCount > 0 )
         {
            AV79PLiAceptadaF = cmbavPliaceptadaf.getValidValue(AV79PLiAceptadaF);
            AssignAttri("", false, "AV79PLiAceptadaF", AV79PLiAceptadaF);
         }
         if ( cmbavOrden.ItemCount > 0 )
         {
            AV78orden = (short)(NumberUtil.Val( cmbavOrden.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV78orden), 1, 0))), "."));
            AssignAttri("", false, "AV78orden", StringUtil.Str( (decimal)(AV78orden), 1, 0));
         }
         AV127RegLASinPer = StringUtil.StrToBool( StringUtil.BoolToStr( AV127RegLASinPer));
         AssignAttri("", false, "AV127RegLASinPer", AV127RegLASinPer);
      }

      /// <summary>
      /// Runs only in Ajax requests, where it calls dynload_actions and before_start_formulas.
      /// </summary>
      protected void clear_multi_value_controls( )
      {
         if ( context.isAjaxRequest( ) )
         {
            dynload_actions( ) ;
            before_start_formulas( ) ;
         }
      }

      /// <summary>
      /// Reloads the grid data through RF4S2 between the integrity steps. In full Ajax mode it also
      /// refreshes the footer key, so the key matches the re-rendered content.
      /// </summary>
      protected void Refresh( )
      {
         send_integrity_hashes( ) ;
         RF4S2( ) ;
         if ( isFullAjaxMode( ) )
         {
            send_integrity_footer_hashes( ) ;
         }
         /* End function Refresh */
      }

      protected void send_integrity_hashes( )
      {
      }

      /// <summary>
      /// Defines each filter control's name and fixed item list, and the per-row state combo and
      /// acceptance checkbox, then snaps the current values to valid items. The year combo gets no
      /// items here, so its value is checked only if items were added elsewhere.
      /// </summary>
      protected void init_web_controls( )
      {
         cmbavAnio.Name = "vANIO";
         cmbavAnio.WebTags = "";
         if ( cmbavAnio.ItemCount > 0 )
         {
            AV30anio = (short)(NumberUtil.Val( cmbavAnio.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV30anio), 4, 0))), "."));
            AssignAttri("", false, "AV30anio", StringUtil.LTrimStr( (decimal)(AV30anio), 4, 0));
         }
         cmbavModalidadbusqueda.Name = "vMODALIDADBUSQUEDA";
         cmbavModalidadbusqueda.WebTags = "";
         // Search mode 0 is "Igual a" and 1 is "Comienza con", so AV76ModalidadBusqueda holds 0 or
         // 1 after validation.
         cmbavModalidadbusqueda.addItem("0", "Igual a", 0);
         cmbavModalidadbusqueda.addItem("1", "Comienza con", 0);
         if ( cmbavModalidadbusqueda.ItemCount > 0 )
         {
            AV76ModalidadBusqueda = (short)(NumberUtil.Val( cmbavModalidadbusqueda.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV76ModalidadBusqueda), 1, 0))), "."));
            AssignAttri("", false, "AV76ModalidadBusqueda", StringUtil.Str( (decimal)(AV76ModalidadBusqueda), 1, 0));
         }
         dynavTlicidf.Name = "vTLICIDF";
         dynavTlicidf.WebTags = "";
         chkavCondiaspendientes.Name = "vCONDIASPENDIENTES";
         chkavCondiaspendientes.WebTags = "";
         chkavCondiaspendientes.Caption = "";
         AssignProp("", false, chkavCondiaspendientes_Internalname, "TitleCaption", chkavCondiaspendientes.Caption, true);
         chkavCondiaspendientes.CheckedValue = "false";
         AV37conDiasPendientes = StringUtil.StrToBool( StringUtil.BoolToStr( AV37conDiasPendientes));
         AssignAttri("", false, "AV37conDiasPendientes", AV37conDiasPendientes);
         cmbavPliestadof.Name = "vPLIESTADOF";
         cmbavPliestadof.WebTags = "";
         cmbavPliestadof.addItem("TO", "(Todos)", 0);
         cmbavPliestadof.addItem("N", "Sin estado", 0);
         cmbavPliestadof.addItem("SO", "Solicitada", 0);
         cmbavPliestadof.addItem("CO", "Confirmada", 0);
         cmbavPliestadof.addItem("LI", "Liquidada", 0);
         if ( cmbavPliestadof.ItemCount > 0 )
         {
            AV81PLiEstadoF = cmbavPliestadof.getValidValue(AV81PLiEstadoF);
            AssignAttri("", false, "AV81PLiEstadoF", AV81PLiEstadoF);
         }
         cmbavPliaceptadaf.Name = "vPLIACEPTADAF";
         cmbavPliaceptadaf.WebTags = "";
         // The blank code lists all rows, and "S" or "N" filters by acceptance.
         cmbavPliaceptadaf.addItem("", "(Todas)", 0);
         cmbavPliaceptadaf.addItem("S", "Sí", 0);
         cmbavPliaceptadaf.addItem("N", "No", 0);
         if ( cmbavPliaceptadaf.ItemCount > 0 )
         {
            AV79PLiAceptadaF = cmbavPliaceptadaf.getValidValue(AV79PLiAceptadaF);
            AssignAttri("", false, "AV79PLiAceptadaF", AV79PLiAceptadaF);
         }
         cmbavOrden.Name = "vORDEN";
         cmbavOrden.WebTags = "";
         // The order combo offers three sort orders, 0 to 2. Each order is a different arrangement
         // of employee, license type and date.
         cmbavOrden.addItem("0", "Funcionario, tipo de licencia, fecha", 0);
         cmbavOrden.addItem("1", "Fecha, funcionario, tipo de licencia", 0);
         cmbavOrden.addItem("2", "Funcionario, fecha, tipo de licencia", 0);
         if ( cmbavOrden.ItemCount > 0 )
         {
            AV78orden = (short)(NumberUtil.Val( cmbavOrden.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV78orden), 1, 0))), "."));
            AssignAttri("", false, "AV78orden", StringUtil.Str( (decimal)(AV78orden), 1, 0));
         }
         chkavReglasinper.Name = "vREGLASINPER";
         chkavReglasinper.WebTags = "";
         chkavReglasinper.Caption = "";
         AssignProp("", false, chkavReglasinper_Internalname, "TitleCaption", chkavReglasinper.Caption, true);
         chkavReglasinper.CheckedValue = "false";
         AV127RegLASinPer = StringUtil.StrToBool( StringUtil.BoolToStr( AV127RegLASinPer));
         AssignAttri("", false, "AV127RegLASinPer", AV127RegLASinPer);
         // The row controls are named with the current row suffix, for example CTLPLIESTADO_0003.
         // sendrow_1032 renames them for each row it writes.
         GXCCtl = "CTLPLIESTADO_" + sGXsfl_103_idx;
         cmbavCtlpliestado.Name = GXCCtl;
         cmbavCtlpliestado.WebTags = "";
         cmbavCtlpliestado.addItem("N", "", 0);
         cmbavCtlpliestado.addItem("SO", "Solicitada", 0);
         cmbavCtlpliestado.addItem("CO", "Confirmada", 0);
         cmbavCtlpliestado.addItem("LI", "Liquidada", 0);
         GXCCtl = "CTLPLIACEPTADA_" + sGXsfl_103_idx;
         chkavCtlpliaceptada.Name = GXCCtl;
         chkavCtlpliaceptada.WebTags = "";
         chkavCtlpliaceptada.Caption = "";
         AssignProp("", false, chkavCtlpliaceptada_Internalname, "TitleCaption", chkavCtlpliaceptada.Caption, !bGXsfl_103_Refreshing);
         // The acceptance checkbox counts as checked when the row's value is "S".
         chkavCtlpliaceptada.CheckedValue = "S";
         /* End function init_web_controls */
      }

      /// <summary>
      /// Starts the grid. A wrapped grid writes an HTML table with a title row. Otherwise the grid
      /// is set up as a container object with styling properties and nineteen column definitions,
      /// whose order must match the cell order sendrow_1032 adds for each row.
      /// </summary>
      protected void StartGridControl103( )
      {
         GridplanlicenciaContainer.SetWrapped(nGXWrapped);
         if ( GridplanlicenciaContainer.GetWrapped() == 1 )
         {
            context.WriteHtmlText( "<div id=\""+"GridplanlicenciaContainer"+"DivS\" data-gxgridid=\"103\">") ;
            sStyleString = "";
            GxWebStd.gx_table_start( context, subGridplanlicencia_Internalname, subGridplanlicencia_Internalname, "", "Grid", 0, "", "", 1, 2, sStyleString, "", "", 0);
            /* Subfile titles */
            context.WriteHtmlText( "<tr") ;
            context.WriteHtmlText( ">") ;
            // With no background style the title class is set only when a grid class exists. Any
            // other style always sets it, so for class "Grid" the title class is "GridTitle".
            if ( subGridplanlicencia_Backcolorstyle == 0 )
            {
               subGridplanlicencia_Titlebackstyle = 0;
               if ( StringUtil.Len( subGridplanlicencia_Class) > 0 )
               {
                  subGridplanlicencia_Linesclass = subGridplanlicencia_Class+"Title";
               }
            }
            else
            {
               subGridplanlicencia_Titlebackstyle = 1;
               subGridplanlicencia_Linesclass = subGridplanlicencia_Class+"Title";
            }
            context.WriteHtmlText( "</tr>") ;
            GridplanlicenciaContainer.AddObjectProperty("GridName", "Gridplanlicencia");
         }
         else
         {
            GridplanlicenciaContainer.AddObjectProperty("GridName", "Gridplanlicencia");
            GridplanlicenciaContainer.AddObjectProperty("Header", subGridplanlicencia_Header);
            GridplanlicenciaContainer.AddObjectProperty("Class", "Grid");
            GridplanlicenciaContainer.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( (decimal)(1), 4, 0, ".", "")));
            GridplanlicenciaContainer.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( (decimal)(2), 4, 0, ".", "")));
            GridplanlicenciaContainer.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridplanlicencia_Backcolorstyle), 1, 0, ".", "")));
            GridplanlicenciaContainer.AddObjectProperty("CmpContext", "");
            GridplanlicenciaContainer.AddObjectProperty("InMasterPage", "false");
            // The display columns pass -1 as visibility, so AddGridColumn103 leaves out the
            // Visible property. Reintegro and the six image columns take theirs from their
            // _Visible fields.
            AddGridColumn103( "Funcionario", edtavCtlfunapenom_Enabled, -1) ;
            AddGridColumn103( "Calendario", edtavCtlcalferdsc_Enabled, -1) ;
            AddGridColumn103( "Licencia", edtavCtltlicdesgrid_Enabled, -1) ;
            AddGridColumn103( "Total días", edtavCtltotaldias_Enabled, -1) ;
            AddGridColumn103( "Días", edtavCtlplidiase_Enabled, -1) ;
            AddGridColumn103( "Inicio", edtavCtlplifecinicio_Enabled, -1) ;
            AddGridColumn103( "Fin", edtavCtlplifecfin_Enabled, -1) ;
            AddGridColumn103( "Reintegro", edtavCtlplifecreintegro_Enabled, edtavCtlplifecreintegro_Visible) ;
            AddGridColumn103( "Estado", cmbavCtlpliestado.Enabled, -1) ;
            AddGridColumn103( "Aceptada", chkavCtlpliaceptada.Enabled, -1) ;
            AddGridColumn103( "", edtavConfirmada_Enabled, edtavConfirmada_Visible) ;
            AddGridColumn103( "", edtavFormaceptacion_Enabled, edtavFormaceptacion_Visible) ;
            AddGridColumn103( "", edtavVer_Enabled, edtavVer_Visible) ;
            AddGridColumn103( "", edtavAgregar_Enabled, edtavAgregar_Visible) ;
            AddGridColumn103( "", edtavModificar_Enabled, edtavModificar_Visible) ;
            AddGridColumn103( "", edtavEliminar_Enabled, edtavEliminar_Visible) ;
            // Nro., AL and Correl. are added with visibility 0, so the employee number, AL and
            // correlative are sent with each row but not shown.
            AddGridColumn103( "Nro.", edtavCtlfunid_Enabled, 0) ;
            AddGridColumn103( "AL", edtavCtlfunal_Enabled, 0) ;
            AddGridColumn103( "Correl.", edtavCtlplicorrel_Enabled, 0) ;
            GridplanlicenciaContainer.AddObjectProperty("Selectedindex", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridplanlicencia_Selectedindex), 4, 0, ".", "")));
            GridplanlicenciaContainer.AddObjectProperty("Allowselection", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridplanlicencia_Allowselection), 1, 0, ".", "")));
            GridplanlicenciaContainer.AddObjectProperty("Allowcollapsing", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridplanlicencia_Allowcollapsing), 1, 0, ".", "")));
            GridplanlicenciaContainer.AddObjectProperty("Collapsed", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridplanlicencia_Collapsed), 1, 0, ".", "")));
         }
      }

      /// <summary>
      /// Creates one column description with its title and enabled flag and adds it to the grid
      /// container. nVisible of -1 means no Visible property is sent.
      /// </summary>
      protected void AddGridColumn103( string sTitle ,
                                       int nEnabled ,
                                       int nVisible )
      {
         GridplanlicenciaColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
         GridplanlicenciaColumn.AddObjectProperty("Title", sTitle);
         GridplanlicenciaColumn.AddObjectProperty("Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(nEnabled), 5, 0, ".", "")));
         if ( nVisible != -1 )
         {
            GridplanlicenciaColumn.AddObjectProperty("Visible", StringUtil.LTrim( StringUtil.NToC( (decimal)(nVisible), 5, 0, ".", "")));
         }
         GridplanlicenciaContainer.AddColumnProperties(GridplanlicenciaColumn);
      }

      /// <summary>
      /// Writes one grid row from the collection item at AV134GXV1, so the caller must position
      /// that index on the row's record. After the row it advances nGXsfl_103_idx, with wrapping,
      /// and refreshes the control names for the next row.
      /// </summary>
      protected void sendrow_1032( )
      {
         SubsflControlProps_1032( ) ;
         // WB4S0 runs before each row so that, once wbEnd reaches 103, the grid is closed; its
         // layout part was already skipped by wbLoad.
         WB4S0( ) ;
         // A row is written only when Rows is 0, meaning no page limit, or when its index is
         // within the records per page. With the default of 12 rows, indexes 1 to 12 are written.
         if ( ( subGridplanlicencia_Rows * 1 == 0 ) || ( nGXsfl_103_idx <= subGridplanlicencia_fnc_Recordsperpage( ) * 1 ) )
         {
            GridplanlicenciaRow = GXWebRow.GetNew(context,GridplanlicenciaContainer);
            if ( subGridplanlicencia_Backcolorstyle == 0 )
            {
               /* None style subfile background logic. */
               subGridplanlicencia_Backstyle = 0;
               if ( StringUtil.StrCmp(subGridplanlicencia_Class, "") != 0 )
               {
                  subGridplanlicencia_Linesclass = subGridplanlicencia_Class+"Odd";
               }
            }
            else if ( subGridplanlicencia_Backcolorstyle == 3 )
            {
               /* Report style subfile background logic. */
               subGridplanlicencia_Backstyle = 1;
               // The report style alternates row classes by index parity: index 2 gets "GridEven"
               // and index 3 gets "GridOdd". Both set a background color of 0.
               if ( ((int)((nGXsfl_103_idx) % (2))) == 0 )
               {
                  subGridplanlicencia_Backcolor = (int)(0x0);
                  if ( StringUtil.StrCmp(subGridplanlicencia_Class, "") != 0 )
                  {
                     subGridplanlicencia_Linesclass = subGridplanlicencia_Class+"Even";
                  }
               }
               else
               {
                  subGridplanlicencia_Backcolor = (int)(0x0);
                  if ( StringUtil.StrCmp(subGridplanlicencia_Class, "") != 0 )
                  {
                     subGridplanlicencia_Linesclass = subGridplanlicencia_Class+"Odd";
                  }
               }
            }
            // A wrapped grid writes the row as a tr tag carrying its lines class and its gxrow
            // suffix. An unwrapped grid only collects the cells in GridplanlicenciaRow.
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "<tr ") ;
               context.WriteHtmlText( " class=\""+subGridplanlicencia_Linesclass+"\" style=\""+""+"\"") ;
               context.WriteHtmlText( " gxrow=\""+sGXsfl_103_idx+"\">") ;
            }
            /* Single line edit */
            ROClassString = "Attribute";
            // Each text cell is added with its control name, the item's value, its enabled flag
            // and a display length. For example, the employee name is RTrim-ed with length 35.
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtavCtlfunapenom_Internalname,StringUtil.RTrim( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1)).gxTpr_Funapenom),(int)edtavCtlfunapenom_Enabled,(short)35,(string)""});
            /* Single line edit */
            ROClassString = "Attribute";
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtavCtlcalferdsc_Internalname,StringUtil.RTrim( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1)).gxTpr_Calferdsc),(int)edtavCtlcalferdsc_Enabled,(short)20,(string)""});
            /* Single line edit */
            ROClassString = "Attribute";
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtavCtltlicdesgrid_Internalname,StringUtil.RTrim( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1)).gxTpr_Tlicdesgrid),(int)edtavCtltlicdesgrid_Enabled,(short)25,(string)""});
            /* Single line edit */
            ROClassString = "Attribute";
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtavCtltotaldias_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1)).gxTpr_Totaldias), 4, 0, ",", "")),(int)edtavCtltotaldias_Enabled,(short)4,(string)""});
            /* Single line edit */
            ROClassString = "Attribute";
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtavCtlplidiase_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1)).gxTpr_Plidiase), 4, 0, ",", "")),(int)edtavCtlplidiase_Enabled,(short)4,(string)""});
            /* Single line edit */
            ROClassString = "Attribute";
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtavCtlplifecinicio_Internalname,context.localUtil.Format(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1)).gxTpr_Plifecinicio, "99/99/99"),(int)edtavCtlplifecinicio_Enabled,(short)8,(string)""});
            /* Single line edit */
            ROClassString = "Attribute";
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtavCtlplifecfin_Internalname,context.localUtil.Format(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1)).gxTpr_Plifecfin, "99/99/99"),(int)edtavCtlplifecfin_Enabled,(short)8,(string)""});
            /* Single line edit */
            ROClassString = "Attribute";
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtavCtlplifecreintegro_Internalname,context.localUtil.Format(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1)).gxTpr_Plifecreintegro, "99/99/99"),(int)edtavCtlplifecreintegro_Enabled,(short)8,(string)""});
            GXCCtl = "CTLPLIESTADO_" + sGXsfl_103_idx;
            cmbavCtlpliestado.Name = GXCCtl;
            cmbavCtlpliestado.WebTags = "";
            // Items are added only if the combo is empty, because the same combo object is reused
            // for every row and would otherwise collect duplicates.
            if ( cmbavCtlpliestado.ItemCount == 0 )
            {
               cmbavCtlpliestado.addItem("N", "", 0);
               cmbavCtlpliestado.addItem("SO", "Solicitada", 0);
               cmbavCtlpliestado.addItem("CO", "Confirmada", 0);
               cmbavCtlpliestado.addItem("LI", "Liquidada", 0);
            }
            /* ComboBox */
            GridplanlicenciaRow.AddColumnProperties("combobox", 2, isAjaxCallMode( ), new Object[] {(GXCombobox)cmbavCtlpliestado,(string)cmbavCtlpliestado_Internalname,StringUtil.RTrim( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1)).gxTpr_Pliestado),(string)""});
            // The combo is set to the row's state code. Its item list is sent as "Values" only
            // when the grid is not being refreshed.
            cmbavCtlpliestado.CurrentValue = StringUtil.RTrim( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1)).gxTpr_Pliestado);
            AssignProp("", false, cmbavCtlpliestado_Internalname, "Values", (string)(cmbavCtlpliestado.ToJavascriptSource()), !bGXsfl_103_Refreshing);
            /* Check box */
            ClassString = "Attribute";
            StyleString = "";
            GXCCtl = "CTLPLIACEPTADA_" + sGXsfl_103_idx;
            chkavCtlpliaceptada.Name = GXCCtl;
            chkavCtlpliaceptada.WebTags = "";
            chkavCtlpliaceptada.Caption = "";
            chkavCtlpliaceptada.CheckedValue = "S";
            GridplanlicenciaRow.AddColumnProperties("checkbox", -1, isAjaxCallMode( ), new Object[] {(GXCheckbox)chkavCtlpliaceptada,(string)chkavCtlpliaceptada_Internalname,StringUtil.RTrim( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1)).gxTpr_Pliaceptada)});
            // The six action images are written through SendImageColumn103. Each posts its event
            // with the row suffix, for example E'VER'.0003, which EVT4S2 splits back into the
            // event name and row 3.
            SendImageColumn103( edtavConfirmada_Internalname, AV38confirmada, AV153Confirmada_GXI, AV38confirmada_IsBlob, edtavConfirmada_Visible, edtavConfirmada_Enabled, "Confirmar", edtavConfirmada_Jsonclick, "E\\'CONFIRMADA\\'.") ;
            SendImageColumn103( edtavFormaceptacion_Internalname, AV54formAceptacion, AV152Formaceptacion_GXI, AV54formAceptacion_IsBlob, edtavFormaceptacion_Visible, edtavFormaceptacion_Enabled, "Formulario de aceptación", edtavFormaceptacion_Jsonclick, "E\\'FORMULARIOACEPTACION\\'.") ;
            SendImageColumn103( edtavVer_Internalname, AV96ver, AV154Ver_GXI, AV96ver_IsBlob, edtavVer_Visible, edtavVer_Enabled, "Ver", edtavVer_Jsonclick, "E\\'VER\\'.") ;
            SendImageColumn103( edtavAgregar_Internalname, AV29agregar, AV149Agregar_GXI, AV29agregar_IsBlob, edtavAgregar_Visible, edtavAgregar_Enabled, "Agregar", edtavAgregar_Jsonclick, "E\\'AGREGAR\\'.") ;
            SendImageColumn103( edtavModificar_Internalname, AV77modificar, AV150Modificar_GXI, AV77modificar_IsBlob, edtavModificar_Visible, edtavModificar_Enabled, "Modificar", edtavModificar_Jsonclick, "E\\'MODIFICAR\\'.") ;
            SendImageColumn103( edtavEliminar_Internalname, AV47eliminar, AV151Eliminar_GXI, AV47eliminar_IsBlob, edtavEliminar_Visible, edtavEliminar_Enabled, "Eliminar", edtavEliminar_Jsonclick, "E\\'ELIMINAR\\'.") ;
            /* Single line edit */
            ROClassString = "Attribute";
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtavCtlfunid_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1)).gxTpr_Funid), 9, 0, ",", "")),(int)edtavCtlfunid_Enabled,(short)9,(string)""});
            /* Single line edit */
            ROClassString = "Attribute";
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtavCtlfunal_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1)).gxTpr_Funal), 4, 0, ",", "")),(int)edtavCtlfunal_Enabled,(short)4,(string)""});
            /* Single line edit */
            ROClassString = "Attribute";
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtavCtlplicorrel_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1)).gxTpr_Plicorrel), 10, 0, ",", "")),(int)edtavCtlplicorrel_Enabled,(short)10,(string)""});
            GridplanlicenciaContainer.AddRow(GridplanlicenciaRow);
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "</tr>") ;
            }
            // The index advances in the same way as in gxnrGridplanlicencia_newrow, wrapping to 1
            // after the last row of the last page.
            nGXsfl_103_idx = ((subGridplanlicencia_Islastpage==1)&&(nGXsfl_103_idx+1>subGridplanlicencia_fnc_Recordsperpage( )) ? 1 : nGXsfl_103_idx+1);
            sGXsfl_103_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_103_idx), 4, 0), 4, "0");
            SubsflControlProps_1032( ) ;
         }
         /* End function sendrow_1032 */
      }

      /// <summary>
      /// Writes one image cell of the current row. It adds a label cell named with a "_CELL" suffix
      /// and then the image HTML, which posts sEvent followed by the row suffix when clicked. The
      /// focus hook is attached only when the image is both enabled and visible.
      /// </summary>
      protected void SendImageColumn103( string sInternalname ,
                                         string sImage ,
                                         string sImageGXI ,
                                         bool bIsBlob ,
                                         int nVisible ,
                                         int nEnabled ,
                                         string sTitle ,
                                         string sJsonclick ,
                                         string sEvent )
      {
         /* Active Bitmap Variable */
         TempTags = " " + ((nEnabled!=0)&&(nVisible!=0) ? " onfocus=\"gx.evt.onfocus(this, 103,'',false,'"+sGXsfl_103_idx+"',103)\"" : " ");
         ClassString = "Image";
         StyleString = "";
         bIsBlob = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( sImage))&&String.IsNullOrEmpty(StringUtil.RTrim( sImageGXI)))||!String.IsNullOrEmpty(StringUtil.RTrim( sImage)));
         // A local image path in sImage is turned into a relative URL. When sImage is blank, the
         // sImageGXI address is used as given.
         sImgUrl = (String.IsNullOrEmpty(StringUtil.RTrim( sImage)) ? sImageGXI : context.PathToRelativeUrl( sImage));
         GridplanlicenciaRow.AddColumnProperties("label", 1, isAjaxCallMode( ), new Object[] {(string)sInternalname+"_CELL",(string)""});
         GridplanlicenciaRow.AddHtml(GxWebStd.Bitmap( sInternalname, sImgUrl, sTitle, nVisible, nEnabled, "'"+""+"'"+",false,"+"'"+sEvent+sGXsfl_103_idx+"'"));
      }

      /// <summary>
      /// Sets all nineteen row control names from sGXsfl_103_idx. For example, row "0003" gives
      /// CTLFUNAPENOM_0003 and vVER_0003. It must run whenever the index changes, before a row is
      /// written or its posted fields are read.
      /// </summary>
      protected void SubsflControlProps_1032( )
      {
         edtavCtlfunapenom_Internalname = "CTLFUNAPENOM_"+sGXsfl_103_idx;
         edtavCtlcalferdsc_Internalname = "CTLCALFERDSC_"+sGXsfl_103_idx;
         edtavCtltlicdesgrid_Internalname = "CTLTLICDESGRID_"+sGXsfl_103_idx;
         edtavCtltotaldias_Internalname = "CTLTOTALDIAS_"+sGXsfl_103_idx;
         edtavCtlplidiase_Internalname = "CTLPLIDIASE_"+sGXsfl_103_idx;
         edtavCtlplifecinicio_Internalname = "CTLPLIFECINICIO_"+sGXsfl_103_idx;
         edtavCtlplifecfin_Internalname = "CTLPLIFECFIN_"+sGXsfl_103_idx;
         edtavCtlplifecreintegro_Internalname = "CTLPLIFECREINTEGRO_"+sGXsfl_103_idx;
         cmbavCtlpliestado_Internalname = "CTLPLIESTADO_"+sGXsfl_103_idx;
         chkavCtlpliaceptada_Internalname = "CTLPLIACEPTADA_"+sGXsfl_103_idx;
         edtavConfirmada_Internalname = "vCONFIRMADA_"+sGXsfl_103_idx;
         edtavFormaceptacion_Internalname = "vFORMACEPTACION_"+sGXsfl_103_idx;
         edtavVer_Internalname = "vVER_"+sGXsfl_103_idx;
         edtavAgregar_Internalname = "vAGREGAR_"+sGXsfl_103_idx;
         edtavModificar_Internalname = "vMODIFICAR_"+sGXsfl_103_idx;
         edtavEliminar_Internalname = "vELIMINAR_"+sGXsfl_103_idx;
         edtavCtlfunid_Internalname = "CTLFUNID_"+sGXsfl_103_idx;
         edtavCtlfunal_Internalname = "CTLFUNAL_"+sGXsfl_103_idx;
         edtavCtlplicorrel_Internalname = "CTLPLICORREL_"+sGXsfl_103_idx;
      }

      /// <summary>
      /// Sets the same nineteen names from sGXsfl_103_fel_idx instead of the row index.
      /// </summary>
      protected void SubsflControlProps_fel_1032( )
      {
         edtavCtlfunapenom_Internalname = "CTLFUNAPENOM_"+sGXsfl_103_fel_idx;
         edtavCtlcalferdsc_Internalname = "CTLCALFERDSC_"+sGXsfl_103_fel_idx;
         edtavCtltlicdesgrid_Internalname = "CTLTLICDESGRID_"+sGXsfl_103_fel_idx;
         edtavCtltotaldias_Internalname = "CTLTOTALDIAS_"+sGXsfl_103_fel_idx;
         edtavCtlplidiase_Internalname = "CTLPLIDIASE_"+sGXsfl_103_fel_idx;
         edtavCtlplifecinicio_Internalname = "CTLPLIFECINICIO_"+sGXsfl_103_fel_idx;
         edtavCtlplifecfin_Internalname = "CTLPLIFECFIN_"+sGXsfl_103_fel_idx;
         edtavCtlplifecreintegro_Internalname = "CTLPLIFECREINTEGRO_"+sGXsfl_103_fel_idx;
         cmbavCtlpliestado_Internalname = "CTLPLIESTADO_"+sGXsfl_103_fel_idx;
         chkavCtlpliaceptada_Internalname = "CTLPLIACEPTADA_"+sGXsfl_103_fel_idx;
         edtavConfirmada_Internalname = "vCONFIRMADA_"+sGXsfl_103_fel_idx;
         edtavFormaceptacion_Internalname = "vFORMACEPTACION_"+sGXsfl_103_fel_idx;
         edtavVer_Internalname = "vVER_"+sGXsfl_103_fel_idx;
         edtavAgregar_Internalname = "vAGREGAR_"+sGXsfl_103_fel_idx;
         edtavModificar_Internalname = "vMODIFICAR_"+sGXsfl_103_fel_idx;
         edtavEliminar_Internalname = "vELIMINAR_"+sGXsfl_103_fel_idx;
         edtavCtlfunid_Internalname = "CTLFUNID_"+sGXsfl_103_fel_idx;
         edtavCtlfunal_Internalname = "CTLFUNAL_"+sGXsfl_103_fel_idx;
         edtavCtlplicorrel_Internalname = "CTLPLICORREL_"+sGXsfl_103_fel_idx;
      }

      /// <summary>
      /// Takes the combo's posted value and snaps it to a listed license-type code; dyncall has
      /// just reloaded the list. A code that is no longer listed is replaced by a valid item and
      /// sent back to the client.
      /// </summary>
      public void Validv_Tlicidf( )
      {
         AV90TLicIdF = dynavTlicidf.CurrentValue;
         /*  Sending validation outputs */
         dynload_actions( ) ;
         if ( dynavTlicidf.ItemCount > 0 )
         {
            AV90TLicIdF = dynavTlicidf.getValidValue(AV90TLicIdF);
            AssignAttri("", false, "AV90TLicIdF", AV90TLicIdF);
         }
      }

      /// <summary>
      /// Checks the "Desde" filter. The empty date is allowed, and any other date must be on or
      /// after 1753-01-01. For example, 1700-05-01 adds "Campo Fecha inicio fuera de rango", sets
      /// AnyError and moves focus to the field.
      /// </summary>
      public void Validv_Plifeciniciof( )
      {
         if ( ! ( (DateTime.MinValue==AV83PLiFecInicioF) || ( AV83PLiFecInicioF >= context.localUtil.YMDToD( 1753, 1, 1) ) ) )
         {
            GX_msglist.addItem("Campo Fecha inicio fuera de rango", "OutOfRange", 1, "vPLIFECINICIOF");
            AnyError = 1;
            GX_FocusControl = edtavPlifeciniciof_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         dynload_actions( ) ;
         /*  Sending validation outputs */
      }

      /// <summary>
      /// Checks the "Hasta" filter by the same rule, with its own message and focus target.
      /// </summary>
      public void Validv_Plifecfinf( )
      {
         if ( ! ( (DateTime.MinValue==AV82PLiFecFinF) || ( AV82PLiFecFinF >= context.localUtil.YMDToD( 1753, 1, 1) ) ) )
         {
            GX_msglist.addItem("Campo Fecha fin fuera de rango", "OutOfRange", 1, "vPLIFECFINF");
            AnyError = 1;
            GX_FocusControl = edtavPlifecfinf_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         dynload_actions( ) ;
         /*  Sending validation outputs */
      }

      /// <summary>
      /// Checks the state of the grid row at AV134GXV1, but only when that position exists in the
      /// collection. A row state outside N, SO, CO, LI and blank adds an out-of-range message, sets
      /// AnyError and focuses the row's state combo.
      /// </summary>
      public void Validv_Gxv14( )
      {
         if ( ( AV134GXV1 > 0 ) && ( AV87SDTPlanLicenciaGrid.Count >= AV134GXV1 ) )
         {
            AV87SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1));
            if ( ! ( ( StringUtil.StrCmp(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Pliestado, "N") == 0 ) || ( StringUtil.StrCmp(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Pliestado, "SO") == 0 ) || ( StringUtil.StrCmp(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Pliestado, "CO") == 0 ) || ( StringUtil.StrCmp(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Pliestado, "LI") == 0 ) || String.IsNullOrEmpty(StringUtil.RTrim( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Pliestado)) ) )
            {
               GX_msglist.addItem("Campo Estado fuera de rango", "OutOfRange", 1, "CTLPLIESTADO");
               AnyError = 1;
               GX_FocusControl = cmbavCtlpliestado_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
            }
         }
         dynload_actions( ) ;
         /*  Sending validation outputs */
      }

      /// <summary>
      /// Sets the default theme and then the control defaults. Script output is paused around this
      /// for SPA requests.
      /// </summary>
      public override void initialize_properties( )
      {
         context.SetDefaultTheme("FennovanCarmine");
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
         init_default_properties( ) ;
         if ( context.isSpaRequest( ) )
         {
            enableJsOutput();
         }
      }

      /// <summary>
      /// Has an empty body; no extra styles are written.
      /// </summary>
      protected void define_styles( )
      {
         /* End function define_styles */
      }

      protected void include_jscripts( )
      {
         /* The page works without the client scripts: its events are plain form posts. */
         /* End function include_jscripts */
      }

      /// <summary>
      /// Gives every control its fixed internal name and sets the starting properties. The grid's
      /// data cells are disabled, so they are display only, while the six action images start
      /// enabled and visible. The grid defaults to 12 rows, the notice label starts hidden, and the
      /// form is captioned "Plan de licencias".
      /// </summary>
      protected void init_default_properties( )
      {
         cmbavAnio_Internalname = "vANIO";
         lblTbgrupolicencia_Internalname = "TBGRUPOLICENCIA";
         cmbavModalidadbusqueda_Internalname = "vMODALIDADBUSQUEDA";
         edtavGrupolicenciaf_Internalname = "vGRUPOLICENCIAF";
         imgImgbuscagrupo_Internalname = "IMGBUSCAGRUPO";
         divTable4_Internalname = "TABLE4";
         dynavTlicidf_Internalname = "vTLICIDF";
         edtavFunidf_Internalname = "vFUNIDF";
         imgImage1_Internalname = "IMAGE1";
         divTable8_Internalname = "TABLE8";
         lblTbcondiaspendientes_Internalname = "TBCONDIASPENDIENTES";
         chkavCondiaspendientes_Internalname = "vCONDIASPENDIENTES";
         divTable5_Internalname = "TABLE5";
         divTable6_Internalname = "TABLE6";
         divGroup2table1_Internalname = "GROUP2TABLE1";
         grpGroup2_Internalname = "GROUP2";
         lblTextblock5_Internalname = "TEXTBLOCK5";
         cmbavPliestadof_Internalname = "vPLIESTADOF";
         cmbavPliaceptadaf_Internalname = "vPLIACEPTADAF";
         cmbavOrden_Internalname = "vORDEN";
         edtavPlifeciniciof_Internalname = "vPLIFECINICIOF";
         edtavPlifecfinf_Internalname = "vPLIFECFINF";
         chkavReglasinper_Internalname = "vREGLASINPER";
         divTable11_Internalname = "TABLE11";
         divGroup1table1_Internalname = "GROUP1TABLE1";
         grpGroup1_Internalname = "GROUP1";
         divTable2_Internalname = "TABLE2";
         bttRenovar_Internalname = "RENOVAR";
         imgImgconfirmartodos_Internalname = "IMGCONFIRMARTODOS";
         imgImgimpresion_Internalname = "IMGIMPRESION";
         imgImgexcel2_Internalname = "IMGEXCEL2";
         divTable7_Internalname = "TABLE7";
         edtavCtlfunapenom_Internalname = "CTLFUNAPENOM";
         edtavCtlcalferdsc_Internalname = "CTLCALFERDSC";
         edtavCtltlicdesgrid_Internalname = "CTLTLICDESGRID";
         edtavCtltotaldias_Internalname = "CTLTOTALDIAS";
         edtavCtlplidiase_Internalname = "CTLPLIDIASE";
         edtavCtlplifecinicio_Internalname = "CTLPLIFECINICIO";
         edtavCtlplifecfin_Internalname = "CTLPLIFECFIN";
         edtavCtlplifecreintegro_Internalname = "CTLPLIFECREINTEGRO";
         cmbavCtlpliestado_Internalname = "CTLPLIESTADO";
         chkavCtlpliaceptada_Internalname = "CTLPLIACEPTADA";
         edtavConfirmada_Internalname = "vCONFIRMADA";
         edtavFormaceptacion_Internalname = "vFORMACEPTACION";
         edtavVer_Internalname = "vVER";
         edtavAgregar_Internalname = "vAGREGAR";
         edtavModificar_Internalname = "vMODIFICAR";
         edtavEliminar_Internalname = "vELIMINAR";
         edtavCtlfunid_Internalname = "CTLFUNID";
         edtavCtlfunal_Internalname = "CTLFUNAL";
         edtavCtlplicorrel_Internalname = "CTLPLICORREL";
         lblTbmasde400_Internalname = "TBMASDE400";
         bttButton1_Internalname = "BUTTON1";
         divTable3_Internalname = "TABLE3";
         tblTable1_Internalname = "TABLE1";
         divMaintable_Internalname = "MAINTABLE";
         Form.Internalname = "FORM";
         subGridplanlicencia_Internalname = "GRIDPLANLICENCIA";
         context.GX_msglist.DisplayMode = 1;
         if ( context.isSpaRequest( ) )
         {
            enableJsOutput();
         }
         // Everything from here on is a starting value that handlers can change before rendering,
         // such as enabled, visible and caption settings.
         subGridplanlicencia_Allowcollapsing = 0;
         edtavCtlplicorrel_Enabled = 0;
         edtavCtlfunal_Enabled = 0;
         edtavCtlfunid_Enabled = 0;
         edtavEliminar_Enabled = 1;
         edtavEliminar_Visible = 1;
         edtavModificar_Enabled = 1;
         edtavModificar_Visible = 1;
         edtavAgregar_Enabled = 1;
         edtavAgregar_Visible = 1;
         edtavVer_Enabled = 1;
         edtavVer_Visible = 1;
         edtavFormaceptacion_Enabled = 1;
         edtavFormaceptacion_Visible = 1;
         edtavConfirmada_Enabled = 1;
         edtavConfirmada_Visible = 1;
         chkavCtlpliaceptada.Enabled = 0;
         cmbavCtlpliestado.Enabled = 0;
         edtavCtlplifecreintegro_Enabled = 0;
         edtavCtlplifecreintegro_Visible = 1;
         edtavCtlplifecfin_Enabled = 0;
         edtavCtlplifecinicio_Enabled = 0;
         edtavCtlplifecinicio_Tooltiptext = "";
         edtavCtlplidiase_Enabled = 0;
         edtavCtltotaldias_Enabled = 0;
         edtavCtltlicdesgrid_Enabled = 0;
         edtavCtlcalferdsc_Enabled = 0;
         edtavCtlfunapenom_Enabled = 0;
         subGridplanlicencia_Class = "Grid";
         subGridplanlicencia_Backcolorstyle = 0;
         // The notice asking for a license group or employee number starts hidden; other code must
         // set lblTbmasde400_Visible for WB4S0 to show it.
         lblTbmasde400_Caption = "Por favor ingrese grupo de licencia o número de funcionario.";
         lblTbmasde400_Visible = 0;
         edtavPlifecfinf_Jsonclick = "";
         edtavPlifecfinf_Enabled = 1;
         edtavPlifeciniciof_Jsonclick = "";
         edtavPlifeciniciof_Enabled = 1;
         cmbavOrden_Jsonclick = "";
         cmbavPliaceptadaf_Jsonclick = "";
         cmbavPliestadof_Jsonclick = "";
         lblTbcondiaspendientes_Visible = 1;
         chkavCondiaspendientes.Visible = 1;
         edtavFunidf_Jsonclick = "";
         edtavFunidf_Enabled = 1;
         dynavTlicidf_Jsonclick = "";
         edtavGrupolicenciaf_Jsonclick = "";
         edtavGrupolicenciaf_Enabled = 1;
         cmbavModalidadbusqueda_Jsonclick = "";
         lblTbgrupolicencia_Caption = "Grupo de licencia";
         cmbavAnio_Jsonclick = "";
         chkavReglasinper.Caption = "";
         chkavCondiaspendientes.Caption = "";
         Form.Headerrawhtml = "";
         Form.Background = "";
         Form.Textcolor = 0;
         Form.Backcolor = (int)(0xFFFFFF);
         Form.Caption = "Plan de licencias";
         // sendrow_1032 reads this row setting, where 0 would remove the page limit.
         subGridplanlicencia_Rows = 12;
         context.GX_msglist.DisplayMode = 1;
      }

      /// <summary>
      /// Reports that the panel handles Ajax events.
      /// </summary>
      public override bool SupportAjaxEvent( )
      {
         return true ;
      }

      /// <summary>
      /// Set to 1 by the validators when a field or row value is out of range.
      /// </summary>
      private short AnyError ;
   }

}
