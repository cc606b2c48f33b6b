/*
 * Loads, checks and writes one header row, keyed by AsiId and AsiLin, and applies the grid of
 * child rows beneath it; the Asiento1 name is used in its messages and cache updates. Reads copy
 * cursor buffers into the A-prefixed fields and the key into Z-prefixed fields, and the Z values
 * form the snapshot compared with a fresh read before an update or delete. Insert, update and
 * delete call the same hook chain and skip the later steps once AnyError becomes nonzero. After
 * the header write they hand off to ProcessNestedLevel067 for the per-row inserts, updates and
 * deletes. Gx_mode is swapped for the length of a call in several places and restored afterwards,
 * so callers get their own mode back.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Web.Security;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Messages;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;

namespace GeneXus.Programs
{
	public partial class tasient4 : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Fetches the row for the current AsiId and AsiLin through cursor 4 and sets RcdFound6 to
		/// 1 or 0. InitializeNonKey066 runs on both paths, so a miss does not leave values from an
		/// earlier row.
		/// </summary>
		protected void getByPrimaryKey066( )
		{
			/* Using cursor T00066 */
			pr_default.execute(4, new Object[] {A30AsiId, A33AsiLin});
			// Status 101 means no row was returned; any other status is treated as a hit.
			if ( (pr_default.getStatus(4) != 101) )
			{
				ZM066( 3) ;
				RcdFound6 = 1 ;
				InitializeNonKey066( ) ;
				A33AsiLin = T00066_A33AsiLin[0] ;
				A34AsiDH = T00066_A34AsiDH[0] ;
				// Each n-prefixed flag is read from the cursor alongside its value and passed next
				// to it in the insert and update parameters.
				n34AsiDH = T00066_n34AsiDH[0] ;
				A37AsiApCC = T00066_A37AsiApCC[0] ;
				n37AsiApCC = T00066_n37AsiApCC[0] ;
				A40AsiMarA = T00066_A40AsiMarA[0] ;
				n40AsiMarA = T00066_n40AsiMarA[0] ;
				A41AsiMarB = T00066_A41AsiMarB[0] ;
				n41AsiMarB = T00066_n41AsiMarB[0] ;
				A42AsiDetalle = T00066_A42AsiDetalle[0] ;
				n42AsiDetalle = T00066_n42AsiDetalle[0] ;
				A50AsiUltCorL = T00066_A50AsiUltCorL[0] ;
				n50AsiUltCorL = T00066_n50AsiUltCorL[0] ;
				A35RubId = T00066_A35RubId[0] ;
				n35RubId = T00066_n35RubId[0] ;
				A38CCId = T00066_A38CCId[0] ;
				n38CCId = T00066_n38CCId[0] ;
				// Only the key is copied to its Z fields here.
				Z30AsiId = A30AsiId;
				Z33AsiLin = A33AsiLin;
				// The mode is saved and forced to DSP so standaloneModal066 and Load066 run as for
				// display, then put back. AssignAttri sends each mode change to the client.
				sMode6 = Gx_mode;
				Gx_mode = "DSP";
				AssignAttri("", false, "Gx_mode", Gx_mode);
				standaloneModal066( ) ;
				Load066( ) ;
				Gx_mode = sMode6;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			else
			{
				RcdFound6 = 0 ;
				InitializeNonKey066( ) ;
				sMode6 = Gx_mode;
				Gx_mode = "DSP";
				AssignAttri("", false, "Gx_mode", Gx_mode);
				standaloneModal066( ) ;
				Gx_mode = sMode6;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			// In display and delete modes every header input is disabled.
			if ( IsDsp() || IsDlt() )
			{
				DisableAttributes066( ) ;
			}
			// Cursor 4 is closed on both paths, so the next lookup starts from a fresh execute.
			pr_default.close(4);
		}

		/// <summary>
		/// Rereads the row through cursor 3 and reports an error if it is locked, missing or
		/// differs from the Z snapshot. Nothing runs in INS mode. Cursor 3 is not closed here;
		/// EndLevel066 closes it.
		/// </summary>
		protected void CheckOptimisticConcurrency066( )
		{
			if ( ! ( IsIns() ) )
			{
				/* Using cursor T00065 */
				pr_default.execute(3, new Object[] {A30AsiId, A33AsiLin});
				// Status 103 is reported as a locked record.
				if ( (pr_default.getStatus(3) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"Asiento1"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					// Gx_longc collects the missing-row case and the string columns; the next test
					// adds AsiUltCorL, RubId and CCId, so a difference in either group fails the
					// check. Example: Z41AsiMarB of "x" against a stored "y" sets Gx_longc, and
					// only the AsiMarB pair is logged.
					Gx_longc = false;
					if ( (pr_default.getStatus(3) == 101) || ( StringUtil.StrCmp(Z34AsiDH, T00065_A34AsiDH[0]) != 0 ) || ( StringUtil.StrCmp(Z37AsiApCC, T00065_A37AsiApCC[0]) != 0 ) || ( StringUtil.StrCmp(Z40AsiMarA, T00065_A40AsiMarA[0]) != 0 ) || ( StringUtil.StrCmp(Z41AsiMarB, T00065_A41AsiMarB[0]) != 0 ) || ( StringUtil.StrCmp(Z42AsiDetalle, T00065_A42AsiDetalle[0]) != 0 ) )
					{
						Gx_longc = true;
					}
					if ( Gx_longc || ( Z50AsiUltCorL != T00065_A50AsiUltCorL[0] ) || ( Z35RubId != T00065_A35RubId[0] ) || ( StringUtil.StrCmp(Z38CCId, T00065_A38CCId[0]) != 0 ) )
					{
						// Each differing column is logged with its old and current value, while
						// the user sees one record-changed message.
						if ( StringUtil.StrCmp(Z34AsiDH, T00065_A34AsiDH[0]) != 0 )
						{
							GXUtil.WriteLog("tasient4:[seudo value changed for attri]"+"AsiDH");
							GXUtil.WriteLogRaw("Old: ",Z34AsiDH);
							GXUtil.WriteLogRaw("Current: ",T00065_A34AsiDH[0]);
						}
						if ( StringUtil.StrCmp(Z37AsiApCC, T00065_A37AsiApCC[0]) != 0 )
						{
							GXUtil.WriteLog("tasient4:[seudo value changed for attri]"+"AsiApCC");
							GXUtil.WriteLogRaw("Old: ",Z37AsiApCC);
							GXUtil.WriteLogRaw("Current: ",T00065_A37AsiApCC[0]);
						}
						if ( StringUtil.StrCmp(Z40AsiMarA, T00065_A40AsiMarA[0]) != 0 )
						{
							GXUtil.WriteLog("tasient4:[seudo value changed for attri]"+"AsiMarA");
							GXUtil.WriteLogRaw("Old: ",Z40AsiMarA);
							GXUtil.WriteLogRaw("Current: ",T00065_A40AsiMarA[0]);
						}
						if ( StringUtil.StrCmp(Z41AsiMarB, T00065_A41AsiMarB[0]) != 0 )
						{
							GXUtil.WriteLog("tasient4:[seudo value changed for attri]"+"AsiMarB");
							GXUtil.WriteLogRaw("Old: ",Z41AsiMarB);
							GXUtil.WriteLogRaw("Current: ",T00065_A41AsiMarB[0]);
						}
						if ( StringUtil.StrCmp(Z42AsiDetalle, T00065_A42AsiDetalle[0]) != 0 )
						{
							GXUtil.WriteLog("tasient4:[seudo value changed for attri]"+"AsiDetalle");
							GXUtil.WriteLogRaw("Old: ",Z42AsiDetalle);
							GXUtil.WriteLogRaw("Current: ",T00065_A42AsiDetalle[0]);
						}
						if ( Z50AsiUltCorL != T00065_A50AsiUltCorL[0] )
						{
							GXUtil.WriteLog("tasient4:[seudo value changed for attri]"+"AsiUltCorL");
							GXUtil.WriteLogRaw("Old: ",Z50AsiUltCorL);
							GXUtil.WriteLogRaw("Current: ",T00065_A50AsiUltCorL[0]);
						}
						if ( Z35RubId != T00065_A35RubId[0] )
						{
							GXUtil.WriteLog("tasient4:[seudo value changed for attri]"+"RubId");
							GXUtil.WriteLogRaw("Old: ",Z35RubId);
							GXUtil.WriteLogRaw("Current: ",T00065_A35RubId[0]);
						}
						if ( StringUtil.StrCmp(Z38CCId, T00065_A38CCId[0]) != 0 )
						{
							GXUtil.WriteLog("tasient4:[seudo value changed for attri]"+"CCId");
							GXUtil.WriteLogRaw("Old: ",Z38CCId);
							GXUtil.WriteLogRaw("Current: ",T00065_A38CCId[0]);
						}
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"Asiento1"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
				}
			}
		}

		/// <summary>
		/// Runs validation, the extended-table checks and the concurrency check (which does nothing
		/// in INS mode), then inserts through cursor 22 and writes the nested rows. Each step
		/// depends on AnyError still being 0, but CloseExtendedTableCursors066 runs on every path.
		/// </summary>
		protected void Insert066( )
		{
			BeforeValidate066( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable066( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM066( 0) ;
				CheckOptimisticConcurrency066( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm066( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert066( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor T000624 */
							pr_default.execute(22, new Object[] {A30AsiId, A33AsiLin, n34AsiDH, A34AsiDH, n37AsiApCC, A37AsiApCC, n40AsiMarA, A40AsiMarA, n41AsiMarB, A41AsiMarB, n42AsiDetalle, A42AsiDetalle, n50AsiUltCorL, A50AsiUltCorL, n35RubId, A35RubId, n38CCId, A38CCId});
							// The cursor is closed and the Asiento1 cache entry is marked updated
							// before the status is read. Status 1 is reported as a duplicate
							// primary key.
							pr_default.close(22);
							dsDefault.SmartCacheProvider.SetUpdated("Asiento1");
							if ( (pr_default.getStatus(22) == 1) )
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
									// Child rows are processed only after the header insert
									// reported no error.
									ProcessLevel066( ) ;
									if ( AnyError == 0 )
									{
									}
								}
							}
						}
						else
						{
							// This branch is reached when BeforeInsert066 set AnyError.
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
				else
				{
					Load066( ) ;
				}
				// EndLevel066 runs whenever validation and the extended-table checks passed,
				// including after a failed concurrency check.
				EndLevel066( ) ;
			}
			CloseExtendedTableCursors066( ) ;
		}

		/// <summary>
		/// Works like Insert066 but writes nothing unless the header is modified or dirty. After a
		/// successful write, the row is read back through getByPrimaryKey066, which refreshes the
		/// fields and the key snapshot.
		/// </summary>
		protected void Update066( )
		{
			BeforeValidate066( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable066( ) ;
			}
			if ( ( nIsMod_6 != 0 ) || ( nIsDirty_6 != 0 ) )
			{
				if ( AnyError == 0 )
				{
					CheckOptimisticConcurrency066( ) ;
					if ( AnyError == 0 )
					{
						AfterConfirm066( ) ;
						if ( AnyError == 0 )
						{
							BeforeUpdate066( ) ;
							if ( AnyError == 0 )
							{
								/* Using cursor T000625 */
								pr_default.execute(23, new Object[] {n34AsiDH, A34AsiDH, n37AsiApCC, A37AsiApCC, n40AsiMarA, A40AsiMarA, n41AsiMarB, A41AsiMarB, n42AsiDetalle, A42AsiDetalle, n50AsiUltCorL, A50AsiUltCorL, n35RubId, A35RubId, n38CCId, A38CCId, A30AsiId, A33AsiLin});
								pr_default.close(23);
								dsDefault.SmartCacheProvider.SetUpdated("Asiento1");
								// When status is 103, AnyError is set before DeferredUpdate066
								// runs. The check below then also adds the unexpected-error
								// message.
								if ( (pr_default.getStatus(23) == 103) )
								{
									GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"Asiento1"}), "RecordIsLocked", 1, "");
									AnyError = 1;
								}
								DeferredUpdate066( ) ;
								if ( AnyError == 0 )
								{
									/* Start of After( update) rules */
									/* End of After( update) rules */
									if ( AnyError == 0 )
									{
										ProcessLevel066( ) ;
										if ( AnyError == 0 )
										{
											getByPrimaryKey066( ) ;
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
					// EndLevel066 runs only inside the modified-or-dirty branch, while the cursor
					// cleanup below runs on every path.
					EndLevel066( ) ;
				}
			}
			CloseExtendedTableCursors066( ) ;
		}

		protected void DeferredUpdate066( )
		{
		}

		/// <summary>
		/// Forces DLT mode and checks concurrency, then calls OnDeleteControls066 and
		/// AfterConfirm066. It removes every child row found by the level-7 scan before deleting
		/// the header through cursor 24.
		/// </summary>
		protected void Delete066( )
		{
			Gx_mode = "DLT";
			AssignAttri("", false, "Gx_mode", Gx_mode);
			BeforeValidate066( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency066( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls066( ) ;
				AfterConfirm066( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete066( ) ;
					if ( AnyError == 0 )
					{
						// The loop runs until RcdFound7 drops to 0. Each pass loads one child by
						// key and deletes it before moving to the next.
						ScanStart067( ) ;
						while ( RcdFound7 != 0 )
						{
							getByPrimaryKey067( ) ;
							Delete067( ) ;
							ScanNext067( ) ;
						}
						ScanEnd067( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor T000626 */
							pr_default.execute(24, new Object[] {A30AsiId, A33AsiLin});
							pr_default.close(24);
							dsDefault.SmartCacheProvider.SetUpdated("Asiento1");
							if ( AnyError == 0 )
							{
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
			// EndLevel066 runs in DLT mode, which is not INS, so it closes cursor 3 opened by the
			// concurrency check.
			sMode6 = Gx_mode;
			Gx_mode = "DLT";
			AssignAttri("", false, "Gx_mode", Gx_mode);
			EndLevel066( ) ;
			Gx_mode = sMode6;
			AssignAttri("", false, "Gx_mode", Gx_mode);
		}

		/// <summary>
		/// Reads RubDesc and CCDesc for the current RubId and CCId through cursors 25 and 26,
		/// passing each id together with its null flag.
		/// </summary>
		protected void OnDeleteControls066( )
		{
			standaloneModal066( ) ;
			if ( AnyError == 0 )
			{
				/* Using cursor T000627 */
				pr_default.execute(25, new Object[] {n35RubId, A35RubId});
				A36RubDesc = T000627_A36RubDesc[0] ;
				n36RubDesc = T000627_n36RubDesc[0] ;
				pr_default.close(25);
				/* Using cursor T000628 */
				pr_default.execute(26, new Object[] {n38CCId, A38CCId});
				A39CCDesc = T000628_A39CCDesc[0] ;
				n39CCDesc = T000628_n39CCDesc[0] ;
				pr_default.close(26);
			}
		}

		/// <summary>
		/// Walks the nRC_GXsfl_92 posted grid rows and uses each row's exists, modified and deleted
		/// flags to choose insert, delete or update. Rows that neither exist nor were modified are
		/// skipped. Example: nRcdExists_7 = 0 with nRcdDeleted_7 = 0 inserts. nRcdExists_7 = 1 with
		/// nRcdDeleted_7 = 1, and the row found, deletes.
		/// </summary>
		protected void ProcessNestedLevel067( )
		{
			// The loop body itself never changes nGXsfl_92_idx, so the loop ends only if
			// ReadRow067 moves it forward.
			nGXsfl_92_idx = 0;
			while ( nGXsfl_92_idx < nRC_GXsfl_92 )
			{
				ReadRow067( ) ;
				if ( ( nRcdExists_7 != 0 ) || ( nIsMod_7 != 0 ) )
				{
					standaloneNotModal067( ) ;
					GetKey067( ) ;
					// GetKey067 runs first and sets RcdFound7, which the branches below test.
					if ( ( nRcdExists_7 == 0 ) && ( nRcdDeleted_7 == 0 ) )
					{
						Gx_mode = "INS";
						AssignAttri("", false, "Gx_mode", Gx_mode);
						Insert067( ) ;
					}
					else
					{
						if ( RcdFound7 != 0 )
						{
							if ( ( nRcdDeleted_7 != 0 ) && ( nRcdExists_7 != 0 ) )
							{
								Gx_mode = "DLT";
								AssignAttri("", false, "Gx_mode", Gx_mode);
								Delete067( ) ;
							}
							else
							{
								if ( nRcdExists_7 != 0 )
								{
									Gx_mode = "UPD";
									AssignAttri("", false, "Gx_mode", Gx_mode);
									Update067( ) ;
								}
							}
						}
						else
						{
							// A row flagged as existing but not found, and not marked deleted, is
							// reported as deleted. The message is attached to the AsiLin control
							// and focus moves there.
							if ( nRcdDeleted_7 == 0 )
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
				// Each row's current values, Z snapshot and status flags are posted back under
				// names ending in sGXsfl_92_idx, so the next request can rebuild the grid state.
				ChangePostValue( edtavnRcdDeleted_7_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdDeleted_7), 4, 0, ",", "")) ) ;
				ChangePostValue( edtAsiCorLin_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A45AsiCorLin), 3, 0, ",", "")) ) ;
				ChangePostValue( edtConId_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A28ConId), 4, 0, ",", "")) ) ;
				ChangePostValue( cmbAsiCalculo_Internalname, StringUtil.RTrim( A46AsiCalculo)) ;
				ChangePostValue( edtConDesc_Internalname, StringUtil.RTrim( A29ConDesc)) ;
				ChangePostValue( edtAsiConGrup_Internalname, StringUtil.RTrim( A47AsiConGrup)) ;
				ChangePostValue( edtAsiParDesc_Internalname, StringUtil.RTrim( A51AsiParDesc)) ;
				// Multiplier and divisor are formatted with 13 positions and 7 decimals, while the
				// integer ids use 3 or 4 positions and no decimals.
				ChangePostValue( edtAsiMult_Internalname, StringUtil.LTrim( StringUtil.NToC( A48AsiMult, 13, 7, ",", ""))) ;
				ChangePostValue( edtAsiDiv_Internalname, StringUtil.LTrim( StringUtil.NToC( A49AsiDiv, 13, 7, ",", ""))) ;
				ChangePostValue( "ZT_"+"Z45AsiCorLin_"+sGXsfl_92_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z45AsiCorLin), 3, 0, ",", ""))) ;
				ChangePostValue( "ZT_"+"Z46AsiCalculo_"+sGXsfl_92_idx, StringUtil.RTrim( Z46AsiCalculo)) ;
				ChangePostValue( "ZT_"+"Z47AsiConGrup_"+sGXsfl_92_idx, StringUtil.RTrim( Z47AsiConGrup)) ;
				ChangePostValue( "ZT_"+"Z48AsiMult_"+sGXsfl_92_idx, StringUtil.LTrim( StringUtil.NToC( Z48AsiMult, 13, 7, ",", ""))) ;
				ChangePostValue( "ZT_"+"Z49AsiDiv_"+sGXsfl_92_idx, StringUtil.LTrim( StringUtil.NToC( Z49AsiDiv, 13, 7, ",", ""))) ;
				ChangePostValue( "ZT_"+"Z28ConId_"+sGXsfl_92_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z28ConId), 4, 0, ",", ""))) ;
				ChangePostValue( "nRcdDeleted_7_"+sGXsfl_92_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdDeleted_7), 4, 0, ",", ""))) ;
				ChangePostValue( "nRcdExists_7_"+sGXsfl_92_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdExists_7), 4, 0, ",", ""))) ;
				ChangePostValue( "nIsMod_7_"+sGXsfl_92_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nIsMod_7), 4, 0, ",", ""))) ;
				// Enabled states are posted only for rows that were modified.
				if ( nIsMod_7 != 0 )
				{
					ChangePostValue( "vNRCDDELETED_7_"+sGXsfl_92_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavnRcdDeleted_7_Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "ASICORLIN_"+sGXsfl_92_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtAsiCorLin_Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "CONID_"+sGXsfl_92_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtConId_Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "ASICALCULO_"+sGXsfl_92_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(cmbAsiCalculo.Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "CONDESC_"+sGXsfl_92_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtConDesc_Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "ASICONGRUP_"+sGXsfl_92_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtAsiConGrup_Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "ASIPARDESC_"+sGXsfl_92_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtAsiParDesc_Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "ASIMULT_"+sGXsfl_92_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtAsiMult_Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "ASIDIV_"+sGXsfl_92_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtAsiDiv_Enabled), 5, 0, ".", ""))) ;
				}
			}
			// After the last row, the row fields and the three flags are reset, so later work on
			// this level starts from zero.
			InitAll067( ) ;
			nRcdExists_7 = 0;
			nIsMod_7 = 0;
			nRcdDeleted_7 = 0;
		}

		/// <summary>
		/// Gx_mode is saved because the nested level sets it to INS, UPD or DLT for each row. It is
		/// restored afterwards, so the header keeps its own mode.
		/// </summary>
		protected void ProcessLevel066( )
		{
			/* Save parent mode. */
			sMode6 = Gx_mode;
			ProcessNestedLevel067( ) ;
			/* Restore parent mode. */
			Gx_mode = sMode6;
			AssignAttri("", false, "Gx_mode", Gx_mode);
		}

		/// <summary>
		/// Closes cursor 3, which CheckOptimisticConcurrency066 leaves open, unless the mode is
		/// INS, where that check does not open it. On error it also clears context.wjLoc and
		/// nUserReturn.
		/// </summary>
		protected void EndLevel066( )
		{
			if ( ! ( IsIns() ) )
			{
				pr_default.close(3);
			}
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Positions cursor 27 on the first AsiLin for the current AsiId and sets RcdFound6 to 1 if
		/// a row is there. Callers continue with ScanNext066 until RcdFound6 is 0, then call
		/// ScanEnd066 to close the cursor.
		/// </summary>
		public void ScanStart066( )
		{
			/* Using cursor T000629 */
			pr_default.execute(27, new Object[] {A30AsiId});
			RcdFound6 = 0 ;
			if ( (pr_default.getStatus(27) != 101) )
			{
				RcdFound6 = 1 ;
				A33AsiLin = T000629_A33AsiLin[0] ;
			}
		}

		protected void ScanNext066( )
		{
			// readNext moves to the next row. Status 101 ends the scan, leaving RcdFound6 at 0 and
			// A33AsiLin unchanged.
			pr_default.readNext(27);
			RcdFound6 = 0 ;
			if ( (pr_default.getStatus(27) != 101) )
			{
				RcdFound6 = 1 ;
				A33AsiLin = T000629_A33AsiLin[0] ;
			}
		}

		protected void ScanEnd066( )
		{
			pr_default.close(27);
		}

		/// <summary>
		/// Empty hooks that the insert, update and delete paths call at fixed points between
		/// validation and the database write.
		/// </summary>
		protected void AfterConfirm066( )
		{
		}

		protected void BeforeInsert066( )
		{
		}

		protected void BeforeUpdate066( )
		{
		}

		protected void BeforeDelete066( )
		{
		}

		protected void BeforeComplete066( )
		{
		}

		protected void BeforeValidate066( )
		{
		}

		/// <summary>
		/// Sets every header input to disabled and sends each change to the client. The last
		/// AssignProp argument is false while grid 30 is refreshing.
		/// </summary>
		protected void DisableAttributes066( )
		{
			edtAsiLin_Enabled = 0;
			AssignProp("", false, edtAsiLin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtAsiLin_Enabled), 5, 0), !bGXsfl_30_Refreshing);
			radAsiDH.Enabled = 0;
			AssignProp("", false, radAsiDH_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(radAsiDH.Enabled), 5, 0), !bGXsfl_30_Refreshing);
			edtRubId_Enabled = 0;
			AssignProp("", false, edtRubId_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtRubId_Enabled), 5, 0), !bGXsfl_30_Refreshing);
			edtRubDesc_Enabled = 0;
			AssignProp("", false, edtRubDesc_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtRubDesc_Enabled), 5, 0), !bGXsfl_30_Refreshing);
			radAsiApCC.Enabled = 0;
			AssignProp("", false, radAsiApCC_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(radAsiApCC.Enabled), 5, 0), !bGXsfl_30_Refreshing);
			edtCCId_Enabled = 0;
			AssignProp("", false, edtCCId_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtCCId_Enabled), 5, 0), !bGXsfl_30_Refreshing);
			edtCCDesc_Enabled = 0;
			AssignProp("", false, edtCCDesc_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtCCDesc_Enabled), 5, 0), !bGXsfl_30_Refreshing);
			edtAsiMarA_Enabled = 0;
			AssignProp("", false, edtAsiMarA_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtAsiMarA_Enabled), 5, 0), !bGXsfl_30_Refreshing);
			edtAsiMarB_Enabled = 0;
			AssignProp("", false, edtAsiMarB_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtAsiMarB_Enabled), 5, 0), !bGXsfl_30_Refreshing);
			edtAsiDetalle_Enabled = 0;
			AssignProp("", false, edtAsiDetalle_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtAsiDetalle_Enabled), 5, 0), !bGXsfl_30_Refreshing);
			edtAsiUltCorL_Enabled = 0;
			AssignProp("", false, edtAsiUltCorL_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtAsiUltCorL_Enabled), 5, 0), !bGXsfl_30_Refreshing);
		}

		/// <summary>
		/// Fills the child row's Z snapshot. With JID 6 or 0, it copies from the T00063 buffer
		/// outside INS mode and from the current A fields in INS mode. With JID -6, it copies the
		/// key, AsiCorLin and ConDesc as well from the A fields.
		/// </summary>
		protected void ZM067( short GX_JID )
		{
			if ( ( GX_JID == 6 ) || ( GX_JID == 0 ) )
			{
				if ( ! IsIns( ) )
				{
					Z46AsiCalculo = T00063_A46AsiCalculo[0];
					Z47AsiConGrup = T00063_A47AsiConGrup[0];
					Z48AsiMult = T00063_A48AsiMult[0];
					Z49AsiDiv = T00063_A49AsiDiv[0];
					Z28ConId = T00063_A28ConId[0];
				}
				else
				{
					Z46AsiCalculo = A46AsiCalculo;
					Z47AsiConGrup = A47AsiConGrup;
					Z48AsiMult = A48AsiMult;
					Z49AsiDiv = A49AsiDiv;
					Z28ConId = A28ConId;
				}
			}
			if ( GX_JID == -6 )
			{
				Z30AsiId = A30AsiId;
				Z33AsiLin = A33AsiLin;
				Z45AsiCorLin = A45AsiCorLin;
				Z46AsiCalculo = A46AsiCalculo;
				Z47AsiConGrup = A47AsiConGrup;
				Z48AsiMult = A48AsiMult;
				Z49AsiDiv = A49AsiDiv;
				Z28ConId = A28ConId;
				Z29ConDesc = A29ConDesc;
			}
		}

		protected void standaloneNotModal067( )
		{
		}

		/// <summary>
		/// AsiCorLin is editable only in INS mode; any other mode disables it and sends that state
		/// to the client.
		/// </summary>
		protected void standaloneModal067( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				edtAsiCorLin_Enabled = 0;
				AssignProp("", false, edtAsiCorLin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtAsiCorLin_Enabled), 5, 0), !bGXsfl_92_Refreshing);
			}
			else
			{
				edtAsiCorLin_Enabled = 1;
				AssignProp("", false, edtAsiCorLin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtAsiCorLin_Enabled), 5, 0), !bGXsfl_92_Refreshing);
			}
		}
	}
}
