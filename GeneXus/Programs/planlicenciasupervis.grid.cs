/*
 * Drives a read-only grid that pages through an in-memory collection, AV87SDTPlanLicenciaGrid,
 * twelve rows at a time. RF4S2 renders the grid: it disables every cell control through
 * initialize_formulas, sets the container's properties, loads rows and, if the load produced no
 * row on a later page, jumps back to the first page and loads again. The paging methods move the
 * shared offset GRIDPLANLICENCIA_nFirstRecordOnPage, write it to a hidden field and, in full Ajax
 * mode, reload through gxgrGridplanlicencia_refresh. send_integrity_lvl_hashes4S2 writes form
 * values as hidden fields, each paired with a signed token.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Http;
using GeneXus.Procedure;
using System.Web.Security;
namespace GeneXus.Programs
{
	using GeneXus.Encryption;
	using System.Xml.Serialization;
	using GeneXus.Http.Server;
	/// <summary>
	/// Class planlicenciasupervis
	/// </summary>
	public partial class planlicenciasupervis : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
      /// <summary>
      /// Makes every grid column display-only. Each control gets Enabled = 0, and AssignProp pushes
      /// that "0" (LTrimStr of 0 with width 5) to the client under the control's internal name.
      /// context.Gx_err is reset first so a render starts with no error from earlier work.
      /// before_start_formulas repeats this same list, so a column added or removed in one should
      /// be matched in the other.
      /// </summary>
      protected void initialize_formulas( )
      {
         context.Gx_err = 0;
         edtavCtlfunapenom_Enabled = 0;
         // The last argument is the inverse of bGXsfl_103_Refreshing, so calls made while the grid
         // is refreshing pass false here.
         AssignProp("", false, edtavCtlfunapenom_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunapenom_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtlcalferdsc_Enabled = 0;
         AssignProp("", false, edtavCtlcalferdsc_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlcalferdsc_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtltlicdesgrid_Enabled = 0;
         AssignProp("", false, edtavCtltlicdesgrid_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtltlicdesgrid_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtltotaldias_Enabled = 0;
         AssignProp("", false, edtavCtltotaldias_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtltotaldias_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtlplidiase_Enabled = 0;
         AssignProp("", false, edtavCtlplidiase_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlplidiase_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtlplifecinicio_Enabled = 0;
         AssignProp("", false, edtavCtlplifecinicio_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlplifecinicio_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtlplifecfin_Enabled = 0;
         AssignProp("", false, edtavCtlplifecfin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlplifecfin_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtlplifecreintegro_Enabled = 0;
         AssignProp("", false, edtavCtlplifecreintegro_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlplifecreintegro_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         cmbavCtlpliestado.Enabled = 0;
         AssignProp("", false, cmbavCtlpliestado_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(cmbavCtlpliestado.Enabled), 5, 0), !bGXsfl_103_Refreshing);
         chkavCtlpliaceptada.Enabled = 0;
         AssignProp("", false, chkavCtlpliaceptada_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(chkavCtlpliaceptada.Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtlfunid_Enabled = 0;
         AssignProp("", false, edtavCtlfunid_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunid_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtlfunal_Enabled = 0;
         AssignProp("", false, edtavCtlfunal_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunal_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtlplicorrel_Enabled = 0;
         AssignProp("", false, edtavCtlplicorrel_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlplicorrel_Enabled), 5, 0), !bGXsfl_103_Refreshing);
      }

      /// <summary>
      /// Renders the grid. First it resets the controls, then it clears any rows left from an
      /// earlier Ajax response. It runs E194S2, starts the row index at 1, sets the container's
      /// properties and loads rows with E274S2. Finally WB4S0 emits the grid end. Nothing after the
      /// property setup runs when the context will redirect or nUserReturn is 1.
      /// </summary>
      protected void RF4S2( )
      {
         initialize_formulas( ) ;
         clear_multi_value_controls();
         // Only Ajax calls clear the container, because there the same container is sent again
         // with only the new page's rows.
         if ( isAjaxCallMode( ) )
         {
            GridplanlicenciaContainer.ClearRows();
         }
         wbStart = 103;
         E194S2 ();
         nGXsfl_103_idx = 1;
         // The row index is also kept as a four-character zero-padded string: index 1 becomes
         // "0001". SubsflControlProps_1032 uses it to build the per-row control names.
         sGXsfl_103_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_103_idx), 4, 0), 4, "0");
         SubsflControlProps_1032( ) ;
         // This flag is set before the container setup, so AssignProp calls made during the load
         // pass false as their last argument.
         bGXsfl_103_Refreshing = true;
         GridplanlicenciaContainer.AddObjectProperty("GridName", "Gridplanlicencia");
         GridplanlicenciaContainer.AddObjectProperty("CmpContext", "");
         GridplanlicenciaContainer.AddObjectProperty("InMasterPage", "false");
         GridplanlicenciaContainer.AddObjectProperty("Class", "Grid");
         GridplanlicenciaContainer.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( (decimal)(1), 4, 0, ".", "")));
         GridplanlicenciaContainer.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( (decimal)(2), 4, 0, ".", "")));
         GridplanlicenciaContainer.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridplanlicencia_Backcolorstyle), 1, 0, ".", "")));
         GridplanlicenciaContainer.AddObjectProperty("Sortable", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridplanlicencia_Sortable), 1, 0, ".", "")));
         // The page size comes from subGridplanlicencia_fnc_Recordsperpage, so the container and
         // every paging method share the same value of 12.
         GridplanlicenciaContainer.PageSize = subGridplanlicencia_fnc_Recordsperpage( ) ;
         // gxdyncontrolsrefreshing is true only while fix_multi_value_controls runs, and it is
         // cleared right after so later code does not see it set.
         gxdyncontrolsrefreshing = true;
         fix_multi_value_controls();
         gxdyncontrolsrefreshing = false;
         if ( ! context.WillRedirect( ) && context.nUserReturn != 1 )
         {
            SubsflControlProps_1032( ) ;
            E274S2 ();
            // A current record is set and the grid is not yet marked out of scope, but the load
            // left the row index at 1, so the requested page gave no rows. The offset is reset to
            // the first page and E274S2 runs once more. Setting nGridOutOfScope to 1 first keeps
            // this retry from happening again in the same render.
            if ( ( GRIDPLANLICENCIA_nCurrentRecord > 0 ) && ( GRIDPLANLICENCIA_nGridOutOfScope == 0 ) && ( nGXsfl_103_idx == 1 ) )
            {
               GRIDPLANLICENCIA_nCurrentRecord = 0;
               GRIDPLANLICENCIA_nGridOutOfScope = 1;
               subgridplanlicencia_firstpage( ) ;
               E274S2 ();
            }
            wbEnd = 103;
            WB4S0( ) ;
         }
         // The flag is still true after the render, so AssignProp calls made afterwards also pass
         // false as their last argument.
         bGXsfl_103_Refreshing = true;
      }

      /// <summary>
      /// Writes each form variable as a hidden field next to a gxhash_ field holding
      /// GetSecureSignedToken of the same value. A variable added here needs both lines. Numbers
      /// are written with NToC and a "," separator, but their token is built from localUtil.Format
      /// with a picture, so the two strings can differ. The date uses DToC with "/", while its
      /// token takes the date value itself.
      /// </summary>
      protected void send_integrity_lvl_hashes4S2( )
      {
         GxWebStd.gx_hidden_field( context, "vANIOHABILITADO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV34anioHabilitado), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vANIOHABILITADO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV34anioHabilitado), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "vANIOCERRADO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV32anioCerrado), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vANIOCERRADO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV32anioCerrado), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "vTLICTIPO", StringUtil.RTrim( AV27TLicTipo));
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICTIPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV27TLicTipo, "")), context));
         GxWebStd.gx_hidden_field( context, "vFECHACIERRE", context.localUtil.DToC( AV51FechaCierre, 0, "/"));
         GxWebStd.gx_hidden_field( context, "gxhash_vFECHACIERRE", GetSecureSignedToken( "", AV51FechaCierre, context));
         GxWebStd.gx_hidden_field( context, "vREDONDEOMODO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV84RedondeoModo), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vREDONDEOMODO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV84RedondeoModo), "ZZZ9"), context));
         // Structured values go through the Ajax response as an attribute when the request is
         // Ajax, and as a hidden structured field on a full page load. In both cases the token is
         // written the same way.
         if ( context.isAjaxRequest( ) )
         {
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vSDTPLANLICENCIAGRID", AV87SDTPlanLicenciaGrid);
         }
         else
         {
            context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vSDTPLANLICENCIAGRID", AV87SDTPlanLicenciaGrid);
         }
         GxWebStd.gx_hidden_field( context, "gxhash_vSDTPLANLICENCIAGRID", GetSecureSignedToken( "", AV87SDTPlanLicenciaGrid, context));
         GxWebStd.gx_hidden_field( context, "vHABILITACORREO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV108HabilitaCorreo), 1, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vHABILITACORREO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV108HabilitaCorreo), "9"), context));
         GxWebStd.gx_hidden_field( context, "vARCHIVODETALLEENVIO", StringUtil.RTrim( AV122ArchivoDetalleEnvio));
         GxWebStd.gx_hidden_field( context, "gxhash_vARCHIVODETALLEENVIO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV122ArchivoDetalleEnvio, "")), context));
         GxWebStd.gx_hidden_field( context, "vMENSAJESENVIADOS", StringUtil.LTrim( StringUtil.NToC( AV158Mensajesenviados, 10, 2, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vMENSAJESENVIADOS", GetSecureSignedToken( "", context.localUtil.Format( AV158Mensajesenviados, "9999999.99"), context));
         GxWebStd.gx_hidden_field( context, "vOCULTAFECHAREINTEGRO", StringUtil.RTrim( AV126OcultaFechaReintegro));
         GxWebStd.gx_hidden_field( context, "gxhash_vOCULTAFECHAREINTEGRO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV126OcultaFechaReintegro, "")), context));
         GxWebStd.gx_hidden_field( context, "vTLICIDFANT", StringUtil.RTrim( AV91TLicIdFAnt));
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICIDFANT", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV91TLicIdFAnt, "@!")), context));
         if ( context.isAjaxRequest( ) )
         {
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vSDTPLANLICENCIAGRIDITEM", AV22SDTPlanLicenciaGridItem);
         }
         else
         {
            context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vSDTPLANLICENCIAGRIDITEM", AV22SDTPlanLicenciaGridItem);
         }
         GxWebStd.gx_hidden_field( context, "gxhash_vSDTPLANLICENCIAGRIDITEM", GetSecureSignedToken( "", AV22SDTPlanLicenciaGridItem, context));
         if ( context.isAjaxRequest( ) )
         {
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vSDTGLOBAL", AV21SdtGlobal);
         }
         else
         {
            context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vSDTGLOBAL", AV21SdtGlobal);
         }
         GxWebStd.gx_hidden_field( context, "gxhash_vSDTGLOBAL", GetSecureSignedToken( "", AV21SdtGlobal, context));
      }

      /// <summary>
      /// Counts pages from the collection size. When the size divides evenly by 12, the quotient is
      /// the count: 24 rows give 2 pages, and 0 rows give 0. Otherwise the quotient is rounded to
      /// one decimal, truncated and raised by 1: 25 rows give 2.08, then 2.1, then 2, plus 1, for 3
      /// pages. Since a twelfth's remainder is at most 11/12, rounding to one decimal never reaches
      /// the next whole number.
      /// </summary>
      protected int subGridplanlicencia_fnc_Pagecount( )
      {
         GRIDPLANLICENCIA_nRecordCount = subGridplanlicencia_fnc_Recordcount( );
         if ( ((int)((GRIDPLANLICENCIA_nRecordCount) % (subGridplanlicencia_fnc_Recordsperpage( )))) == 0 )
         {
            return (int)(Math.Round(NumberUtil.Int( (long)(Math.Round((decimal)(GRIDPLANLICENCIA_nRecordCount/ (decimal)(subGridplanlicencia_fnc_Recordsperpage( ))), 1, MidpointRounding.ToEven))), 8));
         }
         return (int)(NumberUtil.Int( (long)(Math.Round((decimal)(GRIDPLANLICENCIA_nRecordCount/ (decimal)(subGridplanlicencia_fnc_Recordsperpage( ))), 1, MidpointRounding.ToEven)))+1) ;
      }

      /// <summary>
      /// The record count is the number of items already held in AV87SDTPlanLicenciaGrid, so paging
      /// never queries for a total.
      /// </summary>
      protected int subGridplanlicencia_fnc_Recordcount( )
      {
         return AV87SDTPlanLicenciaGrid.Count ;
      }

      /// <summary>
      /// The fixed page size used by PageSize and by every offset calculation below.
      /// </summary>
      protected int subGridplanlicencia_fnc_Recordsperpage( )
      {
         return 12 ;
      }

      /// <summary>
      /// Derives the 1-based page from the offset. An offset of 24 gives 24 / 12 = 2, plus 1, so
      /// page 3. An offset of 0 gives page 1.
      /// </summary>
      protected int subGridplanlicencia_fnc_Currentpage( )
      {
         return (int)(NumberUtil.Int( (long)(Math.Round((decimal)(GRIDPLANLICENCIA_nFirstRecordOnPage/ (decimal)(subGridplanlicencia_fnc_Recordsperpage( ))), 1, MidpointRounding.ToEven)))+1) ;
      }

      /// <summary>
      /// Resets the offset to 0 and stores it in the hidden field so the next post keeps the first
      /// page. The grid reloads only in full Ajax mode. It always returns 0.
      /// </summary>
      protected short subgridplanlicencia_firstpage( )
      {
         GRIDPLANLICENCIA_nFirstRecordOnPage = 0;
         GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            // Reloads the grid, passing the form's current variables so the reload sees the
            // filters and settings now on the form.
            gxgrGridplanlicencia_refresh( subGridplanlicencia_Rows, AV30anio, AV34anioHabilitado, AV65grupoLicenciaF, AV76ModalidadBusqueda, AV59FunIdF, AV90TLicIdF, AV127RegLASinPer, AV37conDiasPendientes, AV81PLiEstadoF, AV79PLiAceptadaF, AV83PLiFecInicioF, AV82PLiFecFinF, AV78orden, AV32anioCerrado, AV8FunAId, AV36cargarGrid, AV27TLicTipo, AV51FechaCierre, AV84RedondeoModo, AV7flagRefresh, AV85respuesta, AV87SDTPlanLicenciaGrid, AV108HabilitaCorreo, AV129col_FunEmail, AV131NombreRemitente, AV102direccion, AV120usuario, AV116pwd, AV109host, AV99autentica, AV98asunto, AV100cuerpo, AV101cuerpoHTML, AV115PuertoSMTP, AV119SSL_TLS, AV103error, AV122ArchivoDetalleEnvio, AV158Mensajesenviados, AV60FunIdGrid, AV55FunALGrid, AV80PLiCorrelGrid, AV126OcultaFechaReintegro, AV91TLicIdFAnt, A1300TLicId, A1310TLicTipo, AV117pwd1, AV22SDTPlanLicenciaGridItem, AV21SdtGlobal, AV106FunApeNomAnt, AV113Nombre) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0 ;
      }

      /// <summary>
      /// Advances one page only when the collection holds at least 12 rows and the end-of-data flag
      /// GRIDPLANLICENCIA_nEOF is 0. Otherwise it returns 2 and leaves the offset unchanged. For
      /// example, an offset of 12 becomes 24.
      /// </summary>
      protected short subgridplanlicencia_nextpage( )
      {
         GRIDPLANLICENCIA_nRecordCount = subGridplanlicencia_fnc_Recordcount( );
         if ( ( GRIDPLANLICENCIA_nRecordCount >= subGridplanlicencia_fnc_Recordsperpage( ) ) && ( GRIDPLANLICENCIA_nEOF == 0 ) )
         {
            GRIDPLANLICENCIA_nFirstRecordOnPage = (long)(GRIDPLANLICENCIA_nFirstRecordOnPage+subGridplanlicencia_fnc_Recordsperpage( ));
         }
         else
         {
            return 2 ;
         }
         GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nFirstRecordOnPage), 15, 0, ".", "")));
         // Besides the hidden field, the new offset is also set as a property on the grid
         // container.
         GridplanlicenciaContainer.AddObjectProperty("GRIDPLANLICENCIA_nFirstRecordOnPage", GRIDPLANLICENCIA_nFirstRecordOnPage);
         if ( isFullAjaxMode( ) )
         {
            gxgrGridplanlicencia_refresh( subGridplanlicencia_Rows, AV30anio, AV34anioHabilitado, AV65grupoLicenciaF, AV76ModalidadBusqueda, AV59FunIdF, AV90TLicIdF, AV127RegLASinPer, AV37conDiasPendientes, AV81PLiEstadoF, AV79PLiAceptadaF, AV83PLiFecInicioF, AV82PLiFecFinF, AV78orden, AV32anioCerrado, AV8FunAId, AV36cargarGrid, AV27TLicTipo, AV51FechaCierre, AV84RedondeoModo, AV7flagRefresh, AV85respuesta, AV87SDTPlanLicenciaGrid, AV108HabilitaCorreo, AV129col_FunEmail, AV131NombreRemitente, AV102direccion, AV120usuario, AV116pwd, AV109host, AV99autentica, AV98asunto, AV100cuerpo, AV101cuerpoHTML, AV115PuertoSMTP, AV119SSL_TLS, AV103error, AV122ArchivoDetalleEnvio, AV158Mensajesenviados, AV60FunIdGrid, AV55FunALGrid, AV80PLiCorrelGrid, AV126OcultaFechaReintegro, AV91TLicIdFAnt, A1300TLicId, A1310TLicTipo, AV117pwd1, AV22SDTPlanLicenciaGridItem, AV21SdtGlobal, AV106FunApeNomAnt, AV113Nombre) ;
         }
         send_integrity_footer_hashes( ) ;
         // nEOF was 0 when the method moved the offset, so a 2 here can only come from the reload
         // setting the end-of-data flag.
         return (short)(((GRIDPLANLICENCIA_nEOF==0) ? 0 : 2)) ;
      }

      /// <summary>
      /// Steps back one page when the offset is at least 12: an offset of 24 becomes 12. On the
      /// first page the offset is below 12, so it returns 2 and nothing changes.
      /// </summary>
      protected short subgridplanlicencia_previouspage( )
      {
         if ( GRIDPLANLICENCIA_nFirstRecordOnPage >= subGridplanlicencia_fnc_Recordsperpage( ) )
         {
            GRIDPLANLICENCIA_nFirstRecordOnPage = (long)(GRIDPLANLICENCIA_nFirstRecordOnPage-subGridplanlicencia_fnc_Recordsperpage( ));
         }
         else
         {
            return 2 ;
         }
         GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            gxgrGridplanlicencia_refresh( subGridplanlicencia_Rows, AV30anio, AV34anioHabilitado, AV65grupoLicenciaF, AV76ModalidadBusqueda, AV59FunIdF, AV90TLicIdF, AV127RegLASinPer, AV37conDiasPendientes, AV81PLiEstadoF, AV79PLiAceptadaF, AV83PLiFecInicioF, AV82PLiFecFinF, AV78orden, AV32anioCerrado, AV8FunAId, AV36cargarGrid, AV27TLicTipo, AV51FechaCierre, AV84RedondeoModo, AV7flagRefresh, AV85respuesta, AV87SDTPlanLicenciaGrid, AV108HabilitaCorreo, AV129col_FunEmail, AV131NombreRemitente, AV102direccion, AV120usuario, AV116pwd, AV109host, AV99autentica, AV98asunto, AV100cuerpo, AV101cuerpoHTML, AV115PuertoSMTP, AV119SSL_TLS, AV103error, AV122ArchivoDetalleEnvio, AV158Mensajesenviados, AV60FunIdGrid, AV55FunALGrid, AV80PLiCorrelGrid, AV126OcultaFechaReintegro, AV91TLicIdFAnt, A1300TLicId, A1310TLicTipo, AV117pwd1, AV22SDTPlanLicenciaGridItem, AV21SdtGlobal, AV106FunApeNomAnt, AV113Nombre) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0 ;
      }

      /// <summary>
      /// Moves the offset to the start of the last page. With 36 rows the remainder is 0, so the
      /// offset is 36 - 12 = 24. With 30 rows the offset is 30 - 6 = 24. With 12 rows or fewer it
      /// is 0.
      /// </summary>
      protected short subgridplanlicencia_lastpage( )
      {
         GRIDPLANLICENCIA_nRecordCount = subGridplanlicencia_fnc_Recordcount( );
         if ( GRIDPLANLICENCIA_nRecordCount > subGridplanlicencia_fnc_Recordsperpage( ) )
         {
            if ( ((int)((GRIDPLANLICENCIA_nRecordCount) % (subGridplanlicencia_fnc_Recordsperpage( )))) == 0 )
            {
               GRIDPLANLICENCIA_nFirstRecordOnPage = (long)(GRIDPLANLICENCIA_nRecordCount-subGridplanlicencia_fnc_Recordsperpage( ));
            }
            else
            {
               GRIDPLANLICENCIA_nFirstRecordOnPage = (long)(GRIDPLANLICENCIA_nRecordCount-((int)((GRIDPLANLICENCIA_nRecordCount) % (subGridplanlicencia_fnc_Recordsperpage( )))));
            }
         }
         else
         {
            GRIDPLANLICENCIA_nFirstRecordOnPage = 0;
         }
         GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            gxgrGridplanlicencia_refresh( subGridplanlicencia_Rows, AV30anio, AV34anioHabilitado, AV65grupoLicenciaF, AV76ModalidadBusqueda, AV59FunIdF, AV90TLicIdF, AV127RegLASinPer, AV37conDiasPendientes, AV81PLiEstadoF, AV79PLiAceptadaF, AV83PLiFecInicioF, AV82PLiFecFinF, AV78orden, AV32anioCerrado, AV8FunAId, AV36cargarGrid, AV27TLicTipo, AV51FechaCierre, AV84RedondeoModo, AV7flagRefresh, AV85respuesta, AV87SDTPlanLicenciaGrid, AV108HabilitaCorreo, AV129col_FunEmail, AV131NombreRemitente, AV102direccion, AV120usuario, AV116pwd, AV109host, AV99autentica, AV98asunto, AV100cuerpo, AV101cuerpoHTML, AV115PuertoSMTP, AV119SSL_TLS, AV103error, AV122ArchivoDetalleEnvio, AV158Mensajesenviados, AV60FunIdGrid, AV55FunALGrid, AV80PLiCorrelGrid, AV126OcultaFechaReintegro, AV91TLicIdFAnt, A1300TLicId, A1310TLicTipo, AV117pwd1, AV22SDTPlanLicenciaGridItem, AV21SdtGlobal, AV106FunApeNomAnt, AV113Nombre) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0 ;
      }

      /// <summary>
      /// Sets the offset for a 1-based page number: page 3 gives 12 * 2 = 24. A page number of 0 or
      /// below gives offset 0. It always returns 0.
      /// </summary>
      protected int subgridplanlicencia_gotopage( int nPageNo )
      {
         if ( nPageNo > 0 )
         {
            GRIDPLANLICENCIA_nFirstRecordOnPage = (long)(subGridplanlicencia_fnc_Recordsperpage( )*(nPageNo-1));
         }
         else
         {
            GRIDPLANLICENCIA_nFirstRecordOnPage = 0;
         }
         GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            gxgrGridplanlicencia_refresh( subGridplanlicencia_Rows, AV30anio, AV34anioHabilitado, AV65grupoLicenciaF, AV76ModalidadBusqueda, AV59FunIdF, AV90TLicIdF, AV127RegLASinPer, AV37conDiasPendientes, AV81PLiEstadoF, AV79PLiAceptadaF, AV83PLiFecInicioF, AV82PLiFecFinF, AV78orden, AV32anioCerrado, AV8FunAId, AV36cargarGrid, AV27TLicTipo, AV51FechaCierre, AV84RedondeoModo, AV7flagRefresh, AV85respuesta, AV87SDTPlanLicenciaGrid, AV108HabilitaCorreo, AV129col_FunEmail, AV131NombreRemitente, AV102direccion, AV120usuario, AV116pwd, AV109host, AV99autentica, AV98asunto, AV100cuerpo, AV101cuerpoHTML, AV115PuertoSMTP, AV119SSL_TLS, AV103error, AV122ArchivoDetalleEnvio, AV158Mensajesenviados, AV60FunIdGrid, AV55FunALGrid, AV80PLiCorrelGrid, AV126OcultaFechaReintegro, AV91TLicIdFAnt, A1300TLicId, A1310TLicTipo, AV117pwd1, AV22SDTPlanLicenciaGridItem, AV21SdtGlobal, AV106FunApeNomAnt, AV113Nombre) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0 ;
      }

      /// <summary>
      /// Applies the same display-only setting to the grid controls as initialize_formulas. It then
      /// runs GXVvTLICIDF_html4S2 and fix_multi_value_controls, in that order, for the page's combo
      /// and check controls.
      /// </summary>
      protected void before_start_formulas( )
      {
         context.Gx_err = 0;
         edtavCtlfunapenom_Enabled = 0;
         AssignProp("", false, edtavCtlfunapenom_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunapenom_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtlcalferdsc_Enabled = 0;
         AssignProp("", false, edtavCtlcalferdsc_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlcalferdsc_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtltlicdesgrid_Enabled = 0;
         AssignProp("", false, edtavCtltlicdesgrid_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtltlicdesgrid_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtltotaldias_Enabled = 0;
         AssignProp("", false, edtavCtltotaldias_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtltotaldias_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtlplidiase_Enabled = 0;
         AssignProp("", false, edtavCtlplidiase_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlplidiase_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtlplifecinicio_Enabled = 0;
         AssignProp("", false, edtavCtlplifecinicio_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlplifecinicio_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtlplifecfin_Enabled = 0;
         AssignProp("", false, edtavCtlplifecfin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlplifecfin_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtlplifecreintegro_Enabled = 0;
         AssignProp("", false, edtavCtlplifecreintegro_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlplifecreintegro_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         cmbavCtlpliestado.Enabled = 0;
         AssignProp("", false, cmbavCtlpliestado_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(cmbavCtlpliestado.Enabled), 5, 0), !bGXsfl_103_Refreshing);
         chkavCtlpliaceptada.Enabled = 0;
         AssignProp("", false, chkavCtlpliaceptada_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(chkavCtlpliaceptada.Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtlfunid_Enabled = 0;
         AssignProp("", false, edtavCtlfunid_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunid_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtlfunal_Enabled = 0;
         AssignProp("", false, edtavCtlfunal_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunal_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         edtavCtlplicorrel_Enabled = 0;
         AssignProp("", false, edtavCtlplicorrel_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlplicorrel_Enabled), 5, 0), !bGXsfl_103_Refreshing);
         GXVvTLICIDF_html4S2( ) ;
         fix_multi_value_controls();
      }
	}
}
