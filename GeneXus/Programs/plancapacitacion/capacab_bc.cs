/*
 * Runs CapaCab header rows through a transaction with no screen: callers attach an SdtCapaCab,
 * call Load, LoadKey, Save, Insert, Update, InsertOrUpdate or Check, and then read Errors and
 * GetMessages. Each public entry point copies the SDT into three sets of fields: A fields (current
 * values), Z fields (values as last read) and n flags (null markers). RowToVars158 does that copy,
 * the insert, update or delete pipeline then runs against numbered cursors on pr_default, and
 * VarsToRow158 copies everything back. Gx_mode (INS, UPD, DLT, DSP) steers each pipeline, and the
 * Z snapshot is what CheckOptimisticConcurrency4B158 compares with the stored row. Messages
 * collect in LclMsgLst while the caller's list is parked in BackMsgLst, and initialize must run
 * before any data call because it creates the cursor buffers, message lists and providers.
 */
using System;
using System.Diagnostics;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Db;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Programs;
using GeneXus.Procedure;
using GeneXus.Management;
using GeneXus.Metadata;
using GeneXus.Utils;
using System.Xml.Serialization;
namespace GeneXus.Programs.plancapacitacion {
	/// <summary>
	/// Implements IGxSilentTrn, so other code, such as the auxiliary transaction in UpdateImpl, can
	/// drive it through Errors, GetMessages, GetMode and SetMode.
	/// </summary>
	public class capacab_bc : GeneXus.Http.GXHttpHandler, GeneXus.Utils.IGxSilentTrn
	{
		/// <summary>
		/// The public write entry points set IsConfirmed to 1, and Check and insert_Check set it
		/// back to 0; CONFIRM_4B0 sets it to 1 only when validation left AnyError at 0.
		/// </summary>
		short IsConfirmed ;
		short IsModified ;
		/// <summary>
		/// Every step checks AnyError before it goes on; a failing step sets it to 1, later steps
		/// are skipped, and Errors() reports it as 0 or 1.
		/// </summary>
		short AnyError ;
		short nKeyPressed ;
		short GX_JID ;
		/// <summary>
		/// Records whether the last read found a row (1) or not (0); GetKey4B158, getByPrimaryKey,
		/// Load4B158 and the scan routines set it.
		/// </summary>
		short RcdFound158 ;
		short nIsDirty_158 ;
		/// <summary>
		/// EndLevel4B158 sets this to 1 on a clean finish, and AfterTrn consumes it and resets it.
		/// </summary>
		int trnEnded ;
		/// <summary>
		/// Z fields hold the values as last read or as passed in the SDT's _Z members; A fields
		/// hold the current values that go to the database.
		/// </summary>
		long Z1511CapaCabId ;
		long A1511CapaCabId ;
		decimal Z1575CapaAvance ;
		decimal A1575CapaAvance ;
		/// <summary>
		/// Scratch value passed by ref to kpi_avance, so the result can be copied back into
		/// A1575CapaAvance.
		/// </summary>
		decimal GXt_decimal1 ;
		String scmdbuf ;
		String PreviousTooltip ;
		String PreviousCaption ;
		String Gx_mode ;
		String endTrnMsgTxt ;
		String endTrnMsgCod ;
		String Z1570CapaCabNom ;
		String A1570CapaCabNom ;
		String Z1578CabOrigen ;
		String A1578CabOrigen ;
		/// <summary>
		/// Saves Gx_mode while a read switches to DSP for a moment, so the caller's mode can be
		/// restored afterwards.
		/// </summary>
		String sMode158 ;
		DateTime Z1579CabFecCrea ;
		DateTime A1579CabFecCrea ;
		DateTime Z1580CabFecUltM ;
		DateTime A1580CabFecUltM ;
		DateTime Z1571CapaFecIni ;
		DateTime A1571CapaFecIni ;
		DateTime Z1572CapaFecFin ;
		DateTime A1572CapaFecFin ;
		DateTime Z1577CapaFecMax ;
		DateTime A1577CapaFecMax ;
		/// <summary>
		/// The n flags travel with the nullable columns into the insert and update cursors and into
		/// the SDT's _N members.
		/// </summary>
		bool n1571CapaFecIni ;
		bool n1572CapaFecFin ;
		bool n1577CapaFecMax ;
		bool n1578CabOrigen ;
		bool n1579CabFecCrea ;
		bool n1580CabFecUltM ;
		bool Gx_longc ;
		bool mustCommit ;
		/// <summary>
		/// The SDT this transaction reads from and writes back to; SetSDT sets it and CapaCab_BC
		/// exposes it.
		/// </summary>
		SdtCapaCab bcplancapacitacion_CapaCab ;
		IGxDataStore dsTELLAVIO_MASTER ;
		IGxDataStore dsMaster ;
		IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element output buffers for the cursors; the provider built in initialize fills
		/// element 0 on each read, and each array is bound to a cursor slot by its position in that
		/// constructor.
		/// </summary>
		private long[] BC004B4_A1511CapaCabId ;
		private String[] BC004B4_A1570CapaCabNom ;
		private DateTime[] BC004B4_A1571CapaFecIni ;
		private bool[] BC004B4_n1571CapaFecIni ;
		private DateTime[] BC004B4_A1572CapaFecFin ;
		private bool[] BC004B4_n1572CapaFecFin ;
		private DateTime[] BC004B4_A1577CapaFecMax ;
		private bool[] BC004B4_n1577CapaFecMax ;
		private String[] BC004B4_A1578CabOrigen ;
		private bool[] BC004B4_n1578CabOrigen ;
		private DateTime[] BC004B4_A1579CabFecCrea ;
		private bool[] BC004B4_n1579CabFecCrea ;
		private DateTime[] BC004B4_A1580CabFecUltM ;
		private bool[] BC004B4_n1580CabFecUltM ;
		private long[] BC004B5_A1511CapaCabId ;
		private long[] BC004B3_A1511CapaCabId ;
		private String[] BC004B3_A1570CapaCabNom ;
		private DateTime[] BC004B3_A1571CapaFecIni ;
		private bool[] BC004B3_n1571CapaFecIni ;
		private DateTime[] BC004B3_A1572CapaFecFin ;
		private bool[] BC004B3_n1572CapaFecFin ;
		private DateTime[] BC004B3_A1577CapaFecMax ;
		private bool[] BC004B3_n1577CapaFecMax ;
		private String[] BC004B3_A1578CabOrigen ;
		private bool[] BC004B3_n1578CabOrigen ;
		private DateTime[] BC004B3_A1579CabFecCrea ;
		private bool[] BC004B3_n1579CabFecCrea ;
		private DateTime[] BC004B3_A1580CabFecUltM ;
		private bool[] BC004B3_n1580CabFecUltM ;
		private long[] BC004B2_A1511CapaCabId ;
		private String[] BC004B2_A1570CapaCabNom ;
		private DateTime[] BC004B2_A1571CapaFecIni ;
		private bool[] BC004B2_n1571CapaFecIni ;
		private DateTime[] BC004B2_A1572CapaFecFin ;
		private bool[] BC004B2_n1572CapaFecFin ;
		private DateTime[] BC004B2_A1577CapaFecMax ;
		private bool[] BC004B2_n1577CapaFecMax ;
		private String[] BC004B2_A1578CabOrigen ;
		private bool[] BC004B2_n1578CabOrigen ;
		private DateTime[] BC004B2_A1579CabFecCrea ;
		private bool[] BC004B2_n1579CabFecCrea ;
		private DateTime[] BC004B2_A1580CabFecUltM ;
		private bool[] BC004B2_n1580CabFecUltM ;
		private long[] BC004B9_A1511CapaCabId ;
		private long[] BC004B9_A1512CapaLinId ;
		private long[] BC004B10_A1511CapaCabId ;
		private String[] BC004B10_A1570CapaCabNom ;
		private DateTime[] BC004B10_A1571CapaFecIni ;
		private bool[] BC004B10_n1571CapaFecIni ;
		private DateTime[] BC004B10_A1572CapaFecFin ;
		private bool[] BC004B10_n1572CapaFecFin ;
		private DateTime[] BC004B10_A1577CapaFecMax ;
		private bool[] BC004B10_n1577CapaFecMax ;
		private String[] BC004B10_A1578CabOrigen ;
		private bool[] BC004B10_n1578CabOrigen ;
		private DateTime[] BC004B10_A1579CabFecCrea ;
		private bool[] BC004B10_n1579CabFecCrea ;
		private DateTime[] BC004B10_A1580CabFecUltM ;
		private bool[] BC004B10_n1580CabFecUltM ;
		/// <summary>
		/// BackMsgLst parks the caller's message list while LclMsgLst collects this transaction's
		/// messages; each public method swaps the two at its start and end.
		/// </summary>
		private msglist BackMsgLst ;
		private msglist LclMsgLst ;
		private IDataStoreProvider pr_tellavio_master ;
		private IDataStoreProvider pr_master ;
		/// <summary>
		/// This constructor creates its own context and sets IsMain, so cleanup closes the
		/// connections; the overload below shares a caller's context and leaves the connections
		/// open.
		/// </summary>
		public capacab_bc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public capacab_bc( IGxContext context )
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
		/// Reads the SDT into the fields, clears every non-key value and its snapshot, writes the
		/// result back to the SDT, and then sets Gx_mode to INS. The SDT's mode member keeps the
		/// mode it had when it was read.
		/// </summary>
		public void GetInsDefault( )
		{
			ReadRow4B158( ) ;
			standaloneNotModal( ) ;
			InitializeNonKey4B158( ) ;
			standaloneModal( ) ;
			AddRow4B158( ) ;
			Gx_mode = "INS";
		}

