/*
 * Runs create, read, update and delete for one EdFunCap row without a user interface, keyed by
 * FunId, CapaCabId and CapaLinId, and fills its other fields from related rows. Each public entry
 * point copies the bound SdtEdFunCap into the A-prefixed fields, runs the key lookup and the
 * insert, update or delete pipeline, then copies the fields back into the SDT. Gx_mode ("INS",
 * "UPD", "DLT", "DSP") picks the path. The Z-prefixed fields hold the values as last loaded, so a
 * changed key can be spotted. Each step sets AnyError and later steps run only while it is 0.
 * Messages gather in a local list that replaces context.GX_msglist for the duration of each call.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data.SqlClient;
namespace GeneXus.Programs.plancapacitacion {
	/// <summary>
	/// Business-component handler that other code drives through IGxSilentTrn and the SDT held in
	/// bcplancapacitacion_EdFunCap; initialize must run before any cursor is used, because it
	/// builds pr_default and its result buffers, and neither constructor calls it.
	/// </summary>
	public class edfuncap_bc : GXHttpHandler, IGxSilentTrn
	{
		public edfuncap_bc( )
		{
			// A fresh context owns its own connections, so IsMain is set true below and cleanup
			// closes them.
			context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public edfuncap_bc( IGxContext context )
		{
			// The caller's context is shared, so IsMain stays false and cleanup leaves the
			// connections open for the caller.
			this.context = context;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = false;
		}

		protected void INITTRN( )
		{
		}

		/// <summary>
		/// Keeps the key values from the SDT but resets every non-key field to its default before
		/// writing them back; Gx_mode becomes INS only after AddRow44151, so the SDT keeps the mode
		/// it had on entry.
		/// </summary>
		public void GetInsDefault( )
		{
			ReadRow44151( ) ;
			standaloneNotModal( ) ;
			InitializeNonKey44151( ) ;
			standaloneModal( ) ;
			AddRow44151( ) ;
			Gx_mode = "INS";
		}

		/// <summary>
		/// Acts only when EndLevel44151 has set trnEnded to 1: it posts the success text, then
		/// resets the flag so a second call does nothing but clear endTrnMsgTxt.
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
				// After an insert, the new key becomes the Z snapshot and the mode turns to UPD in
				// both the fields and the SDT, so a following Save updates this row instead of
				// inserting it again.
				if ( IsIns( )  )
				{
					Z81FunId = A81FunId;
					Z1511CapaCabId = A1511CapaCabId;
					Z1512CapaLinId = A1512CapaLinId;
					SetMode( "UPD") ;
				}
			}
			endTrnMsgTxt = "";
		}

		public override string ToString( )
		{
			return "";
		}

		public GeneXus.Utils.GxContentInfo GetContentInfo( )
		{
			return null;
		}

		public bool Reindex( )
		{
			return true;
		}

		/// <summary>
		/// Validation only, with no write: a delete runs the delete-time lookups, while other modes
		/// check every reference and then snapshot lookup groups 2 to 5 into the Z fields.
		/// </summary>
		protected void CONFIRM_440( )
		{
			BeforeValidate44151( ) ;
			if ( AnyError == 0 )
			{
				if ( IsDlt( )  )
				{
					OnDeleteControls44151( ) ;
				}
				else
				{
					CheckExtendedTable44151( ) ;
					if ( AnyError == 0 )
					{
						ZM44151( 2) ;
						ZM44151( 3) ;
						ZM44151( 4) ;
						ZM44151( 5) ;
					}
					CloseExtendedTableCursors44151( ) ;
				}
			}
			if ( AnyError == 0 )
			{
				// IsConfirmed becomes 1 only when every check passed; insert_Check clears it
				// straight after.
				IsConfirmed = 1;
			}
		}

		/// <summary>
		/// Copies current A values into the Z snapshot by group: 0 copies groups 1 to 5, where 1
		/// and 2 are empty, and -1 copies every field including the three key fields. For example,
		/// ZM44151(3) copies only CapaCabNom, CapaFecIni and CapaFecFin, and ZM44151(4) only CurId.
		/// </summary>
		protected void ZM44151( short GX_JID )
		{
			if ( ( GX_JID == 1 ) || ( GX_JID == 0 ) )
			{
			}
			if ( ( GX_JID == 2 ) || ( GX_JID == 0 ) )
			{
			}
			if ( ( GX_JID == 3 ) || ( GX_JID == 0 ) )
			{
				Z1570CapaCabNom = A1570CapaCabNom;
				Z1571CapaFecIni = A1571CapaFecIni;
				Z1572CapaFecFin = A1572CapaFecFin;
			}
			if ( ( GX_JID == 4 ) || ( GX_JID == 0 ) )
			{
				Z1515CurId = A1515CurId;
			}
			if ( ( GX_JID == 5 ) || ( GX_JID == 0 ) )
			{
				Z1524CurNom = A1524CurNom;
				Z1528CurModalid = A1528CurModalid;
				Z1527CurInterno = A1527CurInterno;
			}
			if ( GX_JID == -1 )
			{
				Z81FunId = A81FunId;
				Z1511CapaCabId = A1511CapaCabId;
				Z1512CapaLinId = A1512CapaLinId;
				Z1570CapaCabNom = A1570CapaCabNom;
				Z1571CapaFecIni = A1571CapaFecIni;
				Z1572CapaFecFin = A1572CapaFecFin;
				Z1515CurId = A1515CurId;
				Z1524CurNom = A1524CurNom;
				Z1528CurModalid = A1528CurModalid;
				Z1527CurInterno = A1527CurInterno;
			}
		}

		protected void standaloneNotModal( )
		{
		}

		protected void standaloneModal( )
		{
		}

		/// <summary>
		/// Reads the full row for the current three-part key through cursor 6. When a row is found
		/// it fills every non-key field and snapshots all fields with ZM44151(-1); when none is
		/// found the fields and RcdFound151 keep their previous values.
		/// </summary>
		protected void Load44151( )
		{
			/* Using cursor BC00448 */
			pr_default.execute(6, new Object[] {A81FunId, A1511CapaCabId, A1512CapaLinId});
			// The code treats status 101 as no row returned; the same test recurs for every cursor
			// in this class.
			if ( (pr_default.getStatus(6) != 101) )
			{
				RcdFound151 = 1;
				A1570CapaCabNom = BC00448_A1570CapaCabNom[0];
				A1571CapaFecIni = BC00448_A1571CapaFecIni[0];
				n1571CapaFecIni = BC00448_n1571CapaFecIni[0];
				A1572CapaFecFin = BC00448_A1572CapaFecFin[0];
				n1572CapaFecFin = BC00448_n1572CapaFecFin[0];
				A1524CurNom = BC00448_A1524CurNom[0];
				A1528CurModalid = BC00448_A1528CurModalid[0];
				A1527CurInterno = BC00448_A1527CurInterno[0];
				A1515CurId = BC00448_A1515CurId[0];
				ZM44151( -1) ;
			}
			pr_default.close(6);
			OnLoadActions44151( ) ;
		}

		protected void OnLoadActions44151( )
		{
		}

		/// <summary>
		/// Checks each reference in a chain: FunId through cursor 2, CapaCabId through cursor 3,
		/// which also yields the name and both dates, the pair CapaCabId and CapaLinId through
		/// cursor 4, which yields CurId, and then CurId through cursor 5, which yields the course
		/// fields. Cursor 5 must come last because it uses the CurId that cursor 4 has just filled.
		/// </summary>
		protected void CheckExtendedTable44151( )
		{
			nIsDirty_151 = 0;
			standaloneModal( ) ;
			/* Using cursor BC00444 */
			pr_default.execute(2, new Object[] {A81FunId});
			if ( (pr_default.getStatus(2) == 101) )
			{
				// A missing row adds a ForeignKeyNotFound message bound to a field name and sets
				// AnyError, but the later lookups still run, so one call can report several
				// missing references.
				GX_msglist.addItem("No existe 'Funcionarios'.", "ForeignKeyNotFound", 1, "FUNID");
				AnyError = 1;
			}
			pr_default.close(2);
			/* Using cursor BC00445 */
			pr_default.execute(3, new Object[] {A1511CapaCabId});
			if ( (pr_default.getStatus(3) == 101) )
			{
				GX_msglist.addItem("No existe 'CapaCab'.", "ForeignKeyNotFound", 1, "CAPACABID");
				AnyError = 1;
			}
			A1570CapaCabNom = BC00445_A1570CapaCabNom[0];
			A1571CapaFecIni = BC00445_A1571CapaFecIni[0];
			n1571CapaFecIni = BC00445_n1571CapaFecIni[0];
			A1572CapaFecFin = BC00445_A1572CapaFecFin[0];
			n1572CapaFecFin = BC00445_n1572CapaFecFin[0];
			pr_default.close(3);
			/* Using cursor BC00446 */
			pr_default.execute(4, new Object[] {A1511CapaCabId, A1512CapaLinId});
			if ( (pr_default.getStatus(4) == 101) )
			{
				GX_msglist.addItem("No existe 'CapaLin'.", "ForeignKeyNotFound", 1, "CAPALINID");
				AnyError = 1;
			}
			A1515CurId = BC00446_A1515CurId[0];
			pr_default.close(4);
			/* Using cursor BC00447 */
			pr_default.execute(5, new Object[] {A1515CurId});
			if ( (pr_default.getStatus(5) == 101) )
			{
				GX_msglist.addItem("No existe 'CapaCurso'.", "ForeignKeyNotFound", 1, "CURID");
				AnyError = 1;
			}
			A1524CurNom = BC00447_A1524CurNom[0];
			A1528CurModalid = BC00447_A1528CurModalid[0];
			A1527CurInterno = BC00447_A1527CurInterno[0];
			pr_default.close(5);
		}

		/// <summary>
		/// Closes the four lookup cursors again; Insert44151 and Update44151 call this on every
		/// path, including failed ones.
		/// </summary>
		protected void CloseExtendedTableCursors44151( )
		{
			pr_default.close(2);
			pr_default.close(3);
			pr_default.close(4);
			pr_default.close(5);
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Existence test only: sets RcdFound151 to 1 or 0 for the current key through cursor 7 and
		/// loads no other field.
		/// </summary>
		protected void GetKey44151( )
		{
			/* Using cursor BC00449 */
			pr_default.execute(7, new Object[] {A81FunId, A1511CapaCabId, A1512CapaLinId});
			if ( (pr_default.getStatus(7) != 101) )
			{
				RcdFound151 = 1;
			}
			else
			{
				RcdFound151 = 0;
			}
			pr_default.close(7);
		}

		/// <summary>
		/// On a hit, the key read back from cursor 1 is copied into both A and Z, then the full row
		/// is loaded while the mode is briefly DSP, and the caller's mode is restored.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC00443 */
			pr_default.execute(1, new Object[] {A81FunId, A1511CapaCabId, A1512CapaLinId});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM44151( 1) ;
				RcdFound151 = 1;
				A81FunId = BC00443_A81FunId[0];
				A1511CapaCabId = BC00443_A1511CapaCabId[0];
				A1512CapaLinId = BC00443_A1512CapaLinId[0];
				Z81FunId = A81FunId;
				Z1511CapaCabId = A1511CapaCabId;
				Z1512CapaLinId = A1512CapaLinId;
				sMode151 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load44151( ) ;
				// If loading failed, the row is treated as not found and its non-key fields are
				// blanked, so stale lookup values are not left behind.
				if ( AnyError == 1 )
				{
					RcdFound151 = 0;
					InitializeNonKey44151( ) ;
				}
				Gx_mode = sMode151;
			}
			else
			{
				// On a miss the non-key fields are blanked, and standaloneModal still runs under
				// DSP before the mode is restored.
				RcdFound151 = 0;
				InitializeNonKey44151( ) ;
				sMode151 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Gx_mode = sMode151;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Chooses INS or UPD from whether the key exists, then loads whatever row is there.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey44151( ) ;
			if ( RcdFound151 == 0 )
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
		/// Runs the same validation as a save without keeping IsConfirmed set; update_Check and
		/// delete_Check reuse it, because CONFIRM_440 branches on Gx_mode.
		/// </summary>
		protected void insert_Check( )
		{
			CONFIRM_440( ) ;
			IsConfirmed = 0;
		}

		protected void update_Check( )
		{
			insert_Check( ) ;
		}

		protected void delete_Check( )
		{
			insert_Check( ) ;
		}

		/// <summary>
		/// Skipped for inserts. For other modes it reads the row by key through cursor 0: status
		/// 103 is reported as RecordIsLocked and status 101, a row that is gone, as
		/// RecordWasChanged. Cursor 0 stays open and EndLevel44151 closes it.
		/// </summary>
		protected void CheckOptimisticConcurrency44151( )
		{
			if ( ! IsIns( ) )
			{
				/* Using cursor BC00442 */
				pr_default.execute(0, new Object[] {A81FunId, A1511CapaCabId, A1512CapaLinId});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"EdFunCap"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else if ( (pr_default.getStatus(0) == 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"EdFunCap"}), "RecordWasChanged", 1, "");
					AnyError = 1;
				}
			}
		}

		/// <summary>
		/// Insert pipeline: validation hook, reference checks, full snapshot, concurrency check (a
		/// no-op in INS), then the AfterConfirm and BeforeInsert hooks, and finally the insert
		/// through cursor 8. Each step runs only if AnyError is still 0.
		/// </summary>
		protected void Insert44151( )
		{
			BeforeValidate44151( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable44151( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM44151( 0) ;
				CheckOptimisticConcurrency44151( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm44151( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert44151( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC004410 */
							pr_default.execute(8, new Object[] {A81FunId, A1511CapaCabId, A1512CapaLinId});
							// Cursor 8 receives only the three key values; the other fields of
							// this record are filled from related rows and are not written here.
							pr_default.close(8);
							// Marks EdFunCap as updated in the smart cache of the Default data
							// store.
							dsDefault.SmartCacheProvider.SetUpdated("EdFunCap") ;
							// Status 1 from the insert cursor is reported as DuplicatePrimaryKey;
							// InsertOrUpdate looks for this exact code to switch to an update.
							if ( (pr_default.getStatus(8) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									endTrnMsgTxt = context.GetMessage( "GXM_sucadded", "");
									endTrnMsgCod = "SuccessfullyAdded";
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
					// A failed concurrency check reloads the row from the database, so the fields
					// show what is stored.
					Load44151( ) ;
				}
				// EndLevel44151 runs whenever validation passed, even if a later step failed, so
				// cursor cleanup and the trnEnded flag are always settled.
				EndLevel44151( ) ;
			}
			CloseExtendedTableCursors44151( ) ;
		}

		/// <summary>
		/// Update pipeline that mirrors Insert44151, but DeferredUpdate44151 is empty, so no
		/// statement runs against the table. On success the row is reread through getByPrimaryKey
		/// and the success text is set.
		/// </summary>
		protected void Update44151( )
		{
			BeforeValidate44151( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable44151( ) ;
			}
			if ( ( AnyError == 0 ) )
			{
				CheckOptimisticConcurrency44151( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm44151( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate44151( ) ;
						if ( AnyError == 0 )
						{
							DeferredUpdate44151( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									/* Reading row from Primary Key for Post purposes */
									getByPrimaryKey( ) ;
									endTrnMsgTxt = context.GetMessage( "GXM_sucupdated", "");
									endTrnMsgCod = "SuccessfullyUpdated";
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
				EndLevel44151( ) ;
			}
			CloseExtendedTableCursors44151( ) ;
		}

		protected void DeferredUpdate44151( )
		{
		}

		/// <summary>
		/// Forces DLT mode, checks concurrency, loads the lookup fields, then deletes by key
		/// through cursor 9.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			BeforeValidate44151( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency44151( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls44151( ) ;
				AfterConfirm44151( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete44151( ) ;
					if ( AnyError == 0 )
					{
						/* Using cursor BC004411 */
						pr_default.execute(9, new Object[] {A81FunId, A1511CapaCabId, A1512CapaLinId});
						pr_default.close(9);
						dsDefault.SmartCacheProvider.SetUpdated("EdFunCap") ;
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
			// The mode is saved, forced to DLT for EndLevel44151 so that it closes cursor 0, and
			// then restored.
			sMode151 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel44151( ) ;
			Gx_mode = sMode151;
		}

		/// <summary>
		/// Refreshes the lookup fields in the same order as CheckExtendedTable44151 (CapaCab data,
		/// then CurId, then course data) but does no existence check, so nothing is reported if a
		/// related row is missing.
		/// </summary>
		protected void OnDeleteControls44151( )
		{
			standaloneModal( ) ;
			if ( AnyError == 0 )
			{
				/* Using cursor BC004412 */
				pr_default.execute(10, new Object[] {A1511CapaCabId});
				A1570CapaCabNom = BC004412_A1570CapaCabNom[0];
				A1571CapaFecIni = BC004412_A1571CapaFecIni[0];
				n1571CapaFecIni = BC004412_n1571CapaFecIni[0];
				A1572CapaFecFin = BC004412_A1572CapaFecFin[0];
				n1572CapaFecFin = BC004412_n1572CapaFecFin[0];
				pr_default.close(10);
				/* Using cursor BC004413 */
				pr_default.execute(11, new Object[] {A1511CapaCabId, A1512CapaLinId});
				A1515CurId = BC004413_A1515CurId[0];
				pr_default.close(11);
				/* Using cursor BC004414 */
				pr_default.execute(12, new Object[] {A1515CurId});
				A1524CurNom = BC004414_A1524CurNom[0];
				A1528CurModalid = BC004414_A1528CurModalid[0];
				A1527CurInterno = BC004414_A1527CurInterno[0];
				pr_default.close(12);
			}
		}

		/// <summary>
		/// Closes cursor 0 when it was opened by the concurrency check, which happens in every mode
		/// except INS. On success it sets trnEnded so AfterTrn posts the message; on error it
		/// clears context.wjLoc and nUserReturn.
		/// </summary>
		protected void EndLevel44151( )
		{
			if ( ! IsIns( ) )
			{
				pr_default.close(0);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete44151( ) ;
			}
			if ( AnyError == 0 )
			{
				trnEnded = 1;
			}
			else
			{
			}
			// IsModified is cleared whether or not the operation succeeded.
			IsModified = 0;
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 13 on the full key and copies the first row, including the key fields, into
		/// A. The cursor stays open until ScanKeyEnd44151 closes it, so callers must pair the two,
		/// as LoadKey and Load do.
		/// </summary>
		public void ScanKeyStart44151( )
		{
			/* Using cursor BC004415 */
			pr_default.execute(13, new Object[] {A81FunId, A1511CapaCabId, A1512CapaLinId});
			RcdFound151 = 0;
			if ( (pr_default.getStatus(13) != 101) )
			{
				RcdFound151 = 1;
				A1570CapaCabNom = BC004415_A1570CapaCabNom[0];
				A1571CapaFecIni = BC004415_A1571CapaFecIni[0];
				n1571CapaFecIni = BC004415_n1571CapaFecIni[0];
				A1572CapaFecFin = BC004415_A1572CapaFecFin[0];
				n1572CapaFecFin = BC004415_n1572CapaFecFin[0];
				A1524CurNom = BC004415_A1524CurNom[0];
				A1528CurModalid = BC004415_A1528CurModalid[0];
				A1527CurInterno = BC004415_A1527CurInterno[0];
				A81FunId = BC004415_A81FunId[0];
				A1511CapaCabId = BC004415_A1511CapaCabId[0];
				A1512CapaLinId = BC004415_A1512CapaLinId[0];
				A1515CurId = BC004415_A1515CurId[0];
			}
		}

		/// <summary>
		/// Advances cursor 13 and reloads the fields through ScanKeyLoad44151; RcdFound151 is reset
		/// first, so it is 1 only if another row came back.
		/// </summary>
		protected void ScanKeyNext44151( )
		{
			pr_default.readNext(13);
			RcdFound151 = 0;
			ScanKeyLoad44151( ) ;
		}

		/// <summary>
		/// Copies the current row of cursor 13 while the mode is briefly DSP, then restores the
		/// caller's mode.
		/// </summary>
		protected void ScanKeyLoad44151( )
		{
			sMode151 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(13) != 101) )
			{
				RcdFound151 = 1;
				A1570CapaCabNom = BC004415_A1570CapaCabNom[0];
				A1571CapaFecIni = BC004415_A1571CapaFecIni[0];
				n1571CapaFecIni = BC004415_n1571CapaFecIni[0];
				A1572CapaFecFin = BC004415_A1572CapaFecFin[0];
				n1572CapaFecFin = BC004415_n1572CapaFecFin[0];
				A1524CurNom = BC004415_A1524CurNom[0];
				A1528CurModalid = BC004415_A1528CurModalid[0];
				A1527CurInterno = BC004415_A1527CurInterno[0];
				A81FunId = BC004415_A81FunId[0];
				A1511CapaCabId = BC004415_A1511CapaCabId[0];
				A1512CapaLinId = BC004415_A1512CapaLinId[0];
				A1515CurId = BC004415_A1515CurId[0];
			}
			Gx_mode = sMode151;
		}

		protected void ScanKeyEnd44151( )
		{
			pr_default.close(13);
		}

		protected void AfterConfirm44151( )
		{
		}

		protected void BeforeInsert44151( )
		{
		}

		protected void BeforeUpdate44151( )
		{
		}

		protected void BeforeDelete44151( )
		{
		}

		protected void BeforeComplete44151( )
		{
		}

		protected void BeforeValidate44151( )
		{
		}

		protected void DisableAttributes44151( )
		{
		}

		protected void send_integrity_lvl_hashes44151( )
		{
		}

		/// <summary>
		/// Writes the current fields into the bound SDT; ReadRow44151 below does the reverse.
		/// </summary>
		protected void AddRow44151( )
		{
			VarsToRow151( bcplancapacitacion_EdFunCap) ;
		}

		protected void ReadRow44151( )
		{
			RowToVars151( bcplancapacitacion_EdFunCap, 1) ;
		}

		/// <summary>
		/// Resets every non-key field: the number to 0, the text to empty, both dates to
		/// DateTime.MinValue with their null flags false, and the bool to false.
		/// </summary>
		protected void InitializeNonKey44151( )
		{
			A1515CurId = 0;
			A1570CapaCabNom = "";
			A1571CapaFecIni = (DateTime)(DateTime.MinValue);
			n1571CapaFecIni = false;
			A1572CapaFecFin = (DateTime)(DateTime.MinValue);
			n1572CapaFecFin = false;
			A1524CurNom = "";
			A1528CurModalid = "";
			A1527CurInterno = false;
		}

		/// <summary>
		/// Also zeroes the three key fields before resetting the rest.
		/// </summary>
		protected void InitAll44151( )
		{
			A81FunId = 0;
			A1511CapaCabId = 0;
			A1512CapaLinId = 0;
			InitializeNonKey44151( ) ;
		}

		protected void StandaloneModalInsert( )
		{
		}

		/// <summary>
		/// These four tests compare Gx_mode exactly against one code, so an empty mode matches none
		/// of them.
		/// </summary>
		protected bool IsIns( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				return true ;
			}
			return false ;
		}

		protected bool IsDlt( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
			{
				return true ;
			}
			return false ;
		}

		protected bool IsUpd( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
			{
				return true ;
			}
			return false ;
		}

		protected bool IsDsp( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Copies current values, the Z snapshot and both date null flags into the SDT, turning
		/// each flag into 0 or 1 (true becomes 1).
		/// </summary>
		public void VarsToRow151( SdtEdFunCap obj151 )
		{
			obj151.gxTpr_Mode = Gx_mode;
			obj151.gxTpr_Curid = A1515CurId;
			obj151.gxTpr_Capacabnom = A1570CapaCabNom;
			obj151.gxTpr_Capafecini = A1571CapaFecIni;
			obj151.gxTpr_Capafecfin = A1572CapaFecFin;
			obj151.gxTpr_Curnom = A1524CurNom;
			obj151.gxTpr_Curmodalidad = A1528CurModalid;
			obj151.gxTpr_Curinterno = A1527CurInterno;
			obj151.gxTpr_Funid = A81FunId;
			obj151.gxTpr_Capacabid = A1511CapaCabId;
			obj151.gxTpr_Capalinid = A1512CapaLinId;
			obj151.gxTpr_Funid_Z = Z81FunId;
			obj151.gxTpr_Capacabid_Z = Z1511CapaCabId;
			obj151.gxTpr_Curid_Z = Z1515CurId;
			obj151.gxTpr_Capalinid_Z = Z1512CapaLinId;
			obj151.gxTpr_Capacabnom_Z = Z1570CapaCabNom;
			obj151.gxTpr_Capafecini_Z = Z1571CapaFecIni;
			obj151.gxTpr_Capafecfin_Z = Z1572CapaFecFin;
			obj151.gxTpr_Curnom_Z = Z1524CurNom;
			obj151.gxTpr_Curmodalidad_Z = Z1528CurModalid;
			obj151.gxTpr_Curinterno_Z = Z1527CurInterno;
			obj151.gxTpr_Capafecini_N = (short)(Convert.ToInt16(n1571CapaFecIni));
			obj151.gxTpr_Capafecfin_N = (short)(Convert.ToInt16(n1572CapaFecFin));
			obj151.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Copies only the three key fields, leaving the rest of the SDT untouched.
		/// </summary>
		public void KeyVarsToRow151( SdtEdFunCap obj151 )
		{
			obj151.gxTpr_Funid = A81FunId;
			obj151.gxTpr_Capacabid = A1511CapaCabId;
			obj151.gxTpr_Capalinid = A1512CapaLinId;
		}

		/// <summary>
		/// Loads every field from the SDT. The null flags are first set to false and then
		/// overwritten from the _N properties, where any non-zero value means true; for example,
		/// gxTpr_Capafecini_N = 1 sets n1571CapaFecIni to true.
		/// </summary>
		public void RowToVars151( SdtEdFunCap obj151 ,
								  int forceLoad )
		{
			Gx_mode = obj151.gxTpr_Mode;
			A1515CurId = obj151.gxTpr_Curid;
			A1570CapaCabNom = obj151.gxTpr_Capacabnom;
			A1571CapaFecIni = obj151.gxTpr_Capafecini;
			n1571CapaFecIni = false;
			A1572CapaFecFin = obj151.gxTpr_Capafecfin;
			n1572CapaFecFin = false;
			A1524CurNom = obj151.gxTpr_Curnom;
			A1528CurModalid = obj151.gxTpr_Curmodalidad;
			A1527CurInterno = obj151.gxTpr_Curinterno;
			A81FunId = obj151.gxTpr_Funid;
			A1511CapaCabId = obj151.gxTpr_Capacabid;
			A1512CapaLinId = obj151.gxTpr_Capalinid;
			Z81FunId = obj151.gxTpr_Funid_Z;
			Z1511CapaCabId = obj151.gxTpr_Capacabid_Z;
			Z1515CurId = obj151.gxTpr_Curid_Z;
			Z1512CapaLinId = obj151.gxTpr_Capalinid_Z;
			Z1570CapaCabNom = obj151.gxTpr_Capacabnom_Z;
			Z1571CapaFecIni = obj151.gxTpr_Capafecini_Z;
			Z1572CapaFecFin = obj151.gxTpr_Capafecfin_Z;
			Z1524CurNom = obj151.gxTpr_Curnom_Z;
			Z1528CurModalid = obj151.gxTpr_Curmodalidad_Z;
			Z1527CurInterno = obj151.gxTpr_Curinterno_Z;
			n1571CapaFecIni = Convert.ToBoolean(obj151.gxTpr_Capafecini_N);
			n1572CapaFecFin = Convert.ToBoolean(obj151.gxTpr_Capafecfin_N);
			Gx_mode = obj151.gxTpr_Mode;
		}

		/// <summary>
		/// Loads by an explicit key and reports messages in LclMsgLst, restoring the caller's list
		/// at the end. The elements are unboxed as int, long and long, so a boxed int passed for
		/// CapaCabId would throw InvalidCastException.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			A81FunId = (int)getParm(obj,0);
			A1511CapaCabId = (long)getParm(obj,1);
			A1512CapaLinId = (long)getParm(obj,2);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey44151( ) ;
			ScanKeyStart44151( ) ;
			// When no row exists the mode becomes INS and the reference lookups still run, so the
			// SDT receives the lookup values; a PrimaryKeyNotFound error is added before
			// returning.
			if ( RcdFound151 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC004416 */
				pr_default.execute(14, new Object[] {A81FunId});
				if ( (pr_default.getStatus(14) == 101) )
				{
					GX_msglist.addItem("No existe 'Funcionarios'.", "ForeignKeyNotFound", 1, "FUNID");
					AnyError = 1;
				}
				pr_default.close(14);
				/* Using cursor BC004412 */
				pr_default.execute(10, new Object[] {A1511CapaCabId});
				if ( (pr_default.getStatus(10) == 101) )
				{
					GX_msglist.addItem("No existe 'CapaCab'.", "ForeignKeyNotFound", 1, "CAPACABID");
					AnyError = 1;
				}
				A1570CapaCabNom = BC004412_A1570CapaCabNom[0];
				A1571CapaFecIni = BC004412_A1571CapaFecIni[0];
				n1571CapaFecIni = BC004412_n1571CapaFecIni[0];
				A1572CapaFecFin = BC004412_A1572CapaFecFin[0];
				n1572CapaFecFin = BC004412_n1572CapaFecFin[0];
				pr_default.close(10);
				/* Using cursor BC004413 */
				pr_default.execute(11, new Object[] {A1511CapaCabId, A1512CapaLinId});
				if ( (pr_default.getStatus(11) == 101) )
				{
					GX_msglist.addItem("No existe 'CapaLin'.", "ForeignKeyNotFound", 1, "CAPALINID");
					AnyError = 1;
				}
				A1515CurId = BC004413_A1515CurId[0];
				pr_default.close(11);
				/* Using cursor BC004414 */
				pr_default.execute(12, new Object[] {A1515CurId});
				if ( (pr_default.getStatus(12) == 101) )
				{
					GX_msglist.addItem("No existe 'CapaCurso'.", "ForeignKeyNotFound", 1, "CURID");
					AnyError = 1;
				}
				A1524CurNom = BC004414_A1524CurNom[0];
				A1528CurModalid = BC004414_A1528CurModalid[0];
				A1527CurInterno = BC004414_A1527CurInterno[0];
				pr_default.close(12);
			}
			else
			{
				// When the row exists the key becomes the Z snapshot and the mode becomes UPD, so
				// a later Save takes the update path.
				Gx_mode = "UPD";
				Z81FunId = A81FunId;
				Z1511CapaCabId = A1511CapaCabId;
				Z1512CapaLinId = A1512CapaLinId;
			}
			ZM44151( -1) ;
			OnLoadActions44151( ) ;
			// Pushes the loaded fields and mode into the SDT before cursor 13 is closed.
			AddRow44151( ) ;
			ScanKeyEnd44151( ) ;
			if ( RcdFound151 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Same flow as LoadKey, but the key comes from the bound SDT through RowToVars151 instead
		/// of from parameters.
		/// </summary>
		public void Load( )
		{
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			RowToVars151( bcplancapacitacion_EdFunCap, 0) ;
			ScanKeyStart44151( ) ;
			if ( RcdFound151 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC004416 */
				pr_default.execute(14, new Object[] {A81FunId});
				if ( (pr_default.getStatus(14) == 101) )
				{
					GX_msglist.addItem("No existe 'Funcionarios'.", "ForeignKeyNotFound", 1, "FUNID");
					AnyError = 1;
				}
				pr_default.close(14);
				/* Using cursor BC004412 */
				pr_default.execute(10, new Object[] {A1511CapaCabId});
				if ( (pr_default.getStatus(10) == 101) )
				{
					GX_msglist.addItem("No existe 'CapaCab'.", "ForeignKeyNotFound", 1, "CAPACABID");
					AnyError = 1;
				}
				A1570CapaCabNom = BC004412_A1570CapaCabNom[0];
				A1571CapaFecIni = BC004412_A1571CapaFecIni[0];
				n1571CapaFecIni = BC004412_n1571CapaFecIni[0];
				A1572CapaFecFin = BC004412_A1572CapaFecFin[0];
				n1572CapaFecFin = BC004412_n1572CapaFecFin[0];
				pr_default.close(10);
				/* Using cursor BC004413 */
				pr_default.execute(11, new Object[] {A1511CapaCabId, A1512CapaLinId});
				if ( (pr_default.getStatus(11) == 101) )
				{
					GX_msglist.addItem("No existe 'CapaLin'.", "ForeignKeyNotFound", 1, "CAPALINID");
					AnyError = 1;
				}
				A1515CurId = BC004413_A1515CurId[0];
				pr_default.close(11);
				/* Using cursor BC004414 */
				pr_default.execute(12, new Object[] {A1515CurId});
				if ( (pr_default.getStatus(12) == 101) )
				{
					GX_msglist.addItem("No existe 'CapaCurso'.", "ForeignKeyNotFound", 1, "CURID");
					AnyError = 1;
				}
				A1524CurNom = BC004414_A1524CurNom[0];
				A1528CurModalid = BC004414_A1528CurModalid[0];
				A1527CurInterno = BC004414_A1527CurInterno[0];
				pr_default.close(12);
			}
			else
			{
				Gx_mode = "UPD";
				Z81FunId = A81FunId;
				Z1511CapaCabId = A1511CapaCabId;
				Z1512CapaLinId = A1512CapaLinId;
			}
			ZM44151( -1) ;
			OnLoadActions44151( ) ;
			AddRow44151( ) ;
			ScanKeyEnd44151( ) ;
			if ( RcdFound151 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Decides between insert, update and delete from Gx_mode, whether the key exists (from
		/// GetKey44151), and whether the A key differs from the Z snapshot. INS always goes
		/// straight to Insert44151.
		/// </summary>
		protected void SaveImpl( )
		{
			nKeyPressed = 1;
			GetKey44151( ) ;
			if ( IsIns( ) )
			{
				/* Insert record */
				Insert44151( ) ;
			}
			else
			{
				// The row exists. A key that differs from its snapshot is put back and rejected,
				// because the key cannot be changed in place; otherwise DLT deletes and any other
				// mode updates.
				if ( RcdFound151 == 1 )
				{
					if ( ( A81FunId != Z81FunId ) || ( A1511CapaCabId != Z1511CapaCabId ) || ( A1512CapaLinId != Z1512CapaLinId ) )
					{
						A81FunId = Z81FunId;
						A1511CapaCabId = Z1511CapaCabId;
						A1512CapaLinId = Z1512CapaLinId;
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( IsDlt( ) )
					{
						delete( ) ;
						// AfterTrn runs here and again at the end of this method; the second call
						// finds trnEnded already 0 and only clears endTrnMsgTxt.
						AfterTrn( ) ;
					}
					else
					{
						Gx_mode = "UPD";
						/* Update record */
						Update44151( ) ;
					}
				}
				else
				{
					// The row is missing, so a delete is refused. For example, in UPD mode with
					// snapshot (1, 10, 2) and a new CapaLinId of 3 that does not exist, the key
					// differs and an error is raised instead of an insert.
					if ( IsDlt( ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( ( A81FunId != Z81FunId ) || ( A1511CapaCabId != Z1511CapaCabId ) || ( A1512CapaLinId != Z1512CapaLinId ) )
					{
						if ( IsUpd( ) )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
							AnyError = 1;
						}
						else
						{
							Gx_mode = "INS";
							/* Insert record */
							Insert44151( ) ;
						}
					}
					else
					{
						// The key is unchanged but the row is gone: in UPD this means it was
						// deleted since loading and is reported; any other mode inserts it.
						if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
							AnyError = 1;
						}
						else
						{
							Gx_mode = "INS";
							/* Insert record */
							Insert44151( ) ;
						}
					}
				}
			}
			AfterTrn( ) ;
		}

		/// <summary>
		/// The SDT's mode decides what SaveImpl does, and afterwards the fields and mode are copied
		/// back into the SDT, errors included.
		/// </summary>
		public void Save( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars151( bcplancapacitacion_EdFunCap, 1) ;
			SaveImpl( ) ;
			VarsToRow151( bcplancapacitacion_EdFunCap) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Forces INS whatever the SDT's mode is, and returns true only when AnyError stays 0.
		/// </summary>
		public bool Insert( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars151( bcplancapacitacion_EdFunCap, 1) ;
			Gx_mode = "INS";
			Insert44151( ) ;
			AfterTrn( ) ;
			VarsToRow151( bcplancapacitacion_EdFunCap) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// In UPD mode this is a normal save. In any other mode a second SdtEdFunCap loads the
		/// stored row, takes the changed fields from this SDT through UpdateDirties and saves; its
		/// messages, error flag and mode then replace this instance's own.
		/// </summary>
		protected void UpdateImpl( )
		{
			if ( IsUpd( ) )
			{
				SaveImpl( ) ;
			}
			else
			{
				SdtEdFunCap auxBC = new SdtEdFunCap(context);
				IGxSilentTrn auxTrn = ((GxSilentTrnSdt)auxBC).getTransaction();
				auxBC.Load(A81FunId, A1511CapaCabId, A1512CapaLinId);
				if ( auxTrn.Errors() == 0 )
				{
					auxBC.UpdateDirties(bcplancapacitacion_EdFunCap);
					((GxSilentTrnSdt)auxBC).Save();
				}
				LclMsgLst = auxTrn.GetMessages();
				AnyError = (short)(auxTrn.Errors());
				context.GX_msglist = LclMsgLst;
				// AfterTrn runs only if the second object saved without errors, so a failed update
				// leaves the mode unchanged.
				if ( auxTrn.Errors() == 0 )
				{
					Gx_mode = auxTrn.GetMode();
					AfterTrn( ) ;
				}
			}
		}

		public bool Update( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars151( bcplancapacitacion_EdFunCap, 1) ;
			UpdateImpl( ) ;
			VarsToRow151( bcplancapacitacion_EdFunCap) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Tries an insert first and falls back to an update only when the message read by
		/// getItemValue(1) is DuplicatePrimaryKey. Other failures, such as a missing CapaLin row,
		/// stop before the insert cursor runs, raise ForeignKeyNotFound and return false without
		/// trying an update.
		/// </summary>
		public bool InsertOrUpdate( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars151( bcplancapacitacion_EdFunCap, 1) ;
			Gx_mode = "INS";
			Insert44151( ) ;
			if ( AnyError == 1 )
			{
				if ( StringUtil.StrCmp(context.GX_msglist.getItemValue(1), "DuplicatePrimaryKey") == 0 )
				{
					AnyError = 0;
					// Errors and messages from the failed insert are cleared so that the update
					// result stands alone.
					context.GX_msglist.removeAllItems();
					UpdateImpl( ) ;
				}
			}
			else
			{
				AfterTrn( ) ;
			}
			VarsToRow151( bcplancapacitacion_EdFunCap) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Dry-run validation that follows the same decision table as SaveImpl but calls the
		/// *_Check methods, which write nothing. It then closes the cursors and calls
		/// context.RollbackDataStores before syncing the SDT.
		/// </summary>
		public void Check( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars151( bcplancapacitacion_EdFunCap, 0) ;
			nKeyPressed = 3;
			IsConfirmed = 0;
			GetKey44151( ) ;
			if ( RcdFound151 == 1 )
			{
				// An existing row in INS mode is rejected as DuplicatePrimaryKey without running
				// the reference checks.
				if ( IsIns( ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( ( A81FunId != Z81FunId ) || ( A1511CapaCabId != Z1511CapaCabId ) || ( A1512CapaLinId != Z1512CapaLinId ) )
				{
					A81FunId = Z81FunId;
					A1511CapaCabId = Z1511CapaCabId;
					A1512CapaLinId = Z1512CapaLinId;
					GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( IsDlt( ) )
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
				if ( ( A81FunId != Z81FunId ) || ( A1511CapaCabId != Z1511CapaCabId ) || ( A1512CapaLinId != Z1512CapaLinId ) )
				{
					Gx_mode = "INS";
					insert_Check( ) ;
				}
				else
				{
					if ( IsUpd( ) )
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
			pr_default.close(1);
			pr_default.close(14);
			pr_default.close(10);
			pr_default.close(11);
			pr_default.close(12);
			context.RollbackDataStores("plancapacitacion.edfuncap_bc",pr_default);
			VarsToRow151( bcplancapacitacion_EdFunCap) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Returns only 0 or 1, not a count; UpdateImpl copies this value into AnyError.
		/// </summary>
		public int Errors( )
		{
			if ( AnyError == 0 )
			{
				return (0) ;
			}
			return (1) ;
		}

		public GeneXus.Application.msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		public string GetMode( )
		{
			// Reads the mode from the SDT and overwrites Gx_mode, so the SDT's value wins.
			Gx_mode = bcplancapacitacion_EdFunCap.gxTpr_Mode;
			return Gx_mode ;
		}

		public void SetMode( string lMode )
		{
			Gx_mode = lMode;
			// Keeps the SDT's mode equal to Gx_mode.
			bcplancapacitacion_EdFunCap.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Binds a different SDT and defaults its empty mode to INS. With sdtToBc equal to 1 the
		/// current fields are written into it; any other value loads the fields from it. Passing
		/// the SDT already bound only applies the INS default.
		/// </summary>
		public void SetSDT( GxSilentTrnSdt sdt ,
							short sdtToBc )
		{
			if ( sdt != bcplancapacitacion_EdFunCap )
			{
				bcplancapacitacion_EdFunCap = (SdtEdFunCap)(sdt);
				if ( StringUtil.StrCmp(bcplancapacitacion_EdFunCap.gxTpr_Mode, "") == 0 )
				{
					bcplancapacitacion_EdFunCap.gxTpr_Mode = "INS";
				}
				if ( sdtToBc == 1 )
				{
					VarsToRow151( bcplancapacitacion_EdFunCap) ;
				}
				else
				{
					RowToVars151( bcplancapacitacion_EdFunCap, 1) ;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(bcplancapacitacion_EdFunCap.gxTpr_Mode, "") == 0 )
				{
					bcplancapacitacion_EdFunCap.gxTpr_Mode = "INS";
				}
			}
		}

		public void ReloadFromSDT( )
		{
			RowToVars151( bcplancapacitacion_EdFunCap, 1) ;
		}

		public void ForceCommitOnExit( )
		{
			mustCommit = true;
		}

		public SdtEdFunCap EdFunCap_BC
		{
			get {
				return bcplancapacitacion_EdFunCap ;
			}
		}

		public override void webExecute( )
		{
			// Only sets up the buffers and cursors; no transaction step runs here.
			createObjects();
			initialize();
		}

		protected override void createObjects( )
		{
		}

		protected void Process( )
		{
		}

		public override void cleanup( )
		{
			// Closes the cursors, then closes connections only when this instance created its own
			// context (IsMain).
			flushBuffer();
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
		}

		/// <summary>
		/// Closes the same cursors that Check closes: key read, FunId check and the three
		/// delete-time lookups.
		/// </summary>
		protected void CloseOpenCursors( )
		{
			pr_default.close(1);
			pr_default.close(14);
			pr_default.close(10);
			pr_default.close(11);
			pr_default.close(12);
		}

		public override void initialize( )
		{
			// Builds every single-element result buffer; each cursor fills element [0], which the
			// methods read straight after execute.
			scmdbuf = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			Gx_mode = "";
			endTrnMsgTxt = "";
			endTrnMsgCod = "";
			Z1570CapaCabNom = "";
			A1570CapaCabNom = "";
			Z1571CapaFecIni = DateTime.MinValue;
			A1571CapaFecIni = DateTime.MinValue;
			Z1572CapaFecFin = DateTime.MinValue;
			A1572CapaFecFin = DateTime.MinValue;
			Z1524CurNom = "";
			A1524CurNom = "";
			Z1528CurModalid = "";
			A1528CurModalid = "";
			BC00448_A1570CapaCabNom = new string[] {""} ;
			BC00448_A1571CapaFecIni = new DateTime[] {DateTime.MinValue} ;
			BC00448_n1571CapaFecIni = new bool[] {false} ;
			BC00448_A1572CapaFecFin = new DateTime[] {DateTime.MinValue} ;
			BC00448_n1572CapaFecFin = new bool[] {false} ;
			BC00448_A1524CurNom = new string[] {""} ;
			BC00448_A1528CurModalid = new string[] {""} ;
			BC00448_A1527CurInterno = new bool[] {false} ;
			BC00448_A81FunId = new int[1] ;
			BC00448_A1511CapaCabId = new long[1] ;
			BC00448_A1512CapaLinId = new long[1] ;
			BC00448_A1515CurId = new long[1] ;
			BC00444_A81FunId = new int[1] ;
			BC00445_A1570CapaCabNom = new string[] {""} ;
			BC00445_A1571CapaFecIni = new DateTime[] {DateTime.MinValue} ;
			BC00445_n1571CapaFecIni = new bool[] {false} ;
			BC00445_A1572CapaFecFin = new DateTime[] {DateTime.MinValue} ;
			BC00445_n1572CapaFecFin = new bool[] {false} ;
			BC00446_A1515CurId = new long[1] ;
			BC00447_A1524CurNom = new string[] {""} ;
			BC00447_A1528CurModalid = new string[] {""} ;
			BC00447_A1527CurInterno = new bool[] {false} ;
			BC00449_A81FunId = new int[1] ;
			BC00449_A1511CapaCabId = new long[1] ;
			BC00449_A1512CapaLinId = new long[1] ;
			BC00443_A81FunId = new int[1] ;
			BC00443_A1511CapaCabId = new long[1] ;
			BC00443_A1512CapaLinId = new long[1] ;
			sMode151 = "";
			BC00442_A81FunId = new int[1] ;
			BC00442_A1511CapaCabId = new long[1] ;
			BC00442_A1512CapaLinId = new long[1] ;
			BC004412_A1570CapaCabNom = new string[] {""} ;
			BC004412_A1571CapaFecIni = new DateTime[] {DateTime.MinValue} ;
			BC004412_n1571CapaFecIni = new bool[] {false} ;
			BC004412_A1572CapaFecFin = new DateTime[] {DateTime.MinValue} ;
			BC004412_n1572CapaFecFin = new bool[] {false} ;
			BC004413_A1515CurId = new long[1] ;
			BC004414_A1524CurNom = new string[] {""} ;
			BC004414_A1528CurModalid = new string[] {""} ;
			BC004414_A1527CurInterno = new bool[] {false} ;
			BC004415_A1570CapaCabNom = new string[] {""} ;
			BC004415_A1571CapaFecIni = new DateTime[] {DateTime.MinValue} ;
			BC004415_n1571CapaFecIni = new bool[] {false} ;
			BC004415_A1572CapaFecFin = new DateTime[] {DateTime.MinValue} ;
			BC004415_n1572CapaFecFin = new bool[] {false} ;
			BC004415_A1524CurNom = new string[] {""} ;
			BC004415_A1528CurModalid = new string[] {""} ;
			BC004415_A1527CurInterno = new bool[] {false} ;
			BC004415_A81FunId = new int[1] ;
			BC004415_A1511CapaCabId = new long[1] ;
			BC004415_A1512CapaLinId = new long[1] ;
			BC004415_A1515CurId = new long[1] ;
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			BC004416_A81FunId = new int[1] ;
			// These two providers are built with empty buffer lists, and no method in this class
			// runs a cursor on them.
			pr_tellavio_master = new DataStoreProvider(context, new plancapacitacion.edfuncap_bc__tellavio_master(),
				new Object[][] {
				}
			);
			pr_master = new DataStoreProvider(context, new plancapacitacion.edfuncap_bc__master(),
				new Object[][] {
				}
			);
			// The buffer lists are positional: entry n belongs to cursor n, from 0 to 14. Entries
			// 8 and 9 are empty because the insert and delete return no columns, and reordering
			// the entries would fill the wrong arrays.
			pr_default = new DataStoreProvider(context, new plancapacitacion.edfuncap_bc__default(),
				new Object[][] {
					new Object[] {
					BC00442_A81FunId, BC00442_A1511CapaCabId, BC00442_A1512CapaLinId
					}
					, new Object[] {
					BC00443_A81FunId, BC00443_A1511CapaCabId, BC00443_A1512CapaLinId
					}
					, new Object[] {
					BC00444_A81FunId
					}
					, new Object[] {
					BC00445_A1570CapaCabNom, BC00445_A1571CapaFecIni, BC00445_n1571CapaFecIni, BC00445_A1572CapaFecFin, BC00445_n1572CapaFecFin
					}
					, new Object[] {
					BC00446_A1515CurId
					}
					, new Object[] {
					BC00447_A1524CurNom, BC00447_A1528CurModalid, BC00447_A1527CurInterno
					}
					, new Object[] {
					BC00448_A1570CapaCabNom, BC00448_A1571CapaFecIni, BC00448_n1571CapaFecIni, BC00448_A1572CapaFecFin, BC00448_n1572CapaFecFin, BC00448_A1524CurNom, BC00448_A1528CurModalid, BC00448_A1527CurInterno, BC00448_A81FunId, BC00448_A1511CapaCabId,
					BC00448_A1512CapaLinId, BC00448_A1515CurId
					}
					, new Object[] {
					BC00449_A81FunId, BC00449_A1511CapaCabId, BC00449_A1512CapaLinId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC004412_A1570CapaCabNom, BC004412_A1571CapaFecIni, BC004412_n1571CapaFecIni, BC004412_A1572CapaFecFin, BC004412_n1572CapaFecFin
					}
					, new Object[] {
					BC004413_A1515CurId
					}
					, new Object[] {
					BC004414_A1524CurNom, BC004414_A1528CurModalid, BC004414_A1527CurInterno
					}
					, new Object[] {
					BC004415_A1570CapaCabNom, BC004415_A1571CapaFecIni, BC004415_n1571CapaFecIni, BC004415_A1572CapaFecFin, BC004415_n1572CapaFecFin, BC004415_A1524CurNom, BC004415_A1528CurModalid, BC004415_A1527CurInterno, BC004415_A81FunId, BC004415_A1511CapaCabId,
					BC004415_A1512CapaLinId, BC004415_A1515CurId
					}
					, new Object[] {
					BC004416_A81FunId
					}
				}
			);
			// INITTRN and standaloneNotModal are empty in this class but keep their place after
			// the buffers are built.
			INITTRN();
			standaloneNotModal( ) ;
		}

		/// <summary>
		/// Explicit interface property so callers that hold an IGxSilentTrn can read or replace the
		/// context.
		/// </summary>
		GeneXus.Application.IGxContext IGxSilentTrn.context
		{
			get {
				return context ;
			}
			set {
				context = value;
			}
		}

		/// <summary>
		/// 1 while Save, Insert, Update or InsertOrUpdate runs and after a passing CONFIRM_440; 0
		/// during Check.
		/// </summary>
		private short IsConfirmed ;
		private short IsModified ;
		/// <summary>
		/// Error gate shared by every step: 0 means continue, 1 means a message was added and later
		/// steps are skipped.
		/// </summary>
		private short AnyError ;
		private short nKeyPressed ;
		private short GX_JID ;
		/// <summary>
		/// 1 when the last key lookup found a row, 0 otherwise; SaveImpl, Check and LoadKey branch
		/// on it.
		/// </summary>
		private short RcdFound151 ;
		private short nIsDirty_151 ;
		/// <summary>
		/// Set to 1 by EndLevel44151 on success and reset by AfterTrn once the message is posted.
		/// </summary>
		private int trnEnded ;
		/// <summary>
		/// Z fields hold the value as last loaded or saved; comparing the Z key with the A key
		/// shows whether the caller changed the key.
		/// </summary>
		private int Z81FunId ;
		private int A81FunId ;
		private long Z1511CapaCabId ;
		private long A1511CapaCabId ;
		private long Z1512CapaLinId ;
		private long A1512CapaLinId ;
		private long Z1515CurId ;
		private long A1515CurId ;
		private string scmdbuf ;
		private string PreviousTooltip ;
		private string PreviousCaption ;
		/// <summary>
		/// Current operation: INS, UPD, DLT or DSP; methods that switch it briefly keep the old
		/// value in sMode151.
		/// </summary>
		private string Gx_mode ;
		private string endTrnMsgTxt ;
		private string endTrnMsgCod ;
		private string Z1570CapaCabNom ;
		private string A1570CapaCabNom ;
		private string Z1524CurNom ;
		private string A1524CurNom ;
		private string Z1528CurModalid ;
		private string A1528CurModalid ;
		private string sMode151 ;
		private DateTime Z1571CapaFecIni ;
		private DateTime A1571CapaFecIni ;
		private DateTime Z1572CapaFecFin ;
		private DateTime A1572CapaFecFin ;
		private bool Z1527CurInterno ;
		private bool A1527CurInterno ;
		/// <summary>
		/// Null flags for the two dates, read from and written to the SDT as the _N properties.
		/// </summary>
		private bool n1571CapaFecIni ;
		private bool n1572CapaFecFin ;
		private bool mustCommit ;
		/// <summary>
		/// The SDT that the public methods read from and write back to; SetSDT replaces it.
		/// </summary>
		private SdtEdFunCap bcplancapacitacion_EdFunCap ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Runs the cursors numbered 0 to 14 that the methods above execute and close.
		/// </summary>
		private IDataStoreProvider pr_default ;
		private string[] BC00448_A1570CapaCabNom ;
		private DateTime[] BC00448_A1571CapaFecIni ;
		private bool[] BC00448_n1571CapaFecIni ;
		private DateTime[] BC00448_A1572CapaFecFin ;
		private bool[] BC00448_n1572CapaFecFin ;
		private string[] BC00448_A1524CurNom ;
		private string[] BC00448_A1528CurModalid ;
		private bool[] BC00448_A1527CurInterno ;
		private int[] BC00448_A81FunId ;
		private long[] BC00448_A1511CapaCabId ;
		private long[] BC00448_A1512CapaLinId ;
		private long[] BC00448_A1515CurId ;
		private int[] BC00444_A81FunId ;
		private string[] BC00445_A1570CapaCabNom ;
		private DateTime[] BC00445_A1571CapaFecIni ;
		private bool[] BC00445_n1571CapaFecIni ;
		private DateTime[] BC00445_A1572CapaFecFin ;
		private bool[] BC00445_n1572CapaFecFin ;
		private long[] BC00446_A1515CurId ;
		private string[] BC00447_A1524CurNom ;
		private string[] BC00447_A1528CurModalid ;
		private bool[] BC00447_A1527CurInterno ;
		private int[] BC00449_A81FunId ;
		private long[] BC00449_A1511CapaCabId ;
		private long[] BC00449_A1512CapaLinId ;
		private int[] BC00443_A81FunId ;
		private long[] BC00443_A1511CapaCabId ;
		private long[] BC00443_A1512CapaLinId ;
		private int[] BC00442_A81FunId ;
		private long[] BC00442_A1511CapaCabId ;
		private long[] BC00442_A1512CapaLinId ;
		private string[] BC004412_A1570CapaCabNom ;
		private DateTime[] BC004412_A1571CapaFecIni ;
		private bool[] BC004412_n1571CapaFecIni ;
		private DateTime[] BC004412_A1572CapaFecFin ;
		private bool[] BC004412_n1572CapaFecFin ;
		private long[] BC004413_A1515CurId ;
		private string[] BC004414_A1524CurNom ;
		private string[] BC004414_A1528CurModalid ;
		private bool[] BC004414_A1527CurInterno ;
		private string[] BC004415_A1570CapaCabNom ;
		private DateTime[] BC004415_A1571CapaFecIni ;
		private bool[] BC004415_n1571CapaFecIni ;
		private DateTime[] BC004415_A1572CapaFecFin ;
		private bool[] BC004415_n1572CapaFecFin ;
		private string[] BC004415_A1524CurNom ;
		private string[] BC004415_A1528CurModalid ;
		private bool[] BC004415_A1527CurInterno ;
		private int[] BC004415_A81FunId ;
		private long[] BC004415_A1511CapaCabId ;
		private long[] BC004415_A1512CapaLinId ;
		private long[] BC004415_A1515CurId ;
		/// <summary>
		/// BackMsgLst keeps the caller's message list while LclMsgLst collects this call's
		/// messages; GetMessages returns LclMsgLst.
		/// </summary>
		private msglist BackMsgLst ;
		private msglist LclMsgLst ;
		private int[] BC004416_A81FunId ;
		private IDataStoreProvider pr_tellavio_master ;
		private IDataStoreProvider pr_master ;
	}

}
