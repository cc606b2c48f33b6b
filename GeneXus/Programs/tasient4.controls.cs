/*
 * Serves a web form with a two-level grid, where each Grid1 row holds its own nested Grid2.
 * initialize_properties sets the default captions, enabled flags and click handlers. The
 * gxnr*_newrow methods render insert-mode rows and return the grid container as JSON. The Valid_*
 * handlers answer Ajax events: they look a key up through a numbered pr_default cursor, fill the
 * matching description, and push it back with AssignAttri. InitializeDynEvents declares which
 * fields each handler reads and writes. cleanup flushes output and closes the cursors those
 * handlers use.
 */
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Data.NTier;
using System;
using System.Web;
using System.Web.SessionState;

namespace GeneXus.Programs {
   public partial class tasient4 : GXDataArea , System.Web.SessionState.IRequiresSessionState
   {
      public override void initialize_properties( )
      {
         context.SetDefaultTheme("FennovanCarmine");
         // JS output is switched off for SPA requests while the defaults are assigned and switched
         // back on at the end. The two checks must stay paired, or output for the rest of the
         // request stays disabled.
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
         // This runs before the explicit assignments, so the values set below take precedence over
         // any it sets for the same fields.
         init_default_properties( ) ;
         Form.Headerrawhtml = "";
         Form.Background = "";
         Form.Textcolor = 0;
         Form.Backcolor = (int)(0xFFFFFF) ;
         Form.Caption = "Cálculos de la línea";
         edtAsiDiv_Jsonclick = "";
         edtAsiMult_Jsonclick = "";
         edtAsiParDesc_Jsonclick = "";
         edtAsiConGrup_Jsonclick = "";
         edtConDesc_Jsonclick = "";
         cmbAsiCalculo_Jsonclick = "";
         edtConId_Jsonclick = "";
         edtAsiCorLin_Jsonclick = "";
         edtavnRcdDeleted_7_Jsonclick = "";
         subGrid2_Class = "";
         subGrid2_Allowcollapsing = 0;
         subGrid2_Allowselection = 0;
         subGrid2_Backcolorstyle = 2;
         subGrid2_Header = "";
         edtAsiUltCorL_Jsonclick = "";
         edtAsiDetalle_Jsonclick = "";
         edtAsiMarB_Jsonclick = "";
         edtAsiMarA_Jsonclick = "";
         edtCCDesc_Jsonclick = "";
         edtCCId_Jsonclick = "";
         radAsiApCC_Jsonclick = "";
         edtRubDesc_Jsonclick = "";
         edtRubId_Jsonclick = "";
         radAsiDH_Jsonclick = "";
         edtAsiLin_Jsonclick = "";
         subGrid1_Class = "FreeStyleGrid";
         // A value of 1 makes a field editable and 0 makes it read-only. The description fields
         // (ParDesc, ConDesc, CCDesc, RubDesc) are 0 because the Valid_* handlers fill them from
         // lookups rather than from user input.
         edtAsiDiv_Enabled = 1 ;
         edtAsiMult_Enabled = 1 ;
         edtAsiParDesc_Enabled = 0 ;
         edtAsiConGrup_Enabled = 1 ;
         edtConDesc_Enabled = 0 ;
         cmbAsiCalculo.Enabled = 1 ;
         edtConId_Enabled = 1 ;
         edtAsiCorLin_Enabled = 1 ;
         edtavnRcdDeleted_7_Enabled = 1 ;
         bttBtn_help_Visible = 1 ;
         bttBtn_delete_Enabled = 1 ;
         bttBtn_delete_Visible = 1 ;
         bttBtn_cancel_Visible = 1 ;
         bttBtn_check_Enabled = 1 ;
         bttBtn_check_Visible = 1 ;
         bttBtn_enter_Enabled = 1 ;
         bttBtn_enter_Visible = 1 ;
         subGrid1_Allowcollapsing = 0;
         edtAsiUltCorL_Enabled = 1 ;
         lblTextblock13_Caption = "Ultimo correlativo de lineas de calculo";
         edtAsiDetalle_Enabled = 1 ;
         lblTextblock12_Caption = "AsiDetalle";
         edtAsiMarB_Enabled = 1 ;
         lblTextblock11_Caption = "Marca B";
         edtAsiMarA_Enabled = 1 ;
         lblTextblock10_Caption = "Marca A";
         edtCCDesc_Enabled = 0 ;
         edtCCId_Enabled = 1 ;
         lblTextblock8_Caption = "Centro de costo";
         radAsiApCC.Enabled = 1 ;
         lblTextblock7_Caption = "Abrir por cc o funcionario";
         edtRubDesc_Enabled = 0 ;
         lblTextblock2_Caption = "Descripción";
         edtRubId_Enabled = 1 ;
         lblTextblock5_Caption = "Rubro contable";
         radAsiDH.Enabled = 1 ;
         lblTextblock4_Caption = "Debe/Haber";
         edtAsiLin_Enabled = 1 ;
         lblTextblock3_Caption = "Línea";
         subGrid1_Borderwidth = 1;
         subGrid1_Backcolorstyle = 0;
         edtAsiDesc_Jsonclick = "";
         edtAsiDesc_Backcolor = (int)(0xFFFFFF) ;
         edtAsiDesc_Enabled = 1 ;
         bttBtn_get_Enabled = 1 ;
         bttBtn_get_Visible = 1 ;
         edtAsiId_Jsonclick = "";
         edtAsiId_Backcolor = (int)(0xFFFFFF) ;
         edtAsiId_Enabled = 1 ;
         bttBtn_select_Visible = 1 ;
         bttBtn_last_Visible = 1 ;
         bttBtn_next_Visible = 1 ;
         bttBtn_previous_Visible = 1 ;
         bttBtn_first_Visible = 1 ;
         context.GX_msglist.DisplayMode = 1;
         if ( context.isSpaRequest( ) )
         {
            enableJsOutput();
         }
      }

