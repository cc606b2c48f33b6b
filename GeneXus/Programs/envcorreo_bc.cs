/*
 * Loads, checks and saves one parent EnvCorreo row, keyed by A1179ECoId, together with its child
 * EnvCorreo1 rows, keyed by A1179ECoId plus A1183ECoId1, with no screen involved. A caller
 * attaches an SdtEnvCorreo through SetSDT and then calls Load, LoadKey, Save, Insert, Update,
 * InsertOrUpdate or Check. Each of these copies the SDT into the A and Z fields, runs the
 * parent-level routines, which in turn walk the child collection, and copies the result back into
 * the SDT. Every routine shares Gx_mode (INS, UPD, DLT or DSP) and AnyError, and these two values
 * steer each branch. Database work goes through numbered cursors on pr_default, whose result
 * buffers are the BC002X arrays built in initialize, so initialize must run before any cursor is
 * used.
 */
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Reports;
using GeneXus.Data;
using GeneXus.Data.NTier;
using System;
namespace GeneXus.Programs
{
	/// <summary>
	/// Each A field holds the current value of a column, and its Z twin holds the value as last
	/// read or saved. The concurrency checks compare the Z values against the stored row. Messages
	/// produced during a public operation are collected in LclMsgLst, which GetMessages returns,
	/// while the caller's own list is set aside and restored afterwards.
	/// </summary>
	public class envcorreo_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Creates its own context and loads the data stores. It sets IsMain to true, which is the
		/// only case in which cleanup closes the context's connections.
		/// </summary>
		public envcorreo_bc( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		/// <summary>
		/// Shares the caller's context. IsMain is false, so cleanup leaves the connections of that
		/// shared context open.
		/// </summary>
		public envcorreo_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		protected void INITTRN( )
		{
		}

		/// <summary>
		/// Reads the SDT into the fields and blanks the non-key parent fields, both A and Z. It
		/// then writes them back into the SDT and leaves the component in INS mode. The key read
		/// from the SDT is kept.
		/// </summary>
		public void GetInsDefault( )
		{
			ReadRow2X104( ) ;
			standaloneNotModal( ) ;
			InitializeNonKey2X104( ) ;
			standaloneModal( ) ;
			AddRow2X104( ) ;
			Gx_mode = "INS";
		}

		/// <summary>
		/// trnEnded is set to 1 only by EndLevel2X104 when no error occurred, so the success
		/// message is queued once and the flag is then cleared. After a successful insert, the key
		/// assigned by the table becomes the old key and the mode switches to UPD. A second Save on
		/// the same SDT therefore updates the row instead of inserting it again.
		/// </summary>
		protected void AfterTrn( )
		{
			if ( trnEnded == 1 )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( endTrnMsgTxt)) )
				{
					GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
				}
				trnEnded = 0;
				standaloneNotModal( ) ;
				standaloneModal( ) ;
				if ( IsIns( )  )
				{
					Z1179ECoId = A1179ECoId;
					SetMode( "UPD") ;
				}
			}
			// The message text is cleared on every path, so a message left over from one call
			// cannot surface in the next.
			endTrnMsgTxt = "";
		}

		public override String ToString( )
		{
			return "" ;
		}

		public GeneXus.Utils.GxContentInfo GetContentInfo( )
		{
			return null;
		}

		public bool Reindex( )
		{
			return true ;
		}

		/// <summary>
		/// Checks without writing anything. It validates the parent, using delete controls in DLT
		/// mode and the date-range check otherwise, and then validates the child rows through
		/// CONFIRM_2X105. sMode104 keeps the parent mode because the child pass rewrites Gx_mode
		/// for every row.
		/// </summary>
		protected void CONFIRM_2X0( )
		{
			BeforeValidate2X104( ) ;
			if ( AnyError == 0 )
			{
				if ( IsDlt( ) )
				{
					OnDeleteControls2X104( ) ;
				}
				else
				{
					CheckExtendedTable2X104( ) ;
					if ( AnyError == 0 )
					{
					}
					CloseExtendedTableCursors2X104( ) ;
				}
			}
			if ( AnyError == 0 )
			{
				sMode104 = Gx_mode;
				CONFIRM_2X105( ) ;
				if ( AnyError == 0 )
				{
					/* Restore parent mode. */
					Gx_mode = sMode104;
					// IsConfirmed is set only when both the parent level and the child level
					// passed.
					IsConfirmed = 1;
				}
				/* Restore parent mode. */
				Gx_mode = sMode104;
			}
		}

		/// <summary>
		/// Walks the child collection, which is indexed from 1. ReadRow2X105 increments
		/// nGXsfl_105_idx before reading, so with Count 2 the loop reads items 1 and 2 and stops
		/// once the index reaches 2. Each row is checked according to its own mode. Rows in INS
		/// mode with Modified 0 are skipped, and every checked row is written back into its item.
		/// </summary>
		protected void CONFIRM_2X105( )
		{
			nGXsfl_105_idx = 0;
			while ( nGXsfl_105_idx < bcEnvCorreo.gxTpr_Envcorreo1.Count )
			{
				ReadRow2X105( ) ;
				// A row that carries no mode gets INS or UPD from RcdFound105 as it was last set.
				if ( StringUtil.RTrim( Gx_mode) == "" )
				{
					if ( RcdFound105 == 0 )
					{
						Gx_mode = "INS";
					}
					else
					{
						Gx_mode = "UPD";
					}
				}
				/* Update saved record for parent mode*/
				if ( IsIns( ) && ( nIsMod_105 == 0 ) )
				{
				}
				else
				{
					// Looks up the composite key so that each branch below knows whether the row
					// already exists in the table.
					GetKey2X105( ) ;
					if ( IsIns( ) && ! IsDlt() )
					{
						if ( RcdFound105 == 0 )
						{
							Gx_mode = "INS";
							BeforeValidate2X105( ) ;
							if ( AnyError == 0 )
							{
								CheckExtendedTable2X105( ) ;
								if ( AnyError == 0 )
								{
								}
								CloseExtendedTableCursors2X105( ) ;
								if ( AnyError == 0 )
								{
									IsConfirmed = 1;
								}
							}
						}
						else
						{
							// Inserting a child whose key already exists is reported under the
							// DuplicatePrimaryKey code, and AnyError is set.
							GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
							AnyError = 1;
						}
					}
					else
					{
						// In UPD or DLT mode the row must exist. An existing row that is
						// unmodified passes without checks. A missing row is an error unless it
						// was being deleted anyway.
						if ( RcdFound105 != 0 )
						{
							if ( IsDlt() )
							{
								Gx_mode = "DLT";
								getByPrimaryKey2X105( ) ;
								Load2X105( ) ;
								BeforeValidate2X105( ) ;
								if ( AnyError == 0 )
								{
									OnDeleteControls2X105( ) ;
								}
							}
							else
							{
								if ( nIsMod_105 != 0 )
								{
									Gx_mode = "UPD";
									BeforeValidate2X105( ) ;
									if ( AnyError == 0 )
									{
										CheckExtendedTable2X105( ) ;
										if ( AnyError == 0 )
										{
										}
										CloseExtendedTableCursors2X105( ) ;
										if ( AnyError == 0 )
										{
											IsConfirmed = 1;
										}
									}
								}
							}
						}
						else
						{
							if ( ! IsDlt() )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
								AnyError = 1;
							}
						}
					}
					VarsToRow105( ((SdtEnvCorreo_EnvCorreo1)bcEnvCorreo.gxTpr_Envcorreo1.Item(nGXsfl_105_idx))) ;
				}
			}
		}

		/// <summary>
		/// Copies current parent values into their Z twins. JID 3 and 0 copy only A1180ECoFec and
		/// A1181ECoAsunto. JID -3, used right after a row is read from the table, also copies the
		/// key.
		/// </summary>
		protected void ZM2X104( short GX_JID )
		{
			if ( ( GX_JID == 3 ) || ( GX_JID == 0 ) )
			{
				Z1180ECoFec = A1180ECoFec;
				Z1181ECoAsunto = A1181ECoAsunto;
			}
			if ( GX_JID == -3 )
			{
				Z1179ECoId = A1179ECoId;
				Z1180ECoFec = A1180ECoFec;
				Z1181ECoAsunto = A1181ECoAsunto;
			}
		}

		protected void standaloneNotModal( )
		{
		}

		protected void standaloneModal( )
		{
		}

		/// <summary>
		/// Rereads the parent row through cursor 4, whose buffers are BC002X6. Status 101 means no
		/// row; in that case the A fields and RcdFound104 keep their values.
		/// </summary>
		protected void Load2X104( )
		{
			/* Using cursor BC002X6 */
			pr_default.execute(4, new Object[] {A1179ECoId});
			if ( (pr_default.getStatus(4) != 101) )
			{
				RcdFound104 = 1;
				A1180ECoFec = BC002X6_A1180ECoFec[0];
				A1181ECoAsunto = BC002X6_A1181ECoAsunto[0];
				ZM2X104( -3) ;
			}
			pr_default.close(4);
			OnLoadActions2X104( ) ;
		}

		protected void OnLoadActions2X104( )
		{
		}

		/// <summary>
		/// Rejects a parent date earlier than year 1753 unless it equals DateTime.MinValue, which
		/// the initializers use as the blank date. MinValue passes, midnight on 1 January 1753
		/// passes, and any value in year 1700 adds an OutOfRange message and sets AnyError to 1.
		/// </summary>
		protected void CheckExtendedTable2X104( )
		{
			nIsDirty_104 = 0;
			standaloneModal( ) ;
			if ( ! ( (DateTime.MinValue==A1180ECoFec) || ( A1180ECoFec >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0)) ) )
			{
				GX_msglist.addItem("Campo Fecha y hora de envío del lote fuera de rango", "OutOfRange", 1, "");
				AnyError = 1;
			}
		}

		protected void CloseExtendedTableCursors2X104( )
		{
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Tests for existence only. Cursor 5 sets RcdFound104 to 1 or 0 and leaves every A field
		/// unchanged.
		/// </summary>
		protected void GetKey2X104( )
		{
			/* Using cursor BC002X7 */
			pr_default.execute(5, new Object[] {A1179ECoId});
			if ( (pr_default.getStatus(5) != 101) )
			{
				RcdFound104 = 1;
			}
			else
			{
				RcdFound104 = 0;
			}
			pr_default.close(5);
		}

		/// <summary>
		/// Fetches the full parent row through cursor 3. On a hit, Load2X104 reads the row again
		/// and ZM2X104(-3) copies every value, so the fetched values end up in both the A and the Z
		/// fields. The mode is held at DSP meanwhile and then restored. On a miss, the non-key
		/// fields are blanked.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC002X5 */
			pr_default.execute(3, new Object[] {A1179ECoId});
			if ( (pr_default.getStatus(3) != 101) )
			{
				ZM2X104( 3) ;
				RcdFound104 = 1;
				A1179ECoId = BC002X5_A1179ECoId[0];
				A1180ECoFec = BC002X5_A1180ECoFec[0];
				A1181ECoAsunto = BC002X5_A1181ECoAsunto[0];
				Z1179ECoId = A1179ECoId;
				sMode104 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load2X104( ) ;
				// If the reload raised an error, the row is treated as not found and its non-key
				// fields are blanked.
				if ( AnyError == 1 )
				{
					RcdFound104 = 0;
					InitializeNonKey2X104( ) ;
				}
				Gx_mode = sMode104;
			}
			else
			{
				RcdFound104 = 0;
				InitializeNonKey2X104( ) ;
				sMode104 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Gx_mode = sMode104;
			}
			pr_default.close(3);
		}

		/// <summary>
		/// Chooses INS or UPD depending on whether the key already exists, then loads whatever row
		/// is there.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey2X104( ) ;
			if ( RcdFound104 == 0 )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
			}
			getByPrimaryKey( ) ;
		}

		/// <summary>
		/// Runs the full validation and then resets IsConfirmed, so a Check never leaves the
		/// component confirmed. The update and delete variants reuse it because CONFIRM_2X0
		/// branches on Gx_mode itself.
		/// </summary>
		protected void insert_Check( )
		{
			CONFIRM_2X0( ) ;
			IsConfirmed = 0;
		}

		protected void update_Check( )
		{
			insert_Check();
		}

		protected void delete_Check( )
		{
			insert_Check();
		}

		/// <summary>
		/// Skipped for inserts. Otherwise cursor 2 rereads the stored row into BC002X4. Status 103
		/// is reported as RecordIsLocked. A missing row (status 101), or any stored non-key value
		/// that differs from its Z twin, is reported as RecordWasChanged. Example: Z1181ECoAsunto
		/// is "A" while the table holds "B", which gives RecordWasChanged and AnyError 1. Cursor 2
		/// stays open until EndLevel2X104 closes it.
		/// </summary>
		protected void CheckOptimisticConcurrency2X104( )
		{
			if ( IsIns( ) )
			{
				return  ;
			}
			/* Using cursor BC002X4 */
			pr_default.execute(2, new Object[] {A1179ECoId});
			if ( (pr_default.getStatus(2) == 103) )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"EnvCorreo"}), "RecordIsLocked", 1, "");
				AnyError = 1;
			}
			else
			{
				if ( (pr_default.getStatus(2) == 101) || ( Z1180ECoFec != BC002X4_A1180ECoFec[0] ) || ( StringUtil.StrCmp(Z1181ECoAsunto, BC002X4_A1181ECoAsunto[0]) != 0 ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"EnvCorreo"}), "RecordWasChanged", 1, "");
					AnyError = 1;
				}
			}
		}

		/// <summary>
		/// Runs validation, the concurrency check and the before-insert rules, then inserts. Cursor
		/// 6 writes only the two non-key fields, and A1179ECoId is read back from BC002X8, so the
		/// table assigns the key and any key the caller supplied is replaced. The child rows are
		/// written afterwards through ProcessLevel2X104, so they carry the new key.
		/// </summary>
		protected void Insert2X104( )
		{
			BeforeValidate2X104( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable2X104( ) ;
			}
			if ( AnyError == 0 )
			{
				// Snapshots the values about to be written as the Z values.
				ZM2X104( 0) ;
				CheckOptimisticConcurrency2X104( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm2X104( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert2X104( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC002X8 */
							pr_default.execute(6, new Object[] {A1180ECoFec, A1181ECoAsunto});
							A1179ECoId = BC002X8_A1179ECoId[0];
							pr_default.close(6);
							// Marks the table as updated for the data store's smart cache.
							dsDefault.SmartCacheProvider.SetUpdated("EnvCorreo");
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									ProcessLevel2X104( ) ;
									if ( AnyError == 0 )
									{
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
					// When the concurrency check fails, the stored row is reloaded into the
					// fields.
					Load2X104( ) ;
				}
				EndLevel2X104( ) ;
			}
			CloseExtendedTableCursors2X104( ) ;
		}

		/// <summary>
		/// Follows the same order as Insert2X104, but writes the row through cursor 7 with the key
		/// as the last parameter and then processes the child rows. On success, getByPrimaryKey
		/// reloads the row so that A and Z match what is stored.
		/// </summary>
		protected void Update2X104( )
		{
			BeforeValidate2X104( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable2X104( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency2X104( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm2X104( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate2X104( ) ;
						if ( AnyError == 0 )
						{
							pr_default.execute(7, new Object[] {A1180ECoFec, A1181ECoAsunto, A1179ECoId});
							pr_default.close(7);
							dsDefault.SmartCacheProvider.SetUpdated("EnvCorreo");
							// A lock status of 103 reported by the update cursor is turned into a
							// RecordIsLocked error.
							if ( (pr_default.getStatus(7) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"EnvCorreo"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate2X104( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									ProcessLevel2X104( ) ;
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
				EndLevel2X104( ) ;
			}
			CloseExtendedTableCursors2X104( ) ;
		}

		protected void DeferredUpdate2X104( )
		{
		}

		/// <summary>
		/// Deletes every child row of the key first, scanning them with cursor 15 and removing each
		/// through Delete2X105. Only then does it delete the parent through cursor 8, so no child
		/// row of this key is left behind.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			BeforeValidate2X104( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency2X104( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls2X104( ) ;
				AfterConfirm2X104( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete2X104( ) ;
					if ( AnyError == 0 )
					{
						ScanKeyStart2X105( ) ;
						while ( RcdFound105 != 0 )
						{
							getByPrimaryKey2X105( ) ;
							Delete2X105( ) ;
							ScanKeyNext2X105( ) ;
						}
						ScanKeyEnd2X105( ) ;
						if ( AnyError == 0 )
						{
							pr_default.execute(8, new Object[] {A1179ECoId});
							pr_default.close(8);
							dsDefault.SmartCacheProvider.SetUpdated("EnvCorreo");
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									endTrnMsgTxt = context.GetMessage( "GXM_sucdeleted", "");
									endTrnMsgCod = "SuccessfullyDeleted";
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
			// Runs EndLevel2X104 in DLT mode, which is not INS, so the concurrency cursor 2 is
			// always closed here. The mode held before is then put back.
			sMode104 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel2X104( ) ;
			Gx_mode = sMode104;
		}

		protected void OnDeleteControls2X104( )
		{
			standaloneModal( ) ;
		}

		/// <summary>
		/// Writes the child collection in two passes. The first pass inserts, updates or deletes
		/// each row according to its mode, skipping INS rows with Modified 0, and writes the key
		/// back into the item. Only if every row succeeded does the second pass drop DLT rows from
		/// the collection and reload the rest from the table in UPD mode, so the SDT mirrors what
		/// was stored.
		/// </summary>
		protected void ProcessNestedLevel2X105( )
		{
			nGXsfl_105_idx = 0;
			while ( nGXsfl_105_idx < bcEnvCorreo.gxTpr_Envcorreo1.Count )
			{
				ReadRow2X105( ) ;
				if ( StringUtil.RTrim( Gx_mode) == "" )
				{
					if ( RcdFound105 == 0 )
					{
						Gx_mode = "INS";
					}
					else
					{
						Gx_mode = "UPD";
					}
				}
				/* Update saved record for parent mode*/
				if ( IsIns( ) && ( nIsMod_105 == 0 ) )
				{
				}
				else
				{
					standaloneNotModal2X105( ) ;
					if ( IsIns( ) )
					{
						Gx_mode = "INS";
						Insert2X105( ) ;
					}
					else
					{
						if ( IsDlt() )
						{
							Gx_mode = "DLT";
							Delete2X105( ) ;
						}
						else
						{
							Gx_mode = "UPD";
							Update2X105( ) ;
						}
					}
				}
				KeyVarsToRow105( ((SdtEnvCorreo_EnvCorreo1)bcEnvCorreo.gxTpr_Envcorreo1.Item(nGXsfl_105_idx))) ;
			}
			if ( AnyError == 0 )
			{
				nGXsfl_105_idx = 0;
				while ( nGXsfl_105_idx < bcEnvCorreo.gxTpr_Envcorreo1.Count )
				{
					ReadRow2X105( ) ;
					if ( StringUtil.RTrim( Gx_mode) == "" )
					{
						if ( RcdFound105 == 0 )
						{
							Gx_mode = "INS";
						}
						else
						{
							Gx_mode = "UPD";
						}
					}
					/* Delete rows (if any) */
					if ( IsDlt() )
					{
						// After RemoveElement the later items shift down one place, so the index
						// steps back and the next ReadRow2X105 reads the same position again.
						// Example: Count is 3 and item 2 is in DLT. The index becomes 2, item 2 is
						// removed, the index drops to 1 and Count becomes 2. The next read then
						// takes the former item 3 at position 2.
						bcEnvCorreo.gxTpr_Envcorreo1.RemoveElement(nGXsfl_105_idx);
						nGXsfl_105_idx = (int)(nGXsfl_105_idx-1);
					}
					else
					{
						Gx_mode = "UPD";
						getByPrimaryKey2X105( ) ;
						VarsToRow105( ((SdtEnvCorreo_EnvCorreo1)bcEnvCorreo.gxTpr_Envcorreo1.Item(nGXsfl_105_idx))) ;
					}
				}
			}
			// Clears the child fields and row flags so that nothing from the last row carries into
			// a later call.
			InitAll2X105( ) ;
			if ( AnyError != 0 )
			{
			}
			nRcdExists_105 = 0;
			nIsMod_105 = 0;
			Gxremove105 = 0;
		}

		/// <summary>
		/// Saves and restores the parent mode around the child pass, because every child routine
		/// overwrites Gx_mode.
		/// </summary>
		protected void ProcessLevel2X104( )
		{
			/* Save parent mode. */
			sMode104 = Gx_mode;
			ProcessNestedLevel2X105( ) ;
			if ( AnyError != 0 )
			{
			}
			/* Restore parent mode. */
			Gx_mode = sMode104;
		}

		/// <summary>
		/// Closes cursor 2, which CheckOptimisticConcurrency2X104 opens only outside INS mode. When
		/// no error occurred it sets trnEnded for AfterTrn. On an error it clears the context's
		/// redirect location and return flag.
		/// </summary>
		protected void EndLevel2X104( )
		{
			if ( ! IsIns( ) )
			{
				pr_default.close(2);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete2X104( ) ;
			}
			if ( AnyError == 0 )
			{
				trnEnded = 1;
			}
			else
			{
			}
			IsModified = 0;
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 9 for the key and, on a hit, loads all parent fields. The cursor stays open
		/// until ScanKeyEnd2X104 closes it, which LoadKey and Load do after the child scan.
		/// </summary>
		public void ScanKeyStart2X104( )
		{
			/* Using cursor BC002X11 */
			pr_default.execute(9, new Object[] {A1179ECoId});
			RcdFound104 = 0;
			if ( (pr_default.getStatus(9) != 101) )
			{
				RcdFound104 = 1;
				A1179ECoId = BC002X11_A1179ECoId[0];
				A1180ECoFec = BC002X11_A1180ECoFec[0];
				A1181ECoAsunto = BC002X11_A1181ECoAsunto[0];
			}
		}

		/// <summary>
		/// Resets RcdFound104 before loading, so it reads 1 only if another row actually arrived.
		/// </summary>
		protected void ScanKeyNext2X104( )
		{
			/* Scan next routine */
			pr_default.readNext(9);
			RcdFound104 = 0;
			ScanKeyLoad2X104( ) ;
		}

		protected void ScanKeyLoad2X104( )
		{
			sMode104 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(9) != 101) )
			{
				RcdFound104 = 1;
				A1179ECoId = BC002X11_A1179ECoId[0];
				A1180ECoFec = BC002X11_A1180ECoFec[0];
				A1181ECoAsunto = BC002X11_A1181ECoAsunto[0];
			}
			Gx_mode = sMode104;
		}

		protected void ScanKeyEnd2X104( )
		{
			pr_default.close(9);
		}

		protected void AfterConfirm2X104( )
		{
			/* After Confirm Rules */
		}

		protected void BeforeInsert2X104( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate2X104( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete2X104( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete2X104( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate2X104( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes2X104( )
		{
		}

		/// <summary>
		/// Works like ZM2X104 for a child row. JID 4 and 0 copy the six non-key fields into Z,
		/// while -4 also copies both key parts.
		/// </summary>
		protected void ZM2X105( short GX_JID )
		{
			if ( ( GX_JID == 4 ) || ( GX_JID == 0 ) )
			{
				Z1184ECoFec1 = A1184ECoFec1;
				Z1186ECoCorreoD = A1186ECoCorreoD;
				Z1187ECoNombreD = A1187ECoNombreD;
				Z1182ECoCuerpo = A1182ECoCuerpo;
				Z1185ECoEstado = A1185ECoEstado;
				Z1188ECoTextAux = A1188ECoTextAux;
			}
			if ( GX_JID == -4 )
			{
				Z1179ECoId = A1179ECoId;
				Z1183ECoId1 = A1183ECoId1;
				Z1184ECoFec1 = A1184ECoFec1;
				Z1186ECoCorreoD = A1186ECoCorreoD;
				Z1187ECoNombreD = A1187ECoNombreD;
				Z1182ECoCuerpo = A1182ECoCuerpo;
				Z1185ECoEstado = A1185ECoEstado;
				Z1188ECoTextAux = A1188ECoTextAux;
			}
		}

		protected void standaloneNotModal2X105( )
		{
		}

		protected void standaloneModal2X105( )
		{
		}

		/// <summary>
		/// Rereads the child row for both key parts through cursor 10. On status 101 the fields are
		/// left as they were.
		/// </summary>
		protected void Load2X105( )
		{
			/* Using cursor BC002X12 */
			pr_default.execute(10, new Object[] {A1179ECoId, A1183ECoId1});
			if ( (pr_default.getStatus(10) != 101) )
			{
				RcdFound105 = 1;
				A1184ECoFec1 = BC002X12_A1184ECoFec1[0];
				A1186ECoCorreoD = BC002X12_A1186ECoCorreoD[0];
				A1187ECoNombreD = BC002X12_A1187ECoNombreD[0];
				A1182ECoCuerpo = BC002X12_A1182ECoCuerpo[0];
				A1185ECoEstado = BC002X12_A1185ECoEstado[0];
				A1188ECoTextAux = BC002X12_A1188ECoTextAux[0];
				ZM2X105( -4) ;
			}
			pr_default.close(10);
			OnLoadActions2X105( ) ;
		}

		protected void OnLoadActions2X105( )
		{
		}

		/// <summary>
		/// Applies the same rule as the parent check to A1184ECoFec1: it must be DateTime.MinValue
		/// or fall no earlier than year 1753.
		/// </summary>
		protected void CheckExtendedTable2X105( )
		{
			nIsDirty_105 = 0;
			Gx_BScreen = 1;
			standaloneModal2X105( ) ;
			Gx_BScreen = 0;
			if ( ! ( (DateTime.MinValue==A1184ECoFec1) || ( A1184ECoFec1 >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0)) ) )
			{
				GX_msglist.addItem("Campo Fecha y hora de envío del mensaje fuera de rango", "OutOfRange", 1, "");
				AnyError = 1;
			}
		}

		protected void CloseExtendedTableCursors2X105( )
		{
		}

		protected void enableDisable2X105( )
		{
		}

		/// <summary>
		/// Tests whether a child row exists for both key parts through cursor 11. It sets only
		/// RcdFound105.
		/// </summary>
		protected void GetKey2X105( )
		{
			/* Using cursor BC002X13 */
			pr_default.execute(11, new Object[] {A1179ECoId, A1183ECoId1});
			if ( (pr_default.getStatus(11) != 101) )
			{
				RcdFound105 = 1;
			}
			else
			{
				RcdFound105 = 0;
			}
			pr_default.close(11);
		}

		/// <summary>
		/// Fetches one child row through cursor 1. Unlike the parent version, it blanks the non-key
		/// fields before filling them. It calls DisableAttributes2X105 when the mode is DSP or DLT.
		/// </summary>
		protected void getByPrimaryKey2X105( )
		{
			/* Using cursor BC002X3 */
			pr_default.execute(1, new Object[] {A1179ECoId, A1183ECoId1});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM2X105( 4) ;
				RcdFound105 = 1;
				InitializeNonKey2X105( ) ;
				A1183ECoId1 = BC002X3_A1183ECoId1[0];
				A1184ECoFec1 = BC002X3_A1184ECoFec1[0];
				A1186ECoCorreoD = BC002X3_A1186ECoCorreoD[0];
				A1187ECoNombreD = BC002X3_A1187ECoNombreD[0];
				A1182ECoCuerpo = BC002X3_A1182ECoCuerpo[0];
				A1185ECoEstado = BC002X3_A1185ECoEstado[0];
				A1188ECoTextAux = BC002X3_A1188ECoTextAux[0];
				Z1179ECoId = A1179ECoId;
				Z1183ECoId1 = A1183ECoId1;
				sMode105 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal2X105( ) ;
				Load2X105( ) ;
				Gx_mode = sMode105;
			}
			else
			{
				RcdFound105 = 0;
				InitializeNonKey2X105( ) ;
				sMode105 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal2X105( ) ;
				Gx_mode = sMode105;
			}
			if ( IsDsp() || IsDlt() )
			{
				DisableAttributes2X105( ) ;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Compares every non-key child Z value with the stored row read by cursor 0. Gx_longc
		/// gathers the first five comparisons and A1188ECoTextAux is compared on its own, but any
		/// single difference, or a missing row, gives RecordWasChanged.
		/// </summary>
		protected void CheckOptimisticConcurrency2X105( )
		{
			if ( IsIns( ) )
			{
				return  ;
			}
			/* Using cursor BC002X2 */
			pr_default.execute(0, new Object[] {A1179ECoId, A1183ECoId1});
			if ( (pr_default.getStatus(0) == 103) )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"EnvCorr1"}), "RecordIsLocked", 1, "");
				AnyError = 1;
			}
			else
			{
				Gx_longc = false;
				if ( (pr_default.getStatus(0) == 101) || ( Z1184ECoFec1 != BC002X2_A1184ECoFec1[0] ) || ( StringUtil.StrCmp(Z1186ECoCorreoD, BC002X2_A1186ECoCorreoD[0]) != 0 ) || ( StringUtil.StrCmp(Z1187ECoNombreD, BC002X2_A1187ECoNombreD[0]) != 0 ) || ( StringUtil.StrCmp(Z1182ECoCuerpo, BC002X2_A1182ECoCuerpo[0]) != 0 ) || ( Z1185ECoEstado != BC002X2_A1185ECoEstado[0] ) )
				{
					Gx_longc = true;
				}
				if ( Gx_longc || ( StringUtil.StrCmp(Z1188ECoTextAux, BC002X2_A1188ECoTextAux[0]) != 0 ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"EnvCorr1"}), "RecordWasChanged", 1, "");
					AnyError = 1;
				}
			}
		}

		/// <summary>
		/// Writes all child columns through cursor 12, including both key parts. Unlike the parent
		/// insert, A1183ECoId1 comes from the caller and is not assigned by the table. A status of
		/// 1 from the insert is reported as DuplicatePrimaryKey.
		/// </summary>
		protected void Insert2X105( )
		{
			BeforeValidate2X105( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable2X105( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM2X105( 0) ;
				CheckOptimisticConcurrency2X105( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm2X105( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert2X105( ) ;
						if ( AnyError == 0 )
						{
							pr_default.execute(12, new Object[] {A1179ECoId, A1183ECoId1, A1184ECoFec1, A1186ECoCorreoD, A1187ECoNombreD, A1182ECoCuerpo, A1185ECoEstado, A1188ECoTextAux});
							pr_default.close(12);
							dsDefault.SmartCacheProvider.SetUpdated("EnvCorr1");
							if ( (pr_default.getStatus(12) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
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
							AnyError = 1;
						}
					}
				}
				else
				{
					Load2X105( ) ;
				}
				EndLevel2X105( ) ;
			}
			CloseExtendedTableCursors2X105( ) ;
		}

		/// <summary>
		/// Updates the child row through cursor 13, passing the non-key values first and the two
		/// key parts last. On success it reloads the row by key.
		/// </summary>
		protected void Update2X105( )
		{
			BeforeValidate2X105( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable2X105( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency2X105( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm2X105( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate2X105( ) ;
						if ( AnyError == 0 )
						{
							pr_default.execute(13, new Object[] {A1184ECoFec1, A1186ECoCorreoD, A1187ECoNombreD, A1182ECoCuerpo, A1185ECoEstado, A1188ECoTextAux, A1179ECoId, A1183ECoId1});
							pr_default.close(13);
							dsDefault.SmartCacheProvider.SetUpdated("EnvCorr1");
							if ( (pr_default.getStatus(13) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"EnvCorr1"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate2X105( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									getByPrimaryKey2X105( ) ;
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
				EndLevel2X105( ) ;
			}
			CloseExtendedTableCursors2X105( ) ;
		}

		protected void DeferredUpdate2X105( )
		{
		}

		/// <summary>
		/// Checks concurrency and then deletes the child row through cursor 14. The mode is forced
		/// to DLT so that EndLevel2X105 closes cursor 0.
		/// </summary>
		protected void Delete2X105( )
		{
			Gx_mode = "DLT";
			BeforeValidate2X105( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency2X105( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls2X105( ) ;
				AfterConfirm2X105( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete2X105( ) ;
					if ( AnyError == 0 )
					{
						pr_default.execute(14, new Object[] {A1179ECoId, A1183ECoId1});
						pr_default.close(14);
						dsDefault.SmartCacheProvider.SetUpdated("EnvCorr1");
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
			sMode105 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel2X105( ) ;
			Gx_mode = sMode105;
		}

		protected void OnDeleteControls2X105( )
		{
			standaloneModal2X105( ) ;
		}

		/// <summary>
		/// Closes cursor 0, which the child concurrency check opens only outside INS mode. Unlike
		/// the parent level, it never sets trnEnded.
		/// </summary>
		protected void EndLevel2X105( )
		{
			if ( ! IsIns( ) )
			{
				pr_default.close(0);
			}
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 15 over all child rows of A1179ECoId and loads the first one. Callers loop
		/// with ScanKeyNext2X105 until RcdFound105 is 0 and must then call ScanKeyEnd2X105.
		/// </summary>
		public void ScanKeyStart2X105( )
		{
			/* Scan By routine */
			/* Using cursor BC002X17 */
			pr_default.execute(15, new Object[] {A1179ECoId});
			RcdFound105 = 0;
			if ( (pr_default.getStatus(15) != 101) )
			{
				RcdFound105 = 1;
				A1183ECoId1 = BC002X17_A1183ECoId1[0];
				A1184ECoFec1 = BC002X17_A1184ECoFec1[0];
				A1186ECoCorreoD = BC002X17_A1186ECoCorreoD[0];
				A1187ECoNombreD = BC002X17_A1187ECoNombreD[0];
				A1182ECoCuerpo = BC002X17_A1182ECoCuerpo[0];
				A1185ECoEstado = BC002X17_A1185ECoEstado[0];
				A1188ECoTextAux = BC002X17_A1188ECoTextAux[0];
			}
		}

		protected void ScanKeyNext2X105( )
		{
			/* Scan next routine */
			pr_default.readNext(15);
			// Resets RcdFound105 first, so the scan loop ends once the cursor reports status 101.
			RcdFound105 = 0;
			ScanKeyLoad2X105( ) ;
		}

		protected void ScanKeyLoad2X105( )
		{
			sMode105 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(15) != 101) )
			{
				RcdFound105 = 1;
				A1183ECoId1 = BC002X17_A1183ECoId1[0];
				A1184ECoFec1 = BC002X17_A1184ECoFec1[0];
				A1186ECoCorreoD = BC002X17_A1186ECoCorreoD[0];
				A1187ECoNombreD = BC002X17_A1187ECoNombreD[0];
				A1182ECoCuerpo = BC002X17_A1182ECoCuerpo[0];
				A1185ECoEstado = BC002X17_A1185ECoEstado[0];
				A1188ECoTextAux = BC002X17_A1188ECoTextAux[0];
			}
			Gx_mode = sMode105;
		}

		protected void ScanKeyEnd2X105( )
		{
			pr_default.close(15);
		}

		protected void AfterConfirm2X105( )
		{
			/* After Confirm Rules */
		}

		protected void BeforeInsert2X105( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate2X105( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete2X105( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete2X105( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate2X105( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes2X105( )
		{
		}

		protected void send_integrity_lvl_hashes2X105( )
		{
		}

		protected void send_integrity_lvl_hashes2X104( )
		{
		}

		/// <summary>
		/// Writes the parent fields into the attached SDT.
		/// </summary>
		protected void AddRow2X104( )
		{
			VarsToRow104( bcEnvCorreo) ;
		}

		/// <summary>
		/// Reads the parent fields from the attached SDT.
		/// </summary>
		protected void ReadRow2X104( )
		{
			RowToVars104( bcEnvCorreo, 1) ;
		}

		/// <summary>
		/// Appends a new item built from the current child fields, then forces it to UPD with
		/// Modified 0. A row loaded from the table is therefore left untouched on save unless the
		/// caller changes it.
		/// </summary>
		protected void AddRow2X105( )
		{
			SdtEnvCorreo_EnvCorreo1 obj105;
			obj105 = new SdtEnvCorreo_EnvCorreo1(context);
			VarsToRow105( obj105) ;
			bcEnvCorreo.gxTpr_Envcorreo1.Add(obj105, 0);
			obj105.gxTpr_Mode = "UPD";
			obj105.gxTpr_Modified = 0;
		}

		/// <summary>
		/// Increments the index before reading. This is what makes the child collection 1-based in
		/// every loop in this class.
		/// </summary>
		protected void ReadRow2X105( )
		{
			nGXsfl_105_idx = (int)(nGXsfl_105_idx+1);
			RowToVars105( ((SdtEnvCorreo_EnvCorreo1)bcEnvCorreo.gxTpr_Envcorreo1.Item(nGXsfl_105_idx)), 1) ;
		}

		/// <summary>
		/// Blanks both the A and the Z values, so a later concurrency check compares against empty
		/// values.
		/// </summary>
		protected void InitializeNonKey2X104( )
		{
			A1180ECoFec = (DateTime)(DateTime.MinValue);
			A1181ECoAsunto = "";
			Z1180ECoFec = (DateTime)(DateTime.MinValue);
			Z1181ECoAsunto = "";
		}

		protected void InitAll2X104( )
		{
			A1179ECoId = 0;
			InitializeNonKey2X104( ) ;
		}

		protected void StandaloneModalInsert( )
		{
		}

		protected void InitializeNonKey2X105( )
		{
			A1184ECoFec1 = (DateTime)(DateTime.MinValue);
			A1186ECoCorreoD = "";
			A1187ECoNombreD = "";
			A1182ECoCuerpo = "";
			A1185ECoEstado = 0;
			A1188ECoTextAux = "";
			Z1184ECoFec1 = (DateTime)(DateTime.MinValue);
			Z1186ECoCorreoD = "";
			Z1187ECoNombreD = "";
			Z1182ECoCuerpo = "";
			Z1185ECoEstado = 0;
			Z1188ECoTextAux = "";
		}

		protected void InitAll2X105( )
		{
			A1183ECoId1 = 0;
			InitializeNonKey2X105( ) ;
		}

		protected void StandaloneModalInsert2X105( )
		{
		}

		/// <summary>
		/// Mode tests use exact string comparison, so a blank mode matches none of them.
		/// </summary>
		protected bool IsIns( )
		{
			return  (StringUtil.StrCmp(Gx_mode, "INS")==0) ;
		}

		protected bool IsDlt( )
		{
			return  (StringUtil.StrCmp(Gx_mode, "DLT")==0) ;
		}

		protected bool IsUpd( )
		{
			return  (StringUtil.StrCmp(Gx_mode, "UPD")==0) ;
		}

		protected bool IsDsp( )
		{
			return  (StringUtil.StrCmp(Gx_mode, "DSP")==0) ;
		}

		/// <summary>
		/// Copies the parent fields and the mode into the SDT, including the Z values that the SDT
		/// carries for the next concurrency check.
		/// </summary>
		public void VarsToRow104( SdtEnvCorreo obj104 )
		{
			obj104.gxTpr_Mode = Gx_mode;
			obj104.gxTpr_Ecofec = A1180ECoFec;
			obj104.gxTpr_Ecoasunto = A1181ECoAsunto;
			obj104.gxTpr_Ecoid = A1179ECoId;
			obj104.gxTpr_Ecoid_Z = Z1179ECoId;
			obj104.gxTpr_Ecofec_Z = Z1180ECoFec;
			obj104.gxTpr_Ecoasunto_Z = Z1181ECoAsunto;
			obj104.gxTpr_Mode = Gx_mode;
			return  ;
		}

		public void KeyVarsToRow104( SdtEnvCorreo obj104 )
		{
			obj104.gxTpr_Ecoid = A1179ECoId;
			return  ;
		}

		/// <summary>
		/// Loads the mode, the current values and the Z values from the SDT.
		/// </summary>
		public void RowToVars104( SdtEnvCorreo obj104 ,
								  int forceLoad )
		{
			Gx_mode = obj104.gxTpr_Mode;
			A1180ECoFec = obj104.gxTpr_Ecofec;
			A1181ECoAsunto = obj104.gxTpr_Ecoasunto;
			A1179ECoId = obj104.gxTpr_Ecoid;
			Z1179ECoId = obj104.gxTpr_Ecoid_Z;
			Z1180ECoFec = obj104.gxTpr_Ecofec_Z;
			Z1181ECoAsunto = obj104.gxTpr_Ecoasunto_Z;
			Gx_mode = obj104.gxTpr_Mode;
			return  ;
		}

		/// <summary>
		/// Copies the child fields, their Z twins and the Modified flag into one collection item.
		/// </summary>
		public void VarsToRow105( SdtEnvCorreo_EnvCorreo1 obj105 )
		{
			obj105.gxTpr_Mode = Gx_mode;
			obj105.gxTpr_Ecofec1 = A1184ECoFec1;
			obj105.gxTpr_Ecocorreodest = A1186ECoCorreoD;
			obj105.gxTpr_Econombredest = A1187ECoNombreD;
			obj105.gxTpr_Ecocuerpo = A1182ECoCuerpo;
			obj105.gxTpr_Ecoestado = A1185ECoEstado;
			obj105.gxTpr_Ecotextaux = A1188ECoTextAux;
			obj105.gxTpr_Ecoid1 = A1183ECoId1;
			obj105.gxTpr_Ecoid1_Z = Z1183ECoId1;
			obj105.gxTpr_Ecofec1_Z = Z1184ECoFec1;
			obj105.gxTpr_Ecocorreodest_Z = Z1186ECoCorreoD;
			obj105.gxTpr_Econombredest_Z = Z1187ECoNombreD;
			obj105.gxTpr_Ecocuerpo_Z = Z1182ECoCuerpo;
			obj105.gxTpr_Ecoestado_Z = Z1185ECoEstado;
			obj105.gxTpr_Ecotextaux_Z = Z1188ECoTextAux;
			obj105.gxTpr_Modified = nIsMod_105;
			return  ;
		}

		public void KeyVarsToRow105( SdtEnvCorreo_EnvCorreo1 obj105 )
		{
			obj105.gxTpr_Ecoid1 = A1183ECoId1;
			return  ;
		}

		/// <summary>
		/// Loads one item's mode, values, Z values and Modified flag into the child fields.
		/// </summary>
		public void RowToVars105( SdtEnvCorreo_EnvCorreo1 obj105 ,
								  int forceLoad )
		{
			Gx_mode = obj105.gxTpr_Mode;
			A1184ECoFec1 = obj105.gxTpr_Ecofec1;
			A1186ECoCorreoD = obj105.gxTpr_Ecocorreodest;
			A1187ECoNombreD = obj105.gxTpr_Econombredest;
			A1182ECoCuerpo = obj105.gxTpr_Ecocuerpo;
			A1185ECoEstado = obj105.gxTpr_Ecoestado;
			A1188ECoTextAux = obj105.gxTpr_Ecotextaux;
			A1183ECoId1 = obj105.gxTpr_Ecoid1;
			Z1183ECoId1 = obj105.gxTpr_Ecoid1_Z;
			Z1184ECoFec1 = obj105.gxTpr_Ecofec1_Z;
			Z1186ECoCorreoD = obj105.gxTpr_Ecocorreodest_Z;
			Z1187ECoNombreD = obj105.gxTpr_Econombredest_Z;
			Z1182ECoCuerpo = obj105.gxTpr_Ecocuerpo_Z;
			Z1185ECoEstado = obj105.gxTpr_Ecoestado_Z;
			Z1188ECoTextAux = obj105.gxTpr_Ecotextaux_Z;
			nIsMod_105 = obj105.gxTpr_Modified;
			return  ;
		}

		/// <summary>
		/// Loads by a key passed in obj[0], cast to int. Messages are gathered in LclMsgLst and the
		/// caller's list is restored at the end. The parent is read with cursor 9. The child
		/// collection is emptied and refilled from cursor 15 only when the parent exists, with each
		/// row marked as existing and unmodified. A missing key leaves INS mode and reports
		/// PrimaryKeyNotFound.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			A1179ECoId = (int)getParm(obj,0);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey2X104( ) ;
			ScanKeyStart2X104( ) ;
			if ( RcdFound104 == 0 )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
				Z1179ECoId = A1179ECoId;
			}
			// Copies the loaded values into Z. When the key was not found, it copies the blanked
			// values instead.
			ZM2X104( -3) ;
			OnLoadActions2X104( ) ;
			AddRow2X104( ) ;
			// Emptied before refilling, so that rows from an earlier load do not remain.
			bcEnvCorreo.gxTpr_Envcorreo1.ClearCollection();
			if ( RcdFound104 == 1 )
			{
				ScanKeyStart2X105( ) ;
				nGXsfl_105_idx = 1;
				while ( RcdFound105 != 0 )
				{
					Z1179ECoId = A1179ECoId;
					Z1183ECoId1 = A1183ECoId1;
					ZM2X105( -4) ;
					OnLoadActions2X105( ) ;
					nRcdExists_105 = 1;
					nIsMod_105 = 0;
					AddRow2X105( ) ;
					nGXsfl_105_idx = (int)(nGXsfl_105_idx+1);
					ScanKeyNext2X105( ) ;
				}
				ScanKeyEnd2X105( ) ;
			}
			ScanKeyEnd2X104( ) ;
			if ( RcdFound104 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Works like LoadKey, except that the key and the other parent fields are taken from the
		/// attached SDT instead of a parameter.
		/// </summary>
		public void Load( )
		{
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			RowToVars104( bcEnvCorreo, 0) ;
			ScanKeyStart2X104( ) ;
			if ( RcdFound104 == 0 )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
				Z1179ECoId = A1179ECoId;
			}
			ZM2X104( -3) ;
			OnLoadActions2X104( ) ;
			AddRow2X104( ) ;
			bcEnvCorreo.gxTpr_Envcorreo1.ClearCollection();
			if ( RcdFound104 == 1 )
			{
				ScanKeyStart2X105( ) ;
				nGXsfl_105_idx = 1;
				while ( RcdFound105 != 0 )
				{
					Z1179ECoId = A1179ECoId;
					Z1183ECoId1 = A1183ECoId1;
					ZM2X105( -4) ;
					OnLoadActions2X105( ) ;
					nRcdExists_105 = 1;
					nIsMod_105 = 0;
					AddRow2X105( ) ;
					nGXsfl_105_idx = (int)(nGXsfl_105_idx+1);
					ScanKeyNext2X105( ) ;
				}
				ScanKeyEnd2X105( ) ;
			}
			ScanKeyEnd2X104( ) ;
			if ( RcdFound104 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Chooses the write from the mode and whether the key exists. INS always inserts. If the
		/// row exists, a key changed since loading (A1179ECoId differs from Z1179ECoId) is refused
		/// and put back, DLT deletes, and any other mode updates. If the row is missing, DLT is
		/// refused, a changed key inserts unless in UPD mode, and an unchanged key in UPD mode
		/// means the row vanished. Example: mode UPD, Z 5, A 7 and no row 7 gives a
		/// GXM_getbeforeupd error.
		/// </summary>
		protected void SaveImpl( )
		{
			nKeyPressed = 1;
			GetKey2X104( ) ;
			if ( IsIns( ) )
			{
				/* Insert record */
				Insert2X104( ) ;
			}
			else
			{
				if ( RcdFound104 == 1 )
				{
					if ( A1179ECoId != Z1179ECoId )
					{
						A1179ECoId = Z1179ECoId;
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( IsDlt() )
					 {
						delete( ) ;
						AfterTrn( ) ;
					}
					else
					{
						/* Update record */
						Gx_mode = "UPD";
						Update2X104( ) ;
					}
				}
				else
				{
					if ( IsDlt() )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( A1179ECoId != Z1179ECoId )
					 {
						if ( IsUpd() )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
							AnyError = 1;
						}
						else
						{
							Gx_mode = "INS";
							Insert2X104( ) ;
						}
					}
					else
					{
						if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
							AnyError = 1;
						}
						else
						{
							Gx_mode = "INS";
							Insert2X104( ) ;
						}
					}
				}
			}
			AfterTrn( ) ;
		}

		/// <summary>
		/// Runs SaveImpl between copying the SDT in and copying it back out, so the SDT receives
		/// the resulting mode, key and Z values.
		/// </summary>
		public void Save( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars104( bcEnvCorreo, 1) ;
			SaveImpl( ) ;
			VarsToRow104( bcEnvCorreo) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Forces INS whatever mode the SDT carries. It returns true only when no error was raised.
		/// </summary>
		public bool Insert( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars104( bcEnvCorreo, 1) ;
			Gx_mode = "INS";
			Insert2X104( ) ;
			AfterTrn( ) ;
			VarsToRow104( bcEnvCorreo) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// In UPD mode this is a plain SaveImpl. Otherwise a second component loads the stored row
		/// by key, takes over only the changed values from this SDT through UpdateDirties and
		/// saves. Its messages and error count then replace this component's own.
		/// </summary>
		protected void UpdateImpl( )
		{
			if ( IsUpd() )
			{
				SaveImpl( ) ;
			}
			else
			{
				SdtEnvCorreo auxBC = new SdtEnvCorreo(context) ;
				IGxSilentTrn auxTrn = auxBC.getTransaction();
				auxBC.Load(A1179ECoId);
				if ( auxTrn.Errors() == 0 )
				{
					auxBC.UpdateDirties(bcEnvCorreo);
					auxBC.Save();
				}
				LclMsgLst = auxTrn.GetMessages() ;
				AnyError = (short)(auxTrn.Errors());
				context.GX_msglist = LclMsgLst;
				if ( auxTrn.Errors() == 0 )
				{
					Gx_mode = auxTrn.GetMode();
					AfterTrn( ) ;
				}
			}
		}

		/// <summary>
		/// Copies the SDT in, updates through UpdateImpl and copies the result back. It returns
		/// true only when no error was raised.
		/// </summary>
		public bool Update( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars104( bcEnvCorreo, 1) ;
			UpdateImpl( ) ;
			VarsToRow104( bcEnvCorreo) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Tries an insert first. If that fails and the value of message item 1 is
		/// DuplicatePrimaryKey, it clears the error and the messages and updates instead. Any other
		/// failure is returned as it is.
		/// </summary>
		public bool InsertOrUpdate( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars104( bcEnvCorreo, 1) ;
			Gx_mode = "INS";
			Insert2X104( ) ;
			if ( AnyError == 1 )
			{
				if ( StringUtil.StrCmp(context.GX_msglist.getItemValue(1), "DuplicatePrimaryKey") == 0 )
				{
					AnyError = 0;
					context.GX_msglist.removeAllItems();
					UpdateImpl( ) ;
				}
			}
			else
			{
				AfterTrn( ) ;
			}
			VarsToRow104( bcEnvCorreo) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Performs a dry run. It follows the same decision tree as SaveImpl but calls the check
		/// routines, which write nothing. It then closes cursors 3 and 1 and rolls back this
		/// component's data stores before copying the state back into the SDT.
		/// </summary>
		public void Check( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars104( bcEnvCorreo, 0) ;
			nKeyPressed = 3;
			IsConfirmed = 0;
			GetKey2X104( ) ;
			if ( RcdFound104 == 1 )
			{
				if ( IsIns( ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( A1179ECoId != Z1179ECoId )
				 {
					A1179ECoId = Z1179ECoId;
					GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( IsDlt())
				 {
					delete_Check( ) ;
				}
				else
				{
					Gx_mode = "UPD";
					update_Check( ) ;
				}
			}
			else
			{
				if ( A1179ECoId != Z1179ECoId )
				{
					Gx_mode = "INS";
					insert_Check( ) ;
				}
				else
				{
					if ( IsUpd() )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					else
					{
						Gx_mode = "INS";
						insert_Check( ) ;
					}
				}
			}
			pr_default.close(3);
			pr_default.close(1);
			context.RollbackDataStores("envcorreo_bc",pr_default);
			VarsToRow104( bcEnvCorreo) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Reduces AnyError to 0 when there are no errors and 1 otherwise.
		/// </summary>
		public int Errors( )
		{
			if ( AnyError == 0 )
			{
				return 0 ;
			}
			return 1 ;
		}

		public msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		/// <summary>
		/// Reads the mode from the SDT, overwriting the internal mode, and returns it.
		/// </summary>
		public String GetMode( )
		{
			Gx_mode = bcEnvCorreo.gxTpr_Mode;
			return Gx_mode ;
		}

		public void SetMode( String lMode )
		{
			Gx_mode = lMode;
			bcEnvCorreo.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Attaches a new SDT and defaults an empty mode to INS. With sdtToBc equal to 1,
		/// VarsToRow104 writes the component's current fields into the new SDT; with any other
		/// value, RowToVars104 loads the fields from it. Passing the SDT that is already attached
		/// only applies the INS default.
		/// </summary>
		public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
							short sdtToBc )
		{
			if ( sdt != bcEnvCorreo )
			{
				bcEnvCorreo = (SdtEnvCorreo)(sdt);
				if ( StringUtil.StrCmp(bcEnvCorreo.gxTpr_Mode, "") == 0 )
				{
					bcEnvCorreo.gxTpr_Mode = "INS";
				}
				if ( sdtToBc == 1 )
				{
					VarsToRow104( bcEnvCorreo) ;
				}
				else
				{
					RowToVars104( bcEnvCorreo, 1) ;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(bcEnvCorreo.gxTpr_Mode, "") == 0 )
				{
					bcEnvCorreo.gxTpr_Mode = "INS";
				}
			}
		}

		public void ReloadFromSDT( )
		{
			RowToVars104( bcEnvCorreo, 1) ;
		}

		/// <summary>
		/// Sets mustCommit.
		/// </summary>
		public void ForceCommitOnExit( )
		{
			mustCommit = true ;
		}

		public SdtEnvCorreo EnvCorreo_BC
		{
			get {
				return bcEnvCorreo ;
			}

		}

		public override void webExecute( )
		{
			createObjects();
			initialize();
		}

		protected override void createObjects( )
		{
		}

		protected void Process( )
		{
		}

		/// <summary>
		/// Flushes output and closes cursors 1 and 3. Connections are closed only for a component
		/// that created its own context.
		/// </summary>
		public override void cleanup( )
		{
			base.flushBuffer();
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
		}

		protected void CloseOpenCursors( )
		{
			pr_default.close(1);
			pr_default.close(3);
		}

		/// <summary>
		/// Resets every field and builds the three data store providers. The list passed to
		/// pr_default holds one set of result buffers per cursor number, in order from 0 to 15. For
		/// example, execute(4) fills the BC002X6 arrays, and entries 7, 8, 12, 13 and 14 (the
		/// update, delete and child-insert statements) have no buffers. Reordering this list would
		/// make cursors read into the wrong arrays.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			Gx_mode = "";
			endTrnMsgTxt = "";
			endTrnMsgCod = "";
			sMode104 = "";
			Z1180ECoFec = DateTime.MinValue;
			A1180ECoFec = DateTime.MinValue;
			Z1181ECoAsunto = "";
			A1181ECoAsunto = "";
			// Each buffer is a one-element array, because the code reads only element 0 after each
			// fetch.
			BC002X6_A1179ECoId = new int[1] ;
			BC002X6_A1180ECoFec = new DateTime[] {DateTime.MinValue} ;
			BC002X6_A1181ECoAsunto = new string[] {""} ;
			BC002X7_A1179ECoId = new int[1] ;
			BC002X5_A1179ECoId = new int[1] ;
			BC002X5_A1180ECoFec = new DateTime[] {DateTime.MinValue} ;
			BC002X5_A1181ECoAsunto = new string[] {""} ;
			BC002X4_A1179ECoId = new int[1] ;
			BC002X4_A1180ECoFec = new DateTime[] {DateTime.MinValue} ;
			BC002X4_A1181ECoAsunto = new string[] {""} ;
			BC002X8_A1179ECoId = new int[1] ;
			BC002X11_A1179ECoId = new int[1] ;
			BC002X11_A1180ECoFec = new DateTime[] {DateTime.MinValue} ;
			BC002X11_A1181ECoAsunto = new string[] {""} ;
			Z1184ECoFec1 = DateTime.MinValue;
			A1184ECoFec1 = DateTime.MinValue;
			Z1186ECoCorreoD = "";
			A1186ECoCorreoD = "";
			Z1187ECoNombreD = "";
			A1187ECoNombreD = "";
			Z1182ECoCuerpo = "";
			A1182ECoCuerpo = "";
			Z1188ECoTextAux = "";
			A1188ECoTextAux = "";
			BC002X12_A1179ECoId = new int[1] ;
			BC002X12_A1183ECoId1 = new short[1] ;
			BC002X12_A1184ECoFec1 = new DateTime[] {DateTime.MinValue} ;
			BC002X12_A1186ECoCorreoD = new string[] {""} ;
			BC002X12_A1187ECoNombreD = new string[] {""} ;
			BC002X12_A1182ECoCuerpo = new string[] {""} ;
			BC002X12_A1185ECoEstado = new short[1] ;
			BC002X12_A1188ECoTextAux = new string[] {""} ;
			BC002X13_A1179ECoId = new int[1] ;
			BC002X13_A1183ECoId1 = new short[1] ;
			BC002X3_A1179ECoId = new int[1] ;
			BC002X3_A1183ECoId1 = new short[1] ;
			BC002X3_A1184ECoFec1 = new DateTime[] {DateTime.MinValue} ;
			BC002X3_A1186ECoCorreoD = new string[] {""} ;
			BC002X3_A1187ECoNombreD = new string[] {""} ;
			BC002X3_A1182ECoCuerpo = new string[] {""} ;
			BC002X3_A1185ECoEstado = new short[1] ;
			BC002X3_A1188ECoTextAux = new string[] {""} ;
			sMode105 = "";
			BC002X2_A1179ECoId = new int[1] ;
			BC002X2_A1183ECoId1 = new short[1] ;
			BC002X2_A1184ECoFec1 = new DateTime[] {DateTime.MinValue} ;
			BC002X2_A1186ECoCorreoD = new string[] {""} ;
			BC002X2_A1187ECoNombreD = new string[] {""} ;
			BC002X2_A1182ECoCuerpo = new string[] {""} ;
			BC002X2_A1185ECoEstado = new short[1] ;
			BC002X2_A1188ECoTextAux = new string[] {""} ;
			BC002X17_A1179ECoId = new int[1] ;
			BC002X17_A1183ECoId1 = new short[1] ;
			BC002X17_A1184ECoFec1 = new DateTime[] {DateTime.MinValue} ;
			BC002X17_A1186ECoCorreoD = new string[] {""} ;
			BC002X17_A1187ECoNombreD = new string[] {""} ;
			BC002X17_A1182ECoCuerpo = new string[] {""} ;
			BC002X17_A1185ECoEstado = new short[1] ;
			BC002X17_A1188ECoTextAux = new string[] {""} ;
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			pr_tellavio_master = new DataStoreProvider(context, new envcorreo_bc__tellavio_master(),
				new Object[][] {
				}
			);
			pr_master = new DataStoreProvider(context, new envcorreo_bc__master(),
				new Object[][] {
				}
			);
			pr_default = new DataStoreProvider(context, new envcorreo_bc__default(),
				new Object[][] {
					new Object[] {
					BC002X2_A1179ECoId, BC002X2_A1183ECoId1, BC002X2_A1184ECoFec1, BC002X2_A1186ECoCorreoD, BC002X2_A1187ECoNombreD, BC002X2_A1182ECoCuerpo, BC002X2_A1185ECoEstado, BC002X2_A1188ECoTextAux
					}
					, new Object[] {
					BC002X3_A1179ECoId, BC002X3_A1183ECoId1, BC002X3_A1184ECoFec1, BC002X3_A1186ECoCorreoD, BC002X3_A1187ECoNombreD, BC002X3_A1182ECoCuerpo, BC002X3_A1185ECoEstado, BC002X3_A1188ECoTextAux
					}
					, new Object[] {
					BC002X4_A1179ECoId, BC002X4_A1180ECoFec, BC002X4_A1181ECoAsunto
					}
					, new Object[] {
					BC002X5_A1179ECoId, BC002X5_A1180ECoFec, BC002X5_A1181ECoAsunto
					}
					, new Object[] {
					BC002X6_A1179ECoId, BC002X6_A1180ECoFec, BC002X6_A1181ECoAsunto
					}
					, new Object[] {
					BC002X7_A1179ECoId
					}
					, new Object[] {
					BC002X8_A1179ECoId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC002X11_A1179ECoId, BC002X11_A1180ECoFec, BC002X11_A1181ECoAsunto
					}
					, new Object[] {
					BC002X12_A1179ECoId, BC002X12_A1183ECoId1, BC002X12_A1184ECoFec1, BC002X12_A1186ECoCorreoD, BC002X12_A1187ECoNombreD, BC002X12_A1182ECoCuerpo, BC002X12_A1185ECoEstado, BC002X12_A1188ECoTextAux
					}
					, new Object[] {
					BC002X13_A1179ECoId, BC002X13_A1183ECoId1
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC002X17_A1179ECoId, BC002X17_A1183ECoId1, BC002X17_A1184ECoFec1, BC002X17_A1186ECoCorreoD, BC002X17_A1187ECoNombreD, BC002X17_A1182ECoCuerpo, BC002X17_A1185ECoEstado, BC002X17_A1188ECoTextAux
					}
				}
			);
			// Both INITTRN and standaloneNotModal are empty in this class.
			INITTRN();
			/* Execute Start event if defined. */
			standaloneNotModal( ) ;
		}

		/// <summary>
		/// Holds the parent key as currently set. Z1179ECoId holds the key as last loaded or saved,
		/// and a difference between the two means the caller changed the key.
		/// </summary>
		private int A1179ECoId ;
		private int Z1179ECoId ;
		/// <summary>
		/// Set to 1 by EndLevel2X104 on success and reset to 0 by AfterTrn.
		/// </summary>
		private int trnEnded ;
		/// <summary>
		/// Position in the 1-based child collection. Loops reset it to 0 because ReadRow2X105
		/// increments it before reading.
		/// </summary>
		private int nGXsfl_105_idx=1 ;
		private string scmdbuf;
		private string PreviousTooltip;
		private string PreviousCaption;
		/// <summary>
		/// Holds the current mode, which is INS, UPD, DLT, DSP or blank. The child routines
		/// overwrite it for each row, which is why sMode104 and sMode105 save it around nested
		/// calls.
		/// </summary>
		private string Gx_mode;
		private string endTrnMsgTxt;
		private string endTrnMsgCod;
		private string sMode104;
		private DateTime Z1180ECoFec ;
		private DateTime A1180ECoFec ;
		private DateTime Z1184ECoFec1 ;
		private DateTime A1184ECoFec1 ;
		private bool Gx_longc;
		private bool mustCommit ;
		private short IsConfirmed ;
		private short IsModified ;
		/// <summary>
		/// Holds 0 or 1. Each step after validation runs only while it is 0.
		/// </summary>
		private short AnyError ;
		private short nKeyPressed ;
		private short nIsMod_105 ;
		private short Z1185ECoEstado ;
		private short A1185ECoEstado ;
		private short RcdFound105 ;
		private short Z1183ECoId1 ;
		private short A1183ECoId1 ;
		private short RcdFound104 ;
		private short nIsDirty_104 ;
		private short nIsDirty_105 ;
		private short GX_JID ;
		private short nRcdExists_105 ;
		private short Gxremove105 ;
		private short Gx_BScreen ;
		private string Z1181ECoAsunto;
		private string A1181ECoAsunto;
		private string Z1186ECoCorreoD;
		private string A1186ECoCorreoD;
		private string Z1187ECoNombreD;
		private string A1187ECoNombreD;
		private string Z1182ECoCuerpo;
		private string A1182ECoCuerpo;
		private string Z1188ECoTextAux;
		private string A1188ECoTextAux;
		private string sMode105;
		/// <summary>
		/// The SDT attached through SetSDT, which is the only place it is assigned here. Every
		/// public operation reads from it and writes to it, so SetSDT must be called first.
		/// </summary>
		private SdtEnvCorreo bcEnvCorreo ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Executes the numbered cursors. It is created in initialize, together with the buffers
		/// that those cursors fill.
		/// </summary>
		private IDataStoreProvider pr_default ;
		private int[] BC002X6_A1179ECoId ;
		private DateTime[] BC002X6_A1180ECoFec ;
		private string[] BC002X6_A1181ECoAsunto ;
		private int[] BC002X7_A1179ECoId ;
		private int[] BC002X5_A1179ECoId ;
		private DateTime[] BC002X5_A1180ECoFec ;
		private string[] BC002X5_A1181ECoAsunto ;
		private int[] BC002X4_A1179ECoId ;
		private DateTime[] BC002X4_A1180ECoFec ;
		private string[] BC002X4_A1181ECoAsunto ;
		private int[] BC002X8_A1179ECoId ;
		private int[] BC002X11_A1179ECoId ;
		private DateTime[] BC002X11_A1180ECoFec ;
		private string[] BC002X11_A1181ECoAsunto ;
		private int[] BC002X12_A1179ECoId ;
		private short[] BC002X12_A1183ECoId1 ;
		private DateTime[] BC002X12_A1184ECoFec1 ;
		private string[] BC002X12_A1186ECoCorreoD ;
		private string[] BC002X12_A1187ECoNombreD ;
		private string[] BC002X12_A1182ECoCuerpo ;
		private short[] BC002X12_A1185ECoEstado ;
		private string[] BC002X12_A1188ECoTextAux ;
		private int[] BC002X13_A1179ECoId ;
		private short[] BC002X13_A1183ECoId1 ;
		private int[] BC002X3_A1179ECoId ;
		private short[] BC002X3_A1183ECoId1 ;
		private DateTime[] BC002X3_A1184ECoFec1 ;
		private string[] BC002X3_A1186ECoCorreoD ;
		private string[] BC002X3_A1187ECoNombreD ;
		private string[] BC002X3_A1182ECoCuerpo ;
		private short[] BC002X3_A1185ECoEstado ;
		private string[] BC002X3_A1188ECoTextAux ;
		private int[] BC002X2_A1179ECoId ;
		private short[] BC002X2_A1183ECoId1 ;
		private DateTime[] BC002X2_A1184ECoFec1 ;
		private string[] BC002X2_A1186ECoCorreoD ;
		private string[] BC002X2_A1187ECoNombreD ;
		private string[] BC002X2_A1182ECoCuerpo ;
		private short[] BC002X2_A1185ECoEstado ;
		private string[] BC002X2_A1188ECoTextAux ;
		private int[] BC002X17_A1179ECoId ;
		private short[] BC002X17_A1183ECoId1 ;
		private DateTime[] BC002X17_A1184ECoFec1 ;
		private string[] BC002X17_A1186ECoCorreoD ;
		private string[] BC002X17_A1187ECoNombreD ;
		private string[] BC002X17_A1182ECoCuerpo ;
		private short[] BC002X17_A1185ECoEstado ;
		private string[] BC002X17_A1188ECoTextAux ;
		private msglist BackMsgLst ;
		private msglist LclMsgLst ;
		private IDataStoreProvider pr_tellavio_master ;
		private IDataStoreProvider pr_master ;
	}

}
