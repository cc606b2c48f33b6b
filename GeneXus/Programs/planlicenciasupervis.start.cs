/*
 * Drives the opening of the supervisor's license-plan grid page. STRUP4S0 runs the Start event
 * (E184S2) and then, on a POST, reads back the saved grid collection, the posted grid rows and
 * every filter field, checking the numeric and date inputs. E184S2 sends any user who is not a
 * supervisor away from the page. For the others it loads the closing date, restores the filters
 * saved in the web session and reads several settings. Many steps publish a value with
 * AssignAttri, and some also write a signed hidden hash for it. The returnInSub flag lets a
 * routine stop its callers early.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.WebControls;

namespace GeneXus.Programs
{
	public partial class planlicenciasupervis : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Start-up for each request: runs the formulas and the Start event, then either reads the
		/// posted form (POST) or loads the dynamic controls (any other method).
		/// </summary>
		protected void STRUP4S0( )
		{
			before_start_formulas( ) ;
			// The wbGlbDoneStart flag is 0 while the Start event runs and 1 after it, so the
			// context can tell whether start-up is still in progress.
			context.wbGlbDoneStart = 0;
			/* Execute Start event if defined. */
			E184S2 ();
			context.wbGlbDoneStart = 1;
			// Only a POST carries form values; posted fields read below replace values that the
			// Start event just set.
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				/* Read saved SDTs. */
				ajax_req_read_hidden_sdt(cgiGet( "Sdtplanlicenciagrid"), AV87SDTPlanLicenciaGrid);
				// The same collection is read from two hidden fields; both reads go into
				// AV87SDTPlanLicenciaGrid.
				ajax_req_read_hidden_sdt(cgiGet( "vSDTPLANLICENCIAGRID"), AV87SDTPlanLicenciaGrid);
				/* Read variables values. */
				nRC_GXsfl_103 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_103"), ",", "."));
				GRIDPLANLICENCIA_nFirstRecordOnPage = (long)(context.localUtil.CToN( cgiGet( "GRIDPLANLICENCIA_nFirstRecordOnPage"), ",", "."));
				GRIDPLANLICENCIA_nEOF = (short)(context.localUtil.CToN( cgiGet( "GRIDPLANLICENCIA_nEOF"), ",", "."));
				nRC_GXsfl_103 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_103"), ",", "."));
				// The loop walks the posted grid rows (nRC_GXsfl_103 of them) and re-reads each
				// row's editable cells into the matching collection item.
				nGXsfl_103_fel_idx = 0;
				while ( nGXsfl_103_fel_idx < nRC_GXsfl_103 )
				{
					// The row index normally rises by one, but on the last page it wraps back to 1
					// once it passes the page size; with 10 rows per page, index 10 goes to 1
					// instead of 11.
					nGXsfl_103_fel_idx = ((subGridplanlicencia_Islastpage==1)&&(nGXsfl_103_fel_idx+1>subGridplanlicencia_fnc_Recordsperpage( )) ? 1 : nGXsfl_103_fel_idx+1);
					// The row number is formatted as a four-digit string, so 7 becomes "0007", and
					// the row's control names are built from it.
					sGXsfl_103_fel_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_103_fel_idx), 4, 0), 4, "0");
					SubsflControlProps_fel_1032( ) ;
					// The collection position is the row number plus the first record on the page;
					// row 3 with first record 20 gives item 23. The check below skips positions
					// outside 1..Count.
					AV134GXV1 = (int)(nGXsfl_103_fel_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
					if ( ( AV87SDTPlanLicenciaGrid.Count >= AV134GXV1 ) && ( AV134GXV1 > 0 ) )
					{
						AV87SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1));
						AV38confirmada = cgiGet( edtavConfirmada_Internalname);
						AV54formAceptacion = cgiGet( edtavFormaceptacion_Internalname);
						AV96ver = cgiGet( edtavVer_Internalname);
						AV29agregar = cgiGet( edtavAgregar_Internalname);
						AV77modificar = cgiGet( edtavModificar_Internalname);
						AV47eliminar = cgiGet( edtavEliminar_Internalname);
					}
				}
				// If no rows were posted, the loop never ran and the index is still 0, so the
				// control names for row 1 are set up before the filters are read.
				if ( nGXsfl_103_fel_idx == 0 )
				{
					nGXsfl_103_idx = 1;
					sGXsfl_103_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_103_idx), 4, 0), 4, "0");
					SubsflControlProps_1032( ) ;
				}
				nGXsfl_103_fel_idx = 1;
				/* Read variables values. */
				cmbavAnio.Name = cmbavAnio_Internalname;
				cmbavAnio.CurrentValue = cgiGet( cmbavAnio_Internalname);
				AV30anio = (short)(NumberUtil.Val( cgiGet( cmbavAnio_Internalname), "."));
				AssignAttri("", false, "AV30anio", StringUtil.LTrimStr( (decimal)(AV30anio), 4, 0));
				cmbavModalidadbusqueda.Name = cmbavModalidadbusqueda_Internalname;
				cmbavModalidadbusqueda.CurrentValue = cgiGet( cmbavModalidadbusqueda_Internalname);
				AV76ModalidadBusqueda = (short)(NumberUtil.Val( cgiGet( cmbavModalidadbusqueda_Internalname), "."));
				AssignAttri("", false, "AV76ModalidadBusqueda", StringUtil.Str( (decimal)(AV76ModalidadBusqueda), 1, 0));
				AV65grupoLicenciaF = cgiGet( edtavGrupolicenciaf_Internalname);
				AssignAttri("", false, "AV65grupoLicenciaF", AV65grupoLicenciaF);
				dynavTlicidf.Name = dynavTlicidf_Internalname;
				dynavTlicidf.CurrentValue = cgiGet( dynavTlicidf_Internalname);
				AV90TLicIdF = cgiGet( dynavTlicidf_Internalname);
				AssignAttri("", false, "AV90TLicIdF", AV90TLicIdF);
				// FunIdF must lie in 0..999999999. Input such as -5 adds a bad-number message,
				// moves the focus to the field, marks the page as in error and stores 0.
				if ( ( context.localUtil.CToN( cgiGet( edtavFunidf_Internalname), ",", ".") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtavFunidf_Internalname), ",", ".") > Convert.ToDecimal( 999999999 )) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vFUNIDF");
					GX_FocusControl = edtavFunidf_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV59FunIdF = 0;
					AssignAttri("", false, "AV59FunIdF", StringUtil.LTrimStr( (decimal)(AV59FunIdF), 9, 0));
				}
				else
				{
					AV59FunIdF = (int)(context.localUtil.CToN( cgiGet( edtavFunidf_Internalname), ",", "."));
					AssignAttri("", false, "AV59FunIdF", StringUtil.LTrimStr( (decimal)(AV59FunIdF), 9, 0));
				}
				AV37conDiasPendientes = StringUtil.StrToBool( cgiGet( chkavCondiaspendientes_Internalname));
				AssignAttri("", false, "AV37conDiasPendientes", AV37conDiasPendientes);
				cmbavPliestadof.Name = cmbavPliestadof_Internalname;
				cmbavPliestadof.CurrentValue = cgiGet( cmbavPliestadof_Internalname);
				AV81PLiEstadoF = cgiGet( cmbavPliestadof_Internalname);
				AssignAttri("", false, "AV81PLiEstadoF", AV81PLiEstadoF);
				cmbavPliaceptadaf.Name = cmbavPliaceptadaf_Internalname;
				cmbavPliaceptadaf.CurrentValue = cgiGet( cmbavPliaceptadaf_Internalname);
				AV79PLiAceptadaF = cgiGet( cmbavPliaceptadaf_Internalname);
				AssignAttri("", false, "AV79PLiAceptadaF", AV79PLiAceptadaF);
				cmbavOrden.Name = cmbavOrden_Internalname;
				cmbavOrden.CurrentValue = cgiGet( cmbavOrden_Internalname);
				AV78orden = (short)(NumberUtil.Val( cgiGet( cmbavOrden_Internalname), "."));
				AssignAttri("", false, "AV78orden", StringUtil.Str( (decimal)(AV78orden), 1, 0));
				// VCDate returns 0 for an invalid date. In that case a message naming the field is
				// added, the focus is moved, the error flag is set and the date is cleared to
				// DateTime.MinValue.
				if ( context.localUtil.VCDate( cgiGet( edtavPlifeciniciof_Internalname), 2) == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fecha inicio"}), 1, "vPLIFECINICIOF");
					GX_FocusControl = edtavPlifeciniciof_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV83PLiFecInicioF = DateTime.MinValue;
					AssignAttri("", false, "AV83PLiFecInicioF", context.localUtil.Format(AV83PLiFecInicioF, "99/99/99"));
				}
				else
				{
					AV83PLiFecInicioF = context.localUtil.CToD( cgiGet( edtavPlifeciniciof_Internalname), 2);
					AssignAttri("", false, "AV83PLiFecInicioF", context.localUtil.Format(AV83PLiFecInicioF, "99/99/99"));
				}
				if ( context.localUtil.VCDate( cgiGet( edtavPlifecfinf_Internalname), 2) == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fecha fin"}), 1, "vPLIFECFINF");
					GX_FocusControl = edtavPlifecfinf_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV82PLiFecFinF = DateTime.MinValue;
					AssignAttri("", false, "AV82PLiFecFinF", context.localUtil.Format(AV82PLiFecFinF, "99/99/99"));
				}
				else
				{
					AV82PLiFecFinF = context.localUtil.CToD( cgiGet( edtavPlifecfinf_Internalname), 2);
					AssignAttri("", false, "AV82PLiFecFinF", context.localUtil.Format(AV82PLiFecFinF, "99/99/99"));
				}
				AV127RegLASinPer = StringUtil.StrToBool( cgiGet( chkavReglasinper_Internalname));
				AssignAttri("", false, "AV127RegLASinPer", AV127RegLASinPer);
				/* Read subfile selected row values. */
				nGXsfl_103_idx = (int)(context.localUtil.CToN( cgiGet( subGridplanlicencia_Internalname+"_ROW"), ",", "."));
				sGXsfl_103_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_103_idx), 4, 0), 4, "0");
				SubsflControlProps_1032( ) ;
				AV134GXV1 = (int)(nGXsfl_103_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
				// A row value of 0 means no row was selected, so CurrentItem is left as it is.
				if ( nGXsfl_103_idx > 0 )
				{
					AV134GXV1 = (int)(nGXsfl_103_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
					if ( ( AV87SDTPlanLicenciaGrid.Count >= AV134GXV1 ) && ( AV134GXV1 > 0 ) )
					{
						AV87SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1));
						AV38confirmada = cgiGet( edtavConfirmada_Internalname);
						AV54formAceptacion = cgiGet( edtavFormaceptacion_Internalname);
						AV96ver = cgiGet( edtavVer_Internalname);
						AV29agregar = cgiGet( edtavAgregar_Internalname);
						AV77modificar = cgiGet( edtavModificar_Internalname);
						AV47eliminar = cgiGet( edtavEliminar_Internalname);
					}
					if ( ( AV134GXV1 > 0 ) && ( AV87SDTPlanLicenciaGrid.Count >= AV134GXV1 ) )
					{
						AV87SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1));
					}
				}
				// GXKey comes from decrypting the GX_SESSION_ID cookie with the server key.
				GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			}
			else
			{
				dynload_actions( ) ;
			}
		}

		/// <summary>
		/// Entry that runs only the Start event and returns at once if that event stopped early.
		/// </summary>
		protected void GXStart( )
		{
			/* Execute user event: Start */
			E184S2 ();
			if (returnInSub) return;
		}

		/// <summary>
		/// Start event. It checks supervisor rights, then initialises the filters, the settings and
		/// the notification log file, and finally asks for the grid to be loaded.
		/// </summary>
		protected void E184S2( )
		{
			/* Start Routine */
			returnInSub = false;
			// AV21SdtGlobal holds the current user's data; its Funid is used next to look up
			// supervisor status and the list of supervised staff for "PL".
			new get_sdtglobal(context ).execute( out  AV21SdtGlobal) ;
			new funidessupervisor(context ).execute(  AV21SdtGlobal.gxTpr_Funid,  "PL", out  AV48esSupervisorPlanLicencia, out  AV19SDTFuncSupervisados) ;
			// Anything other than "S" ends the page. The return parameters are emptied, the form
			// is disabled, nUserReturn is set and returnInSub is raised so that GXStart and
			// STRUP4S0 do nothing more.
			if ( StringUtil.StrCmp(AV48esSupervisorPlanLicencia, "S") != 0 )
			{
				context.setWebReturnParms(new Object[] {});
				context.setWebReturnParmsMetadata(new Object[] {});
				context.wjLocDisableFrm = 1;
				context.nUserReturn = 1;
				returnInSub = true;
				if (true) return;
			}
			// The message body fields start empty on each start.
			AV100cuerpo = "";
			AssignAttri("", false, "AV100cuerpo", AV100cuerpo);
			AV101cuerpoHTML = "";
			AssignAttri("", false, "AV101cuerpoHTML", AV101cuerpoHTML);
			AV97ArchBinario = "";
			GXt_char1 = AV92TLicIdLicAnual;
			new tlicidlicenciaanual(context ).execute( out  GXt_char1) ;
			AV92TLicIdLicAnual = GXt_char1;
			AssignAttri("", false, "AV92TLicIdLicAnual", AV92TLicIdLicAnual);
			S112 ();
			if (returnInSub) return;
			/* Using cursor H004S3 */
			pr_default.execute(1);
			// Status 101 marks the end of the cursor. The loop breaks after the first row, so only
			// that row's closing date is used.
			while ( (pr_default.getStatus(1) != 101) )
			{
				A347CfId = H004S3_A347CfId[0];
				A376CfFchCierr = H004S3_A376CfFchCierr[0];
				// The n-prefixed flag records whether the closing date read from the row was null.
				n376CfFchCierr = H004S3_n376CfFchCierr[0];
				AV51FechaCierre = A376CfFchCierr;
				AssignAttri("", false, "AV51FechaCierre", context.localUtil.Format(AV51FechaCierre, "99/99/99"));
				// A signed token for the closing date goes into a hidden field. It is built with
				// the same value as the one just published, so a later postback can be checked
				// against it.
				GxWebStd.gx_hidden_field( context, "gxhash_vFECHACIERRE", GetSecureSignedToken( "", AV51FechaCierre, context));
				/* Exiting from a For First loop. */
				if (true) break;
			}
			pr_default.close(1);
			S122 ();
			if (returnInSub) return;
			if ( ( AV30anio == 0 ) && ( 0 != AV34anioHabilitado ) )
			{
				AV30anio = AV34anioHabilitado;
				AssignAttri("", false, "AV30anio", StringUtil.LTrimStr( (decimal)(AV30anio), 4, 0));
			}
			// From here, filters are restored from the web session under the
			// "Gente-PlanLicencia-*" keys. Missing or non-numeric entries become 0 through Val.
			AV30anio = (short)(NumberUtil.Val( AV28WebSession.Get("Gente-PlanLicencia-Anio"), "."));
			AssignAttri("", false, "AV30anio", StringUtil.LTrimStr( (decimal)(AV30anio), 4, 0));
			AV65grupoLicenciaF = AV28WebSession.Get("Gente-PlanLicencia-GrupoLicencia");
			AssignAttri("", false, "AV65grupoLicenciaF", AV65grupoLicenciaF);
			AV76ModalidadBusqueda = (short)(NumberUtil.Val( AV28WebSession.Get("Gente-PlanLicencia-ModalidadBus"), "."));
			AssignAttri("", false, "AV76ModalidadBusqueda", StringUtil.Str( (decimal)(AV76ModalidadBusqueda), 1, 0));
			AV59FunIdF = (int)(NumberUtil.Val( AV28WebSession.Get("Gente-PlanLicencia-Funcionario"), "."));
			AssignAttri("", false, "AV59FunIdF", StringUtil.LTrimStr( (decimal)(AV59FunIdF), 9, 0));
			AV90TLicIdF = AV28WebSession.Get("Gente-PlanLicencia-TipoLicencia");
			AssignAttri("", false, "AV90TLicIdF", AV90TLicIdF);
			GXt_char1 = "GENTEAG";
			GXt_char2 = "FltAnuSinP";
			GXt_int3 = 0;
			// The last ref argument receives the setting's text, and BooleanUtil.Val then turns it
			// into the initial value of the RegLASinPer checkbox.
			new pparlc(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  AV128RegLASinPerStr) ;
			AssignAttri("", false, "AV128RegLASinPerStr", AV128RegLASinPerStr);
			AV127RegLASinPer = BooleanUtil.Val( AV128RegLASinPerStr);
			AssignAttri("", false, "AV127RegLASinPer", AV127RegLASinPer);
			S132 ();
			if (returnInSub) return;
			// Only the exact session value "S" turns the pending-days filter on; any other value,
			// including none, turns it off.
			if ( StringUtil.StrCmp(AV28WebSession.Get("Gente-PlanLicencia-ConDiasPendientes"), "S") == 0 )
			{
				AV37conDiasPendientes = true;
				AssignAttri("", false, "AV37conDiasPendientes", AV37conDiasPendientes);
			}
			else
			{
				AV37conDiasPendientes = false;
				AssignAttri("", false, "AV37conDiasPendientes", AV37conDiasPendientes);
			}
			AV81PLiEstadoF = AV28WebSession.Get("Gente-PlanLicencia-Estado");
			AssignAttri("", false, "AV81PLiEstadoF", AV81PLiEstadoF);
			// An empty or blank saved state defaults to "TO".
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV81PLiEstadoF)) )
			{
				AV81PLiEstadoF = "TO";
				AssignAttri("", false, "AV81PLiEstadoF", AV81PLiEstadoF);
			}
			AV79PLiAceptadaF = AV28WebSession.Get("Gente-PlanLicencia-Aceptada");
			AssignAttri("", false, "AV79PLiAceptadaF", AV79PLiAceptadaF);
			// Dates are parsed with the same date format code (2) that the POST branch uses, so a
			// saved date round-trips through the session.
			AV83PLiFecInicioF = context.localUtil.CToD( AV28WebSession.Get("Gente-PlanLicencia-Fecinicio"), 2);
			AssignAttri("", false, "AV83PLiFecInicioF", context.localUtil.Format(AV83PLiFecInicioF, "99/99/99"));
			AV82PLiFecFinF = context.localUtil.CToD( AV28WebSession.Get("Gente-PlanLicencia-Fecfin"), 2);
			AssignAttri("", false, "AV82PLiFecFinF", context.localUtil.Format(AV82PLiFecFinF, "99/99/99"));
			AV78orden = (short)(NumberUtil.Val( AV28WebSession.Get("Gente-PlanLicencia-Orden"), "."));
			AssignAttri("", false, "AV78orden", StringUtil.Str( (decimal)(AV78orden), 1, 0));
			GXt_char2 = "DTrabajo";
			GXt_char1 = "Mensuales";
			GXt_int3 = 0;
			// pparln40 returns the setting through its last ref argument. The same routine is
			// called for two "DTrabajo" entries, and the values left in AV44diasM and AV43diasJ
			// are published.
			new pparln40(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  GXt_int3, ref  AV44diasM) ;
			AssignAttri("", false, "AV44diasM", StringUtil.LTrimStr( (decimal)(AV44diasM), 3, 0));
			GXt_char4 = "DTrabajo";
			GXt_char5 = "Jornaleros";
			GXt_int6 = 0;
			new pparln40(context ).execute( ref  GXt_char4, ref  GXt_char5, ref  GXt_int6, ref  AV43diasJ) ;
			AssignAttri("", false, "AV43diasJ", StringUtil.LTrimStr( (decimal)(AV43diasJ), 3, 0));
			// AV84RedondeoModo is set to 9 and published with its signed hash before the call. It
			// is then passed by ref, and both the value and the hash are written again afterwards
			// so they match the value the call leaves.
			AV84RedondeoModo = 9;
			AssignAttri("", false, "AV84RedondeoModo", StringUtil.LTrimStr( (decimal)(AV84RedondeoModo), 4, 0));
			GxWebStd.gx_hidden_field( context, "gxhash_vREDONDEOMODO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV84RedondeoModo), "ZZZ9"), context));
			GXt_char5 = "PLANLICEN";
			GXt_char4 = "REDONDEOM";
			GXt_int6 = 0;
			new pparln40(context ).execute( ref  GXt_char5, ref  GXt_char4, ref  GXt_int6, ref  AV84RedondeoModo) ;
			AssignAttri("", false, "AV84RedondeoModo", StringUtil.LTrimStr( (decimal)(AV84RedondeoModo), 4, 0));
			GxWebStd.gx_hidden_field( context, "gxhash_vREDONDEOMODO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV84RedondeoModo), "ZZZ9"), context));
			GXt_char2 = "GENTEAG";
			GXt_char1 = "NOTILICE";
			GXt_int3 = 0;
			// The value left in AV108HabilitaCorreo is published as a single digit together with
			// its signed hash.
			new pparln40(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  GXt_int3, ref  AV108HabilitaCorreo) ;
			AssignAttri("", false, "AV108HabilitaCorreo", StringUtil.Str( (decimal)(AV108HabilitaCorreo), 1, 0));
			GxWebStd.gx_hidden_field( context, "gxhash_vHABILITACORREO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV108HabilitaCorreo), "9"), context));
			GXt_char5 = AV122ArchivoDetalleEnvio;
			new idunico(context ).execute( out  GXt_char5) ;
			// The log path joins a fixed folder and prefix with the id from idunico; an id X gives
			// "PublicTempStorage\AGNotificacionesLogX.txt".
			AV122ArchivoDetalleEnvio = "PublicTempStorage\\AGNotificacionesLog" + GXt_char5 + ".txt";
			AssignAttri("", false, "AV122ArchivoDetalleEnvio", AV122ArchivoDetalleEnvio);
			GxWebStd.gx_hidden_field( context, "gxhash_vARCHIVODETALLEENVIO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV122ArchivoDetalleEnvio, "")), context));
			// vcreatxt takes the path by ref. The variable and its signed hash are published again
			// after the call so they agree with whatever path remains.
			new vcreatxt(context ).execute( ref  AV122ArchivoDetalleEnvio) ;
			AssignAttri("", false, "AV122ArchivoDetalleEnvio", AV122ArchivoDetalleEnvio);
			GxWebStd.gx_hidden_field( context, "gxhash_vARCHIVODETALLEENVIO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV122ArchivoDetalleEnvio, "")), context));
			// The "ocultafechareintegro" setting is read into AV126OcultaFechaReintegro and
			// published with a signed hash; AV125retN receives the call's second output.
			new leegenteini(context ).execute( "ocultafechareintegro", out  AV126OcultaFechaReintegro, out  AV125retN) ;
			AssignAttri("", false, "AV126OcultaFechaReintegro", AV126OcultaFechaReintegro);
			GxWebStd.gx_hidden_field( context, "gxhash_vOCULTAFECHAREINTEGRO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV126OcultaFechaReintegro, "")), context));
			// Setting cargarGrid to true lets the grid load its rows once start-up has finished.
			AV36cargarGrid = true;
			AssignAttri("", false, "AV36cargarGrid", AV36cargarGrid);
		}

		/// <summary>
		/// Event handler that clears returnInSub before calling S132, so an earlier early exit
		/// cannot stop it at once.
		/// </summary>
		protected void E114S2( )
		{
			returnInSub = false;
			S132 ();
			if (returnInSub) return;
		}
	}
}