      protected void dynload_actions( )
      {
         /* End function dynload_actions */
      }

      /// <summary>
      /// Emits new Grid1 rows in insert mode, starting from the current row index and running up to
      /// the requested row count nRC_GXsfl_30. The whole Grid1 container goes back as one JSON
      /// string in the Ajax response.
      /// </summary>
      protected void gxnrGrid1_newrow( )
      {
         GxWebStd.set_html_headers( context, 0, "", "");
         Gx_mode = "INS";
         httpContext.AssignAttri("", false, "Gx_mode", Gx_mode);
         // Control names are rebuilt from the current row suffix before the first row is sent.
         SubsflControlProps_306( ) ;
         while ( ( nGXsfl_30_idx <= nRC_GXsfl_30 ) )
         {
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            // The 066 routines run after the form-level standalone routines, so row-level defaults
            // can depend on form-level state.
            standaloneNotModal066( ) ;
            standaloneModal066( ) ;
            init_web_controls( ) ;
            dynload_actions( ) ;
            SendRow066( ) ;
            // Attaching Grid2Container to each Grid1 row is what nests the second grid inside
            // every first-grid row.
            Grid1Row.AddGrid("Grid2", Grid2Container);
            // On the last page the index wraps back to 1 once it passes the page size. For
            // example, with 10 records per page, index 10 becomes 1 instead of 11.
            nGXsfl_30_idx = ((subGrid1_Islastpage==1)&&(nGXsfl_30_idx+1>subGrid1_Recordsperpage( )) ? 1 : nGXsfl_30_idx+1);
            // The suffix is the row index padded to four digits: 7 becomes "0007".
            // init_web_controls appends it to control names, giving "ASIDH_0007".
            sGXsfl_30_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_30_idx), 4, 0), 4, "0");
            SubsflControlProps_306( ) ;
         }
         context.httpAjaxContext.ajax_response.AddString(context.httpAjaxContext.getJSONContainerResponse( Grid1Container));
         /* End function gxnrGrid1_newrow */
      }

      /// <summary>
      /// Works like gxnrGrid1_newrow for the nested grid, but also runs the 067 standalone routines
      /// because Grid2 rows depend on both levels.
      /// </summary>
      protected void gxnrGrid2_newrow( )
      {
         GxWebStd.set_html_headers( context, 0, "", "");
         Gx_mode = "INS";
         httpContext.AssignAttri("", false, "Gx_mode", Gx_mode);
         SubsflControlProps_927( ) ;
         while ( ( nGXsfl_92_idx <= nRC_GXsfl_92 ) )
         {
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            standaloneNotModal066( ) ;
            standaloneModal066( ) ;
            standaloneNotModal067( ) ;
            standaloneModal067( ) ;
            init_web_controls( ) ;
            dynload_actions( ) ;
            SendRow067( ) ;
            nGXsfl_92_idx = ((subGrid2_Islastpage==1)&&(nGXsfl_92_idx+1>subGrid2_Recordsperpage( )) ? 1 : nGXsfl_92_idx+1);
            // A Grid2 suffix is its own four-digit index followed by the parent Grid1 suffix. Row
            // 3 inside Grid1 row 7 gives "00030007", which keeps names such as ASICALCULO_ unique
            // across parent rows.
            sGXsfl_92_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_92_idx), 4, 0), 4, "0") + sGXsfl_30_idx;
            SubsflControlProps_927( ) ;
         }
         context.httpAjaxContext.ajax_response.AddString(context.httpAjaxContext.getJSONContainerResponse( Grid2Container));
         /* End function gxnrGrid2_newrow */
      }

      /// <summary>
      /// Renames the row controls to the current row suffixes and adds their items. The radios use
      /// the Grid1 suffix, while the combo uses the Grid2 suffix because AsiCalculo lives at the
      /// nested level. Each control's name and items are set here, so it must run after the row
      /// indexes have been updated.
      /// </summary>
      protected void init_web_controls( )
      {
         GXCCtl = "ASIDH_" + sGXsfl_30_idx;
         radAsiDH.Name = GXCCtl;
         radAsiDH.WebTags = "";
         radAsiDH.addItem("D", "Debe", 0);
         radAsiDH.addItem("H", "Haber", 0);
         GXCCtl = "ASIAPCC_" + sGXsfl_30_idx;
         radAsiApCC.Name = GXCCtl;
         radAsiApCC.WebTags = "";
         radAsiApCC.addItem("", "No", 0);
         radAsiApCC.addItem("S", "C de Ctos.", 0);
         radAsiApCC.addItem("R", "Func. = R", 0);
         radAsiApCC.addItem("F", "Func. <> R", 0);
         radAsiApCC.addItem("T", "C de C y F", 0);
         GXCCtl = "ASICALCULO_" + sGXsfl_92_idx;
         cmbAsiCalculo.Name = GXCCtl;
         cmbAsiCalculo.WebTags = "";
         cmbAsiCalculo.addItem("L", "Líquido", 0);
         cmbAsiCalculo.addItem("P", "Líq.posit.", 0);
         cmbAsiCalculo.addItem("N", "Líq.negat.", 0);
         cmbAsiCalculo.addItem("H", "Haberes", 0);
         cmbAsiCalculo.addItem("G", "Hab.grav.", 0);
         cmbAsiCalculo.addItem("1", "Dtos ley", 0);
         cmbAsiCalculo.addItem("2", "Otros dtos", 0);
         cmbAsiCalculo.addItem("3", "Dtos", 0);
         cmbAsiCalculo.addItem("T", "HGT", 0);
         cmbAsiCalculo.addItem("U", "HGT Aguin", 0);
         cmbAsiCalculo.addItem("X", "H. Laboral", 0);
         cmbAsiCalculo.addItem("R", "Grupo", 0);
         cmbAsiCalculo.addItem("C", "Concepto", 0);
         cmbAsiCalculo.addItem("D", "Diferencia", 0);
         cmbAsiCalculo.addItem("M", "CC Mutual", 0);
         // Once the items exist, A46AsiCalculo is passed through getValidValue against that item
         // list. Clearing n46AsiCalculo marks the attribute as non-null.
         if ( cmbAsiCalculo.ItemCount > 0 )
         {
            A46AsiCalculo = cmbAsiCalculo.getValidValue(A46AsiCalculo);
            n46AsiCalculo = false ;
         }
      }

      /// <summary>
      /// Runs after a key is entered. It resets IsConfirmed to 0 so an earlier confirmation does
      /// not carry over to the new key. It then loads the record by key, moves focus to the
      /// description field, and reruns the standalone routines.
      /// </summary>
      protected void  AfterKeyLoadScreen( )
      {
         IsConfirmed = 0;
         AssignAttri("", false, "IsConfirmed", StringUtil.LTrimStr( (decimal)(IsConfirmed), 4, 0));
         getEqualNoModal( ) ;
         GX_FocusControl = edtAsiDesc_Internalname;
         AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         standaloneNotModal( ) ;
         standaloneModal( ) ;
      }

      /// <summary>
      /// The mode checks compare Gx_mode exactly with "INS", "DLT", "UPD" and "DSP". An empty or
      /// unknown mode makes all four return false.
      /// </summary>
      protected bool IsIns( )
      {
         return (StringUtil.StrCmp(Gx_mode, "INS")==0) ;
      }

      protected bool IsDlt( )
      {
         return (StringUtil.StrCmp(Gx_mode, "DLT")==0) ;
      }

      protected bool IsUpd( )
      {
         return (StringUtil.StrCmp(Gx_mode, "UPD")==0) ;
      }

      protected bool IsDsp( )
      {
         return (StringUtil.StrCmp(Gx_mode, "DSP")==0) ;
      }

      /// <summary>
      /// Handles the key-change event. After reloading and redrawing, it returns the values listed
      /// as oparms for VALID_ASIID in InitializeDynEvents: description, mode, the Z copies of the
      /// key and description, and four button enabled states.
      /// </summary>
      public void Valid_Asiid( )
      {
         context.wbHandled = 1;
         AfterKeyLoadScreen( ) ;
         Draw( ) ;
         send_integrity_footer_hashes( ) ;
         dynload_actions( ) ;
         AssignAttri("", false, "A31AsiDesc", StringUtil.RTrim( A31AsiDesc));
         AssignAttri("", false, "Gx_mode", StringUtil.RTrim( Gx_mode));
         // The key is formatted with five digits and no decimals, which matches its ZZZZ9 picture.
         // The Z values travel as hidden fields rather than attributes.
         GxWebStd.gx_hidden_field( context, "Z30AsiId", StringUtil.LTrim( StringUtil.NToC( (decimal)(Z30AsiId), 5, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "Z31AsiDesc", StringUtil.RTrim( Z31AsiDesc));
         AssignProp("", false, bttBtn_get_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_get_Enabled), 5, 0), true);
         AssignProp("", false, bttBtn_delete_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_delete_Enabled), 5, 0), true);
         AssignProp("", false, bttBtn_enter_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_enter_Enabled), 5, 0), true);
         AssignProp("", false, bttBtn_check_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_check_Enabled), 5, 0), true);
         SendCloseFormHiddens( ) ;
      }

      /// <summary>
      /// Looks up the rubro description for A35RubId through cursor 25. The null flags are cleared
      /// first, so the key is passed as a non-null parameter.
      /// </summary>
      public void Valid_Rubid( )
      {
         n35RubId = false;
         n36RubDesc = false;
         /* Using cursor T000627 */
         pr_default.execute(25, new Object[] {n35RubId, A35RubId});
         // Status 101 adds a "not found" message, sets AnyError and moves focus to RUBID.
         // Execution then continues, and the description is still copied from the cursor buffer.
         if ( (pr_default.getStatus(25) == 101) )
         {
            GX_msglist.addItem("No existe 'Rubros'.", "ForeignKeyNotFound", 1, "RUBID");
            AnyError = 1;
            GX_FocusControl = edtRubId_Internalname;
         }
         A36RubDesc = T000627_A36RubDesc[0];
         n36RubDesc = T000627_n36RubDesc[0];
         // The cursor is closed here, before the response is sent. CloseOpenCursors also closes
         // cursor 25 during cleanup.
         pr_default.close(25);
         dynload_actions( ) ;
         AssignAttri("", false, "A36RubDesc", StringUtil.RTrim( A36RubDesc));
      }

      /// <summary>
      /// Same pattern as Valid_Rubid for the cost center: cursor 26 fills A39CCDesc from A38CCId.
      /// </summary>
      public void Valid_Ccid( )
      {
         n38CCId = false;
         n39CCDesc = false;
         /* Using cursor T000628 */
         pr_default.execute(26, new Object[] {n38CCId, A38CCId});
         if ( (pr_default.getStatus(26) == 101) )
         {
            GX_msglist.addItem("No existe 'CentroCosto'.", "ForeignKeyNotFound", 1, "CCID");
            AnyError = 1;
            GX_FocusControl = edtCCId_Internalname;
         }
         A39CCDesc = T000628_A39CCDesc[0];
         n39CCDesc = T000628_n39CCDesc[0];
         pr_default.close(26);
         dynload_actions( ) ;
         AssignAttri("", false, "A39CCDesc", StringUtil.RTrim( A39CCDesc));
      }

      /// <summary>
      /// Same pattern for the liquidation concept: cursor 34 fills A29ConDesc from A28ConId.
      /// </summary>
      public void Valid_Conid( )
      {
         n28ConId = false;
         n29ConDesc = false;
         /* Using cursor T000636 */
         pr_default.execute(34, new Object[] {n28ConId, A28ConId});
         if ( (pr_default.getStatus(34) == 101) )
         {
            GX_msglist.addItem("No existe 'Conceptos de liquidación'.", "ForeignKeyNotFound", 1, "CONID");
            AnyError = 1;
            GX_FocusControl = edtConId_Internalname;
         }
         A29ConDesc = T000636_A29ConDesc[0];
         n29ConDesc = T000636_n29ConDesc[0];
         pr_default.close(34);
         dynload_actions( ) ;
         AssignAttri("", false, "A29ConDesc", StringUtil.RTrim( A29ConDesc));
      }

      /// <summary>
      /// Derives A51AsiParDesc from the calculation code. "X" asks pconchldesc for a description of
      /// the group code A47AsiConGrup. "C" reuses the concept description already in A29ConDesc.
      /// Any other code clears it. For example, code "C" with concept description "Sueldo" yields
      /// "Sueldo".
      /// </summary>
      public void Valid_Asicongrup( )
      {
         n47AsiConGrup = false;
         n46AsiCalculo = false;
         // The code is read from the combo's current value, which arrives as an input of this
         // event, rather than from the attribute's previous value.
         A46AsiCalculo = cmbAsiCalculo.CurrentValue;
         n46AsiCalculo = false;
         n29ConDesc = false;
         if ( StringUtil.StrCmp(A46AsiCalculo, "X") == 0 )
         {
            GXt_char1 = A51AsiParDesc;
            new pconchldesc(context ).execute(  A47AsiConGrup, out  GXt_char1) ;
            A51AsiParDesc = GXt_char1;
         }
         else
         {
            if ( StringUtil.StrCmp(A46AsiCalculo, "C") == 0 )
            {
               A51AsiParDesc = A29ConDesc;
            }
            else
            {
               A51AsiParDesc = "";
            }
         }
         dynload_actions( ) ;
         AssignAttri("", false, "A51AsiParDesc", StringUtil.RTrim( A51AsiParDesc));
      }

      public override bool SupportAjaxEvent( )
      {
         return true ;
      }

      /// <summary>
      /// When the session expires during an Ajax call, the framework is told to warn the user.
      /// </summary>
      public override string AjaxOnSessionTimeout( )
      {
         return "Warn" ;
      }

      /// <summary>
      /// Each event is registered in two calls. The first opens the metadata with the handler and
      /// iparms, and the second appends oparms and closes the brace, so the pair must stay in this
      /// order. Within the metadata, av names a server attribute, fld names its form field, and pic
      /// gives its picture.
      /// </summary>
      public override void InitializeDynEvents( )
      {
         setEventMetadata("ENTER","{handler:'UserMainFullajax',iparms:[{postForm:true}]");
         setEventMetadata("ENTER",",oparms:[]}");
         setEventMetadata("REFRESH","{handler:'Refresh',iparms:[]");
         setEventMetadata("REFRESH",",oparms:[]}");
         setEventMetadata("VALID_ASIID","{handler:'Valid_Asiid',iparms:[{av:'A30AsiId',fld:'ASIID',pic:'ZZZZ9'},{av:'Gx_mode',fld:'vMODE',pic:'@!'}]");
         setEventMetadata("VALID_ASIID",",oparms:[{av:'A31AsiDesc',fld:'ASIDESC',pic:''},{av:'Gx_mode',fld:'vMODE',pic:'@!'},{av:'Z30AsiId'},{av:'Z31AsiDesc'},{ctrl:'BTN_GET',prop:'Enabled'},{ctrl:'BTN_DELETE',prop:'Enabled'},{ctrl:'BTN_ENTER',prop:'Enabled'},{ctrl:'BTN_CHECK',prop:'Enabled'}]}");
         setEventMetadata("VALID_ASILIN","{handler:'Valid_Asilin',iparms:[]");
         setEventMetadata("VALID_ASILIN",",oparms:[]}");
         setEventMetadata("VALID_RUBID","{handler:'Valid_Rubid',iparms:[{av:'A35RubId',fld:'RUBID',pic:'ZZZZZZZZZZZZZZ9'},{av:'A36RubDesc',fld:'RUBDESC',pic:''}]");
         setEventMetadata("VALID_RUBID",",oparms:[{av:'A36RubDesc',fld:'RUBDESC',pic:''}]}");
         setEventMetadata("VALID_CCID","{handler:'Valid_Ccid',iparms:[{av:'A38CCId',fld:'CCID',pic:'@!'},{av:'A39CCDesc',fld:'CCDESC',pic:''}]");
         setEventMetadata("VALID_CCID",",oparms:[{av:'A39CCDesc',fld:'CCDESC',pic:''}]}");
         setEventMetadata("NULL","{handler:'Valid_Asiultcorl',iparms:[]");
         setEventMetadata("NULL",",oparms:[]}");
         setEventMetadata("VALID_ASICORLIN","{handler:'Valid_Asicorlin',iparms:[]");
         setEventMetadata("VALID_ASICORLIN",",oparms:[]}");
         setEventMetadata("VALID_CONID","{handler:'Valid_Conid',iparms:[{av:'A28ConId',fld:'CONID',pic:'ZZZ9'},{av:'A29ConDesc',fld:'CONDESC',pic:''}]");
         setEventMetadata("VALID_CONID",",oparms:[{av:'A29ConDesc',fld:'CONDESC',pic:''}]}");
         setEventMetadata("VALID_ASICALCULO","{handler:'Valid_Asicalculo',iparms:[]");
         setEventMetadata("VALID_ASICALCULO",",oparms:[]}");
         setEventMetadata("VALID_CONDESC","{handler:'Valid_Condesc',iparms:[]");
         setEventMetadata("VALID_CONDESC",",oparms:[]}");
         setEventMetadata("VALID_ASICONGRUP","{handler:'Valid_Asicongrup',iparms:[{av:'A47AsiConGrup',fld:'ASICONGRUP',pic:'@!'},{av:'cmbAsiCalculo'},{av:'A46AsiCalculo',fld:'ASICALCULO',pic:'@!'},{av:'A29ConDesc',fld:'CONDESC',pic:''},{av:'A51AsiParDesc',fld:'ASIPARDESC',pic:''}]");
         setEventMetadata("VALID_ASICONGRUP",",oparms:[{av:'A51AsiParDesc',fld:'ASIPARDESC',pic:''}]}");
         setEventMetadata("NULL","{handler:'Valid_Asidiv',iparms:[]");
         setEventMetadata("NULL",",oparms:[]}");
      }

      /// <summary>
      /// Output is flushed before cursors close. Connections are closed only when this object is
      /// the main program, so a calling program keeps its own connections.
      /// </summary>
      public override void cleanup( )
      {
         flushBuffer();
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      /// <summary>
      /// Closes cursors by number, including 25, 26 and 34, which the Valid_* lookups open, so none
      /// stay open after the request.
      /// </summary>
      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
         pr_default.close(34);
         pr_default.close(4);
         pr_default.close(25);
         pr_default.close(26);
         pr_default.close(8);
      }

   }

}
