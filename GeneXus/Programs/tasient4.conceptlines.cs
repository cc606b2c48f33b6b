/*
 * Reads, validates and writes rows of the Asient4 table, keyed by AsiId, AsiLin and AsiCorLin, for
 * the rows edited in grid 92 of the tasient4 page, and builds per-row control names for grid 30.
 * Insert067, Update067 and Delete067 follow one sequence: the empty rule hooks, the ConId
 * foreign-key check, CheckOptimisticConcurrency067 against the Z snapshot, the write cursor, then
 * EndLevel067 and cursor cleanup. Once AnyError becomes nonzero, each step after it is skipped.
 * Load067 and getByPrimaryKey067 fill the A fields from cursors and derive A51AsiParDesc from
 * A46AsiCalculo. The methods share the pr_default cursors and the RcdFound7, AnyError and Gx_mode
 * fields, so a cursor opened in one method is sometimes closed in another.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Procedure;

namespace GeneXus.Programs {
	public partial class tasient4 : GXDataArea, System.Web.SessionState.IRequiresSessionState {

		#region Load/Create/Update/Delete

		/// <summary>
		/// Load record based on key intervals
		/// </summary>
		protected void Load067( )
		{
			/* Using cursor T000630 */
			pr_default.execute(28, new Object[] {A30AsiId, A33AsiLin, A45AsiCorLin});
			// Status 101 means the cursor returned no row, so the fields are copied only when the
			// full three-part key matched. Otherwise RcdFound7 is left as it was.
			if ( (pr_default.getStatus(28) != 101) )
			{
				// Each n-prefixed field is the null flag that travels with its value, and it is
				// copied together with it.
				RcdFound7 = 1 ;
				A46AsiCalculo = T000630_A46AsiCalculo[0] ;
				n46AsiCalculo = T000630_n46AsiCalculo[0] ;
				A29ConDesc = T000630_A29ConDesc[0] ;
				n29ConDesc = T000630_n29ConDesc[0] ;
				A47AsiConGrup = T000630_A47AsiConGrup[0] ;
				n47AsiConGrup = T000630_n47AsiConGrup[0] ;
				A48AsiMult = T000630_A48AsiMult[0] ;
				n48AsiMult = T000630_n48AsiMult[0] ;
				A49AsiDiv = T000630_A49AsiDiv[0] ;
				n49AsiDiv = T000630_n49AsiDiv[0] ;
				A28ConId = T000630_A28ConId[0] ;
				n28ConId = T000630_n28ConId[0] ;
				// ZM067 is called with -6 after a load, in contrast to the 6 used in
				// getByPrimaryKey067 and the 0 used in Insert067.
				ZM067( -6) ;
			}
			pr_default.close(28);
			// Runs whether or not a row was found, so A51AsiParDesc is always recomputed from
			// whatever A46AsiCalculo currently holds.
			OnLoadActions067( ) ;
		}

		protected void OnLoadActions067( )
		{
			// A51AsiParDesc depends on A46AsiCalculo. "X" asks pconchldesc for a text from
			// A47AsiConGrup, "C" copies the concept description, and any other value, null
			// included, clears it. Example: with "C" and A29ConDesc "ABC", A51AsiParDesc becomes
			// "ABC".
			if ( StringUtil.StrCmp(A46AsiCalculo, "X") == 0 )
			{
				GXt_char1 = A51AsiParDesc;
				new pconchldesc(context ).execute( A47AsiConGrup, out  GXt_char1) ;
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
		}

		/// <summary>
		/// Check extended table keys
		/// </summary>
		protected void CheckExtendedTable067( )
		{
			// nIsDirty_7 starts at 0 and is set to 1 by every branch of the calculation below.
			// Once this method runs, Update067's modified-or-dirty test therefore passes.
			nIsDirty_7 = 0;
			Gx_BScreen = 1;
			standaloneModal067( ) ;
			/* Using cursor T00064 */
			pr_default.execute(2, new Object[] {n28ConId, A28ConId});
			// A missing concept is reported against the ConId cell of the current grid 92 row.
			// Example: sGXsfl_92_idx "0003" gives the control name "CONID_0003".
			if ( (pr_default.getStatus(2) == 101) )
			{
				GXCCtl = "CONID_" + sGXsfl_92_idx ;
				GX_msglist.addItem("No existe 'Conceptos de liquidación'.", "ForeignKeyNotFound", 1, GXCCtl);
				AnyError = 1;
				GX_FocusControl = edtConId_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			// The description is taken from the cursor buffer right after the existence check,
			// before the cursor is closed.
			A29ConDesc = T00064_A29ConDesc[0];
			n29ConDesc = T00064_n29ConDesc[0];
			// Cursor 2 is closed here and again in CloseExtendedTableCursors067, which Insert067
			// and Update067 call at their end.
			pr_default.close(2);
			if ( StringUtil.StrCmp(A46AsiCalculo, "X") == 0 )
			{
				nIsDirty_7 = 1;
				GXt_char1 = A51AsiParDesc;
				new pconchldesc(context ).execute( A47AsiConGrup, out  GXt_char1) ;
				A51AsiParDesc = GXt_char1;
			}
			else
			{
				if ( StringUtil.StrCmp(A46AsiCalculo, "C") == 0 )
				{
					nIsDirty_7 = 1;
					A51AsiParDesc = A29ConDesc;
				}
				else
				{
					nIsDirty_7 = 1;
					A51AsiParDesc = "";
				}
			}
		}

		protected void CloseExtendedTableCursors067( )
		{
			pr_default.close(2);
		}

		protected void enableDisable067( )
		{
		}

		/// <summary>
		/// The parameter A28ConId shadows the field, so the cursor looks up the id passed in,
		/// paired with the field's n28ConId null flag.
		/// </summary>
		protected void gxLoad_7( short A28ConId )
		{
			/* Using cursor T000631 */
			pr_default.execute(29, new Object[] {n28ConId, A28ConId});
			if ( (pr_default.getStatus(29) == 101) )
			{
				GXCCtl = "CONID_" + sGXsfl_92_idx ;
				GX_msglist.addItem("No existe 'Conceptos de liquidación'.", "ForeignKeyNotFound", 1, GXCCtl);
				AnyError = 1;
				GX_FocusControl = edtConId_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			A29ConDesc = T000631_A29ConDesc[0];
			n29ConDesc = T000631_n29ConDesc[0];
			GxWebStd.set_html_headers( context, 0, "", "");
			// The response body is a small JSON-like array holding the trimmed, JS-encoded
			// description. Example: [["ABC"]] when found, or [["..."],101] when the concept does
			// not exist.
			AddString( "[[");
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( A29ConDesc))+"\"");
			AddString( "]");
			if ( (pr_default.getStatus(29) == 101) )
			{
				AddString( ",");
				AddString( "101");
			}
			AddString( "]");
			pr_default.close(29);
		}

		/// <summary>
		/// Only checks whether the three-part key exists, setting RcdFound7 to 1 or 0. No column
		/// values are copied.
		/// </summary>
		protected void GetKey067( )
		{
			pr_default.execute(30, new Object[] {A30AsiId, A33AsiLin, A45AsiCorLin});
			if ( (pr_default.getStatus(30) != 101) )
			{
				RcdFound7 = 1 ;
			}
			else
			{
				RcdFound7 = 0 ;
			}
			pr_default.close(30);
		}

		/// <summary>
		/// Load key
		/// </summary>
		protected void getByPrimaryKey067( )
		{
			/* Using cursor T00063 */
			pr_default.execute(1, new Object[] {A30AsiId, A33AsiLin, A45AsiCorLin});
			// When the row exists, non-key fields are reset and then refilled from cursor 1, and
			// the key fields are copied into the Z snapshot used later by the concurrency check.
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM067( 6) ;
				RcdFound7 = 1 ;
				InitializeNonKey067( ) ;
				A45AsiCorLin = T00063_A45AsiCorLin[0] ;
				A46AsiCalculo = T00063_A46AsiCalculo[0] ;
				n46AsiCalculo = T00063_n46AsiCalculo[0] ;
				A47AsiConGrup = T00063_A47AsiConGrup[0] ;
				n47AsiConGrup = T00063_n47AsiConGrup[0] ;
				A48AsiMult = T00063_A48AsiMult[0] ;
				n48AsiMult = T00063_n48AsiMult[0] ;
				A49AsiDiv = T00063_A49AsiDiv[0] ;
				n49AsiDiv = T00063_n49AsiDiv[0] ;
				A28ConId = T00063_A28ConId[0] ;
				n28ConId = T00063_n28ConId[0] ;
				Z30AsiId = A30AsiId ;
				Z33AsiLin = A33AsiLin ;
				Z45AsiCorLin = A45AsiCorLin ;
				// The caller's mode is saved and "DSP" is set while standaloneModal067 and Load067
				// run. The saved mode is then restored so the caller's insert or update flow keeps
				// its own mode.
				sMode7 = Gx_mode ;
				Gx_mode = "DSP";
				AssignAttri("", false, "Gx_mode", Gx_mode);
				standaloneModal067( ) ;
				Load067( ) ;
				Gx_mode = sMode7 ;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			else
			{
				RcdFound7 = 0 ;
				InitializeNonKey067( ) ;
				sMode7 = Gx_mode ;
				Gx_mode = "DSP";
				AssignAttri("", false, "Gx_mode", Gx_mode);
				standaloneModal067( ) ;
				Gx_mode = sMode7 ;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			// Controls are disabled only when the restored mode is display or delete.
			if ( IsDsp( ) || IsDlt( ) )
			{
				DisableAttributes067( ) ;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Using cursor T00062
		/// </summary>
		protected void CheckOptimisticConcurrency067( )
		{
			// Inserts skip this check because there is no stored row to compare against.
			if ( ! IsIns( ) )
			{
				/* Using cursor T00062 */
				pr_default.execute(0, new Object[] {A30AsiId, A33AsiLin, A45AsiCorLin});
				// Status 103 means the row could not be read because it is locked, and the
				// operation stops with a lock message.
				if ( ! (pr_default.getStatus(0) != 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"Asient4"}), "RecordIsLocked", 1, "");
					AnyError = 1 ;
				}
				else
				{
					// The check fails when the row has vanished (status 101) or when any of the
					// five non-key columns differs from its Z snapshot value. A29ConDesc is not
					// compared.
					if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z46AsiCalculo, T00062_A46AsiCalculo[0]) != 0 ) || ( StringUtil.StrCmp(Z47AsiConGrup, T00062_A47AsiConGrup[0]) != 0 ) || ( Z48AsiMult != T00062_A48AsiMult[0] ) || ( Z49AsiDiv != T00062_A49AsiDiv[0] ) || ( Z28ConId != T00062_A28ConId[0] ) )
					{
						// Each changed column is logged with its old and current value before the
						// single "was changed" message is added.
						if ( StringUtil.StrCmp(Z46AsiCalculo, T00062_A46AsiCalculo[0]) != 0 )
						{
							GXUtil.WriteLog("tasient4:[seudo value changed for attri]"+"AsiCalculo");
							GXUtil.WriteLogRaw("Old: ",Z46AsiCalculo);
							GXUtil.WriteLogRaw("Current: ",T00062_A46AsiCalculo[0]);
						}
						if ( StringUtil.StrCmp(Z47AsiConGrup, T00062_A47AsiConGrup[0]) != 0 )
						{
							GXUtil.WriteLog("tasient4:[seudo value changed for attri]"+"AsiConGrup");
							GXUtil.WriteLogRaw("Old: ",Z47AsiConGrup);
							GXUtil.WriteLogRaw("Current: ",T00062_A47AsiConGrup[0]);
						}
						if ( Z48AsiMult != T00062_A48AsiMult[0] )
						{
							GXUtil.WriteLog("tasient4:[seudo value changed for attri]"+"AsiMult");
							GXUtil.WriteLogRaw("Old: ",Z48AsiMult);
							GXUtil.WriteLogRaw("Current: ",T00062_A48AsiMult[0]);
						}
						if ( Z49AsiDiv != T00062_A49AsiDiv[0] )
						{
							GXUtil.WriteLog("tasient4:[seudo value changed for attri]"+"AsiDiv");
							GXUtil.WriteLogRaw("Old: ",Z49AsiDiv);
							GXUtil.WriteLogRaw("Current: ",T00062_A49AsiDiv[0]);
						}
						if ( Z28ConId != T00062_A28ConId[0] )
						{
							GXUtil.WriteLog("tasient4:[seudo value changed for attri]"+"ConId");
							GXUtil.WriteLogRaw("Old: ",Z28ConId);
							GXUtil.WriteLogRaw("Current: ",T00062_A28ConId[0]);
						}
						// Cursor 0 is left open here, and EndLevel067 closes it for any mode other
						// than insert.
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"Asient4"}), "RecordWasChanged", 1, "");
						AnyError = 1 ;
					}
				}
			}
		}

		/// <summary>
		/// Insert record
		/// </summary>
		protected void Insert067( )
		{
			// Each stage runs only while AnyError is still 0, so the first failure stops the
			// chain.
			BeforeValidate067( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable067( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM067( 0) ;
				CheckOptimisticConcurrency067( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm067( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert067( ) ;
						if ( AnyError == 0 )
						{
							// Values go in column order, with each nullable column's null flag
							// placed just before its value.
							pr_default.execute(31, new Object[] {A30AsiId, A33AsiLin, A45AsiCorLin, n46AsiCalculo, A46AsiCalculo, n47AsiConGrup, A47AsiConGrup, n48AsiMult, A48AsiMult, n49AsiDiv, A49AsiDiv, n28ConId, A28ConId});
							pr_default.close(31);
							// Marks the Asient4 table as updated in the data store's cache
							// provider right after the write.
							dsDefault.SmartCacheProvider.SetUpdated("Asient4");
							// Status 1 after the insert is reported as a duplicate primary key.
							if ( (pr_default.getStatus(31) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1 ;
							}
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
								}
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1 ;
						}
					}
				}
				else
				{
					// After a concurrency failure the row is reloaded so the form shows the
					// current stored values.
					Load067( ) ;
				}
				EndLevel067( ) ;
			}
			// Closes cursor 2, which CheckExtendedTable067 may have left open, whether or not an
			// error occurred.
			CloseExtendedTableCursors067( ) ;
		}

		/// <summary>
		/// Update record
		/// </summary>
		protected void Update067( )
		{
			BeforeValidate067( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable067( ) ;
			}
			// Without a modification or a dirty derived field, nothing is written. In that case
			// the concurrency check and EndLevel067 are both skipped.
			if ( ( nIsMod_7 != 0 ) || ( nIsDirty_7 != 0 ) )
			{
				if ( AnyError == 0 )
				{
					CheckOptimisticConcurrency067( ) ;
					if ( AnyError == 0 )
					{
						AfterConfirm067( ) ;
						if ( AnyError == 0 )
						{
							BeforeUpdate067( ) ;
							if ( AnyError == 0 )
							{
								// Non-key values come first and the three key fields last, as the
								// update's row selector.
								pr_default.execute(32, new Object[] {n46AsiCalculo, A46AsiCalculo, n47AsiConGrup, A47AsiConGrup, n48AsiMult, A48AsiMult, n49AsiDiv, A49AsiDiv, n28ConId, A28ConId, A30AsiId, A33AsiLin, A45AsiCorLin});
								pr_default.close(32);
								dsDefault.SmartCacheProvider.SetUpdated("Asient4");
								// Status 103 from the update means the row was locked, and
								// AnyError is set before DeferredUpdate067 runs.
								if ( (pr_default.getStatus(32) == 103) )
								{
									GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"Asient4"}), "RecordIsLocked", 1, "");
									AnyError = 1 ;
								}
								DeferredUpdate067( ) ;
								if ( AnyError == 0 )
								{
									if ( AnyError == 0 )
									{
										// Reloads the saved row so the A fields and Z snapshot
										// match what was just written.
										getByPrimaryKey067( ) ;
									}
								}
								else
								{
									GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
									AnyError = 1 ;
								}
							}
						}
					}
					EndLevel067( ) ;
				}
			}
			CloseExtendedTableCursors067( ) ;
		}

		/// <summary>
		/// Deferred Update
		/// </summary>
		protected void DeferredUpdate067( )
		{
		}

		/// <summary>
		/// Delete record
		/// </summary>
		protected void Delete067( )
		{
			// Delete mode is set before validation, so the IsIns check in
			// CheckOptimisticConcurrency067 lets the comparison run.
			Gx_mode = "DLT";
			AssignAttri("", false, "Gx_mode", Gx_mode);
			BeforeValidate067( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency067( ) ;
			}
			if ( AnyError == 0 )
			{
				// The foreign-key validation is not repeated here. Instead the concept description
				// and A51AsiParDesc are recomputed for the row being deleted.
				OnDeleteControls067( ) ;
				AfterConfirm067( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete067( ) ;
					if ( AnyError == 0 )
					{
						pr_default.execute(33, new Object[] {A30AsiId, A33AsiLin, A45AsiCorLin});
						pr_default.close(33);
						dsDefault.SmartCacheProvider.SetUpdated("Asient4");
						if ( AnyError == 0 )
						{
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1 ;
						}
					}
				}
			}
			// EndLevel067 runs with Gx_mode forced to "DLT", so its not-insert branch closes
			// cursor 0 opened by the concurrency check. The previous mode is restored afterwards.
			sMode7 = Gx_mode ;
			Gx_mode = "DLT";
			AssignAttri("", false, "Gx_mode", Gx_mode);
			EndLevel067( ) ;
			Gx_mode = sMode7 ;
			AssignAttri("", false, "Gx_mode", Gx_mode);
		}

		protected void OnDeleteControls067( )
		{
			standaloneModal067( ) ;
			if ( AnyError == 0 )
			{
				/* Using cursor T000636 */
				pr_default.execute(34, new Object[] {n28ConId, A28ConId});
				A29ConDesc = T000636_A29ConDesc[0];
				n29ConDesc = T000636_n29ConDesc[0];
				pr_default.close(34);
				if ( StringUtil.StrCmp(A46AsiCalculo, "X") == 0 )
				{
					GXt_char1 = A51AsiParDesc;
					new pconchldesc(context ).execute( A47AsiConGrup, out  GXt_char1) ;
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
			}
		}

		/// <summary>
		/// End of Level
		/// </summary>
		protected void EndLevel067( )
		{
			// Cursor 0 is opened only by CheckOptimisticConcurrency067, which does not run for
			// inserts, so it is closed only outside insert mode.
			if ( ! IsIns( ) )
			{
				pr_default.close(0);
			}
			if ( AnyError != 0 )
			{
				// On error, the context's wjLoc and nUserReturn are reset, discarding what earlier
				// steps stored there.
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Scan Start
		/// </summary>
		public void ScanStart067( )
		{
			/* Using cursor T000637 */
			pr_default.execute(35, new Object[] {A30AsiId, A33AsiLin});
			// RcdFound7 is cleared first so an empty result reads as 0.
			RcdFound7 = 0 ;
			if ( (pr_default.getStatus(35) != 101) )
			{
				RcdFound7 = 1 ;
				A45AsiCorLin = T000637_A45AsiCorLin[0] ;
			}
		}

		/// <summary>
		/// Scan Next
		/// </summary>
		protected void ScanNext067( )
		{
			pr_default.readNext(35);
			// Reset before the status test, so reaching the end of the rows leaves RcdFound7 at 0
			// and ends the caller's loop.
			RcdFound7 = 0 ;
			if ( (pr_default.getStatus(35) != 101) )
			{
				RcdFound7 = 1 ;
				A45AsiCorLin = T000637_A45AsiCorLin[0] ;
			}
		}

		/// <summary>
		/// Scan End
		/// </summary>
		protected void ScanEnd067( )
		{
			pr_default.close(35);
		}

		/// <summary>
		/// After Confirm
		/// </summary>
		protected void AfterConfirm067( )
		{
		}

		/// <summary>
		/// Before Insert Rules
		/// </summary>
		protected void BeforeInsert067( )
		{
		}

		/// <summary>
		/// Before Update Rules
		/// </summary>
		protected void BeforeUpdate067( )
		{
		}

		/// <summary>
		/// Before Delete Rules
		/// </summary>
		protected void BeforeDelete067( )
		{
		}

		/// <summary>
		/// Before Complete Rules
		/// </summary>
		protected void BeforeComplete067( )
		{
		}

		/// <summary>
		/// Before Validate Rules
		/// </summary>
		protected void BeforeValidate067( )
		{
		}

		/// <summary>
		/// Disable Attributes
		/// </summary>
		protected void DisableAttributes067( )
		{
			// Eight grid 92 controls get Enabled 0, and each change is pushed to the client as the
			// string "0", via LTrimStr with width 5 and no decimals.
			edtAsiCorLin_Enabled = 0;
			AssignProp("", false, edtAsiCorLin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtAsiCorLin_Enabled), 5, 0), !bGXsfl_92_Refreshing);
			edtConId_Enabled = 0;
			AssignProp("", false, edtConId_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtConId_Enabled), 5, 0), !bGXsfl_92_Refreshing);
			cmbAsiCalculo.Enabled = 0;
			AssignProp("", false, cmbAsiCalculo_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(cmbAsiCalculo.Enabled), 5, 0), !bGXsfl_92_Refreshing);
			edtConDesc_Enabled = 0;
			AssignProp("", false, edtConDesc_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtConDesc_Enabled), 5, 0), !bGXsfl_92_Refreshing);
			edtAsiConGrup_Enabled = 0;
			AssignProp("", false, edtAsiConGrup_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtAsiConGrup_Enabled), 5, 0), !bGXsfl_92_Refreshing);
			edtAsiParDesc_Enabled = 0;
			AssignProp("", false, edtAsiParDesc_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtAsiParDesc_Enabled), 5, 0), !bGXsfl_92_Refreshing);
			edtAsiMult_Enabled = 0;
			AssignProp("", false, edtAsiMult_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtAsiMult_Enabled), 5, 0), !bGXsfl_92_Refreshing);
			edtAsiDiv_Enabled = 0;
			AssignProp("", false, edtAsiDiv_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtAsiDiv_Enabled), 5, 0), !bGXsfl_92_Refreshing);
		}

		/// <summary>
		/// Send Integrity Lvl Hashes
		/// </summary>
		protected void send_integrity_lvl_hashes067( )
		{
		}

		/// <summary>
		/// Send Integrity Lvl Hashes
		/// </summary>
		protected void send_integrity_lvl_hashes066( )
		{
		}

		/// <summary>
		/// Send Integrity Lvl Hashes
		/// </summary>
		protected void send_integrity_lvl_hashes065( )
		{
		}

		protected void SubsflControlProps_306( )
		{
			// Every control name gets the current grid 30 row suffix. Example: sGXsfl_30_idx
			// "0006" gives "ASILIN_0006" and "GRID2_0006".
			lblTextblock3_Internalname = "TEXTBLOCK3_"+sGXsfl_30_idx;
			edtAsiLin_Internalname = "ASILIN_"+sGXsfl_30_idx;
			lblTextblock4_Internalname = "TEXTBLOCK4_"+sGXsfl_30_idx;
			radAsiDH_Internalname = "ASIDH_"+sGXsfl_30_idx;
			lblTextblock5_Internalname = "TEXTBLOCK5_"+sGXsfl_30_idx;
			edtRubId_Internalname = "RUBID_"+sGXsfl_30_idx;
			lblTextblock6_Internalname = "TEXTBLOCK6_"+sGXsfl_30_idx;
			edtRubDesc_Internalname = "RUBDESC_"+sGXsfl_30_idx;
			lblTextblock7_Internalname = "TEXTBLOCK7_"+sGXsfl_30_idx;
			radAsiApCC_Internalname = "ASIAPCC_"+sGXsfl_30_idx;
			lblTextblock8_Internalname = "TEXTBLOCK8_"+sGXsfl_30_idx;
			edtCCId_Internalname = "CCID_"+sGXsfl_30_idx;
			lblTextblock9_Internalname = "TEXTBLOCK9_"+sGXsfl_30_idx;
			edtCCDesc_Internalname = "CCDESC_"+sGXsfl_30_idx;
			lblTextblock10_Internalname = "TEXTBLOCK10_"+sGXsfl_30_idx;
			edtAsiMarA_Internalname = "ASIMARA_"+sGXsfl_30_idx;
			lblTextblock11_Internalname = "TEXTBLOCK11_"+sGXsfl_30_idx;
			edtAsiMarB_Internalname = "ASIMARB_"+sGXsfl_30_idx;
			lblTextblock12_Internalname = "TEXTBLOCK12_"+sGXsfl_30_idx;
			edtAsiDetalle_Internalname = "ASIDETALLE_"+sGXsfl_30_idx;
			lblTextblock13_Internalname = "TEXTBLOCK13_"+sGXsfl_30_idx;
			edtAsiUltCorL_Internalname = "ASIULTCORL_"+sGXsfl_30_idx;
			subGrid2_Internalname = "GRID2_"+sGXsfl_30_idx;
		}

		protected void SubsflControlProps_fel_306( )
		{
			// Same names as SubsflControlProps_306, but the suffix comes from sGXsfl_30_fel_idx
			// instead of sGXsfl_30_idx.
			lblTextblock3_Internalname = "TEXTBLOCK3_"+sGXsfl_30_fel_idx;
			edtAsiLin_Internalname = "ASILIN_"+sGXsfl_30_fel_idx;
			lblTextblock4_Internalname = "TEXTBLOCK4_"+sGXsfl_30_fel_idx;
			radAsiDH_Internalname = "ASIDH_"+sGXsfl_30_fel_idx;
			lblTextblock5_Internalname = "TEXTBLOCK5_"+sGXsfl_30_fel_idx;
			edtRubId_Internalname = "RUBID_"+sGXsfl_30_fel_idx;
			lblTextblock6_Internalname = "TEXTBLOCK6_"+sGXsfl_30_fel_idx;
			edtRubDesc_Internalname = "RUBDESC_"+sGXsfl_30_fel_idx;
			lblTextblock7_Internalname = "TEXTBLOCK7_"+sGXsfl_30_fel_idx;
			radAsiApCC_Internalname = "ASIAPCC_"+sGXsfl_30_fel_idx;
			lblTextblock8_Internalname = "TEXTBLOCK8_"+sGXsfl_30_fel_idx;
			edtCCId_Internalname = "CCID_"+sGXsfl_30_fel_idx;
			lblTextblock9_Internalname = "TEXTBLOCK9_"+sGXsfl_30_fel_idx;
			edtCCDesc_Internalname = "CCDESC_"+sGXsfl_30_fel_idx;
			lblTextblock10_Internalname = "TEXTBLOCK10_"+sGXsfl_30_fel_idx;
			edtAsiMarA_Internalname = "ASIMARA_"+sGXsfl_30_fel_idx;
			lblTextblock11_Internalname = "TEXTBLOCK11_"+sGXsfl_30_fel_idx;
			edtAsiMarB_Internalname = "ASIMARB_"+sGXsfl_30_fel_idx;
			lblTextblock12_Internalname = "TEXTBLOCK12_"+sGXsfl_30_fel_idx;
			edtAsiDetalle_Internalname = "ASIDETALLE_"+sGXsfl_30_fel_idx;
			lblTextblock13_Internalname = "TEXTBLOCK13_"+sGXsfl_30_fel_idx;
			edtAsiUltCorL_Internalname = "ASIULTCORL_"+sGXsfl_30_fel_idx;
			subGrid2_Internalname = "GRID2_"+sGXsfl_30_fel_idx;
		}

		protected void AddRow066( )
		{
			// The grid 92 row count is cleared for the new outer row.
			nRC_GXsfl_92 = 0;
			nGXsfl_30_idx = (int)(nGXsfl_30_idx+1);
			// The row number is written as four digits padded with zeros. Example: nGXsfl_30_idx 9
			// becomes "0009".
			sGXsfl_30_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_30_idx), 4, 0), 4, "0");
			// Control names must be rebuilt for the new suffix before SendRow066 renders the row.
			SubsflControlProps_306( ) ;
			/* Send grid control row */
			SendRow066( ) ;
		}

		#endregion
	}

}
