/*
 * Maintains one Asiento header (AsiId and its description) with its lines in Grid1 and, inside
 * each line, a grid of calculation rows (Grid2), as a web form that posts back to itself. Each
 * request runs ExecuteStartEvent: standaloneStartupServer reads the posted header and its
 * Z-prefixed old values, and Process turns the _EventName field into a button handler such as
 * btn_enter, btn_delete or navigation. Saving runs Insert065 or Update065, then ProcessLevel065
 * for the lines, then EndLevel065, which commits or rolls back according to AnyError. DrawControls
 * and the Render methods write the page and the hidden fields that the next post reads back, with
 * Gx_mode, AnyError and RcdFound5 shared by all these steps.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
	public partial class tasient4 : GXDataArea, System.Web.SessionState.IRequiresSessionState {
		private int subGrid1_Islastpage ;
		private int subGrid2_Islastpage ;
		/// <summary>
		/// Client-side script attached to each editable control of the current Grid1 row.
		/// SendRow066 builds it to set that row's nIsMod_6 hidden field to 1. This is how
		/// ProcessNestedLevel066 and btn_check learn, on the next post, that the row was edited.
		/// </summary>
		private string sRowMod6 ;
		/// <summary>
		/// The same kind of script for a Grid2 row. SendRow067 makes it set both the row's nIsMod_7
		/// and its parent line's nIsMod_6, so editing a calculation also marks the line that
		/// contains it as modified.
		/// </summary>
		private string sRowMod7 ;

		public override GXWebForm GetForm( )
		{
			return Form ;
		}

		/// <summary>
		/// Answers a named validation request outside the normal post. It reads the one key value
		/// that the check needs from the request parameters, converts numbers with a dot as the
		/// decimal separator, and runs the matching Valid_ method. A name not in the list does
		/// nothing.
		/// </summary>
		protected void dyncall( string GX_Function )
		{
			if ( StringUtil.StrCmp(GX_Function, "Valid_Asiid") == 0 )
			{
				A30AsiId = (int)(NumberUtil.Val( GetPar( "AsiId"), "."));
				Valid_Asiid( ) ;
			}
			else if ( StringUtil.StrCmp(GX_Function, "Valid_Rubid") == 0 )
			{
				A35RubId = (long)(NumberUtil.Val( GetPar( "RubId"), "."));
				Valid_Rubid( ) ;
			}
			else if ( StringUtil.StrCmp(GX_Function, "Valid_Ccid") == 0 )
			{
				A38CCId = GetPar( "CCId");
				Valid_Ccid( ) ;
			}
			else if ( StringUtil.StrCmp(GX_Function, "Valid_Conid") == 0 )
			{
				A28ConId = (short)(NumberUtil.Val( GetPar( "ConId"), "."));
				Valid_Conid( ) ;
			}
		}

		/// <summary>
		/// Runs the whole server side of a request before any rendering: reading posted values and
		/// dispatching the button event. The returned 1 or 0 says whether the request came as an
		/// AJAX call.
		/// </summary>
		public override short ExecuteStartEvent( )
		{
			standaloneStartup( ) ;
			gxajaxcallmode = (short)((isAjaxCallMode( ) ? 1 : 0)) ;
			return gxajaxcallmode ;
		}

		public override void RenderHtmlHeaders( )
		{
			GxWebStd.gx_html_headers( context, 0, "", "", Form.Meta, Form.Metaequiv, true);
			context.WriteHtmlText( "<title>") ;
			context.WriteHtmlText( Form.Caption) ;
			context.WriteHtmlText( "</title>") ;
		}

		public override void RenderHtmlOpenForm( )
		{
			// The form posts back to tasient4.aspx itself, so every button ends in
			// standaloneStartupServer and Process on this same page. Browser autocomplete is
			// turned off for its fields.
			FormProcess = " method=\"post\" action=\"" + formatLink("tasient4.aspx") + "\" autocomplete=\"off\"";
			context.WriteHtmlText( "<form id=\"MAINFORM\" name=\"MAINFORM\" class=\"form-horizontal Form\""+FormProcess+">") ;
			/* The Enter key confirms */
			context.WriteHtmlText( "<button type=\"submit\" name=\"_EventName\" value=\"EENTER.\" tabindex=\"-1\" style=\"position:absolute;left:-9999px\"></button>") ;
		}

		public override void RenderHtmlContent( )
		{
			context.WriteHtmlText( "<div class=\"gx-ct-body form-horizontal Form\">") ;
			Draw( ) ;
			context.WriteHtmlText( "</div>") ;
		}

		public override void RenderHtmlCloseForm( )
		{
			// The hidden fields, then the integrity step, then the serialized state are all
			// written before the form tag closes. Anything written after the tag would not be
			// posted with the form.
			SendCloseFormHiddens( ) ;
			send_integrity_footer_hashes( ) ;
			SendState();
			context.WriteHtmlText( "</form>") ;
		}

		/// <summary>
		/// Writes the header's old values and the control state as hidden fields.
		/// standaloneStartupServer reads these same names back on the next POST, so a name changed
		/// here must change there too.
		/// </summary>
		protected void SendCloseFormHiddens( )
		{
			GxWebStd.gx_hidden_field( context, "Z30AsiId", StringUtil.LTrim( StringUtil.NToC( (decimal)(Z30AsiId), 5, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "Z31AsiDesc", StringUtil.RTrim( Z31AsiDesc));
			GxWebStd.gx_hidden_field( context, "IsConfirmed", StringUtil.LTrim( StringUtil.NToC( (decimal)(IsConfirmed), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "IsModified", StringUtil.LTrim( StringUtil.NToC( (decimal)(IsModified), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "Mode", StringUtil.RTrim( Gx_mode));
			// nRC_GXsfl_30 tells the next post how many Grid1 rows to read. DrawControls adds one
			// to the row index after its row loops, and the −1 takes that back: if the index ends
			// at 4, 3 is posted.
			GxWebStd.gx_hidden_field( context, "nRC_GXsfl_30", StringUtil.LTrim( StringUtil.NToC( (decimal)(nGXsfl_30_idx-1), 8, 0, ",", "")));
		}

		protected void send_integrity_footer_hashes( )
		{
			// Only refreshes GXKey by decrypting the GX_SESSION_ID cookie with the server key.
			// Nothing is written to the page here.
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
		}

		/// <summary>
		/// Sets the HTML names of the header controls, tables and buttons. These names also serve
		/// as the keys that cgiGet reads on a post, for example ASIID in standaloneStartupServer.
		/// They must therefore match what was rendered.
		/// </summary>
		protected void init_default_properties( )
		{
			edtAsiId_Internalname = "ASIID";
			edtAsiDesc_Internalname = "ASIDESC";
			tblTable1_Internalname = "TABLE1";
			tblTable2_Internalname = "TABLE2";
			tblTable3_Internalname = "TABLE3";
			lblTextblock1_Internalname = "TEXTBLOCK1";
			lblTextblock2_Internalname = "TEXTBLOCK2";
			bttBtn_first_Internalname = "BTN_FIRST";
			bttBtn_previous_Internalname = "BTN_PREVIOUS";
			bttBtn_next_Internalname = "BTN_NEXT";
			bttBtn_last_Internalname = "BTN_LAST";
			bttBtn_select_Internalname = "BTN_SELECT";
			bttBtn_get_Internalname = "BTN_GET";
			bttBtn_enter_Internalname = "BTN_ENTER";
			bttBtn_check_Internalname = "BTN_CHECK";
			bttBtn_cancel_Internalname = "BTN_CANCEL";
			bttBtn_delete_Internalname = "BTN_DELETE";
			bttBtn_help_Internalname = "BTN_HELP";
			subGrid1_Internalname = "GRID1";
			Form.Internalname = "FORM";
		}

		/// <summary>
		/// Reads the post first, so that Gx_mode and the key are known before disable_std_buttons
		/// and enableDisable decide which buttons are active. Only then does Process run the
		/// requested event.
		/// </summary>
		protected void standaloneStartup( )
		{
			standaloneStartupServer( ) ;
			disable_std_buttons( ) ;
			enableDisable( ) ;
			Process( ) ;
		}

		protected void standaloneStartupServer( )
		{
			/* Execute Start event if defined. */
			context.wbGlbDoneStart = 0;
			context.wbGlbDoneStart = 1;
			// Nothing is read when an error is already pending. On a POST, the saved header values
			// come back from the hidden fields. On a first GET, only the default mode is set.
			if ( AnyError == 0 )
			{
				if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
				{
					/* Read saved values. */
					Z30AsiId = (int)(context.localUtil.CToN( cgiGet( "Z30AsiId"), ",", "."));
					// This is the description as it was when the record was last loaded.
					// CheckOptimisticConcurrency065 compares it with the stored row before an
					// update or delete.
					Z31AsiDesc = cgiGet( "Z31AsiDesc");
					IsConfirmed = (short)(context.localUtil.CToN( cgiGet( "IsConfirmed"), ",", "."));
					IsModified = (short)(context.localUtil.CToN( cgiGet( "IsModified"), ",", "."));
					Gx_mode = cgiGet( "Mode");
					// Grid1 row count as posted by SendCloseFormHiddens. btn_check,
					// ProcessNestedLevel066 and DrawControls all loop up to it, so a wrong count
					// would skip rows or read too many.
					nRC_GXsfl_30 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_30"), ",", "."));
					/* Read variables values. */
					if ( ( ( context.localUtil.CToN( cgiGet( edtAsiId_Internalname), ",", ".") < Convert.ToDecimal( 0 )) ) || ( ( context.localUtil.CToN( cgiGet( edtAsiId_Internalname), ",", ".") > Convert.ToDecimal( 99999 )) ) )
					{
						// A value below 0 or above 99999 (the five-digit width used for AsiId
						// elsewhere) is rejected. The code adds a bad-number message on ASIID,
						// sets the error flag and the focus, and resets the key to 0 so that no
						// later lookup uses it.
						GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "ASIID");
						AnyError = 1;
						GX_FocusControl = edtAsiId_Internalname;
						AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
						wbErr = true;
						A30AsiId = 0;
						AssignAttri("", false, "A30AsiId", StringUtil.LTrimStr( (decimal)(A30AsiId), 5, 0));
					}
					else
					{
						A30AsiId = (int)(context.localUtil.CToN( cgiGet( edtAsiId_Internalname), ",", "."));
						AssignAttri("", false, "A30AsiId", StringUtil.LTrimStr( (decimal)(A30AsiId), 5, 0));
					}
					A31AsiDesc = cgiGet( edtAsiDesc_Internalname);
					// The posted description counts as not null even when the field was left
					// empty.
					n31AsiDesc = false;
					AssignAttri("", false, "A31AsiDesc", A31AsiDesc);
					/* Read hidden variables. */
					GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
					standaloneNotModal( ) ;
				}
				else
				{
					standaloneNotModal( ) ;
					// On a first GET with no mode yet, the form starts in insert mode.
					if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
					{
						Gx_mode = "INS";
						AssignAttri("", false, "Gx_mode", Gx_mode);
					}
				}
			}
		}

		/// <summary>
		/// Dispatches the button that posted the form. _EventName holds a type letter, a name and a
		/// trailing dot. EENTER. splits into type E and the rest ENTER.; because that rest ends in
		/// a dot, it is cut to ENTER. Names that match no branch, and types other than E, still end
		/// with wbHandled set to 1.
		/// </summary>
		protected void Process( )
		{
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				/* Read Transaction buttons. */
				sEvt = cgiGet( "_EventName");
				EvtGridId = cgiGet( "_EventGridId");
				EvtRowId = cgiGet( "_EventRowId");
				if ( StringUtil.Len( sEvt) > 0 )
				{
					sEvtType = StringUtil.Left( sEvt, 1);
					sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-1));
					if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
					{
						sEvtType = StringUtil.Right( sEvt, 1);
						if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
						{
							sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
							if ( StringUtil.StrCmp(sEvt, "ENTER") == 0 )
							{
								context.wbHandled = 1;
								btn_enter( ) ;
								/* No code required for Cancel button. It is implemented as the Reset button. */
							}
							else if ( StringUtil.StrCmp(sEvt, "FIRST") == 0 )
							{
								context.wbHandled = 1;
								btn_first( ) ;
							}
							else if ( StringUtil.StrCmp(sEvt, "PREVIOUS") == 0 )
							{
								context.wbHandled = 1;
								btn_previous( ) ;
							}
							else if ( StringUtil.StrCmp(sEvt, "NEXT") == 0 )
							{
								context.wbHandled = 1;
								btn_next( ) ;
							}
							else if ( StringUtil.StrCmp(sEvt, "LAST") == 0 )
							{
								context.wbHandled = 1;
								btn_last( ) ;
							}
							else if ( StringUtil.StrCmp(sEvt, "GET") == 0 )
							{
								context.wbHandled = 1;
								btn_get( ) ;
							}
							else if ( StringUtil.StrCmp(sEvt, "CHECK") == 0 )
							{
								context.wbHandled = 1;
								btn_check( ) ;
							}
							else if ( StringUtil.StrCmp(sEvt, "DELETE") == 0 )
							{
								context.wbHandled = 1;
								btn_delete( ) ;
							}
							else if ( StringUtil.StrCmp(sEvt, "LSCR") == 0 )
							{
								context.wbHandled = 1;
								AfterKeyLoadScreen( ) ;
							}
							else if ( StringUtil.StrCmp(sEvt, "VALID_RUBID") == 0 )
							{
								context.wbHandled = 1;
								nKeyPressed = 2;
								// Each VALID_ event works on one grid row. _EventRowId becomes the
								// Grid1 row suffix before the RubId cell is read, since each row's
								// control names end in that suffix (as RUBID_ plus sGXsfl_30_idx
								// shows). The looked-up description is then written back into the
								// posted values, so the redrawn row shows it.
								sGXsfl_30_idx = EvtRowId;
								SubsflControlProps_306( ) ;
								A35RubId = (long)(context.localUtil.CToN( cgiGet( edtRubId_Internalname), ",", "."));
								Valid_Rubid( ) ;
								ChangePostValue( edtRubDesc_Internalname, StringUtil.RTrim( A36RubDesc)) ;
							}
							else if ( StringUtil.StrCmp(sEvt, "VALID_CCID") == 0 )
							{
								context.wbHandled = 1;
								nKeyPressed = 2;
								sGXsfl_30_idx = EvtRowId;
								SubsflControlProps_306( ) ;
								// The typed CCId is upper-cased before Valid_Ccid sees it.
								A38CCId = StringUtil.Upper( cgiGet( edtCCId_Internalname));
								Valid_Ccid( ) ;
								ChangePostValue( edtCCDesc_Internalname, StringUtil.RTrim( A39CCDesc)) ;
							}
							else if ( StringUtil.StrCmp(sEvt, "VALID_CONID") == 0 )
							{
								context.wbHandled = 1;
								nKeyPressed = 2;
								// For Grid2, the row id from the client must be the full nested
								// suffix. ReadRow067 builds it as the four-digit inner index
								// followed by the Grid1 suffix.
								sGXsfl_92_idx = EvtRowId;
								SubsflControlProps_927( ) ;
								A28ConId = (short)(context.localUtil.CToN( cgiGet( edtConId_Internalname), ",", "."));
								Valid_Conid( ) ;
								ChangePostValue( edtConDesc_Internalname, StringUtil.RTrim( A29ConDesc)) ;
							}
						}
					}
					context.wbHandled = 1;
				}
			}
		}

		protected void btn_get( )
		{
			// The GET button and the LSCR event share the same handler.
			AfterKeyLoadScreen( ) ;
		}

		/// <summary>
		/// Saves the header. GetKey065 only checks whether A30AsiId exists. If it exists but
		/// differs from Z30AsiId, the key last loaded, the save is refused and the old key is
		/// restored. Example: loaded 12, typed 15, which also exists, so AsiId goes back to 12 with
		/// a get-before-update message. The same key leads to Update065. A missing key while in
		/// update mode with an unchanged key means the row vanished after it was loaded. Any other
		/// missing key is inserted. AfterTrn then resets the form only after an error-free, ended
		/// transaction.
		/// </summary>
		protected void btn_enter( )
		{
			nKeyPressed = 1;
			GetKey065( ) ;
			if ( RcdFound5 == 1 )
			{
				if ( A30AsiId != Z30AsiId )
				{
					A30AsiId = Z30AsiId;
					AssignAttri("", false, "A30AsiId", StringUtil.LTrimStr( (decimal)(A30AsiId), 5, 0));
					GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "ASIID");
					AnyError = 1;
					GX_FocusControl = edtAsiId_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				}
				else
				{
					/* Update record */
					Gx_mode = "UPD";
					AssignAttri("", false, "Gx_mode", Gx_mode);
					Update065( ) ;
					GX_FocusControl = edtAsiId_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				}
			}
			else
			{
				if ( IsUpd( ) && ( A30AsiId == Z30AsiId ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "ASIID");
					AnyError = 1;
					GX_FocusControl = edtAsiId_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				}
				else
				{
					/* Insert record */
					Gx_mode = "INS";
					AssignAttri("", false, "Gx_mode", Gx_mode);
					Insert065( ) ;
					GX_FocusControl = edtAsiId_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				}
			}
			AfterTrn( ) ;
		}

		/// <summary>
		/// Validates without writing anything. A posted Grid1 row is checked only when it exists in
		/// the database or was edited, and is not marked deleted. An untouched blank row has both
		/// flags at 0 and is skipped; a deleted row is skipped even if edited. Its calculation rows
		/// follow the same rule. The loops rely on the ReadRow methods advancing the row index, as
		/// ReadRow067 does. nKeyPressed 2 makes DrawControls redraw the posted rows afterwards.
		/// </summary>
		protected void btn_check( )
		{
			nKeyPressed = 2;
			CheckExtendedTable065( ) ;
			CloseExtendedTableCursors065( ) ;
			nGXsfl_30_idx = 0;
			while ( nGXsfl_30_idx < nRC_GXsfl_30 )
			{
				ReadRow066( ) ;
				if ( ( ( nRcdExists_6 != 0 ) || ( nIsMod_6 != 0 ) ) && ( nRcdDeleted_6 == 0 ) )
				{
					CheckExtendedTable066( ) ;
					CloseExtendedTableCursors066( ) ;
					nGXsfl_92_idx = 0;
					while ( nGXsfl_92_idx < nRC_GXsfl_92 )
					{
						ReadRow067( ) ;
						if ( ( ( nRcdExists_7 != 0 ) || ( nIsMod_7 != 0 ) ) && ( nRcdDeleted_7 == 0 ) )
						{
							CheckExtendedTable067( ) ;
							CloseExtendedTableCursors067( ) ;
						}
					}
				}
			}
			if ( AnyError == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_datavalid", "Los datos son válidos."), "DataIsValid", 0, "");
			}
		}

		/// <summary>
		/// Deletes only a record that exists and is the one last loaded. A missing key gives
		/// key-not-found. A key that differs from Z30AsiId is reset to the loaded one, with a
		/// get-before-delete message. Only after both tests pass do delete and AfterTrn run.
		/// </summary>
		protected void btn_delete( )
		{
			GetKey065( ) ;
			if ( RcdFound5 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "ASIID");
				AnyError = 1;
				GX_FocusControl = edtAsiId_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			else if ( A30AsiId != Z30AsiId )
			{
				A30AsiId = Z30AsiId;
				AssignAttri("", false, "A30AsiId", StringUtil.LTrimStr( (decimal)(A30AsiId), 5, 0));
				GX_msglist.addItem(context.GetMessage( "GXM_getbeforedlt", "Debe obtener el registro antes de eliminarlo"), 1, "ASIID");
				AnyError = 1;
				GX_FocusControl = edtAsiId_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			else
			{
				delete( ) ;
				AfterTrn( ) ;
				GX_FocusControl = edtAsiId_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
		}

		/// <summary>
		/// Moves to the first record. ScanStart065 puts the first key into A30AsiId, the scan
		/// cursor is closed, and getByPrimaryKey loads the full header. With no records, the
		/// message is shown and getByPrimaryKey runs for the key already on the form. IsConfirmed
		/// is cleared so that a pending confirmation does not carry over.
		/// </summary>
		protected void btn_first( )
		{
			nKeyPressed = 2;
			IsConfirmed = 0;
			AssignAttri("", false, "IsConfirmed", StringUtil.LTrimStr( (decimal)(IsConfirmed), 4, 0));
			ScanStart065( ) ;
			if ( RcdFound5 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_norectobrow", "No hay registros para recorrer"), 0, "");
			}
			else
			{
				Gx_mode = "UPD";
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			ScanEnd065( ) ;
			getByPrimaryKey( ) ;
			nKeyPressed = 0;
		}

		protected void btn_previous( )
		{
			nKeyPressed = 2;
			IsConfirmed = 0;
			AssignAttri("", false, "IsConfirmed", StringUtil.LTrimStr( (decimal)(IsConfirmed), 4, 0));
			// When there is no earlier record, move_previous leaves A30AsiId unchanged. The same
			// record is then reloaded in update mode, together with the first-record message.
			move_previous( ) ;
			Gx_mode = "UPD";
			AssignAttri("", false, "Gx_mode", Gx_mode);
			getByPrimaryKey( ) ;
			nKeyPressed = 0;
		}

		protected void btn_next( )
		{
			nKeyPressed = 2;
			IsConfirmed = 0;
			AssignAttri("", false, "IsConfirmed", StringUtil.LTrimStr( (decimal)(IsConfirmed), 4, 0));
			// As in btn_previous: past the last record A30AsiId is unchanged, and the current
			// record is reloaded with the last-record message.
			move_next( ) ;
			Gx_mode = "UPD";
			AssignAttri("", false, "Gx_mode", Gx_mode);
			getByPrimaryKey( ) ;
			nKeyPressed = 0;
		}

		protected void btn_last( )
		{
			nKeyPressed = 2;
			IsConfirmed = 0;
			AssignAttri("", false, "IsConfirmed", StringUtil.LTrimStr( (decimal)(IsConfirmed), 4, 0));
			ScanStart065( ) ;
			if ( RcdFound5 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_norectobrow", "No hay registros para recorrer"), 0, "");
			}
			else
			{
				// ScanNext065 changes A30AsiId only when it finds a row, so after the loop the key
				// holds the last row read. With keys 3, 7 and 9, the scan sets 3, then 7, then 9,
				// then finds nothing and stops with 9.
				while ( RcdFound5 != 0 )
				{
					ScanNext065( ) ;
				}
				Gx_mode = "UPD";
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			ScanEnd065( ) ;
			getByPrimaryKey( ) ;
			nKeyPressed = 0;
		}

		/// <summary>
		/// EndLevel065 sets trnEnded after a commit. It is cleared here so that one save is
		/// reported once. With no errors, the success text chosen by Insert065, Update065 or delete
		/// is shown, and the form is emptied into insert mode with key 0.
		/// </summary>
		protected void AfterTrn( )
		{
			if ( trnEnded == 1 )
			{
				trnEnded = 0;
				if ( AnyError == 0 )
				{
					GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "");
					/* Clear the form for a new record */
					InitAll065( ) ;
					Gx_mode = "INS";
					AssignAttri("", false, "Gx_mode", Gx_mode);
					standaloneNotModal( ) ;
					standaloneModal( ) ;
					nKeyPressed = 0;
				}
			}
		}

		/// <summary>
		/// Picks insert or update mode from whether the key exists, then loads by key. The mode
		/// chosen here survives, because getByPrimaryKey restores the mode it found.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey065( ) ;
			if ( RcdFound5 == 0 )
			{
				Gx_mode = "INS";
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			else
			{
				Gx_mode = "UPD";
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			getByPrimaryKey( ) ;
		}

		/// <summary>
		/// Keeps the Z-prefixed old values in step. For 2 or 0 outside insert mode, the old
		/// description comes from the T000610 buffer, so this must run after cursor 8 has read a
		/// row, as getByPrimaryKey does. In insert mode it copies the current value instead. −2,
		/// used by Load065 after a read, copies both the current key and the current description.
		/// </summary>
		protected void ZM065( short GX_JID )
		{
			if ( ( GX_JID == 2 ) || ( GX_JID == 0 ) )
			{
				if ( ! IsIns( ) )
				{
					Z31AsiDesc = T000610_A31AsiDesc[0];
				}
				else
				{
					Z31AsiDesc = A31AsiDesc;
				}
			}
			if ( GX_JID == -2 )
			{
				Z30AsiId = A30AsiId;
				Z31AsiDesc = A31AsiDesc;
			}
		}

		protected void standaloneNotModal( )
		{
		}

		/// <summary>
		/// Turns Delete off for a new record and Enter off in display mode. Unlike
		/// disable_std_buttons, it also turns them back on in the other modes.
		/// </summary>
		protected void standaloneModal( )
		{
			if ( IsIns( ) )
			{
				bttBtn_delete_Enabled = 0;
				AssignProp("", false, bttBtn_delete_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_delete_Enabled), 5, 0), true);
			}
			else
			{
				bttBtn_delete_Enabled = 1;
				AssignProp("", false, bttBtn_delete_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_delete_Enabled), 5, 0), true);
			}
			if ( IsDsp( ) )
			{
				bttBtn_enter_Enabled = 0;
				AssignProp("", false, bttBtn_enter_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_enter_Enabled), 5, 0), true);
			}
			else
			{
				bttBtn_enter_Enabled = 1;
				AssignProp("", false, bttBtn_enter_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_enter_Enabled), 5, 0), true);
			}
		}

		/// <summary>
		/// Reads the header through cursor 9. On a hit, RcdFound5 is set, the description is
		/// copied, and the old values are synced with ZM065(−2). On a miss, RcdFound5 keeps
		/// whatever value it had.
		/// </summary>
		protected void Load065( )
		{
			/* Using cursor T000611 */
			pr_default.execute(9, new Object[] {A30AsiId});
			if ( (pr_default.getStatus(9) != 101) )
			{
				RcdFound5 = 1;
				A31AsiDesc = T000611_A31AsiDesc[0];
				n31AsiDesc = T000611_n31AsiDesc[0];
				AssignAttri("", false, "A31AsiDesc", A31AsiDesc);
				ZM065( -2) ;
			}
			pr_default.close(9);
			OnLoadActions065( ) ;
		}

		protected void OnLoadActions065( )
		{
		}

		/// <summary>
		/// Header-level check: it clears the dirty flag, sets Gx_BScreen and refreshes the button
		/// states. The header has no reference to another table to verify here.
		/// </summary>
		protected void CheckExtendedTable065( )
		{
			nIsDirty_5 = 0;
			Gx_BScreen = 1;
			standaloneModal( ) ;
		}

		protected void CloseExtendedTableCursors065( )
		{
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Only tests whether A30AsiId exists, through cursor 10. RcdFound5 becomes 1 when the
		/// status is not 101, and 0 otherwise. No field is copied, so the form keeps what the user
		/// typed.
		/// </summary>
		protected void GetKey065( )
		{
			/* Using cursor T000612 */
			pr_default.execute(10, new Object[] {A30AsiId});
			if ( (pr_default.getStatus(10) != 101) )
			{
				RcdFound5 = 1;
			}
			else
			{
				RcdFound5 = 0;
			}
			pr_default.close(10);
		}

		/// <summary>
		/// Loads the header for A30AsiId through cursor 8. ZM065(2) runs before the fields are
		/// copied, so Z31AsiDesc takes the stored description. Z30AsiId then records the loaded key
		/// for the checks in btn_enter and btn_delete. The mode is switched to DSP only around
		/// standaloneModal and Load065, and then restored from sMode5. On a miss, the non-key
		/// fields are cleared but the typed key stays.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor T000610 */
			pr_default.execute(8, new Object[] {A30AsiId});
			if ( (pr_default.getStatus(8) != 101) )
			{
				ZM065( 2) ;
				RcdFound5 = 1;
				A30AsiId = T000610_A30AsiId[0];
				AssignAttri("", false, "A30AsiId", StringUtil.LTrimStr( (decimal)(A30AsiId), 5, 0));
				A31AsiDesc = T000610_A31AsiDesc[0];
				n31AsiDesc = T000610_n31AsiDesc[0];
				AssignAttri("", false, "A31AsiDesc", A31AsiDesc);
				Z30AsiId = A30AsiId;
				sMode5 = Gx_mode;
				Gx_mode = "DSP";
				AssignAttri("", false, "Gx_mode", Gx_mode);
				standaloneModal( ) ;
				Load065( ) ;
				Gx_mode = sMode5;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			else
			{
				RcdFound5 = 0;
				InitializeNonKey065( ) ;
				sMode5 = Gx_mode;
				Gx_mode = "DSP";
				AssignAttri("", false, "Gx_mode", Gx_mode);
				standaloneModal( ) ;
				Gx_mode = sMode5;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			pr_default.close(8);
		}

		/// <summary>
		/// Reads the key that follows A30AsiId through cursor 11. RcdFound5 is cleared first, so a
		/// miss is reported as 0. On a miss, the key is left alone and the last-record message is
		/// added.
		/// </summary>
		protected void move_next( )
		{
			/* Using cursor T000613 */
			pr_default.execute(11, new Object[] {A30AsiId});
			RcdFound5 = 0;
			if ( (pr_default.getStatus(11) != 101) )
			{
				RcdFound5 = 1;
				A30AsiId = T000613_A30AsiId[0];
				AssignAttri("", false, "A30AsiId", StringUtil.LTrimStr( (decimal)(A30AsiId), 5, 0));
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_flast", "Es el último registro"), 0, "");
			}
			pr_default.close(11);
		}

		/// <summary>
		/// Mirror of move_next through cursor 12, with the first-record message when nothing comes
		/// before the current key.
		/// </summary>
		protected void move_previous( )
		{
			/* Using cursor T000614 */
			pr_default.execute(12, new Object[] {A30AsiId});
			RcdFound5 = 0;
			if ( (pr_default.getStatus(12) != 101) )
			{
				RcdFound5 = 1;
				A30AsiId = T000614_A30AsiId[0];
				AssignAttri("", false, "A30AsiId", StringUtil.LTrimStr( (decimal)(A30AsiId), 5, 0));
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_ffirst", "Es el primer registro"), 0, "");
			}
			pr_default.close(12);
		}

		/// <summary>
		/// Guards updates and deletes against changes made after the record was loaded; inserts
		/// skip it. Cursor 7 rereads the row, and a status of 103 is reported as a lock. A missing
		/// row, or a description that differs from Z31AsiDesc, is reported as changed; a differing
		/// description is also logged with its old and current values. Example: the user loaded A,
		/// another session saved B, so A differs from B and AnyError is set. Cursor 7 stays open,
		/// and EndLevel065 closes it.
		/// </summary>
		protected void CheckOptimisticConcurrency065( )
		{
			if ( ! IsIns( ) )
			{
				/* Using cursor T00069 */
				pr_default.execute(7, new Object[] {A30AsiId});
				if ( (pr_default.getStatus(7) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"Asiento"}), "RecordIsLocked", 1, "");
					AnyError = 1;
					return  ;
				}
				if ( (pr_default.getStatus(7) == 101) || ( StringUtil.StrCmp(Z31AsiDesc, T00069_A31AsiDesc[0]) != 0 ) )
				{
					if ( StringUtil.StrCmp(Z31AsiDesc, T00069_A31AsiDesc[0]) != 0 )
					{
						GXUtil.WriteLog("tasient4:[seudo value changed for attri]"+"AsiDesc");
						GXUtil.WriteLogRaw("Old: ",Z31AsiDesc);
						GXUtil.WriteLogRaw("Current: ",T00069_A31AsiDesc[0]);
					}
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"Asiento"}), "RecordWasChanged", 1, "");
					AnyError = 1;
					return  ;
				}
			}
		}

		/// <summary>
		/// Insert pipeline in which each stage runs only while AnyError is 0. The stages are:
		/// validation; ZM065(0) to take old values from the current ones; the concurrency check,
		/// which does nothing in insert mode; the rule hooks; the write through cursor 13; then
		/// ProcessLevel065 for the lines. A status of 1 from the write is reported as a duplicate
		/// key. EndLevel065 then commits or rolls back the header and its lines together.
		/// </summary>
		protected void Insert065( )
		{
			BeforeValidate065( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable065( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM065( 0) ;
				CheckOptimisticConcurrency065( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm065( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert065( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor T000615 */
							pr_default.execute(13, new Object[] {A30AsiId, n31AsiDesc, A31AsiDesc});
							pr_default.close(13);
							dsDefault.SmartCacheProvider.SetUpdated("Asiento");
							if ( (pr_default.getStatus(13) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							if ( AnyError == 0 )
							{
								/* Start of After( Insert) rules */
								/* End of After( Insert) rules */
								if ( AnyError == 0 )
								{
									ProcessLevel065( ) ;
									if ( AnyError == 0 )
									{
										/* Save values for previous() function. */
										endTrnMsgTxt = context.GetMessage( "GXM_sucadded", "");
										endTrnMsgCod = "SuccessfullyAdded";
									}
								}
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
				else
				{
					Load065( ) ;
				}
				EndLevel065( ) ;
			}
			CloseExtendedTableCursors065( ) ;
		}

		/// <summary>
		/// Update pipeline built like Insert065, but with the concurrency check in force. Cursor 14
		/// writes the description for the key, and a status of 103 is reported as a lock. After the
		/// lines are processed, getByPrimaryKey rereads the header, so the Z values posted next
		/// time match what was saved.
		/// </summary>
		protected void Update065( )
		{
			BeforeValidate065( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable065( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency065( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm065( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate065( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor T000616 */
							pr_default.execute(14, new Object[] {n31AsiDesc, A31AsiDesc, A30AsiId});
							pr_default.close(14);
							dsDefault.SmartCacheProvider.SetUpdated("Asiento");
							if ( (pr_default.getStatus(14) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"Asiento"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate065( ) ;
							if ( AnyError == 0 )
							{
								/* Start of After( update) rules */
								/* End of After( update) rules */
								if ( AnyError == 0 )
								{
									ProcessLevel065( ) ;
									if ( AnyError == 0 )
									{
										getByPrimaryKey( ) ;
										endTrnMsgTxt = context.GetMessage( "GXM_sucupdated", "");
										endTrnMsgCod = "SuccessfullyUpdated";
									}
								}
							}
							else
							{
								GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
			}
			EndLevel065( ) ;
			CloseExtendedTableCursors065( ) ;
		}

		protected void DeferredUpdate065( )
		{
		}

		/// <summary>
		/// Removes the header and its lines, with the mode at DLT. After the checks, cursor 16
		/// walks every stored line of this header; each line is loaded and deleted before cursor 15
		/// deletes the header itself, so the lines go before the header they belong to. EndLevel065
		/// then commits or rolls back the whole set.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			AssignAttri("", false, "Gx_mode", Gx_mode);
			BeforeValidate065( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency065( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls065( ) ;
				AfterConfirm065( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete065( ) ;
					if ( AnyError == 0 )
					{
						ScanKeyStart066( ) ;
						while ( RcdFound6 != 0 )
						{
							getByPrimaryKey066( ) ;
							Delete066( ) ;
							ScanKeyNext066( ) ;
						}
						ScanKeyEnd066( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor T000617 */
							pr_default.execute(15, new Object[] {A30AsiId});
							pr_default.close(15);
							dsDefault.SmartCacheProvider.SetUpdated("Asiento");
							if ( AnyError == 0 )
							{
								endTrnMsgTxt = context.GetMessage( "GXM_sucdeleted", "");
								endTrnMsgCod = "SuccessfullyDeleted";
							}
							else
							{
								GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
			}
			sMode5 = Gx_mode;
			Gx_mode = "DLT";
			AssignAttri("", false, "Gx_mode", Gx_mode);
			EndLevel065( ) ;
			Gx_mode = sMode5;
			AssignAttri("", false, "Gx_mode", Gx_mode);
		}

		protected void OnDeleteControls065( )
		{
			standaloneModal( ) ;
		}

		/// <summary>
		/// Writes the posted lines. A row is considered only if it exists in the database or was
		/// edited, and GetKey066 checks its stored copy. New and not deleted: insert. Stored and
		/// found: delete if marked deleted, otherwise update. Marked as existing but no longer
		/// stored, and not deleted: an error on that row's ASILIN control. A new row that was
		/// marked deleted before saving leads to no action.
		/// </summary>
		protected void ProcessNestedLevel066( )
		{
			nGXsfl_30_idx = 0;
			while ( nGXsfl_30_idx < nRC_GXsfl_30 )
			{
				ReadRow066( ) ;
				if ( ( nRcdExists_6 != 0 ) || ( nIsMod_6 != 0 ) )
				{
					standaloneNotModal066( ) ;
					GetKey066( ) ;
					if ( ( nRcdExists_6 == 0 ) && ( nRcdDeleted_6 == 0 ) )
					{
						Gx_mode = "INS";
						AssignAttri("", false, "Gx_mode", Gx_mode);
						Insert066( ) ;
					}
					else
					{
						if ( RcdFound6 != 0 )
						{
							if ( ( nRcdDeleted_6 != 0 ) && ( nRcdExists_6 != 0 ) )
							{
								Gx_mode = "DLT";
								AssignAttri("", false, "Gx_mode", Gx_mode);
								Delete066( ) ;
							}
							else
							{
								if ( nRcdExists_6 != 0 )
								{
									Gx_mode = "UPD";
									AssignAttri("", false, "Gx_mode", Gx_mode);
									Update066( ) ;
								}
							}
						}
						else
						{
							if ( nRcdDeleted_6 == 0 )
							{
								GXCCtl = "ASILIN_" + sGXsfl_30_idx;
								GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, GXCCtl);
								AnyError = 1;
								GX_FocusControl = edtAsiLin_Internalname;
								AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
							}
						}
					}
				}
				// Each row's current values, old values and flags are put back into the posted
				// data whether or not the row was written. A redraw after an error therefore shows
				// what the user had entered.
				ChangePostValue( edtAsiLin_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A33AsiLin), 3, 0, ",", ""))) ;
				ChangePostValue( radAsiDH_Internalname, StringUtil.RTrim( A34AsiDH)) ;
				ChangePostValue( edtRubId_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A35RubId), 15, 0, ",", ""))) ;
				ChangePostValue( edtRubDesc_Internalname, StringUtil.RTrim( A36RubDesc)) ;
				ChangePostValue( radAsiApCC_Internalname, StringUtil.RTrim( A37AsiApCC)) ;
				ChangePostValue( edtCCId_Internalname, StringUtil.RTrim( A38CCId)) ;
				ChangePostValue( edtCCDesc_Internalname, StringUtil.RTrim( A39CCDesc)) ;
				ChangePostValue( "Z33AsiLin_"+sGXsfl_30_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z33AsiLin), 3, 0, ",", ""))) ;
				ChangePostValue( "Z34AsiDH_"+sGXsfl_30_idx, StringUtil.RTrim( Z34AsiDH)) ;
				ChangePostValue( "Z37AsiApCC_"+sGXsfl_30_idx, StringUtil.RTrim( Z37AsiApCC)) ;
				ChangePostValue( "Z40AsiMarA_"+sGXsfl_30_idx, StringUtil.RTrim( Z40AsiMarA)) ;
				ChangePostValue( "Z41AsiMarB_"+sGXsfl_30_idx, StringUtil.RTrim( Z41AsiMarB)) ;
				ChangePostValue( "Z42AsiDetalle_"+sGXsfl_30_idx, StringUtil.RTrim( Z42AsiDetalle)) ;
				ChangePostValue( "Z50AsiUltCorL_"+sGXsfl_30_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z50AsiUltCorL), 3, 0, ",", ""))) ;
				ChangePostValue( "Z35RubId_"+sGXsfl_30_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z35RubId), 15, 0, ",", ""))) ;
				ChangePostValue( "Z38CCId_"+sGXsfl_30_idx, StringUtil.RTrim( Z38CCId)) ;
				ChangePostValue( "nRcdDeleted_6_"+sGXsfl_30_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdDeleted_6), 4, 0, ",", ""))) ;
				ChangePostValue( "nRcdExists_6_"+sGXsfl_30_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdExists_6), 4, 0, ",", ""))) ;
				ChangePostValue( "nIsMod_6_"+sGXsfl_30_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nIsMod_6), 4, 0, ",", ""))) ;
			}
			InitAll066( ) ;
			nRcdExists_6 = 0;
			nIsMod_6 = 0;
			nRcdDeleted_6 = 0;
		}

		/// <summary>
		/// ProcessNestedLevel066 sets Gx_mode to INS, UPD or DLT for each line, so the header's
		/// mode is saved before it runs and restored afterwards.
		/// </summary>
		protected void ProcessLevel065( )
		{
			/* Save parent mode. */
			sMode5 = Gx_mode;
			ProcessNestedLevel066( ) ;
			/* Restore parent mode. */
			Gx_mode = sMode5;
			AssignAttri("", false, "Gx_mode", Gx_mode);
			/* ' Update level parameters */
		}

		/// <summary>
		/// Ends the transaction. Cursor 7, opened by the concurrency check outside insert mode, is
		/// closed. With no error, the data stores are committed and trnEnded is set for AfterTrn;
		/// otherwise the uncommitted header and line writes are rolled back. IsModified is cleared
		/// in both cases, and on error the pending location and user-return values are reset.
		/// </summary>
		protected void EndLevel065( )
		{
			if ( ! IsIns( ) )
			{
				pr_default.close(7);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete065( ) ;
			}
			if ( AnyError == 0 )
			{
				trnEnded = 1;
				context.CommitDataStores("tasient4",pr_default);
				if ( AnyError == 0 )
				{
					ConfirmValues050( ) ;
				}
				/* After transaction rules */
				/* Execute 'After Trn' event if defined. */
			}
			else
			{
				context.RollbackDataStores("tasient4",pr_default);
			}
			IsModified = 0;
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Resets the Grid1 index to 0, whose four-digit suffix is 0000, and calls
		/// SubsflControlProps_306 with that suffix.
		/// </summary>
		protected void ConfirmValues050( )
		{
			nGXsfl_30_idx = 0;
			sGXsfl_30_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_30_idx), 4, 0), 4, "0");
			SubsflControlProps_306( ) ;
		}

		/// <summary>
		/// Opens cursor 17 over all headers and takes the first key. The cursor stays open for
		/// ScanNext065, so every caller must finish with ScanEnd065.
		/// </summary>
		public void ScanStart065( )
		{
			/* Using cursor T000619 */
			pr_default.execute(17);
			RcdFound5 = 0;
			if ( (pr_default.getStatus(17) != 101) )
			{
				RcdFound5 = 1;
				A30AsiId = T000619_A30AsiId[0];
				AssignAttri("", false, "A30AsiId", StringUtil.LTrimStr( (decimal)(A30AsiId), 5, 0));
			}
			/* Load Subordinate Levels */
		}

		protected void ScanNext065( )
		{
			/* Scan next routine */
			pr_default.readNext(17);
			// A30AsiId changes only when the next row exists; on a miss it keeps the last key
			// read.
			RcdFound5 = 0;
			if ( (pr_default.getStatus(17) != 101) )
			{
				RcdFound5 = 1;
				A30AsiId = T000619_A30AsiId[0];
				AssignAttri("", false, "A30AsiId", StringUtil.LTrimStr( (decimal)(A30AsiId), 5, 0));
			}
		}

		protected void ScanEnd065( )
		{
			pr_default.close(17);
		}

		protected void AfterConfirm065( )
		{
			/* After Confirm Rules */
		}

		protected void BeforeInsert065( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate065( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete065( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete065( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate065( )
		{
			/* Before Validate Rules */
		}

		/// <summary>
		/// Clears the description and its old value but not the key, so after a failed load the
		/// user's key stays on the form.
		/// </summary>
		protected void InitializeNonKey065( )
		{
			A31AsiDesc = "";
			n31AsiDesc = false;
			AssignAttri("", false, "A31AsiDesc", A31AsiDesc);
			Z31AsiDesc = "";
		}

		/// <summary>
		/// Full reset used to start a new record: the key and the old key go back to 0, plus all
		/// non-key fields.
		/// </summary>
		protected void InitAll065( )
		{
			A30AsiId = 0;
			AssignAttri("", false, "A30AsiId", StringUtil.LTrimStr( (decimal)(A30AsiId), 5, 0));
			InitializeNonKey065( ) ;
			Z30AsiId = 0;
		}

		/// <summary>
		/// Old-value bookkeeping for a line. For 3 or 0 outside insert mode, the old values come
		/// from the T00066 buffer; in insert mode, from the current fields. −3, used after Load066,
		/// copies every current field into the Z fields, including the two looked-up descriptions.
		/// </summary>
		protected void ZM066( short GX_JID )
		{
			if ( ( GX_JID == 3 ) || ( GX_JID == 0 ) )
			{
				if ( ! IsIns( ) )
				{
					Z34AsiDH = T00066_A34AsiDH[0];
					Z37AsiApCC = T00066_A37AsiApCC[0];
					Z40AsiMarA = T00066_A40AsiMarA[0];
					Z41AsiMarB = T00066_A41AsiMarB[0];
					Z42AsiDetalle = T00066_A42AsiDetalle[0];
					Z50AsiUltCorL = T00066_A50AsiUltCorL[0];
					Z35RubId = T00066_A35RubId[0];
					Z38CCId = T00066_A38CCId[0];
				}
				else
				{
					Z34AsiDH = A34AsiDH;
					Z37AsiApCC = A37AsiApCC;
					Z40AsiMarA = A40AsiMarA;
					Z41AsiMarB = A41AsiMarB;
					Z42AsiDetalle = A42AsiDetalle;
					Z50AsiUltCorL = A50AsiUltCorL;
					Z35RubId = A35RubId;
					Z38CCId = A38CCId;
				}
			}
			if ( GX_JID == -3 )
			{
				Z30AsiId = A30AsiId;
				Z33AsiLin = A33AsiLin;
				Z34AsiDH = A34AsiDH;
				Z37AsiApCC = A37AsiApCC;
				Z40AsiMarA = A40AsiMarA;
				Z41AsiMarB = A41AsiMarB;
				Z42AsiDetalle = A42AsiDetalle;
				Z50AsiUltCorL = A50AsiUltCorL;
				Z35RubId = A35RubId;
				Z38CCId = A38CCId;
				Z36RubDesc = A36RubDesc;
				Z39CCDesc = A39CCDesc;
			}
		}

		protected void standaloneNotModal066( )
		{
		}

		/// <summary>
		/// The line number is the line's key, so it can be typed only for a new line; stored lines
		/// show it read-only. The property is pushed to the client except while Grid1 is
		/// refreshing.
		/// </summary>
		protected void standaloneModal066( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				edtAsiLin_Enabled = 0;
				AssignProp("", false, edtAsiLin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtAsiLin_Enabled), 5, 0), !bGXsfl_30_Refreshing);
			}
			else
			{
				edtAsiLin_Enabled = 1;
				AssignProp("", false, edtAsiLin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtAsiLin_Enabled), 5, 0), !bGXsfl_30_Refreshing);
			}
		}

		/// <summary>
		/// Reads one stored line through cursor 18, by header key and line number. The same read
		/// also brings RubDesc and CCDesc, and the old values are then synced with ZM066(−3). A
		/// miss leaves RcdFound6 as it was.
		/// </summary>
		protected void Load066( )
		{
			/* Using cursor T000620 */
			pr_default.execute(18, new Object[] {A30AsiId, A33AsiLin});
			if ( (pr_default.getStatus(18) != 101) )
			{
				RcdFound6 = 1;
				A34AsiDH = T000620_A34AsiDH[0];
				n34AsiDH = T000620_n34AsiDH[0];
				A36RubDesc = T000620_A36RubDesc[0];
				n36RubDesc = T000620_n36RubDesc[0];
				A37AsiApCC = T000620_A37AsiApCC[0];
				n37AsiApCC = T000620_n37AsiApCC[0];
				A39CCDesc = T000620_A39CCDesc[0];
				n39CCDesc = T000620_n39CCDesc[0];
				A40AsiMarA = T000620_A40AsiMarA[0];
				n40AsiMarA = T000620_n40AsiMarA[0];
				A41AsiMarB = T000620_A41AsiMarB[0];
				n41AsiMarB = T000620_n41AsiMarB[0];
				A42AsiDetalle = T000620_A42AsiDetalle[0];
				n42AsiDetalle = T000620_n42AsiDetalle[0];
				A50AsiUltCorL = T000620_A50AsiUltCorL[0];
				n50AsiUltCorL = T000620_n50AsiUltCorL[0];
				A35RubId = T000620_A35RubId[0];
				n35RubId = T000620_n35RubId[0];
				A38CCId = T000620_A38CCId[0];
				n38CCId = T000620_n38CCId[0];
				ZM066( -3) ;
			}
			pr_default.close(18);
			OnLoadActions066( ) ;
		}

		protected void OnLoadActions066( )
		{
		}

		/// <summary>
		/// Checks a line's two references. A RubId with no match in cursor 5 is an error only when
		/// it is not 0, and a CCId with no match in cursor 6 only when it is not blank; 0 and blank
		/// mean no reference. Example: RubId 17 not found on row 0003 gives No existe 'Rubros'. on
		/// RUBID_0003. Each description is copied from its buffer whether or not a row was found.
		/// </summary>
		protected void CheckExtendedTable066( )
		{
			nIsDirty_6 = 0;
			Gx_BScreen = 1;
			standaloneModal066( ) ;
			/* Using cursor T00067 */
			pr_default.execute(5, new Object[] {n35RubId, A35RubId});
			if ( (pr_default.getStatus(5) == 101) )
			{
				if ( ! ( (0==A35RubId) ) )
				{
					GXCCtl = "RUBID_" + sGXsfl_30_idx;
					GX_msglist.addItem("No existe 'Rubros'.", "ForeignKeyNotFound", 1, GXCCtl);
					AnyError = 1;
					GX_FocusControl = edtRubId_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				}
			}
			A36RubDesc = T00067_A36RubDesc[0];
			n36RubDesc = T00067_n36RubDesc[0];
			pr_default.close(5);
			/* Using cursor T00068 */
			pr_default.execute(6, new Object[] {n38CCId, A38CCId});
			if ( (pr_default.getStatus(6) == 101) )
			{
				if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A38CCId)) ) )
				{
					GXCCtl = "CCID_" + sGXsfl_30_idx;
					GX_msglist.addItem("No existe 'CentroCosto'.", "ForeignKeyNotFound", 1, GXCCtl);
					AnyError = 1;
					GX_FocusControl = edtCCId_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				}
			}
			A39CCDesc = T00068_A39CCDesc[0];
			n39CCDesc = T00068_n39CCDesc[0];
			pr_default.close(6);
		}

		protected void CloseExtendedTableCursors066( )
		{
			pr_default.close(5);
			pr_default.close(6);
		}

		/// <summary>
		/// Answers an AJAX lookup of a RubId with the same rule as CheckExtendedTable066, through
		/// cursor 19. The parameter hides the field of the same name, while n35RubId still refers
		/// to the field. The reply wraps the description in a nested array and appends 101 on a
		/// miss: description X gives [["X"]] when found and [["X"],101] when not.
		/// </summary>
		protected void gxLoad_4( long A35RubId )
		{
			/* Using cursor T000621 */
			pr_default.execute(19, new Object[] {n35RubId, A35RubId});
			if ( (pr_default.getStatus(19) == 101) )
			{
				if ( ! ( (0==A35RubId) ) )
				{
					GXCCtl = "RUBID_" + sGXsfl_30_idx;
					GX_msglist.addItem("No existe 'Rubros'.", "ForeignKeyNotFound", 1, GXCCtl);
					AnyError = 1;
					GX_FocusControl = edtRubId_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				}
			}
			A36RubDesc = T000621_A36RubDesc[0];
			n36RubDesc = T000621_n36RubDesc[0];
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( A36RubDesc))+"\"");
			AddString( "]");
			if ( (pr_default.getStatus(19) == 101) )
			{
				AddString( ",");
				AddString( "101");
			}
			AddString( "]");
			pr_default.close(19);
		}

		/// <summary>
		/// CCId counterpart of gxLoad_4. It uses cursor 20 and treats a blank code, instead of 0,
		/// as no reference.
		/// </summary>
		protected void gxLoad_5( string A38CCId )
		{
			/* Using cursor T000622 */
			pr_default.execute(20, new Object[] {n38CCId, A38CCId});
			if ( (pr_default.getStatus(20) == 101) )
			{
				if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A38CCId)) ) )
				{
					GXCCtl = "CCID_" + sGXsfl_30_idx;
					GX_msglist.addItem("No existe 'CentroCosto'.", "ForeignKeyNotFound", 1, GXCCtl);
					AnyError = 1;
					GX_FocusControl = edtCCId_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				}
			}
			A39CCDesc = T000622_A39CCDesc[0];
			n39CCDesc = T000622_n39CCDesc[0];
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( A39CCDesc))+"\"");
			AddString( "]");
			if ( (pr_default.getStatus(20) == 101) )
			{
				AddString( ",");
				AddString( "101");
			}
			AddString( "]");
			pr_default.close(20);
		}

		/// <summary>
		/// Existence test for one line, by header key and line number, through cursor 21.
		/// ProcessNestedLevel066 uses it to choose between insert, update and delete.
		/// </summary>
		protected void GetKey066( )
		{
			/* Using cursor T000623 */
			pr_default.execute(21, new Object[] {A30AsiId, A33AsiLin});
			if ( (pr_default.getStatus(21) != 101) )
			{
				RcdFound6 = 1;
			}
			else
			{
				RcdFound6 = 0;
			}
			pr_default.close(21);
		}

		/// <summary>
		/// Starts cursor 16 over the line numbers of the current header and puts the first one in
		/// A33AsiLin. delete() walks it with ScanKeyNext066 and must close it with ScanKeyEnd066.
		/// </summary>
		public void ScanKeyStart066( )
		{
			/* Using cursor T000618 */
			pr_default.execute(16, new Object[] {A30AsiId});
			RcdFound6 = 0;
			if ( (pr_default.getStatus(16) != 101) )
			{
				RcdFound6 = 1;
				A33AsiLin = T000618_A33AsiLin[0];
			}
		}

		protected void ScanKeyNext066( )
		{
			pr_default.readNext(16);
			RcdFound6 = 0;
			if ( (pr_default.getStatus(16) != 101) )
			{
				RcdFound6 = 1;
				A33AsiLin = T000618_A33AsiLin[0];
			}
		}

		protected void ScanKeyEnd066( )
		{
			pr_default.close(16);
		}

		/// <summary>
		/// Clears every non-key line field together with its null flag and old value, so a blank
		/// row starts empty and not null.
		/// </summary>
		protected void InitializeNonKey066( )
		{
			A34AsiDH = "";
			n34AsiDH = false;
			A37AsiApCC = "";
			n37AsiApCC = false;
			A40AsiMarA = "";
			n40AsiMarA = false;
			A41AsiMarB = "";
			n41AsiMarB = false;
			A42AsiDetalle = "";
			n42AsiDetalle = false;
			A50AsiUltCorL = 0;
			n50AsiUltCorL = false;
			A35RubId = 0;
			n35RubId = false;
			A36RubDesc = "";
			n36RubDesc = false;
			A38CCId = "";
			n38CCId = false;
			A39CCDesc = "";
			n39CCDesc = false;
			Z34AsiDH = "";
			Z37AsiApCC = "";
			Z40AsiMarA = "";
			Z41AsiMarB = "";
			Z42AsiDetalle = "";
			Z50AsiUltCorL = 0;
			Z35RubId = 0;
			Z38CCId = "";
		}

		protected void InitAll066( )
		{
			A33AsiLin = 0;
			Z33AsiLin = 0;
			InitializeNonKey066( ) ;
		}

		/// <summary>
		/// Clears a calculation row. Unlike the other fields, A51AsiParDesc is reset without a null
		/// flag or an old value.
		/// </summary>
		protected void InitializeNonKey067( )
		{
			A46AsiCalculo = "";
			n46AsiCalculo = false;
			A47AsiConGrup = "";
			n47AsiConGrup = false;
			A48AsiMult = 0;
			n48AsiMult = false;
			A49AsiDiv = 0;
			n49AsiDiv = false;
			A28ConId = 0;
			n28ConId = false;
			A29ConDesc = "";
			n29ConDesc = false;
			A51AsiParDesc = "";
			Z46AsiCalculo = "";
			Z47AsiConGrup = "";
			Z48AsiMult = 0;
			Z49AsiDiv = 0;
			Z28ConId = 0;
		}

		protected void InitAll067( )
		{
			A45AsiCorLin = 0;
			Z45AsiCorLin = 0;
			InitializeNonKey067( ) ;
		}

		protected void ReadRow067( )
		{
			nGXsfl_92_idx = (int)(nGXsfl_92_idx+1);
			sGXsfl_92_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_92_idx), 4, 0), 4, "0") + sGXsfl_30_idx;
			SubsflControlProps_927( ) ;
			edtavnRcdDeleted_7_Enabled = (int)(context.localUtil.CToN( cgiGet( "vNRCDDELETED_7_"+sGXsfl_92_idx+"Enabled"), ",", "."));
			edtAsiCorLin_Enabled = (int)(context.localUtil.CToN( cgiGet( "ASICORLIN_"+sGXsfl_92_idx+"Enabled"), ",", "."));
			edtConId_Enabled = (int)(context.localUtil.CToN( cgiGet( "CONID_"+sGXsfl_92_idx+"Enabled"), ",", "."));
			cmbAsiCalculo.Enabled = (int)(context.localUtil.CToN( cgiGet( "ASICALCULO_"+sGXsfl_92_idx+"Enabled"), ",", "."));
			edtAsiConGrup_Enabled = (int)(context.localUtil.CToN( cgiGet( "ASICONGRUP_"+sGXsfl_92_idx+"Enabled"), ",", "."));
			edtAsiMult_Enabled = (int)(context.localUtil.CToN( cgiGet( "ASIMULT_"+sGXsfl_92_idx+"Enabled"), ",", "."));
			edtAsiDiv_Enabled = (int)(context.localUtil.CToN( cgiGet( "ASIDIV_"+sGXsfl_92_idx+"Enabled"), ",", "."));
			nRcdDeleted_7 = (short)(context.localUtil.CToN( cgiGet( edtavnRcdDeleted_7_Internalname), ",", "."));
			// AsiCorLin must lie in 0..999 and ConId in 0..9999, matching their three- and
			// four-digit widths in SendRow067. An out-of-range value is reported on that row's
			// control and replaced by 0.
			if ( ( ( context.localUtil.CToN( cgiGet( edtAsiCorLin_Internalname), ",", ".") < Convert.ToDecimal( 0 )) ) || ( ( context.localUtil.CToN( cgiGet( edtAsiCorLin_Internalname), ",", ".") > Convert.ToDecimal( 999 )) ) )
			{
				GXCCtl = "ASICORLIN_" + sGXsfl_92_idx;
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, GXCCtl);
				AnyError = 1;
				GX_FocusControl = edtAsiCorLin_Internalname;
				wbErr = true;
				A45AsiCorLin = 0;
			}
			else
			{
				A45AsiCorLin = (short)(context.localUtil.CToN( cgiGet( edtAsiCorLin_Internalname), ",", "."));
			}
			if ( ( ( context.localUtil.CToN( cgiGet( edtConId_Internalname), ",", ".") < Convert.ToDecimal( 0 )) ) || ( ( context.localUtil.CToN( cgiGet( edtConId_Internalname), ",", ".") > Convert.ToDecimal( 9999 )) ) )
			{
				GXCCtl = "CONID_" + sGXsfl_92_idx;
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, GXCCtl);
				AnyError = 1;
				GX_FocusControl = edtConId_Internalname;
				wbErr = true;
				A28ConId = 0;
				n28ConId = false;
			}
			else
			{
				A28ConId = (short)(context.localUtil.CToN( cgiGet( edtConId_Internalname), ",", "."));
				n28ConId = false;
			}
			cmbAsiCalculo.Name = cmbAsiCalculo_Internalname;
			cmbAsiCalculo.CurrentValue = cgiGet( cmbAsiCalculo_Internalname);
			A46AsiCalculo = cgiGet( cmbAsiCalculo_Internalname);
			n46AsiCalculo = false;
			A29ConDesc = cgiGet( edtConDesc_Internalname);
			n29ConDesc = false;
			A47AsiConGrup = StringUtil.Upper( cgiGet( edtAsiConGrup_Internalname));
			n47AsiConGrup = false;
			A51AsiParDesc = cgiGet( edtAsiParDesc_Internalname);
			A48AsiMult = context.localUtil.CToN( cgiGet( edtAsiMult_Internalname), ",", ".");
			n48AsiMult = false;
			A49AsiDiv = context.localUtil.CToN( cgiGet( edtAsiDiv_Internalname), ",", ".");
			n49AsiDiv = false;
			// The ZT_ prefix keeps these old-value names apart from the Grid1 ones, which use
			// plain Z names plus the row suffix.
			GXCCtl = "ZT_" + "Z45AsiCorLin_" + sGXsfl_92_idx;
			Z45AsiCorLin = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
			GXCCtl = "ZT_" + "Z46AsiCalculo_" + sGXsfl_92_idx;
			Z46AsiCalculo = cgiGet( GXCCtl);
			GXCCtl = "ZT_" + "Z47AsiConGrup_" + sGXsfl_92_idx;
			Z47AsiConGrup = cgiGet( GXCCtl);
			GXCCtl = "ZT_" + "Z48AsiMult_" + sGXsfl_92_idx;
			Z48AsiMult = context.localUtil.CToN( cgiGet( GXCCtl), ",", ".");
			GXCCtl = "ZT_" + "Z49AsiDiv_" + sGXsfl_92_idx;
			Z49AsiDiv = context.localUtil.CToN( cgiGet( GXCCtl), ",", ".");
			GXCCtl = "ZT_" + "Z28ConId_" + sGXsfl_92_idx;
			Z28ConId = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
			GXCCtl = "nRcdExists_7_" + sGXsfl_92_idx;
			nRcdExists_7 = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
			GXCCtl = "nIsMod_7_" + sGXsfl_92_idx;
			nIsMod_7 = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
		}

		protected int subGrid1_Recordsperpage( )
		{
			return -1 ;
		}

		protected int subGrid2_Recordsperpage( )
		{
			return -1 ;
		}

		/// <summary>
		/// Only ever disables buttons: Delete in insert mode, and Enter and Check in display or
		/// delete mode. Turning them back on is left to standaloneModal.
		/// </summary>
		protected void disable_std_buttons( )
		{
			if ( IsIns( ) )
			{
				bttBtn_delete_Enabled = 0;
				AssignProp("", false, bttBtn_delete_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_delete_Enabled), 5, 0), true);
			}
			if ( IsDsp( ) || IsDlt( ) )
			{
				bttBtn_enter_Enabled = 0;
				AssignProp("", false, bttBtn_enter_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_enter_Enabled), 5, 0), true);
				bttBtn_check_Enabled = 0;
				AssignProp("", false, bttBtn_check_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_check_Enabled), 5, 0), true);
			}
		}

		/// <summary>
		/// Adds the confirmation prompt only when IsConfirmed is 1 and there are no errors, with a
		/// delete-specific text in DLT mode. The navigation buttons set IsConfirmed back to 0.
		/// </summary>
		protected void set_caption( )
		{
			if ( ( IsConfirmed == 1 ) && ( AnyError == 0 ) )
			{
				if ( IsDlt( ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_confdelete", "¿Confirma la eliminación?"), 0, "");
				}
				else
				{
					GX_msglist.addItem(context.GetMessage( "GXM_mustconfirm", "Confirme los datos"), 0, "");
				}
			}
		}

		/// <summary>
		/// Draws the page: messages, navigation buttons, header fields, Grid1 with a nested Grid2
		/// for each line, and the action buttons. Rows are rebuilt from the post after a failed
		/// POST, or after one that left nKeyPressed at 2 (Check and the VALID_ events), so the
		/// user's input is kept. Otherwise the rows come from the database, followed by blank rows.
		/// </summary>
		protected void DrawControls( )
		{
			GxWebStd.gx_msg_list( context);
			context.WriteHtmlText( "<table id=\""+tblTable1_Internalname+"\" class=\"ViewTable\"><tr><td>") ;
			GxWebStd.gx_button_ctrl( context, bttBtn_first_Internalname, "|<", "EFIRST.", bttBtn_first_Visible, 1, "BtnFirst");
			GxWebStd.gx_button_ctrl( context, bttBtn_previous_Internalname, "<", "EPREVIOUS.", bttBtn_previous_Visible, 1, "BtnPrevious");
			GxWebStd.gx_button_ctrl( context, bttBtn_next_Internalname, ">", "ENEXT.", bttBtn_next_Visible, 1, "BtnNext");
			GxWebStd.gx_button_ctrl( context, bttBtn_last_Internalname, ">|", "ELAST.", bttBtn_last_Visible, 1, "BtnLast");
			context.WriteHtmlText( "</td></tr></table>") ;
			context.WriteHtmlText( "<table id=\""+tblTable2_Internalname+"\" class=\"Table\"><tr><td>") ;
			GxWebStd.gx_label_ctrl( context, lblTextblock1_Internalname, "Asiento", "TextBlock");
			context.WriteHtmlText( "</td><td>") ;
			GxWebStd.gx_single_line_edit( context, edtAsiId_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A30AsiId), 5, 0, ",", "")), 5, edtAsiId_Enabled, "Attribute", "");
			GxWebStd.gx_button_ctrl( context, bttBtn_get_Internalname, "=>", "EGET.", bttBtn_get_Visible, bttBtn_get_Enabled, "BtnGet");
			context.WriteHtmlText( "</td></tr><tr><td>") ;
			GxWebStd.gx_label_ctrl( context, lblTextblock2_Internalname, lblTextblock2_Caption, "TextBlock");
			context.WriteHtmlText( "</td><td>") ;
			GxWebStd.gx_single_line_edit( context, edtAsiDesc_Internalname, StringUtil.RTrim( A31AsiDesc), 40, edtAsiDesc_Enabled, "Attribute", "");
			context.WriteHtmlText( "</td></tr></table>") ;
			/* Grid1: the lines of the entry, each with its grid of calculations (Grid2) */
			Grid1Container = new GXWebGrid( context);
			Grid1Container.SetIsFreestyle( true);
			Grid1Container.ClassName = subGrid1_Class;
			Grid1Container.AddObjectProperty("GridName", "Grid1");
			nGXsfl_30_idx = 0;
			if ( ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 ) && ( ( AnyError != 0 ) || ( nKeyPressed == 2 ) ) )
			{
				/* The lines as they were posted */
				while ( nGXsfl_30_idx < nRC_GXsfl_30 )
				{
					ReadRow066( ) ;
					SendRow066( ) ;
					NewGrid2( ) ;
					nGXsfl_92_idx = 0;
					while ( nGXsfl_92_idx < nRC_GXsfl_92 )
					{
						ReadRow067( ) ;
						SendRow067( ) ;
					}
					EndRow066( ) ;
				}
			}
			else
			{
				/* The lines of the entry in the database and blank lines for new ones */
				ScanStart066( ) ;
				while ( RcdFound6 != 0 )
				{
					Load066( ) ;
					// Stored rows are drawn with exists 1, modified 0 and deleted 0, so an
					// untouched stored row is updated on save only if its script marks it
					// modified.
					nRcdExists_6 = 1;
					nIsMod_6 = 0;
					nRcdDeleted_6 = 0;
					// Gx_mode is UPD only while the row is added, so standaloneModal066 locks the
					// line number of stored rows; the blank rows below use INS to leave it open.
					// The form's own mode is restored right after.
					sMode6 = Gx_mode;
					Gx_mode = "UPD";
					standaloneModal066( ) ;
					AddRow066( ) ;
					Gx_mode = sMode6;
					NewGrid2( ) ;
					LoadGrid2( ) ;
					EndRow066( ) ;
					ScanNext066( ) ;
				}
				ScanEnd066( ) ;
				// The number of blank rows for new lines is one more than nBlankRcdUsr6, so 1 when
				// it is 0.
				nBlankRcdCount6 = (short)(nBlankRcdUsr6+1);
				while ( nBlankRcdCount6 > 0 )
				{
					InitAll066( ) ;
					// Blank rows carry all flags at 0, so a blank row nobody touched is ignored by
					// ProcessNestedLevel066 and btn_check on the next post.
					nRcdExists_6 = 0;
					nIsMod_6 = 0;
					nRcdDeleted_6 = 0;
					sMode6 = Gx_mode;
					Gx_mode = "INS";
					standaloneModal066( ) ;
					AddRow066( ) ;
					Gx_mode = sMode6;
					NewGrid2( ) ;
					LoadGrid2( ) ;
					EndRow066( ) ;
					nBlankRcdCount6 = (short)(nBlankRcdCount6-1);
				}
			}
			// Leaves the index one past the last row; SendCloseFormHiddens subtracts that one
			// again when posting the row count.
			nGXsfl_30_idx = (int)(nGXsfl_30_idx+1);
			Grid1Container.Render( context);
			context.WriteHtmlText( "<table id=\""+tblTable3_Internalname+"\" class=\"Table\"><tr><td>") ;
			GxWebStd.gx_button_ctrl( context, bttBtn_enter_Internalname, "Confirmar", "EENTER.", bttBtn_enter_Visible, bttBtn_enter_Enabled, "BtnEnter");
			GxWebStd.gx_button_ctrl( context, bttBtn_check_Internalname, "Verificar", "ECHECK.", bttBtn_check_Visible, bttBtn_check_Enabled, "BtnCheck");
			GxWebStd.gx_button_ctrl( context, bttBtn_cancel_Internalname, "Cancelar", "", bttBtn_cancel_Visible, 1, "BtnCancel");
			GxWebStd.gx_button_ctrl( context, bttBtn_delete_Internalname, "Eliminar", "EDELETE.", bttBtn_delete_Visible, bttBtn_delete_Enabled, "BtnDelete");
			context.WriteHtmlText( "</td></tr></table>") ;
		}

		/// <summary>
		/// Builds a fresh Grid2 container for each Grid1 row. The nine titles must follow the order
		/// of the nine controls that SendRow067 adds: delete flag, correlative, concept,
		/// calculation, description, group, parameter, multiplier, divisor.
		/// </summary>
		protected void NewGrid2( )
		{
			Grid2Container = new GXWebGrid( context);
			Grid2Container.ClassName = "Grid";
			Grid2Container.AddObjectProperty("GridName", subGrid2_Internalname);
			string[] titles = new string[] {"Borrar", "Corr.", "Concepto", "Cálculo", "Descripción", "Grupo", "Parámetro", "Multiplicador", "Divisor"};
			foreach ( string title in titles )
			{
				Grid2Column = GXWebColumn.GetNew(isAjaxCallMode( ));
				Grid2Column.AddObjectProperty("Title", title);
				Grid2Container.AddColumnProperties(Grid2Column);
			}
		}

		/* The calculation lines of the current line in the database and two blank ones */
		protected void LoadGrid2( )
		{
			// Stored calculation rows are loaded only for a Grid1 row that exists in the database;
			// a new line gets only the blank rows, nBlankRcdUsr7 + 2 of them. UPD or INS is set
			// around each AddRow067 so that standaloneModal067 runs under the row's own mode, and
			// the outer mode is restored each time.
			nGXsfl_92_idx = 0;
			if ( nRcdExists_6 != 0 )
			{
				ScanStart067( ) ;
				while ( RcdFound7 != 0 )
				{
					Load067( ) ;
					nRcdExists_7 = 1;
					nIsMod_7 = 0;
					nRcdDeleted_7 = 0;
					sMode7 = Gx_mode;
					Gx_mode = "UPD";
					standaloneModal067( ) ;
					AddRow067( ) ;
					Gx_mode = sMode7;
					ScanNext067( ) ;
				}
				ScanEnd067( ) ;
			}
			nBlankRcdCount7 = (short)(nBlankRcdUsr7+2);
			while ( nBlankRcdCount7 > 0 )
			{
				InitAll067( ) ;
				nRcdExists_7 = 0;
				nIsMod_7 = 0;
				nRcdDeleted_7 = 0;
				sMode7 = Gx_mode;
				Gx_mode = "INS";
				standaloneModal067( ) ;
				AddRow067( ) ;
				Gx_mode = sMode7;
				nBlankRcdCount7 = (short)(nBlankRcdCount7-1);
			}
		}

		/// <summary>
		/// Posts this line's inner row count as nRC_GXsfl_92_ plus the line suffix, taken from the
		/// Grid2 index after its rows were added. It then attaches the Grid2 container to Grid1Row,
		/// which must already hold the row for this line.
		/// </summary>
		protected void EndRow066( )
		{
			GxWebStd.gx_hidden_field( context, "nRC_GXsfl_92_"+sGXsfl_30_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nGXsfl_92_idx), 8, 0, ",", "")));
			Grid1Row.AddGrid("Grid2", Grid2Container);
		}

		/// <summary>
		/// Emits one Grid1 row: a caption and a control per column, with each editable control
		/// carrying sRowMod6. It then writes hidden fields for the row's old values, its deleted,
		/// exists and modified flags, and every control's Enabled state, all suffixed with the row
		/// id so the next post can read them back row by row.
		/// </summary>
		protected void SendRow066( )
		{
			Grid1Row = GXWebRow.GetNew(context, Grid1Container);
			sRowMod6 = "this.form.elements['nIsMod_6_"+sGXsfl_30_idx+"'].value='1'";
			Grid1Row.AddCaption( lblTextblock3_Caption);
			Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtAsiLin_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A33AsiLin), 3, 0, ",", "")), edtAsiLin_Enabled, 3, sRowMod6});
			Grid1Row.AddCaption( lblTextblock4_Caption);
			radAsiDH.Name = radAsiDH_Internalname;
			// The AsiDH radio is disabled only when the line number is locked and the form is in
			// display mode; otherwise it keeps its current Enabled value.
			radAsiDH.Enabled = ( edtAsiLin_Enabled == 0 ) && IsDsp( ) ? 0 : radAsiDH.Enabled;
			Grid1Row.AddColumnProperties("radio", 3, isAjaxCallMode( ), new Object[] {radAsiDH, radAsiDH_Internalname, StringUtil.RTrim( A34AsiDH), sRowMod6});
			Grid1Row.AddCaption( lblTextblock5_Caption);
			Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtRubId_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A35RubId), 15, 0, ",", "")), edtRubId_Enabled, 15, sRowMod6});
			Grid1Row.AddCaption( "Descripción");
			Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtRubDesc_Internalname, StringUtil.RTrim( A36RubDesc), edtRubDesc_Enabled, 40, ""});
			Grid1Row.AddCaption( lblTextblock7_Caption);
			radAsiApCC.Name = radAsiApCC_Internalname;
			Grid1Row.AddColumnProperties("radio", 3, isAjaxCallMode( ), new Object[] {radAsiApCC, radAsiApCC_Internalname, StringUtil.RTrim( A37AsiApCC), sRowMod6});
			Grid1Row.AddCaption( lblTextblock8_Caption);
			Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtCCId_Internalname, StringUtil.RTrim( A38CCId), edtCCId_Enabled, 10, sRowMod6});
			Grid1Row.AddCaption( "Descripción");
			Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtCCDesc_Internalname, StringUtil.RTrim( A39CCDesc), edtCCDesc_Enabled, 40, ""});
			Grid1Row.AddCaption( lblTextblock10_Caption);
			Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtAsiMarA_Internalname, StringUtil.RTrim( A40AsiMarA), edtAsiMarA_Enabled, 1, sRowMod6});
			Grid1Row.AddCaption( lblTextblock11_Caption);
			Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtAsiMarB_Internalname, StringUtil.RTrim( A41AsiMarB), edtAsiMarB_Enabled, 1, sRowMod6});
			Grid1Row.AddCaption( lblTextblock12_Caption);
			Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtAsiDetalle_Internalname, StringUtil.RTrim( A42AsiDetalle), edtAsiDetalle_Enabled, 40, sRowMod6});
			Grid1Row.AddCaption( lblTextblock13_Caption);
			Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtAsiUltCorL_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A50AsiUltCorL), 3, 0, ",", "")), edtAsiUltCorL_Enabled, 3, sRowMod6});
			GxWebStd.gx_hidden_field( context, "Z33AsiLin_"+sGXsfl_30_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z33AsiLin), 3, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "Z34AsiDH_"+sGXsfl_30_idx, StringUtil.RTrim( Z34AsiDH));
			GxWebStd.gx_hidden_field( context, "Z37AsiApCC_"+sGXsfl_30_idx, StringUtil.RTrim( Z37AsiApCC));
			GxWebStd.gx_hidden_field( context, "Z40AsiMarA_"+sGXsfl_30_idx, StringUtil.RTrim( Z40AsiMarA));
			GxWebStd.gx_hidden_field( context, "Z41AsiMarB_"+sGXsfl_30_idx, StringUtil.RTrim( Z41AsiMarB));
			GxWebStd.gx_hidden_field( context, "Z42AsiDetalle_"+sGXsfl_30_idx, StringUtil.RTrim( Z42AsiDetalle));
			GxWebStd.gx_hidden_field( context, "Z50AsiUltCorL_"+sGXsfl_30_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z50AsiUltCorL), 3, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "Z35RubId_"+sGXsfl_30_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z35RubId), 15, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "Z38CCId_"+sGXsfl_30_idx, StringUtil.RTrim( Z38CCId));
			GxWebStd.gx_hidden_field( context, "nRcdDeleted_6_"+sGXsfl_30_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdDeleted_6), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "nRcdExists_6_"+sGXsfl_30_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdExists_6), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "nIsMod_6_"+sGXsfl_30_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nIsMod_6), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "ASILIN_"+sGXsfl_30_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtAsiLin_Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "ASIDH_"+sGXsfl_30_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(radAsiDH.Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "RUBID_"+sGXsfl_30_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtRubId_Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "RUBDESC_"+sGXsfl_30_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtRubDesc_Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "ASIAPCC_"+sGXsfl_30_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(radAsiApCC.Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "CCID_"+sGXsfl_30_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCCId_Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "CCDESC_"+sGXsfl_30_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtCCDesc_Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "ASIMARA_"+sGXsfl_30_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtAsiMarA_Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "ASIMARB_"+sGXsfl_30_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtAsiMarB_Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "ASIDETALLE_"+sGXsfl_30_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtAsiDetalle_Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "ASIULTCORL_"+sGXsfl_30_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtAsiUltCorL_Enabled), 5, 0, ".", "")));
			Grid1Container.AddRow(Grid1Row);
		}

		/// <summary>
		/// Emits one Grid2 row: its nine controls in column order, followed by the hidden ZT_ old
		/// values, the flags and the Enabled states, under the names that ReadRow067 reads. The
		/// multiplier and divisor are written with 13 digits, 7 of them decimals.
		/// </summary>
		protected void SendRow067( )
		{
			Grid2Row = GXWebRow.GetNew(context, Grid2Container);
			sRowMod7 = "this.form.elements['nIsMod_7_"+sGXsfl_92_idx+"'].value='1';this.form.elements['nIsMod_6_"+sGXsfl_30_idx+"'].value='1'";
			Grid2Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtavnRcdDeleted_7_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdDeleted_7), 4, 0, ",", "")), edtavnRcdDeleted_7_Enabled, 1, sRowMod7});
			Grid2Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtAsiCorLin_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A45AsiCorLin), 3, 0, ",", "")), edtAsiCorLin_Enabled, 3, sRowMod7});
			Grid2Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtConId_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A28ConId), 4, 0, ",", "")), edtConId_Enabled, 4, sRowMod7});
			cmbAsiCalculo.Name = cmbAsiCalculo_Internalname;
			Grid2Row.AddColumnProperties("combobox", 2, isAjaxCallMode( ), new Object[] {cmbAsiCalculo, cmbAsiCalculo_Internalname, StringUtil.RTrim( A46AsiCalculo), sRowMod7});
			Grid2Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtConDesc_Internalname, StringUtil.RTrim( A29ConDesc), edtConDesc_Enabled, 30, ""});
			Grid2Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtAsiConGrup_Internalname, StringUtil.RTrim( A47AsiConGrup), edtAsiConGrup_Enabled, 3, sRowMod7});
			Grid2Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtAsiParDesc_Internalname, StringUtil.RTrim( A51AsiParDesc), edtAsiParDesc_Enabled, 30, ""});
			Grid2Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtAsiMult_Internalname, StringUtil.LTrim( StringUtil.NToC( A48AsiMult, 13, 7, ",", "")), edtAsiMult_Enabled, 13, sRowMod7});
			Grid2Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtAsiDiv_Internalname, StringUtil.LTrim( StringUtil.NToC( A49AsiDiv, 13, 7, ",", "")), edtAsiDiv_Enabled, 13, sRowMod7});
			GxWebStd.gx_hidden_field( context, "ZT_"+"Z45AsiCorLin_"+sGXsfl_92_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z45AsiCorLin), 3, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "ZT_"+"Z46AsiCalculo_"+sGXsfl_92_idx, StringUtil.RTrim( Z46AsiCalculo));
			GxWebStd.gx_hidden_field( context, "ZT_"+"Z47AsiConGrup_"+sGXsfl_92_idx, StringUtil.RTrim( Z47AsiConGrup));
			GxWebStd.gx_hidden_field( context, "ZT_"+"Z48AsiMult_"+sGXsfl_92_idx, StringUtil.LTrim( StringUtil.NToC( Z48AsiMult, 13, 7, ",", "")));
			GxWebStd.gx_hidden_field( context, "ZT_"+"Z49AsiDiv_"+sGXsfl_92_idx, StringUtil.LTrim( StringUtil.NToC( Z49AsiDiv, 13, 7, ",", "")));
			GxWebStd.gx_hidden_field( context, "ZT_"+"Z28ConId_"+sGXsfl_92_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z28ConId), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "nRcdExists_7_"+sGXsfl_92_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdExists_7), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "nIsMod_7_"+sGXsfl_92_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nIsMod_7), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "vNRCDDELETED_7_"+sGXsfl_92_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavnRcdDeleted_7_Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "ASICORLIN_"+sGXsfl_92_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtAsiCorLin_Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "CONID_"+sGXsfl_92_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtConId_Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "ASICALCULO_"+sGXsfl_92_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(cmbAsiCalculo.Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "ASICONGRUP_"+sGXsfl_92_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtAsiConGrup_Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "ASIMULT_"+sGXsfl_92_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtAsiMult_Enabled), 5, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "ASIDIV_"+sGXsfl_92_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtAsiDiv_Enabled), 5, 0, ".", "")));
			Grid2Container.AddRow(Grid2Row);
		}

		/// <summary>
		/// Puts every string into a known empty state and creates the form, the grid objects and
		/// the one-element buffers that each cursor fills on a read. The data store provider then
		/// binds those buffers.
		/// </summary>
		public override void initialize( )
		{
			sPrefix = "";
			Z31AsiDesc = "";
			Z34AsiDH = "";
			Z37AsiApCC = "";
			Z40AsiMarA = "";
			Z41AsiMarB = "";
			Z42AsiDetalle = "";
			Z38CCId = "";
			Z46AsiCalculo = "";
			Z47AsiConGrup = "";
			scmdbuf = "";
			gxfirstwebparm = "";
			gxfirstwebparm_bkp = "";
			A38CCId = "";
			Gx_mode = "";
			GXKey = "";
			GX_FocusControl = "";
			A31AsiDesc = "";
			A34AsiDH = "";
			A36RubDesc = "";
			A37AsiApCC = "";
			A39CCDesc = "";
			A40AsiMarA = "";
			A41AsiMarB = "";
			A42AsiDetalle = "";
			A46AsiCalculo = "";
			A29ConDesc = "";
			A47AsiConGrup = "";
			A51AsiParDesc = "";
			Z36RubDesc = "";
			Z39CCDesc = "";
			Z29ConDesc = "";
			Z51AsiParDesc = "";
			sEvt = "";
			EvtGridId = "";
			EvtRowId = "";
			sEvtType = "";
			endTrnMsgTxt = "";
			endTrnMsgCod = "";
			sMode5 = "";
			sMode6 = "";
			sMode7 = "";
			GXCCtl = "";
			FormProcess = "";
			GXt_char1 = "";
			Form = new GXWebForm();
			Grid1Container = new GXWebGrid( context);
			Grid2Container = new GXWebGrid( context);
			Grid1Row = new GXWebRow();
			Grid2Row = new GXWebRow();
			Grid1Column = new GXWebColumn();
			Grid2Column = new GXWebColumn();
			T000611_A30AsiId = new int[1] ;
			T000611_A31AsiDesc = new string[] {""} ;
			T000611_n31AsiDesc = new bool[] {false} ;
			T000612_A30AsiId = new int[1] ;
			T000610_A30AsiId = new int[1] ;
			T000610_A31AsiDesc = new string[] {""} ;
			T000610_n31AsiDesc = new bool[] {false} ;
			T000613_A30AsiId = new int[1] ;
			T000614_A30AsiId = new int[1] ;
			T00069_A30AsiId = new int[1] ;
			T00069_A31AsiDesc = new string[] {""} ;
			T00069_n31AsiDesc = new bool[] {false} ;
			T000618_A30AsiId = new int[1] ;
			T000618_A33AsiLin = new short[1] ;
			T000619_A30AsiId = new int[1] ;
			T000620_A30AsiId = new int[1] ;
			T000620_A33AsiLin = new short[1] ;
			T000620_A34AsiDH = new string[] {""} ;
			T000620_n34AsiDH = new bool[] {false} ;
			T000620_A36RubDesc = new string[] {""} ;
			T000620_n36RubDesc = new bool[] {false} ;
			T000620_A37AsiApCC = new string[] {""} ;
			T000620_n37AsiApCC = new bool[] {false} ;
			T000620_A39CCDesc = new string[] {""} ;
			T000620_n39CCDesc = new bool[] {false} ;
			T000620_A40AsiMarA = new string[] {""} ;
			T000620_n40AsiMarA = new bool[] {false} ;
			T000620_A41AsiMarB = new string[] {""} ;
			T000620_n41AsiMarB = new bool[] {false} ;
			T000620_A42AsiDetalle = new string[] {""} ;
			T000620_n42AsiDetalle = new bool[] {false} ;
			T000620_A50AsiUltCorL = new short[1] ;
			T000620_n50AsiUltCorL = new bool[] {false} ;
			T000620_A35RubId = new long[1] ;
			T000620_n35RubId = new bool[] {false} ;
			T000620_A38CCId = new string[] {""} ;
			T000620_n38CCId = new bool[] {false} ;
			T00067_A36RubDesc = new string[] {""} ;
			T00067_n36RubDesc = new bool[] {false} ;
			T00068_A39CCDesc = new string[] {""} ;
			T00068_n39CCDesc = new bool[] {false} ;
			T000621_A36RubDesc = new string[] {""} ;
			T000621_n36RubDesc = new bool[] {false} ;
			T000622_A39CCDesc = new string[] {""} ;
			T000622_n39CCDesc = new bool[] {false} ;
			T000623_A30AsiId = new int[1] ;
			T000623_A33AsiLin = new short[1] ;
			T00066_A30AsiId = new int[1] ;
			T00066_A33AsiLin = new short[1] ;
			T00066_A34AsiDH = new string[] {""} ;
			T00066_n34AsiDH = new bool[] {false} ;
			T00066_A37AsiApCC = new string[] {""} ;
			T00066_n37AsiApCC = new bool[] {false} ;
			T00066_A40AsiMarA = new string[] {""} ;
			T00066_n40AsiMarA = new bool[] {false} ;
			T00066_A41AsiMarB = new string[] {""} ;
			T00066_n41AsiMarB = new bool[] {false} ;
			T00066_A42AsiDetalle = new string[] {""} ;
			T00066_n42AsiDetalle = new bool[] {false} ;
			T00066_A50AsiUltCorL = new short[1] ;
			T00066_n50AsiUltCorL = new bool[] {false} ;
			T00066_A35RubId = new long[1] ;
			T00066_n35RubId = new bool[] {false} ;
			T00066_A38CCId = new string[] {""} ;
			T00066_n38CCId = new bool[] {false} ;
			T00065_A30AsiId = new int[1] ;
			T00065_A33AsiLin = new short[1] ;
			T00065_A34AsiDH = new string[] {""} ;
			T00065_n34AsiDH = new bool[] {false} ;
			T00065_A37AsiApCC = new string[] {""} ;
			T00065_n37AsiApCC = new bool[] {false} ;
			T00065_A40AsiMarA = new string[] {""} ;
			T00065_n40AsiMarA = new bool[] {false} ;
			T00065_A41AsiMarB = new string[] {""} ;
			T00065_n41AsiMarB = new bool[] {false} ;
			T00065_A42AsiDetalle = new string[] {""} ;
			T00065_n42AsiDetalle = new bool[] {false} ;
			T00065_A50AsiUltCorL = new short[1] ;
			T00065_n50AsiUltCorL = new bool[] {false} ;
			T00065_A35RubId = new long[1] ;
			T00065_n35RubId = new bool[] {false} ;
			T00065_A38CCId = new string[] {""} ;
			T00065_n38CCId = new bool[] {false} ;
			T000627_A36RubDesc = new string[] {""} ;
			T000627_n36RubDesc = new bool[] {false} ;
			T000628_A39CCDesc = new string[] {""} ;
			T000628_n39CCDesc = new bool[] {false} ;
			T000629_A30AsiId = new int[1] ;
			T000629_A33AsiLin = new short[1] ;
			T000630_A30AsiId = new int[1] ;
			T000630_A33AsiLin = new short[1] ;
			T000630_A45AsiCorLin = new short[1] ;
			T000630_A46AsiCalculo = new string[] {""} ;
			T000630_n46AsiCalculo = new bool[] {false} ;
			T000630_A29ConDesc = new string[] {""} ;
			T000630_n29ConDesc = new bool[] {false} ;
			T000630_A47AsiConGrup = new string[] {""} ;
			T000630_n47AsiConGrup = new bool[] {false} ;
			T000630_A48AsiMult = new decimal[1] ;
			T000630_n48AsiMult = new bool[] {false} ;
			T000630_A49AsiDiv = new decimal[1] ;
			T000630_n49AsiDiv = new bool[] {false} ;
			T000630_A28ConId = new short[1] ;
			T000630_n28ConId = new bool[] {false} ;
			T00064_A29ConDesc = new string[] {""} ;
			T00064_n29ConDesc = new bool[] {false} ;
			T000631_A29ConDesc = new string[] {""} ;
			T000631_n29ConDesc = new bool[] {false} ;
			T000632_A30AsiId = new int[1] ;
			T000632_A33AsiLin = new short[1] ;
			T000632_A45AsiCorLin = new short[1] ;
			T00063_A30AsiId = new int[1] ;
			T00063_A33AsiLin = new short[1] ;
			T00063_A45AsiCorLin = new short[1] ;
			T00063_A46AsiCalculo = new string[] {""} ;
			T00063_n46AsiCalculo = new bool[] {false} ;
			T00063_A47AsiConGrup = new string[] {""} ;
			T00063_n47AsiConGrup = new bool[] {false} ;
			T00063_A48AsiMult = new decimal[1] ;
			T00063_n48AsiMult = new bool[] {false} ;
			T00063_A49AsiDiv = new decimal[1] ;
			T00063_n49AsiDiv = new bool[] {false} ;
			T00063_A28ConId = new short[1] ;
			T00063_n28ConId = new bool[] {false} ;
			T00062_A30AsiId = new int[1] ;
			T00062_A33AsiLin = new short[1] ;
			T00062_A45AsiCorLin = new short[1] ;
			T00062_A46AsiCalculo = new string[] {""} ;
			T00062_n46AsiCalculo = new bool[] {false} ;
			T00062_A47AsiConGrup = new string[] {""} ;
			T00062_n47AsiConGrup = new bool[] {false} ;
			T00062_A48AsiMult = new decimal[1] ;
			T00062_n48AsiMult = new bool[] {false} ;
			T00062_A49AsiDiv = new decimal[1] ;
			T00062_n49AsiDiv = new bool[] {false} ;
			T00062_A28ConId = new short[1] ;
			T00062_n28ConId = new bool[] {false} ;
			T000636_A29ConDesc = new string[] {""} ;
			T000636_n29ConDesc = new bool[] {false} ;
			T000637_A30AsiId = new int[1] ;
			T000637_A33AsiLin = new short[1] ;
			T000637_A45AsiCorLin = new short[1] ;
			// The outer array is indexed by cursor number: position n holds the buffers whose
			// names are T0006 followed by n + 2, so cursor 8, used by getByPrimaryKey, fills the
			// T000610 arrays. Empty entries belong to cursors that read nothing back, such as the
			// header insert, update and delete at 13, 14 and 15.
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.tasient4__default(),
				new Object[][] {
					new Object[] {
					T00062_A30AsiId, T00062_A33AsiLin, T00062_A45AsiCorLin, T00062_A46AsiCalculo, T00062_n46AsiCalculo, T00062_A47AsiConGrup, T00062_n47AsiConGrup, T00062_A48AsiMult, T00062_n48AsiMult, T00062_A49AsiDiv, T00062_n49AsiDiv, T00062_A28ConId, T00062_n28ConId
					}
					, new Object[] {
					T00063_A30AsiId, T00063_A33AsiLin, T00063_A45AsiCorLin, T00063_A46AsiCalculo, T00063_n46AsiCalculo, T00063_A47AsiConGrup, T00063_n47AsiConGrup, T00063_A48AsiMult, T00063_n48AsiMult, T00063_A49AsiDiv, T00063_n49AsiDiv, T00063_A28ConId, T00063_n28ConId
					}
					, new Object[] {
					T00064_A29ConDesc, T00064_n29ConDesc
					}
					, new Object[] {
					T00065_A30AsiId, T00065_A33AsiLin, T00065_A34AsiDH, T00065_n34AsiDH, T00065_A37AsiApCC, T00065_n37AsiApCC, T00065_A40AsiMarA, T00065_n40AsiMarA, T00065_A41AsiMarB, T00065_n41AsiMarB, T00065_A42AsiDetalle, T00065_n42AsiDetalle, T00065_A50AsiUltCorL, T00065_n50AsiUltCorL, T00065_A35RubId, T00065_n35RubId, T00065_A38CCId, T00065_n38CCId
					}
					, new Object[] {
					T00066_A30AsiId, T00066_A33AsiLin, T00066_A34AsiDH, T00066_n34AsiDH, T00066_A37AsiApCC, T00066_n37AsiApCC, T00066_A40AsiMarA, T00066_n40AsiMarA, T00066_A41AsiMarB, T00066_n41AsiMarB, T00066_A42AsiDetalle, T00066_n42AsiDetalle, T00066_A50AsiUltCorL, T00066_n50AsiUltCorL, T00066_A35RubId, T00066_n35RubId, T00066_A38CCId, T00066_n38CCId
					}
					, new Object[] {
					T00067_A36RubDesc, T00067_n36RubDesc
					}
					, new Object[] {
					T00068_A39CCDesc, T00068_n39CCDesc
					}
					, new Object[] {
					T00069_A30AsiId, T00069_A31AsiDesc, T00069_n31AsiDesc
					}
					, new Object[] {
					T000610_A30AsiId, T000610_A31AsiDesc, T000610_n31AsiDesc
					}
					, new Object[] {
					T000611_A30AsiId, T000611_A31AsiDesc, T000611_n31AsiDesc
					}
					, new Object[] {
					T000612_A30AsiId
					}
					, new Object[] {
					T000613_A30AsiId
					}
					, new Object[] {
					T000614_A30AsiId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					T000618_A30AsiId, T000618_A33AsiLin
					}
					, new Object[] {
					T000619_A30AsiId
					}
					, new Object[] {
					T000620_A30AsiId, T000620_A33AsiLin, T000620_A34AsiDH, T000620_n34AsiDH, T000620_A36RubDesc, T000620_n36RubDesc, T000620_A37AsiApCC, T000620_n37AsiApCC, T000620_A39CCDesc, T000620_n39CCDesc, T000620_A40AsiMarA, T000620_n40AsiMarA, T000620_A41AsiMarB, T000620_n41AsiMarB, T000620_A42AsiDetalle, T000620_n42AsiDetalle, T000620_A50AsiUltCorL, T000620_n50AsiUltCorL, T000620_A35RubId, T000620_n35RubId, T000620_A38CCId, T000620_n38CCId
					}
					, new Object[] {
					T000621_A36RubDesc, T000621_n36RubDesc
					}
					, new Object[] {
					T000622_A39CCDesc, T000622_n39CCDesc
					}
					, new Object[] {
					T000623_A30AsiId, T000623_A33AsiLin
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					T000627_A36RubDesc, T000627_n36RubDesc
					}
					, new Object[] {
					T000628_A39CCDesc, T000628_n39CCDesc
					}
					, new Object[] {
					T000629_A30AsiId, T000629_A33AsiLin
					}
					, new Object[] {
					T000630_A30AsiId, T000630_A33AsiLin, T000630_A45AsiCorLin, T000630_A46AsiCalculo, T000630_n46AsiCalculo, T000630_A29ConDesc, T000630_n29ConDesc, T000630_A47AsiConGrup, T000630_n47AsiConGrup, T000630_A48AsiMult, T000630_n48AsiMult, T000630_A49AsiDiv, T000630_n49AsiDiv, T000630_A28ConId, T000630_n28ConId
					}
					, new Object[] {
					T000631_A29ConDesc, T000631_n29ConDesc
					}
					, new Object[] {
					T000632_A30AsiId, T000632_A33AsiLin, T000632_A45AsiCorLin
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					T000636_A29ConDesc, T000636_n29ConDesc
					}
					, new Object[] {
					T000637_A30AsiId, T000637_A33AsiLin, T000637_A45AsiCorLin
					}
				}
			);
			initialized = 1;
		}
	}
}