		/// <summary>
		/// Runs after a pipeline. When EndLevel4B158 marked success, it posts the stored success
		/// text. After a successful insert it switches to UPD and copies the key into
		/// Z1511CapaCabId, so a following Save updates the same row instead of inserting it again.
		/// endTrnMsgTxt is cleared in every case.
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
					Z1511CapaCabId = A1511CapaCabId;
					SetMode( "UPD") ;
				}
			}
			endTrnMsgTxt = "";
		}

		public override String ToString( )
		{
			return "" ;
		}

		public GeneXus.Utils.GxContentInfo GetContentInfo( )
		{
			return (GeneXus.Utils.GxContentInfo)(null) ;
		}

		public bool Reindex( )
		{
			return true ;
		}

		/// <summary>
		/// Validation used by Check. A delete runs only the reference check in
		/// OnDeleteControls4B158; other modes run the range checks. IsConfirmed becomes 1 when no
		/// error was raised.
		/// </summary>
		protected void CONFIRM_4B0( )
		{
			BeforeValidate4B158( ) ;
			if ( AnyError == 0 )
			{
				if ( IsDlt( ) )
				{
					OnDeleteControls4B158( ) ;
				}
				else
				{
					CheckExtendedTable4B158( ) ;
					if ( AnyError == 0 )
					{
					}
					CloseExtendedTableCursors4B158( ) ;
				}
			}
			if ( AnyError == 0 )
			{
				IsConfirmed = 1;
			}
		}

		/// <summary>
		/// Copies current values into the Z snapshot. JID 7 or 0 copies every non-key field,
		/// including CapaAvance, but not the key; JID -7 copies the key and the stored columns but
		/// not CapaAvance. getByPrimaryKey calls it with 7 before it overwrites A from the cursor,
		/// Load4B158 calls it with -7 after reading, and Insert4B158 calls it with 0 before its
		/// checks.
		/// </summary>
		protected void ZM4B158( short GX_JID )
		{
			if ( ( GX_JID == 7 ) || ( GX_JID == 0 ) )
			{
				Z1570CapaCabNom = A1570CapaCabNom;
				Z1571CapaFecIni = A1571CapaFecIni;
				Z1572CapaFecFin = A1572CapaFecFin;
				Z1577CapaFecMax = A1577CapaFecMax;
				Z1578CabOrigen = A1578CabOrigen;
				Z1579CabFecCrea = A1579CabFecCrea;
				Z1580CabFecUltM = A1580CabFecUltM;
				Z1575CapaAvance = A1575CapaAvance;
			}
			if ( GX_JID == -7 )
			{
				Z1511CapaCabId = A1511CapaCabId;
				Z1570CapaCabNom = A1570CapaCabNom;
				Z1571CapaFecIni = A1571CapaFecIni;
				Z1572CapaFecFin = A1572CapaFecFin;
				Z1577CapaFecMax = A1577CapaFecMax;
				Z1578CabOrigen = A1578CabOrigen;
				Z1579CabFecCrea = A1579CabFecCrea;
				Z1580CabFecUltM = A1580CabFecUltM;
			}
		}

		protected void standaloneNotModal( )
		{
		}

		protected void standaloneModal( )
		{
		}

		/// <summary>
		/// Cursor slot 2 (BC004B4) reads the row for A1511CapaCabId, and any status other than 101
		/// counts as found. CapaAvance is refreshed afterwards even when no row came back.
		/// </summary>
		protected void Load4B158( )
		{
			/* Using cursor BC004B4 */
			pr_default.execute(2, new Object[] {A1511CapaCabId});
			if ( (pr_default.getStatus(2) != 101) )
			{
				RcdFound158 = 1;
				A1570CapaCabNom = BC004B4_A1570CapaCabNom[0];
				A1571CapaFecIni = BC004B4_A1571CapaFecIni[0];
				n1571CapaFecIni = BC004B4_n1571CapaFecIni[0];
				A1572CapaFecFin = BC004B4_A1572CapaFecFin[0];
				n1572CapaFecFin = BC004B4_n1572CapaFecFin[0];
				A1577CapaFecMax = BC004B4_A1577CapaFecMax[0];
				n1577CapaFecMax = BC004B4_n1577CapaFecMax[0];
				A1578CabOrigen = BC004B4_A1578CabOrigen[0];
				n1578CabOrigen = BC004B4_n1578CabOrigen[0];
				A1579CabFecCrea = BC004B4_A1579CabFecCrea[0];
				n1579CabFecCrea = BC004B4_n1579CabFecCrea[0];
				A1580CabFecUltM = BC004B4_A1580CabFecUltM[0];
				n1580CabFecUltM = BC004B4_n1580CabFecUltM[0];
				ZM4B158( -7) ;
			}
			pr_default.close(2);
			OnLoadActions4B158( ) ;
		}

		/// <summary>
		/// CapaAvance is never passed to the insert or update cursors. It is filled here by running
		/// kpi_avance with the key and taking the value it returns through the ref argument.
		/// </summary>
		protected void OnLoadActions4B158( )
		{
			GXt_decimal1 = A1575CapaAvance;
			new kpi_avance(context ).execute( ref  A1511CapaCabId, ref  GXt_decimal1) ;
			A1575CapaAvance = GXt_decimal1;
		}

		/// <summary>
		/// Sets nIsDirty_158 to 1, recomputes CapaAvance, then range-checks each date field. A
		/// field equal to DateTime.MinValue counts as empty and passes; any other value must not be
		/// earlier than 1753-01-01. All five checks always run, so one call can add several
		/// messages.
		/// </summary>
		protected void CheckExtendedTable4B158( )
		{
			nIsDirty_158 = 0;
			standaloneModal( ) ;
			nIsDirty_158 = 1;
			GXt_decimal1 = A1575CapaAvance;
			new kpi_avance(context ).execute( ref  A1511CapaCabId, ref  GXt_decimal1) ;
			A1575CapaAvance = GXt_decimal1;
			// Date-only fields are compared after ResetTime strips the time of day. For example, a
			// start date of 1700-05-02 fails and adds an OutOfRange message, while 1753-01-01
			// passes.
			if ( ! ( (DateTime.MinValue==A1571CapaFecIni) || ( DateTimeUtil.ResetTime ( A1571CapaFecIni ) >= DateTimeUtil.ResetTime ( context.localUtil.YMDToD( 1753, 1, 1) ) ) ) )
			{
				GX_msglist.addItem("Campo Fecha de inicio fuera de rango", "OutOfRange", 1, "");
				AnyError = 1;
			}
			if ( ! ( (DateTime.MinValue==A1572CapaFecFin) || ( DateTimeUtil.ResetTime ( A1572CapaFecFin ) >= DateTimeUtil.ResetTime ( context.localUtil.YMDToD( 1753, 1, 1) ) ) ) )
			{
				GX_msglist.addItem("Campo Fecha de fin fuera de rango", "OutOfRange", 1, "");
				AnyError = 1;
			}
			if ( ! ( (DateTime.MinValue==A1577CapaFecMax) || ( DateTimeUtil.ResetTime ( A1577CapaFecMax ) >= DateTimeUtil.ResetTime ( context.localUtil.YMDToD( 1753, 1, 1) ) ) ) )
			{
				GX_msglist.addItem("Campo Fecha maxima fuera de rango", "OutOfRange", 1, "");
				AnyError = 1;
			}
			// The two timestamp fields keep their time and are compared with midnight of
			// 1753-01-01, so 1753-01-01 00:00:00 passes.
			if ( ! ( (DateTime.MinValue==A1579CabFecCrea) || (A1579CabFecCrea >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0)) ) )
			{
				GX_msglist.addItem("Campo Fecha creacion registro fuera de rango", "OutOfRange", 1, "");
				AnyError = 1;
			}
			if ( ! ( (DateTime.MinValue==A1580CabFecUltM) || (A1580CabFecUltM >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0)) ) )
			{
				GX_msglist.addItem("Campo Fecha ultima modificacion registro fuera de rango", "OutOfRange", 1, "");
				AnyError = 1;
			}
		}

		protected void CloseExtendedTableCursors4B158( )
		{
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Checks only that the key exists, via cursor slot 3 (BC004B5); it sets RcdFound158 and
		/// changes no non-key field.
		/// </summary>
		protected void GetKey4B158( )
		{
			/* Using cursor BC004B5 */
			pr_default.execute(3, new Object[] {A1511CapaCabId});
			if ( (pr_default.getStatus(3) != 101) )
			{
				RcdFound158 = 1;
			}
			else
			{
				RcdFound158 = 0;
			}
			pr_default.close(3);
		}

		/// <summary>
		/// Reads the full row through cursor slot 1 (BC004B3). When found, it copies the row into
		/// A, sets Z1511CapaCabId, and runs Load4B158 under DSP mode, which reads the row again and
		/// snapshots it with ZM4B158(-7). When missing, the non-key fields are cleared. Gx_mode is
		/// restored in both branches.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC004B3 */
			pr_default.execute(1, new Object[] {A1511CapaCabId});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM4B158( 7) ;
				RcdFound158 = 1;
				A1511CapaCabId = BC004B3_A1511CapaCabId[0];
				A1570CapaCabNom = BC004B3_A1570CapaCabNom[0];
				A1571CapaFecIni = BC004B3_A1571CapaFecIni[0];
				n1571CapaFecIni = BC004B3_n1571CapaFecIni[0];
				A1572CapaFecFin = BC004B3_A1572CapaFecFin[0];
				n1572CapaFecFin = BC004B3_n1572CapaFecFin[0];
				A1577CapaFecMax = BC004B3_A1577CapaFecMax[0];
				n1577CapaFecMax = BC004B3_n1577CapaFecMax[0];
				A1578CabOrigen = BC004B3_A1578CabOrigen[0];
				n1578CabOrigen = BC004B3_n1578CabOrigen[0];
				A1579CabFecCrea = BC004B3_A1579CabFecCrea[0];
				n1579CabFecCrea = BC004B3_n1579CabFecCrea[0];
				A1580CabFecUltM = BC004B3_A1580CabFecUltM[0];
				n1580CabFecUltM = BC004B3_n1580CabFecUltM[0];
				Z1511CapaCabId = A1511CapaCabId;
				sMode158 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load4B158( ) ;
				// If loading raised an error, the row is treated as not found and its non-key
				// values are wiped.
				if ( AnyError == 1 )
				{
					RcdFound158 = 0;
					InitializeNonKey4B158( ) ;
				}
				Gx_mode = sMode158;
			}
			else
			{
				RcdFound158 = 0;
				InitializeNonKey4B158( ) ;
				sMode158 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Gx_mode = sMode158;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Sets the mode from whether the row exists (INS when missing, UPD when present) before
		/// the full read.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey4B158( ) ;
			if ( RcdFound158 == 0 )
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
		/// Validates without writing: CONFIRM_4B0 may set IsConfirmed to 1, and it is reset to 0
		/// right after. update_Check and delete_Check run this same routine, and the mode picks the
		/// branch inside it.
		/// </summary>
		protected void insert_Check( )
		{
			CONFIRM_4B0( ) ;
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
		/// Skipped in INS mode. Cursor slot 0 (BC004B2) rereads the stored row, and status 103 is
		/// reported as RecordIsLocked. Otherwise a missing row (status 101), or any difference
		/// between the Z snapshot and the stored name, origin or date-only fields (compared by
		/// day), raises RecordWasChanged. The cursor stays open here; EndLevel4B158 closes it
		/// later.
		/// </summary>
		protected void CheckOptimisticConcurrency4B158( )
		{
			if ( ! IsIns( ) )
			{
				/* Using cursor BC004B2 */
				pr_default.execute(0, new Object[] {A1511CapaCabId});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"CapaCab"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					Gx_longc = false;
					if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z1570CapaCabNom, BC004B2_A1570CapaCabNom[0]) != 0 ) || ( DateTimeUtil.ResetTime ( Z1571CapaFecIni ) != DateTimeUtil.ResetTime ( BC004B2_A1571CapaFecIni[0] ) ) || ( DateTimeUtil.ResetTime ( Z1572CapaFecFin ) != DateTimeUtil.ResetTime ( BC004B2_A1572CapaFecFin[0] ) ) || ( DateTimeUtil.ResetTime ( Z1577CapaFecMax ) != DateTimeUtil.ResetTime ( BC004B2_A1577CapaFecMax[0] ) ) || ( StringUtil.StrCmp(Z1578CabOrigen, BC004B2_A1578CabOrigen[0]) != 0 ) )
					{
						Gx_longc = true;
					}
					// Timestamps are compared exactly, so a change of even one second in the
					// creation or last-modified time counts as a conflict.
					if ( Gx_longc || ( Z1579CabFecCrea != BC004B2_A1579CabFecCrea[0] ) || ( Z1580CabFecUltM != BC004B2_A1580CabFecUltM[0] ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"CapaCab"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
					else
					{
					}
				}
			}
		}

		/// <summary>
		/// Insert pipeline: validate, check ranges, snapshot with ZM4B158(0), run the concurrency
		/// check (skipped in INS), then write through cursor slot 4 with each nullable column
		/// preceded by its n flag. A write status of 1 is reported as DuplicatePrimaryKey, which
		/// InsertOrUpdate relies on. The CapaCab cache entry is marked updated after every write
		/// attempt, whether or not it succeeded.
		/// </summary>
		protected void Insert4B158( )
		{
			BeforeValidate4B158( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable4B158( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM4B158( 0) ;
				CheckOptimisticConcurrency4B158( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm4B158( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert4B158( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC004B6 */
							pr_default.execute(4, new Object[] {A1511CapaCabId, A1570CapaCabNom, n1571CapaFecIni, A1571CapaFecIni, n1572CapaFecFin, A1572CapaFecFin, n1577CapaFecMax, A1577CapaFecMax, n1578CabOrigen, A1578CabOrigen, n1579CabFecCrea, A1579CabFecCrea, n1580CabFecUltM, A1580CabFecUltM});
							pr_default.close(4);
							dsDefault.SmartCacheProvider.SetUpdated("CapaCab") ;
							if ( (pr_default.getStatus(4) == 1) )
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
					// When a check failed, the stored row is loaded back into the fields.
					Load4B158( ) ;
				}
				EndLevel4B158( ) ;
			}
			CloseExtendedTableCursors4B158( ) ;
		}

		/// <summary>
		/// Update pipeline, in the same order as insert. Cursor slot 5 receives the non-key values
		/// first and the key last. Status 103 adds RecordIsLocked, and because AnyError is then
		/// set, the generic unexpected-error message is added as well. On success getByPrimaryKey
		/// rereads the row, so the fields and the Z snapshot match what is stored.
		/// </summary>
		protected void Update4B158( )
		{
			BeforeValidate4B158( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable4B158( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency4B158( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm4B158( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate4B158( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC004B7 */
							pr_default.execute(5, new Object[] {A1570CapaCabNom, n1571CapaFecIni, A1571CapaFecIni, n1572CapaFecFin, A1572CapaFecFin, n1577CapaFecMax, A1577CapaFecMax, n1578CabOrigen, A1578CabOrigen, n1579CabFecCrea, A1579CabFecCrea, n1580CabFecUltM, A1580CabFecUltM, A1511CapaCabId});
							pr_default.close(5);
							dsDefault.SmartCacheProvider.SetUpdated("CapaCab") ;
							if ( (pr_default.getStatus(5) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"CapaCab"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate4B158( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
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
				EndLevel4B158( ) ;
			}
			CloseExtendedTableCursors4B158( ) ;
		}

		protected void DeferredUpdate4B158( )
		{
		}

		/// <summary>
		/// Delete pipeline: forces DLT, checks concurrency, refuses when CapaLin rows reference the
		/// key, then deletes through cursor slot 6. EndLevel4B158 runs with DLT forced, and Gx_mode
		/// is restored afterwards.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			BeforeValidate4B158( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency4B158( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls4B158( ) ;
				AfterConfirm4B158( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete4B158( ) ;
					if ( AnyError == 0 )
					{
						/* No cascading delete specified. */
						/* Using cursor BC004B8 */
						pr_default.execute(6, new Object[] {A1511CapaCabId});
						pr_default.close(6);
						dsDefault.SmartCacheProvider.SetUpdated("CapaCab") ;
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
			sMode158 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel4B158( ) ;
			Gx_mode = sMode158;
		}

		/// <summary>
		/// Recomputes CapaAvance, then cursor slot 7 (BC004B9) looks for CapaLin rows with this
		/// CapaCabId. Any row found blocks the delete with CannotDeleteReferencedRecord.
		/// </summary>
		protected void OnDeleteControls4B158( )
		{
			standaloneModal( ) ;
			if ( AnyError == 0 )
			{
				GXt_decimal1 = A1575CapaAvance;
				new kpi_avance(context ).execute( ref  A1511CapaCabId, ref  GXt_decimal1) ;
				A1575CapaAvance = GXt_decimal1;
			}
			if ( AnyError == 0 )
			{
				/* Using cursor BC004B9 */
				pr_default.execute(7, new Object[] {A1511CapaCabId});
				if ( (pr_default.getStatus(7) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"CapaLin"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(7);
			}
		}

		/// <summary>
		/// Shared ending for the pipelines. It closes cursor 0, which
		/// CheckOptimisticConcurrency4B158 left open (it is not opened in INS), sets trnEnded on
		/// success for AfterTrn, and resets IsModified. On error it clears wjLoc and nUserReturn on
		/// the context.
		/// </summary>
		protected void EndLevel4B158( )
		{
			if ( ! IsIns( ) )
			{
				pr_default.close(0);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete4B158( ) ;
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
		/// Opens cursor slot 8 (BC004B10) for the key and copies the first row. The cursor stays
		/// open until ScanKeyEnd4B158, so ScanKeyNext4B158 can keep reading. RcdFound158 is reset
		/// before the status is checked.
		/// </summary>
		public void ScanKeyStart4B158( )
		{
			/* Scan By routine */
			/* Using cursor BC004B10 */
			pr_default.execute(8, new Object[] {A1511CapaCabId});
			RcdFound158 = 0;
			if ( (pr_default.getStatus(8) != 101) )
			{
				RcdFound158 = 1;
				A1511CapaCabId = BC004B10_A1511CapaCabId[0];
				A1570CapaCabNom = BC004B10_A1570CapaCabNom[0];
				A1571CapaFecIni = BC004B10_A1571CapaFecIni[0];
				n1571CapaFecIni = BC004B10_n1571CapaFecIni[0];
				A1572CapaFecFin = BC004B10_A1572CapaFecFin[0];
				n1572CapaFecFin = BC004B10_n1572CapaFecFin[0];
				A1577CapaFecMax = BC004B10_A1577CapaFecMax[0];
				n1577CapaFecMax = BC004B10_n1577CapaFecMax[0];
				A1578CabOrigen = BC004B10_A1578CabOrigen[0];
				n1578CabOrigen = BC004B10_n1578CabOrigen[0];
				A1579CabFecCrea = BC004B10_A1579CabFecCrea[0];
				n1579CabFecCrea = BC004B10_n1579CabFecCrea[0];
				A1580CabFecUltM = BC004B10_A1580CabFecUltM[0];
				n1580CabFecUltM = BC004B10_n1580CabFecUltM[0];
			}
		}

		protected void ScanKeyNext4B158( )
		{
			/* Scan next routine */
			pr_default.readNext(8);
			RcdFound158 = 0;
			ScanKeyLoad4B158( ) ;
		}

		/// <summary>
		/// Copies the current cursor-8 row under DSP mode; RcdFound158 stays 0 when the read has
		/// passed the last row.
		/// </summary>
		protected void ScanKeyLoad4B158( )
		{
			sMode158 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(8) != 101) )
			{
				RcdFound158 = 1;
				A1511CapaCabId = BC004B10_A1511CapaCabId[0];
				A1570CapaCabNom = BC004B10_A1570CapaCabNom[0];
				A1571CapaFecIni = BC004B10_A1571CapaFecIni[0];
				n1571CapaFecIni = BC004B10_n1571CapaFecIni[0];
				A1572CapaFecFin = BC004B10_A1572CapaFecFin[0];
				n1572CapaFecFin = BC004B10_n1572CapaFecFin[0];
				A1577CapaFecMax = BC004B10_A1577CapaFecMax[0];
				n1577CapaFecMax = BC004B10_n1577CapaFecMax[0];
				A1578CabOrigen = BC004B10_A1578CabOrigen[0];
				n1578CabOrigen = BC004B10_n1578CabOrigen[0];
				A1579CabFecCrea = BC004B10_A1579CabFecCrea[0];
				n1579CabFecCrea = BC004B10_n1579CabFecCrea[0];
				A1580CabFecUltM = BC004B10_A1580CabFecUltM[0];
				n1580CabFecUltM = BC004B10_n1580CabFecUltM[0];
			}
			Gx_mode = sMode158;
		}

		protected void ScanKeyEnd4B158( )
		{
			pr_default.close(8);
		}

		protected void AfterConfirm4B158( )
		{
			/* After Confirm Rules */
		}

		protected void BeforeInsert4B158( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate4B158( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete4B158( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete4B158( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate4B158( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes4B158( )
		{
		}

		protected void send_integrity_lvl_hashes4B158( )
		{
		}

		/// <summary>
		/// AddRow4B158 writes the fields into the SDT, and ReadRow4B158 reads them back from it.
		/// </summary>
		protected void AddRow4B158( )
		{
			VarsToRow158( bcplancapacitacion_CapaCab) ;
		}

		protected void ReadRow4B158( )
		{
			RowToVars158( bcplancapacitacion_CapaCab, 1) ;
		}

		/// <summary>
		/// Resets every non-key value, null flag and snapshot. The key, Z1511CapaCabId and
		/// Z1575CapaAvance are left untouched.
		/// </summary>
		protected void InitializeNonKey4B158( )
		{
			A1575CapaAvance = 0;
			A1570CapaCabNom = "";
			A1571CapaFecIni = DateTime.MinValue;
			n1571CapaFecIni = false;
			A1572CapaFecFin = DateTime.MinValue;
			n1572CapaFecFin = false;
			A1577CapaFecMax = DateTime.MinValue;
			n1577CapaFecMax = false;
			A1578CabOrigen = "";
			n1578CabOrigen = false;
			A1579CabFecCrea = DateTime.MinValue;
			n1579CabFecCrea = false;
			A1580CabFecUltM = DateTime.MinValue;
			n1580CabFecUltM = false;
			Z1570CapaCabNom = "";
			Z1571CapaFecIni = DateTime.MinValue;
			Z1572CapaFecFin = DateTime.MinValue;
			Z1577CapaFecMax = DateTime.MinValue;
			Z1578CabOrigen = "";
			Z1579CabFecCrea = DateTime.MinValue;
			Z1580CabFecUltM = DateTime.MinValue;
		}

		/// <summary>
		/// Same as InitializeNonKey4B158, plus clearing the key to 0.
		/// </summary>
		protected void InitAll4B158( )
		{
			A1511CapaCabId = 0;
			InitializeNonKey4B158( ) ;
		}

		protected void StandaloneModalInsert( )
		{
		}

		/// <summary>
		/// The mode tests compare Gx_mode with StrCmp against the fixed codes INS, DLT, UPD and
		/// DSP; an empty mode matches none of them.
		/// </summary>
		protected bool IsIns( )
		{
			return (StringUtil.StrCmp(Gx_mode, "INS")==0 ? true : false) ;
		}

		protected bool IsDlt( )
		{
			return (StringUtil.StrCmp(Gx_mode, "DLT")==0 ? true : false) ;
		}

		protected bool IsUpd( )
		{
			return (StringUtil.StrCmp(Gx_mode, "UPD")==0 ? true : false) ;
		}

		protected bool IsDsp( )
		{
			return (StringUtil.StrCmp(Gx_mode, "DSP")==0 ? true : false) ;
		}

		/// <summary>
		/// Copies current values, the Z snapshot and the null flags into the SDT; Convert.ToInt16
		/// turns each null flag into 0 or 1. The mode is written both first and last.
		/// </summary>
		public void VarsToRow158( SdtCapaCab obj158 )
		{
			obj158.gxTpr_Mode = Gx_mode;
			obj158.gxTpr_Capaavance = A1575CapaAvance;
			obj158.gxTpr_Capacabnom = A1570CapaCabNom;
			obj158.gxTpr_Capafecini = A1571CapaFecIni;
			obj158.gxTpr_Capafecfin = A1572CapaFecFin;
			obj158.gxTpr_Capafecmax = A1577CapaFecMax;
			obj158.gxTpr_Caborigen = A1578CabOrigen;
			obj158.gxTpr_Cabfeccreacion = A1579CabFecCrea;
			obj158.gxTpr_Cabfecultmodif = A1580CabFecUltM;
			obj158.gxTpr_Capacabid = A1511CapaCabId;
			obj158.gxTpr_Capacabid_Z = Z1511CapaCabId;
			obj158.gxTpr_Capacabnom_Z = Z1570CapaCabNom;
			obj158.gxTpr_Capafecini_Z = Z1571CapaFecIni;
			obj158.gxTpr_Capafecfin_Z = Z1572CapaFecFin;
			obj158.gxTpr_Capafecmax_Z = Z1577CapaFecMax;
			obj158.gxTpr_Capaavance_Z = Z1575CapaAvance;
			obj158.gxTpr_Caborigen_Z = Z1578CabOrigen;
			obj158.gxTpr_Cabfeccreacion_Z = Z1579CabFecCrea;
			obj158.gxTpr_Cabfecultmodif_Z = Z1580CabFecUltM;
			obj158.gxTpr_Capafecini_N = (short)(Convert.ToInt16(n1571CapaFecIni));
			obj158.gxTpr_Capafecfin_N = (short)(Convert.ToInt16(n1572CapaFecFin));
			obj158.gxTpr_Capafecmax_N = (short)(Convert.ToInt16(n1577CapaFecMax));
			obj158.gxTpr_Caborigen_N = (short)(Convert.ToInt16(n1578CabOrigen));
			obj158.gxTpr_Cabfeccreacion_N = (short)(Convert.ToInt16(n1579CabFecCrea));
			obj158.gxTpr_Cabfecultmodif_N = (short)(Convert.ToInt16(n1580CabFecUltM));
			obj158.gxTpr_Mode = Gx_mode;
		}

		public void KeyVarsToRow158( SdtCapaCab obj158 )
		{
			obj158.gxTpr_Capacabid = A1511CapaCabId;
		}

		/// <summary>
		/// Reverse of VarsToRow158. The n flags are first set to false and then overwritten from
		/// the SDT's _N members, so the SDT decides them in the end, with any nonzero _N counting
		/// as null.
		/// </summary>
		public void RowToVars158( SdtCapaCab obj158 ,
									int forceLoad )
		{
			Gx_mode = obj158.gxTpr_Mode;
			A1575CapaAvance = obj158.gxTpr_Capaavance;
			A1570CapaCabNom = obj158.gxTpr_Capacabnom;
			A1571CapaFecIni = obj158.gxTpr_Capafecini;
			n1571CapaFecIni = false;
			A1572CapaFecFin = obj158.gxTpr_Capafecfin;
			n1572CapaFecFin = false;
			A1577CapaFecMax = obj158.gxTpr_Capafecmax;
			n1577CapaFecMax = false;
			A1578CabOrigen = obj158.gxTpr_Caborigen;
			n1578CabOrigen = false;
			A1579CabFecCrea = obj158.gxTpr_Cabfeccreacion;
			n1579CabFecCrea = false;
			A1580CabFecUltM = obj158.gxTpr_Cabfecultmodif;
			n1580CabFecUltM = false;
			A1511CapaCabId = obj158.gxTpr_Capacabid;
			Z1511CapaCabId = obj158.gxTpr_Capacabid_Z;
			Z1570CapaCabNom = obj158.gxTpr_Capacabnom_Z;
			Z1571CapaFecIni = obj158.gxTpr_Capafecini_Z;
			Z1572CapaFecFin = obj158.gxTpr_Capafecfin_Z;
			Z1577CapaFecMax = obj158.gxTpr_Capafecmax_Z;
			Z1575CapaAvance = obj158.gxTpr_Capaavance_Z;
			Z1578CabOrigen = obj158.gxTpr_Caborigen_Z;
			Z1579CabFecCrea = obj158.gxTpr_Cabfeccreacion_Z;
			Z1580CabFecUltM = obj158.gxTpr_Cabfecultmodif_Z;
			n1571CapaFecIni = (bool)(Convert.ToBoolean(obj158.gxTpr_Capafecini_N));
			n1572CapaFecFin = (bool)(Convert.ToBoolean(obj158.gxTpr_Capafecfin_N));
			n1577CapaFecMax = (bool)(Convert.ToBoolean(obj158.gxTpr_Capafecmax_N));
			n1578CabOrigen = (bool)(Convert.ToBoolean(obj158.gxTpr_Caborigen_N));
			n1579CabFecCrea = (bool)(Convert.ToBoolean(obj158.gxTpr_Cabfeccreacion_N));
			n1580CabFecUltM = (bool)(Convert.ToBoolean(obj158.gxTpr_Cabfecultmodif_N));
			Gx_mode = obj158.gxTpr_Mode;
		}

		/// <summary>
		/// Loads by an explicit key taken from obj[0], which is cast to long, so the element must
		/// be a boxed long. The mode becomes UPD when the scan finds the row and INS when it does
		/// not. In both cases the fields are snapshotted, CapaAvance is computed and the SDT is
		/// refreshed; a missing row also adds PrimaryKeyNotFound and sets the error flag.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			A1511CapaCabId = (long)getParm(obj,0);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey4B158( ) ;
			ScanKeyStart4B158( ) ;
			if ( RcdFound158 == 0 )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
				Z1511CapaCabId = A1511CapaCabId;
			}
			ZM4B158( -7) ;
			OnLoadActions4B158( ) ;
			AddRow4B158( ) ;
			ScanKeyEnd4B158( ) ;
			if ( RcdFound158 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Same as LoadKey, but the key comes from the attached SDT. removeAllItems runs before the
		/// swap here, so it empties the list the context holds at that moment rather than
		/// LclMsgLst.
		/// </summary>
		public void Load( )
		{
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			RowToVars158( bcplancapacitacion_CapaCab, 0) ;
			ScanKeyStart4B158( ) ;
			if ( RcdFound158 == 0 )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
				Z1511CapaCabId = A1511CapaCabId;
			}
			ZM4B158( -7) ;
			OnLoadActions4B158( ) ;
			AddRow4B158( ) ;
			ScanKeyEnd4B158( ) ;
			if ( RcdFound158 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Chooses the action from the mode and whether the row exists. INS always tries an insert.
		/// With key 5 found and Z 5, UPD updates and DLT deletes. With key 5 found and Z 4, the
		/// call is refused and the key is reset to 4. With key 5 missing and Z 5, UPD reports the
		/// record as deleted and other non-DLT modes insert. With key 5 missing and Z 4, it inserts
		/// unless the mode is UPD. A missing row in DLT is refused.
		/// </summary>
		protected void SaveImpl( )
		{
			nKeyPressed = 1;
			GetKey4B158( ) ;
			if ( IsIns( ) )
			{
				Insert4B158( ) ;
			}
			else
			{
				if ( RcdFound158 == 1 )
				{
					if ( A1511CapaCabId != Z1511CapaCabId )
					{
						A1511CapaCabId = Z1511CapaCabId;
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( IsDlt( ) )
					{
						delete( ) ;
						AfterTrn( ) ;
					}
					else
					{
						Gx_mode = "UPD";
						Update4B158( ) ;
					}
				}
				else
				{
					if ( IsDlt( ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else
					{
						if ( A1511CapaCabId != Z1511CapaCabId )
						{
							if ( IsUpd( ) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							else
							{
								Gx_mode = "INS";
								Insert4B158( ) ;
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
								Insert4B158( ) ;
							}
						}
					}
				}
			}
			AfterTrn( ) ;
		}

		/// <summary>
		/// Public save: swaps in the local message list, copies the SDT into the fields, runs
		/// SaveImpl, and writes the outcome back to the SDT, including any mode AfterTrn switched
		/// to.
		/// </summary>
		public void Save( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars158( bcplancapacitacion_CapaCab, 1) ;
			SaveImpl( ) ;
			VarsToRow158( bcplancapacitacion_CapaCab) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Forces INS whatever the SDT's mode is, and reports success as AnyError == 0.
		/// </summary>
		public bool Insert( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars158( bcplancapacitacion_CapaCab, 1) ;
			Gx_mode = "INS";
			Insert4B158( ) ;
			AfterTrn( ) ;
			VarsToRow158( bcplancapacitacion_CapaCab) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// In UPD mode this is a normal save. In any other mode, a second SdtCapaCab is loaded by
		/// the current key, this SDT is passed to its UpdateDirties, and it is saved. This
		/// transaction then takes over that object's messages and error count, and on success its
		/// mode.
		/// </summary>
		protected void UpdateImpl( )
		{
			if ( IsUpd( ) )
			{
				SaveImpl( ) ;
			}
			else
			{
				SdtCapaCab auxBC = new SdtCapaCab(context) ;
				IGxSilentTrn auxTrn = auxBC.getTransaction() ;
				auxBC.Load(A1511CapaCabId);
				if ( auxTrn.Errors() == 0 )
				{
					auxBC.UpdateDirties(bcplancapacitacion_CapaCab);
					auxBC.Save();
				}
				LclMsgLst = auxTrn.GetMessages();
				AnyError = (short)(auxTrn.Errors());
				context.GX_msglist = LclMsgLst;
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
			RowToVars158( bcplancapacitacion_CapaCab, 1) ;
			UpdateImpl( ) ;
			VarsToRow158( bcplancapacitacion_CapaCab) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Tries an insert first. Only when the message at index 1 carries the code
		/// DuplicatePrimaryKey does it clear the messages and error and fall back to UpdateImpl;
		/// any other insert failure is returned as it is.
		/// </summary>
		public bool InsertOrUpdate( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars158( bcplancapacitacion_CapaCab, 1) ;
			Gx_mode = "INS";
			Insert4B158( ) ;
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
			VarsToRow158( bcplancapacitacion_CapaCab) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Dry run of Save's decision tree that calls the *_Check routines instead of writing, with
		/// nKeyPressed 3 and IsConfirmed 0. Before copying the fields back, it closes cursor 1 and
		/// rolls back the data stores for pr_default.
		/// </summary>
		public void Check( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars158( bcplancapacitacion_CapaCab, 0) ;
			nKeyPressed = 3;
			IsConfirmed = 0;
			GetKey4B158( ) ;
			if ( RcdFound158 == 1 )
			{
				if ( IsIns( ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else
				{
					if ( A1511CapaCabId != Z1511CapaCabId )
					{
						A1511CapaCabId = Z1511CapaCabId;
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
			}
			else
			{
				if ( A1511CapaCabId != Z1511CapaCabId )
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
			context.RollbackDataStores("plancapacitacion.capacab_bc",pr_default);
			VarsToRow158( bcplancapacitacion_CapaCab) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Turns AnyError into 0 or 1.
		/// </summary>
		public int Errors( )
		{
			if ( AnyError == 0 )
			{
				return 0 ;
			}
			return 1 ;
		}

		public GeneXus.Application.msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		/// <summary>
		/// Reads the mode from the SDT and overwrites Gx_mode, so the SDT's mode takes precedence
		/// over the field.
		/// </summary>
		public String GetMode( )
		{
			Gx_mode = bcplancapacitacion_CapaCab.gxTpr_Mode;
			return Gx_mode ;
		}

		/// <summary>
		/// Keeps Gx_mode and the SDT's mode in step; AfterTrn uses this to switch to UPD after an
		/// insert.
		/// </summary>
		public void SetMode( String lMode )
		{
			Gx_mode = lMode;
			bcplancapacitacion_CapaCab.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Attaching a different SDT sets an empty mode to INS. With sdtToBc equal to 1, the
		/// current fields are written into the new SDT; otherwise the fields are loaded from it.
		/// Passing the SDT that is already attached only fills in an empty mode.
		/// </summary>
		public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
							short sdtToBc )
		{
			if ( sdt != bcplancapacitacion_CapaCab )
			{
				bcplancapacitacion_CapaCab = (SdtCapaCab)(sdt);
				if ( StringUtil.StrCmp(bcplancapacitacion_CapaCab.gxTpr_Mode, "") == 0 )
				{
					bcplancapacitacion_CapaCab.gxTpr_Mode = "INS";
				}
				if ( sdtToBc == 1 )
				{
					VarsToRow158( bcplancapacitacion_CapaCab) ;
				}
				else
				{
					RowToVars158( bcplancapacitacion_CapaCab, 1) ;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(bcplancapacitacion_CapaCab.gxTpr_Mode, "") == 0 )
				{
					bcplancapacitacion_CapaCab.gxTpr_Mode = "INS";
				}
			}
		}

		public void ReloadFromSDT( )
		{
			RowToVars158( bcplancapacitacion_CapaCab, 1) ;
		}

		public void ForceCommitOnExit( )
		{
			mustCommit = true;
		}

		public SdtCapaCab CapaCab_BC
		{
			get {
				return bcplancapacitacion_CapaCab ;
			}

		}

		/// <summary>
		/// As an HTTP entry point this only prepares state through createObjects and initialize; no
		/// row is read or written here.
		/// </summary>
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
		/// Flushes output and closes cursor slot 1. It closes the context's connections only when
		/// this instance created the context (IsMain).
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

		protected void CloseOpenCursors( )
		{
			pr_default.close(1);
		}

		/// <summary>
		/// Creates everything the data methods need: string fields, one-element cursor buffers,
		/// both message lists and the three providers. It must run before any Load, Save or Check
		/// call, because pr_default and LclMsgLst are assigned only here.
		/// </summary>
		public override void initialize( )
		{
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
			Z1577CapaFecMax = DateTime.MinValue;
			A1577CapaFecMax = DateTime.MinValue;
			Z1578CabOrigen = "";
			A1578CabOrigen = "";
			Z1579CabFecCrea = (DateTime)(DateTime.MinValue);
			A1579CabFecCrea = (DateTime)(DateTime.MinValue);
			Z1580CabFecUltM = (DateTime)(DateTime.MinValue);
			A1580CabFecUltM = (DateTime)(DateTime.MinValue);
			BC004B4_A1511CapaCabId = new long[1] ;
			BC004B4_A1570CapaCabNom = new String[] {""} ;
			BC004B4_A1571CapaFecIni = new DateTime[] {DateTime.MinValue} ;
			BC004B4_n1571CapaFecIni = new bool[] {false} ;
			BC004B4_A1572CapaFecFin = new DateTime[] {DateTime.MinValue} ;
			BC004B4_n1572CapaFecFin = new bool[] {false} ;
			BC004B4_A1577CapaFecMax = new DateTime[] {DateTime.MinValue} ;
			BC004B4_n1577CapaFecMax = new bool[] {false} ;
			BC004B4_A1578CabOrigen = new String[] {""} ;
			BC004B4_n1578CabOrigen = new bool[] {false} ;
			BC004B4_A1579CabFecCrea = new DateTime[] {DateTime.MinValue} ;
			BC004B4_n1579CabFecCrea = new bool[] {false} ;
			BC004B4_A1580CabFecUltM = new DateTime[] {DateTime.MinValue} ;
			BC004B4_n1580CabFecUltM = new bool[] {false} ;
			BC004B5_A1511CapaCabId = new long[1] ;
			BC004B3_A1511CapaCabId = new long[1] ;
			BC004B3_A1570CapaCabNom = new String[] {""} ;
			BC004B3_A1571CapaFecIni = new DateTime[] {DateTime.MinValue} ;
			BC004B3_n1571CapaFecIni = new bool[] {false} ;
			BC004B3_A1572CapaFecFin = new DateTime[] {DateTime.MinValue} ;
			BC004B3_n1572CapaFecFin = new bool[] {false} ;
			BC004B3_A1577CapaFecMax = new DateTime[] {DateTime.MinValue} ;
			BC004B3_n1577CapaFecMax = new bool[] {false} ;
			BC004B3_A1578CabOrigen = new String[] {""} ;
			BC004B3_n1578CabOrigen = new bool[] {false} ;
			BC004B3_A1579CabFecCrea = new DateTime[] {DateTime.MinValue} ;
			BC004B3_n1579CabFecCrea = new bool[] {false} ;
			BC004B3_A1580CabFecUltM = new DateTime[] {DateTime.MinValue} ;
			BC004B3_n1580CabFecUltM = new bool[] {false} ;
			sMode158 = "";
			BC004B2_A1511CapaCabId = new long[1] ;
			BC004B2_A1570CapaCabNom = new String[] {""} ;
			BC004B2_A1571CapaFecIni = new DateTime[] {DateTime.MinValue} ;
			BC004B2_n1571CapaFecIni = new bool[] {false} ;
			BC004B2_A1572CapaFecFin = new DateTime[] {DateTime.MinValue} ;
			BC004B2_n1572CapaFecFin = new bool[] {false} ;
			BC004B2_A1577CapaFecMax = new DateTime[] {DateTime.MinValue} ;
			BC004B2_n1577CapaFecMax = new bool[] {false} ;
			BC004B2_A1578CabOrigen = new String[] {""} ;
			BC004B2_n1578CabOrigen = new bool[] {false} ;
			BC004B2_A1579CabFecCrea = new DateTime[] {DateTime.MinValue} ;
			BC004B2_n1579CabFecCrea = new bool[] {false} ;
			BC004B2_A1580CabFecUltM = new DateTime[] {DateTime.MinValue} ;
			BC004B2_n1580CabFecUltM = new bool[] {false} ;
			BC004B9_A1511CapaCabId = new long[1] ;
			BC004B9_A1512CapaLinId = new long[1] ;
			BC004B10_A1511CapaCabId = new long[1] ;
			BC004B10_A1570CapaCabNom = new String[] {""} ;
			BC004B10_A1571CapaFecIni = new DateTime[] {DateTime.MinValue} ;
			BC004B10_n1571CapaFecIni = new bool[] {false} ;
			BC004B10_A1572CapaFecFin = new DateTime[] {DateTime.MinValue} ;
			BC004B10_n1572CapaFecFin = new bool[] {false} ;
			BC004B10_A1577CapaFecMax = new DateTime[] {DateTime.MinValue} ;
			BC004B10_n1577CapaFecMax = new bool[] {false} ;
			BC004B10_A1578CabOrigen = new String[] {""} ;
			BC004B10_n1578CabOrigen = new bool[] {false} ;
			BC004B10_A1579CabFecCrea = new DateTime[] {DateTime.MinValue} ;
			BC004B10_n1579CabFecCrea = new bool[] {false} ;
			BC004B10_A1580CabFecUltM = new DateTime[] {DateTime.MinValue} ;
			BC004B10_n1580CabFecUltM = new bool[] {false} ;
			BackMsgLst = new GeneXus.Application.msglist();
			LclMsgLst = new GeneXus.Application.msglist();
			pr_tellavio_master = new DataStoreProvider(context, new capacab_bc__tellavio_master(),
				new Object[][]
				{
				}
			);
			pr_master = new DataStoreProvider(context, new capacab_bc__master(),
				new Object[][]
				{
				}
			);
			// Each inner array's position is the cursor slot that execute uses: 0 BC004B2
			// (concurrency read), 1 BC004B3 (full read), 2 BC004B4 (reload), 3 BC004B5 (key
			// check), 4 to 6 empty (insert, update and delete return no row), 7 BC004B9 (CapaLin
			// reference), 8 BC004B10 (scan). Reordering them would bind reads to the wrong
			// buffers.
			pr_default = new DataStoreProvider(context, new capacab_bc__default(),
				new Object[][]
				{
					new Object[] {
					BC004B2_A1511CapaCabId, BC004B2_A1570CapaCabNom, BC004B2_A1571CapaFecIni, BC004B2_n1571CapaFecIni, BC004B2_A1572CapaFecFin, BC004B2_n1572CapaFecFin, BC004B2_A1577CapaFecMax, BC004B2_n1577CapaFecMax, BC004B2_A1578CabOrigen, BC004B2_n1578CabOrigen,
					BC004B2_A1579CabFecCrea, BC004B2_n1579CabFecCrea, BC004B2_A1580CabFecUltM, BC004B2_n1580CabFecUltM
					}
					, new Object[] {
					BC004B3_A1511CapaCabId, BC004B3_A1570CapaCabNom, BC004B3_A1571CapaFecIni, BC004B3_n1571CapaFecIni, BC004B3_A1572CapaFecFin, BC004B3_n1572CapaFecFin, BC004B3_A1577CapaFecMax, BC004B3_n1577CapaFecMax, BC004B3_A1578CabOrigen, BC004B3_n1578CabOrigen,
					BC004B3_A1579CabFecCrea, BC004B3_n1579CabFecCrea, BC004B3_A1580CabFecUltM, BC004B3_n1580CabFecUltM
					}
					, new Object[] {
					BC004B4_A1511CapaCabId, BC004B4_A1570CapaCabNom, BC004B4_A1571CapaFecIni, BC004B4_n1571CapaFecIni, BC004B4_A1572CapaFecFin, BC004B4_n1572CapaFecFin, BC004B4_A1577CapaFecMax, BC004B4_n1577CapaFecMax, BC004B4_A1578CabOrigen, BC004B4_n1578CabOrigen,
					BC004B4_A1579CabFecCrea, BC004B4_n1579CabFecCrea, BC004B4_A1580CabFecUltM, BC004B4_n1580CabFecUltM
					}
					, new Object[] {
					BC004B5_A1511CapaCabId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC004B9_A1511CapaCabId, BC004B9_A1512CapaLinId
					}
					, new Object[] {
					BC004B10_A1511CapaCabId, BC004B10_A1570CapaCabNom, BC004B10_A1571CapaFecIni, BC004B10_n1571CapaFecIni, BC004B10_A1572CapaFecFin, BC004B10_n1572CapaFecFin, BC004B10_A1577CapaFecMax, BC004B10_n1577CapaFecMax, BC004B10_A1578CabOrigen, BC004B10_n1578CabOrigen,
					BC004B10_A1579CabFecCrea, BC004B10_n1579CabFecCrea, BC004B10_A1580CabFecUltM, BC004B10_n1580CabFecUltM
					}
				}
			);
			INITTRN();
			standaloneNotModal();
		}

		/// <summary>
		/// Explicit interface property, so callers holding an IGxSilentTrn can read or replace the
		/// context.
		/// </summary>
		GeneXus.Application.IGxContext GeneXus.Utils.IGxSilentTrn.context
		{
			get {
				return context ;
			}

			set {
				context = value;
			}

		}

	}

}
