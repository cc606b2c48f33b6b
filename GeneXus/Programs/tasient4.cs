/*
 * Drives a web form page, a session-aware GXDataArea whose fields back a header record keyed by
 * A30AsiId and two grids whose rows are counted under the suffixes 30 and 92. A request enters
 * through execute or webExecute, which creates the radio and combo controls once. INITTRN then
 * reads the first URL parameter and either answers a self-contained Ajax call and returns, or
 * prepares the full page: session cookie, key, controls, meta tags and focus. Only when no error
 * was flagged and Ajax call mode is off does webExecute hand rendering to the master page, and
 * cleanup runs last. Draw renders the controls after adjusting buttons, enabled state and
 * captions.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.Metadata;
using GeneXus.WebControls;
namespace GeneXus.Programs
{
	public partial class tasient4 : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		private bool entryPointCalled;
		/// <summary>
		/// First request parameter after DecryptAjaxCall; INITTRN compares it with the Ajax command
		/// names to choose how the request is served.
		/// </summary>
		private string gxfirstwebparm;
		/// <summary>
		/// Raw copy of the first parameter taken before decryption; the plain page branch puts it
		/// back, so later code sees the value as it arrived.
		/// </summary>
		private string gxfirstwebparm_bkp;
		/// <summary>
		/// Records whether JS output was on before it is turned off for SPA requests, so it is
		/// turned back on only if it had been on.
		/// </summary>
		private bool toggleJsOutput;
		private short Z33AsiLin;
		private short Z50AsiUltCorL;
		private short nRcdDeleted_6;
		private short nRcdExists_6;
		private short nIsMod_6;
		private short Z45AsiCorLin;
		private short Z28ConId;
		private short nRcdDeleted_7;
		private short nRcdExists_7;
		private short nIsMod_7;
		/// <summary>
		/// Set to 1 when an Ajax validity check in INITTRN fails; webExecute then skips the master
		/// page and goes straight to cleanup.
		/// </summary>
		private short GxWebError;
		private short A28ConId;
		private short gxcookieaux;
		private short IsConfirmed;
		private short IsModified;
		private short AnyError;
		private short nKeyPressed;
		/// <summary>
		/// While this is zero, webExecute calls createObjects and initialize before it handles the
		/// request.
		/// </summary>
		private short initialized;
		private short subGrid1_Backcolorstyle;
		private short subGrid1_Borderwidth;
		private short A33AsiLin;
		private short A50AsiUltCorL;
		private short subGrid1_Allowselection;
		private short subGrid1_Allowhovering;
		private short subGrid1_Allowcollapsing;
		private short subGrid1_Collapsed;
		private short nBlankRcdCount6;
		private short RcdFound6;
		private short nBlankRcdUsr6;
		private short RcdFound7;
		private short A45AsiCorLin;
		private short GX_JID;
		private short RcdFound5;
		private short nIsDirty_5;
		private short Gx_BScreen;
		private short nIsDirty_6;
		private short nIsDirty_7;
		private short subGrid1_Backstyle;
		private short subGrid2_Backcolorstyle;
		private short subGrid2_Allowselection;
		private short subGrid2_Allowhovering;
		private short subGrid2_Allowcollapsing;
		private short subGrid2_Collapsed;
		private short nBlankRcdCount7;
		private short nBlankRcdUsr7;
		private short subGrid2_Backstyle;
		private short gxajaxcallmode;
		private int Z30AsiId;
		/// <summary>
		/// Row count and current row index of Grid1; the gxajaxNewRow_Grid1 call reads both from
		/// request parameters before it builds a new row.
		/// </summary>
		private int nRC_GXsfl_30;
		private int nGXsfl_30_idx=1;
		/// <summary>
		/// Row count and current row index of Grid2, read from the request by the
		/// gxajaxNewRow_Grid2 call in the same way as for Grid1.
		/// </summary>
		private int nRC_GXsfl_92;
		private int nGXsfl_92_idx=1;
		/// <summary>
		/// Text form of the Grid1 row index, starting as "0001" to match index 1; the new-row call
		/// takes it from the request as sent instead of deriving it from nGXsfl_30_idx.
		/// </summary>
		private string sGXsfl_30_idx="0001";
		private string sGXsfl_92_idx="0001";
		private string sGXsfl_30_fel_idx="0001";
		private string sGXsfl_92_fel_idx="0001";
		private bool bGXsfl_30_Refreshing=false;
		private bool bGXsfl_92_Refreshing=false;
		private int trnEnded;
		private int bttBtn_first_Visible;
		private int bttBtn_previous_Visible;
		private int bttBtn_next_Visible;
		private int bttBtn_last_Visible;
		private int bttBtn_select_Visible;
		private int A30AsiId;
		private int edtAsiId_Enabled;
		private int bttBtn_get_Visible;
		private int bttBtn_get_Enabled;
		private int edtAsiDesc_Enabled;
		private int edtAsiLin_Enabled;
		private int edtRubId_Enabled;
		private int edtRubDesc_Enabled;
		private int edtCCId_Enabled;
		private int edtCCDesc_Enabled;
		private int edtAsiMarA_Enabled;
		private int edtAsiMarB_Enabled;
		private int edtAsiDetalle_Enabled;
		private int edtAsiUltCorL_Enabled;
		private int subGrid1_Selectedindex;
		private int subGrid1_Selectioncolor;
		private int subGrid1_Hoveringcolor;
		private int fRowAdded;
		private int bttBtn_enter_Visible;
		private int bttBtn_enter_Enabled;
		private int bttBtn_check_Visible;
		private int bttBtn_check_Enabled;
		private int bttBtn_cancel_Visible;
		private int bttBtn_delete_Visible;
		private int bttBtn_delete_Enabled;
		private int bttBtn_help_Visible;
		private int edtavnRcdDeleted_7_Enabled;
		private int edtAsiCorLin_Enabled;
		private int edtConId_Enabled;
		private int edtConDesc_Enabled;
		private int edtAsiConGrup_Enabled;
		private int edtAsiParDesc_Enabled;
		private int edtAsiMult_Enabled;
		private int edtAsiDiv_Enabled;
		private int subGrid1_Backcolor;
		private int subGrid1_Allbackcolor;
		private int GRID1_IsPaging;
		private int subGrid2_Selectedindex;
		private int subGrid2_Selectioncolor;
		private int subGrid2_Hoveringcolor;
		private int subGrid2_Backcolor;
		private int subGrid2_Allbackcolor;
		private int defedtAsiCorLin_Enabled;
		private int defedtAsiLin_Enabled;
		private int idxLst;
		private int edtAsiDesc_Backcolor;
		private int edtAsiId_Backcolor;
		private int ZZ30AsiId;
		private long Z35RubId;
		private long A35RubId;
		private long GRID1_nFirstRecordOnPage;
		private long GRID2_nFirstRecordOnPage;
		private long GRID2_nCurrentRecord;
		private decimal Z48AsiMult;
		private decimal Z49AsiDiv;
		private decimal A48AsiMult;
		private decimal A49AsiDiv;
		private string sPrefix;
		private string Z31AsiDesc;
		private string Z34AsiDH;
		private string Z37AsiApCC;
		private string Z40AsiMarA;
		private string Z41AsiMarB;
		private string Z42AsiDetalle;
		private string Z38CCId;
		private string Z46AsiCalculo;
		private string Z47AsiConGrup;
		private string scmdbuf;
		private string A38CCId;
		/// <summary>
		/// Mode text; the new-row Ajax calls set it from the Mode parameter before the grid row is
		/// built.
		/// </summary>
		private string Gx_mode;
		/// <summary>
		/// Filled in INITTRN by decrypting the GX_SESSION_ID cookie value with the server key; the
		/// cookie is created first when it is absent or blank.
		/// </summary>
		private string GXKey;
		private string PreviousTooltip;
		private string PreviousCaption;
		private string GX_FocusControl;
		private string edtAsiId_Internalname;
		private string sStyleString;
		private string tblTable1_Internalname;
		private string TempTags;
		private string ClassString;
		private string StyleString;
		private string bttBtn_first_Internalname;
		private string bttBtn_first_Jsonclick;
		private string bttBtn_previous_Internalname;
		private string bttBtn_previous_Jsonclick;
		private string bttBtn_next_Internalname;
		private string bttBtn_next_Jsonclick;
		private string bttBtn_last_Internalname;
		private string bttBtn_last_Jsonclick;
		private string bttBtn_select_Internalname;
		private string bttBtn_select_Jsonclick;
		private string tblTable2_Internalname;
		private string lblTextblock1_Internalname;
		private string lblTextblock1_Jsonclick;
		private string edtAsiId_Jsonclick;
		private string bttBtn_get_Internalname;
		private string bttBtn_get_Jsonclick;
		private string lblTextblock2_Internalname;
		private string lblTextblock2_Jsonclick;
		private string edtAsiDesc_Internalname;
		private string A31AsiDesc;
		private string edtAsiDesc_Jsonclick;
		private string subGrid1_Header;
		private string lblTextblock3_Caption;
		private string lblTextblock4_Caption;
		private string A34AsiDH;
		private string lblTextblock5_Caption;
		private string lblTextblock2_Caption;
		private string A36RubDesc;
		private string lblTextblock7_Caption;
		private string A37AsiApCC;
		private string lblTextblock8_Caption;
		private string A39CCDesc;
		private string lblTextblock10_Caption;
		private string A40AsiMarA;
		private string lblTextblock11_Caption;
		private string A41AsiMarB;
		private string lblTextblock12_Caption;
		private string A42AsiDetalle;
		private string lblTextblock13_Caption;
		private string sMode6;
		private string edtAsiLin_Internalname;
		private string radAsiDH_Internalname;
		private string edtRubId_Internalname;
		private string edtRubDesc_Internalname;
		private string radAsiApCC_Internalname;
		private string edtCCId_Internalname;
		private string edtCCDesc_Internalname;
		private string edtAsiMarA_Internalname;
		private string edtAsiMarB_Internalname;
		private string edtAsiDetalle_Internalname;
		private string edtAsiUltCorL_Internalname;
		private string bttBtn_enter_Internalname;
		private string bttBtn_enter_Jsonclick;
		private string bttBtn_check_Internalname;
		private string bttBtn_check_Jsonclick;
		private string bttBtn_cancel_Internalname;
		private string bttBtn_cancel_Jsonclick;
		private string bttBtn_delete_Internalname;
		private string bttBtn_delete_Jsonclick;
		private string bttBtn_help_Internalname;
		private string bttBtn_help_Jsonclick;
		private string sEvt;
		private string EvtGridId;
		private string EvtRowId;
		private string sEvtType;
		private string endTrnMsgTxt;
		private string endTrnMsgCod;
		private string edtavnRcdDeleted_7_Internalname;
		private string sMode5;
		private string GXCCtl;
		private string edtAsiCorLin_Internalname;
		private string edtConId_Internalname;
		private string cmbAsiCalculo_Internalname;
		private string A46AsiCalculo;
		private string edtConDesc_Internalname;
		private string A29ConDesc;
		private string edtAsiConGrup_Internalname;
		private string A47AsiConGrup;
		private string edtAsiParDesc_Internalname;
		private string A51AsiParDesc;
		private string edtAsiMult_Internalname;
		private string edtAsiDiv_Internalname;
		private string Z36RubDesc;
		private string Z39CCDesc;
		private string Z29ConDesc;
		private string sMode7;
		private string lblTextblock3_Internalname;
		private string lblTextblock4_Internalname;
		private string lblTextblock5_Internalname;
		private string lblTextblock6_Internalname;
		private string lblTextblock7_Internalname;
		private string lblTextblock8_Internalname;
		private string lblTextblock9_Internalname;
		private string lblTextblock10_Internalname;
		private string lblTextblock11_Internalname;
		private string lblTextblock12_Internalname;
		private string lblTextblock13_Internalname;
		private string subGrid2_Internalname;
		private string subGrid1_Class;
		private string subGrid1_Linesclass;
		private string tblTable3_Internalname;
		private string lblTextblock3_Jsonclick;
		private string ROClassString;
		private string edtAsiLin_Jsonclick;
		private string lblTextblock4_Jsonclick;
		private string radAsiDH_Jsonclick;
		private string lblTextblock5_Jsonclick;
		private string edtRubId_Jsonclick;
		private string lblTextblock6_Jsonclick;
		private string edtRubDesc_Jsonclick;
		private string lblTextblock7_Jsonclick;
		private string radAsiApCC_Jsonclick;
		private string lblTextblock8_Jsonclick;
		private string edtCCId_Jsonclick;
		private string lblTextblock9_Jsonclick;
		private string edtCCDesc_Jsonclick;
		private string lblTextblock10_Jsonclick;
		private string edtAsiMarA_Jsonclick;
		private string lblTextblock11_Jsonclick;
		private string edtAsiMarB_Jsonclick;
		private string lblTextblock12_Jsonclick;
		private string edtAsiDetalle_Jsonclick;
		private string lblTextblock13_Jsonclick;
		private string edtAsiUltCorL_Jsonclick;
		private string subGrid2_Header;
		private string subGrid2_Class;
		private string subGrid2_Linesclass;
		private string edtavnRcdDeleted_7_Jsonclick;
		private string edtAsiCorLin_Jsonclick;
		private string edtConId_Jsonclick;
		private string cmbAsiCalculo_Jsonclick;
		private string edtConDesc_Jsonclick;
		private string edtAsiConGrup_Jsonclick;
		private string edtAsiParDesc_Jsonclick;
		private string edtAsiMult_Jsonclick;
		private string edtAsiDiv_Jsonclick;
		private string sDynURL;
		private string FormProcess;
		private string bodyStyle;
		private string subGrid1_Internalname;
		private string ZZ31AsiDesc;
		private string GXt_char1;
		private string Z51AsiParDesc;
		/// <summary>
		/// INITTRN sets n35RubId, n38CCId and n28ConId to false whenever it reads the paired key
		/// value from the request for a lookup call.
		/// </summary>
		private bool n35RubId;
		private bool n38CCId;
		private bool n28ConId;
		private bool wbErr;
		private bool n31AsiDesc;
		private bool n34AsiDH;
		private bool n36RubDesc;
		private bool n37AsiApCC;
		private bool n39CCDesc;
		private bool n40AsiMarA;
		private bool n41AsiMarB;
		private bool n42AsiDetalle;
		private bool n50AsiUltCorL;
		private bool Gx_longc;
		private bool n46AsiCalculo;
		private bool n29ConDesc;
		private bool n47AsiConGrup;
		private bool n48AsiMult;
		private bool n49AsiDiv;
		private GXWebGrid Grid1Container;
		private GXWebGrid Grid2Container;
		private GXWebRow Grid1Row;
		private GXWebRow Grid2Row;
		private GXWebColumn Grid1Column;
		private GXWebColumn Grid2Column;
		/// <summary>
		/// TELLAVIO_MASTER, Master and Default stores, looked up by name from the context in both
		/// constructors.
		/// </summary>
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private GXRadio radAsiDH ;
		private GXRadio radAsiApCC ;
		private GXCombobox cmbAsiCalculo ;
		private IDataStoreProvider pr_default ;
		private int[] T000611_A30AsiId ;
		private string[] T000611_A31AsiDesc ;
		private bool[] T000611_n31AsiDesc ;
		private int[] T000612_A30AsiId ;
		private int[] T000610_A30AsiId ;
		private string[] T000610_A31AsiDesc ;
		private bool[] T000610_n31AsiDesc ;
		private int[] T000613_A30AsiId ;
		private int[] T000614_A30AsiId ;
		private int[] T00069_A30AsiId ;
		private string[] T00069_A31AsiDesc ;
		private bool[] T00069_n31AsiDesc ;
		private int[] T000618_A30AsiId ;
		private short[] T000618_A33AsiLin ;
		private int[] T000619_A30AsiId ;
		private int[] T000620_A30AsiId ;
		private short[] T000620_A33AsiLin ;
		private string[] T000620_A34AsiDH ;
		private bool[] T000620_n34AsiDH ;
		private string[] T000620_A36RubDesc ;
		private bool[] T000620_n36RubDesc ;
		private string[] T000620_A37AsiApCC ;
		private bool[] T000620_n37AsiApCC ;
		private string[] T000620_A39CCDesc ;
		private bool[] T000620_n39CCDesc ;
		private string[] T000620_A40AsiMarA ;
		private bool[] T000620_n40AsiMarA ;
		private string[] T000620_A41AsiMarB ;
		private bool[] T000620_n41AsiMarB ;
		private string[] T000620_A42AsiDetalle ;
		private bool[] T000620_n42AsiDetalle ;
		private short[] T000620_A50AsiUltCorL ;
		private bool[] T000620_n50AsiUltCorL ;
		private long[] T000620_A35RubId ;
		private bool[] T000620_n35RubId ;
		private string[] T000620_A38CCId ;
		private bool[] T000620_n38CCId ;
		private string[] T00067_A36RubDesc ;
		private bool[] T00067_n36RubDesc ;
		private string[] T00068_A39CCDesc ;
		private bool[] T00068_n39CCDesc ;
		private string[] T000621_A36RubDesc ;
		private bool[] T000621_n36RubDesc ;
		private string[] T000622_A39CCDesc ;
		private bool[] T000622_n39CCDesc ;
		private int[] T000623_A30AsiId ;
		private short[] T000623_A33AsiLin ;
		private int[] T00066_A30AsiId ;
		private short[] T00066_A33AsiLin ;
		private string[] T00066_A34AsiDH ;
		private bool[] T00066_n34AsiDH ;
		private string[] T00066_A37AsiApCC ;
		private bool[] T00066_n37AsiApCC ;
		private string[] T00066_A40AsiMarA ;
		private bool[] T00066_n40AsiMarA ;
		private string[] T00066_A41AsiMarB ;
		private bool[] T00066_n41AsiMarB ;
		private string[] T00066_A42AsiDetalle ;
		private bool[] T00066_n42AsiDetalle ;
		private short[] T00066_A50AsiUltCorL ;
		private bool[] T00066_n50AsiUltCorL ;
		private long[] T00066_A35RubId ;
		private bool[] T00066_n35RubId ;
		private string[] T00066_A38CCId ;
		private bool[] T00066_n38CCId ;
		private int[] T00065_A30AsiId ;
		private short[] T00065_A33AsiLin ;
		private string[] T00065_A34AsiDH ;
		private bool[] T00065_n34AsiDH ;
		private string[] T00065_A37AsiApCC ;
		private bool[] T00065_n37AsiApCC ;
		private string[] T00065_A40AsiMarA ;
		private bool[] T00065_n40AsiMarA ;
		private string[] T00065_A41AsiMarB ;
		private bool[] T00065_n41AsiMarB ;
		private string[] T00065_A42AsiDetalle ;
		private bool[] T00065_n42AsiDetalle ;
		private short[] T00065_A50AsiUltCorL ;
		private bool[] T00065_n50AsiUltCorL ;
		private long[] T00065_A35RubId ;
		private bool[] T00065_n35RubId ;
		private string[] T00065_A38CCId ;
		private bool[] T00065_n38CCId ;
		private string[] T000627_A36RubDesc ;
		private bool[] T000627_n36RubDesc ;
		private string[] T000628_A39CCDesc ;
		private bool[] T000628_n39CCDesc ;
		private int[] T000629_A30AsiId ;
		private short[] T000629_A33AsiLin ;
		private int[] T000630_A30AsiId ;
		private short[] T000630_A33AsiLin ;
		private short[] T000630_A45AsiCorLin ;
		private string[] T000630_A46AsiCalculo ;
		private bool[] T000630_n46AsiCalculo ;
		private string[] T000630_A29ConDesc ;
		private bool[] T000630_n29ConDesc ;
		private string[] T000630_A47AsiConGrup ;
		private bool[] T000630_n47AsiConGrup ;
		private decimal[] T000630_A48AsiMult ;
		private bool[] T000630_n48AsiMult ;
		private decimal[] T000630_A49AsiDiv ;
		private bool[] T000630_n49AsiDiv ;
		private short[] T000630_A28ConId ;
		private bool[] T000630_n28ConId ;
		private string[] T00064_A29ConDesc ;
		private bool[] T00064_n29ConDesc ;
		private string[] T000631_A29ConDesc ;
		private bool[] T000631_n29ConDesc ;
		private int[] T000632_A30AsiId ;
		private short[] T000632_A33AsiLin ;
		private short[] T000632_A45AsiCorLin ;
		private int[] T00063_A30AsiId ;
		private short[] T00063_A33AsiLin ;
		private short[] T00063_A45AsiCorLin ;
		private string[] T00063_A46AsiCalculo ;
		private bool[] T00063_n46AsiCalculo ;
		private string[] T00063_A47AsiConGrup ;
		private bool[] T00063_n47AsiConGrup ;
		private decimal[] T00063_A48AsiMult ;
		private bool[] T00063_n48AsiMult ;
		private decimal[] T00063_A49AsiDiv ;
		private bool[] T00063_n49AsiDiv ;
		private short[] T00063_A28ConId ;
		private bool[] T00063_n28ConId ;
		private int[] T00062_A30AsiId ;
		private short[] T00062_A33AsiLin ;
		private short[] T00062_A45AsiCorLin ;
		private string[] T00062_A46AsiCalculo ;
		private bool[] T00062_n46AsiCalculo ;
		private string[] T00062_A47AsiConGrup ;
		private bool[] T00062_n47AsiConGrup ;
		private decimal[] T00062_A48AsiMult ;
		private bool[] T00062_n48AsiMult ;
		private decimal[] T00062_A49AsiDiv ;
		private bool[] T00062_n49AsiDiv ;
		private short[] T00062_A28ConId ;
		private bool[] T00062_n28ConId ;
		private string[] T000636_A29ConDesc ;
		private bool[] T000636_n29ConDesc ;
		private int[] T000637_A30AsiId ;
		private short[] T000637_A33AsiLin ;
		private short[] T000637_A45AsiCorLin ;
		private IDataStoreProvider pr_tellavio_master ;
		private IDataStoreProvider pr_master ;
		private GXWebForm Form;
		/// <summary>
		/// Used when this page runs as the main program: it builds its own context, loads the data
		/// stores into it, sets IsMain and applies the default theme, which INITTRN applies again
		/// on every request.
		/// </summary>
		public tasient4( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		/// <summary>
		/// Used when another program hosts this page: it takes the caller's context, so the data
		/// stores are only looked up here and not loaded, and IsMain is false.
		/// </summary>
		public tasient4( IGxContext context )
		{
			this.context = context;
			IsMain = false;
				dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
				dsMaster = context.GetDataStore("Master");
				dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Public entry point; executePrivate clears isStatic and then runs the whole request
		/// through webExecute.
		/// </summary>
		public void execute( )
		{
			executePrivate();
		}

		private void executePrivate( )
		{
			isStatic = false;
			webExecute();
		}

		protected void INITENV( )
		{
			if ( GxWebError != 0 )
			{
			}
		}

		/// <summary>
		/// Every Ajax branch checks IsValidAjaxCall first and sets GxWebError to 1 when the check
		/// fails. The dyncall, lookup and new-row branches answer on their own and return.
		/// gxajaxEvt and gxfullajaxEvt only advance to the next parameter and fall through to the
		/// common page setup below.
		/// </summary>
		protected void INITTRN( )
		{
			initialize_properties( ) ;
			entryPointCalled = false;
			gxfirstwebparm = GetNextPar();
			gxfirstwebparm_bkp = gxfirstwebparm;
			// Only the value used for comparison is decrypted; gxfirstwebparm_bkp keeps the raw
			// text for the plain page case.
			gxfirstwebparm = DecryptAjaxCall( gxfirstwebparm);
			// For SPA requests JS output stays off during parameter dispatch; the block after the
			// branches turns it back on only when toggleJsOutput shows it had been on.
			toggleJsOutput = isJsOutputEnabled( );
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
			// dyncall hands the next parameter to dyncall and ends request setup, so none of the
			// page setup below runs.
			if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
			{
				this.setAjaxCallMode();
				if ( ! this.IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				dyncall( GetNextPar( )) ;
				return  ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxExecAct_gxLoad_4") == 0 )
			{
				// RubId is parsed by NumberUtil.Val with "." as its separator argument and cast to
				// long, which truncates toward zero, so "12.7" gives 12; gxLoad_4 then runs with
				// that key.
				A35RubId = (long)(NumberUtil.Val( GetPar( "RubId"), "."));
				n35RubId = false;
				this.setAjaxCallMode();
				if ( ! this.IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxLoad_4( A35RubId) ;
				return  ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxExecAct_gxLoad_5") == 0 )
			{
				// CCId is passed on as text with no parsing, unlike the numeric keys of the other
				// two lookups.
				A38CCId = GetPar( "CCId");
				n38CCId = false;
				this.setAjaxCallMode();
				if ( ! this.IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxLoad_5( A38CCId) ;
				return  ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxExecAct_gxLoad_7") == 0 )
			{
				// The decimal from NumberUtil.Val is narrowed to short, so a value outside the
				// short range makes the explicit cast throw OverflowException before gxLoad_7 is
				// reached.
				A28ConId = (short)(NumberUtil.Val( GetPar( "ConId"), "."));
				n28ConId = false;
				this.setAjaxCallMode();
				if ( ! this.IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxLoad_7( A28ConId) ;
				return  ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
			{
				// gxajaxEvt switches to event mode, takes the next parameter and carries on into
				// the full page setup instead of returning.
				this.setAjaxEventMode();
				if ( ! this.IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxfirstwebparm = GetNextPar();
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxfullajaxEvt") == 0 )
			{
				// Unlike gxajaxEvt, this branch sets no Ajax mode before it checks the call and
				// moves to the next parameter.
				if ( ! this.IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxfirstwebparm = GetNextPar();
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxNewRow_Grid1") == 0 )
			{
				// The row count, the numeric index and its text form all come from the request and
				// are used as given; Gx_mode is set before gxnrGrid1_newrow builds the row.
				nRC_GXsfl_30 = (int)(NumberUtil.Val( GetPar( "nRC_GXsfl_30"), "."));
				nGXsfl_30_idx = (int)(NumberUtil.Val( GetPar( "nGXsfl_30_idx"), "."));
				sGXsfl_30_idx = GetPar( "sGXsfl_30_idx");
				Gx_mode = GetPar( "Mode");
				this.setAjaxCallMode();
				if ( ! this.IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxnrGrid1_newrow( ) ;
				return  ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxNewRow_Grid2") == 0 )
			{
				// Same steps as the Grid1 new-row branch, applied to the counters for Grid2 before
				// gxnrGrid2_newrow runs.
				nRC_GXsfl_92 = (int)(NumberUtil.Val( GetPar( "nRC_GXsfl_92"), "."));
				nGXsfl_92_idx = (int)(NumberUtil.Val( GetPar( "nGXsfl_92_idx"), "."));
				sGXsfl_92_idx = GetPar( "sGXsfl_92_idx");
				Gx_mode = GetPar( "Mode");
				this.setAjaxCallMode();
				if ( ! this.IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxnrGrid2_newrow( ) ;
				return  ;
			}
			else
			{
				// Any other first parameter is a normal page request; it is checked with
				// IsValidAjaxCall(false), and the raw, undecrypted parameter is restored.
				if ( ! this.IsValidAjaxCall( false) )
				{
					GxWebError = 1;
					return  ;
				}
				gxfirstwebparm = gxfirstwebparm_bkp;
			}
			if ( toggleJsOutput )
			{
				if ( context.isSpaRequest( ) )
				{
					enableJsOutput();
				}
			}
			// A session cookie is written only when GX_SESSION_ID is missing or blank after
			// trimming; its value is the encryption key encrypted with the server key, and it
			// carries the request's secure flag.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
			{
				gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( ))) ;
			}
			// GXKey is recovered by decrypting the cookie value with the server key.
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
			toggleJsOutput = isJsOutputEnabled( );
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
			// Controls are initialized with JS output off for SPA requests, using the same save,
			// disable and re-enable steps as the dispatch above.
			init_web_controls( ) ;
			if ( toggleJsOutput )
			{
				if ( context.isSpaRequest( ) )
				{
					enableJsOutput();
				}
			}
			// Meta tags are added only on full page loads; SPA requests skip them, and the
			// generator tag also depends on ExposeMetadata.
			if ( ! context.isSpaRequest( ) )
			{
				if ( context.ExposeMetadata( ) )
				{
					Form.Meta.addItem("generator", "GeneXus .NET Framework 17_0_9-159740", 0) ;
				}
				Form.Meta.addItem("description", "Cálculos de la línea", 0) ;
			}
			context.wjLoc = "";
			context.nUserReturn = 0;
			context.wbHandled = 0;
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
			}
			if ( context.isAjaxRequest( ) )
			{
			}
			else
			{
				// Initial focus on the AsiId field is set only on requests that are not Ajax.
				GX_FocusControl = edtAsiId_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			wbErr = false;
			context.SetDefaultTheme("FennovanCarmine");
			// When the client lacks local storage support, the current URL is pushed on the
			// context instead.
			if ( ! context.IsLocalStorageSupported( ) )
			{
				context.PushCurrentUrl();
			}
		}

		/// <summary>
		/// Builds the two radio groups and the combo box; webExecute calls this only while
		/// initialized is zero, and always before initialize.
		/// </summary>
		protected override void createObjects( )
		{
			radAsiDH = new GXRadio();
			radAsiApCC = new GXRadio();
			cmbAsiCalculo = new GXCombobox();
		}

		public override void webExecute( )
		{
			if ( initialized == 0 )
			{
				createObjects();
				initialize();
			}
			INITENV();
			INITTRN();
			// The master page runs only when INITTRN raised no error and left Ajax call mode off,
			// so the calls that INITTRN answers directly never reach it.
			if ( ( GxWebError == 0 ) && ! isAjaxCallMode( ) )
			{
				// The master page gets a new context that shares this one's handle, data stores
				// and HTTP context; setDataArea attaches this page before ValidateSpaRequest and
				// the master's own webExecute.
				MasterPageObj = (GXMasterPage) ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext )});
				MasterPageObj.setDataArea(this,false);
				ValidateSpaRequest();
				MasterPageObj.webExecute();
				// For Ajax requests with no error, the reply is the JSON response. If a redirect
				// is pending instead, output is disabled, headers are rendered, and the redirect
				// to wjLoc is sent with the queued Ajax commands.
				if ( ( GxWebError == 0 ) && context.isAjaxRequest( ) )
				{
					enableOutput();
					if ( ! context.isAjaxRequest( ) )
					{
						context.GX_webresponse.AppendHeader("Cache-Control", "no-store");
					}
					if ( ! context.WillRedirect( ) )
					{
						AddString( context.getJSONResponse( )) ;
					}
					else
					{
						if ( context.isAjaxRequest( ) )
						{
							disableOutput();
						}
						RenderHtmlHeaders( ) ;
						context.Redirect( context.wjLoc);
						context.DispatchAjaxCommands();
					}
				}
			}
			// Runs after every path through this method that returns normally, including the early
			// returns from INITTRN.
			cleanup();
		}

		protected void fix_multi_value_controls( )
		{
		}

		/// <summary>
		/// Draws nothing when a redirect is pending, and turns output off first on Ajax requests.
		/// Buttons, enabled state and captions are set before DrawControls, so the controls are
		/// drawn in their adjusted state.
		/// </summary>
		protected void Draw( )
		{
			if ( context.isAjaxRequest( ) )
			{
				disableOutput();
			}
			if ( ! GxWebStd.gx_redirect( context) )
			{
				disable_std_buttons( ) ;
				enableDisable( ) ;
				set_caption( ) ;
				DrawControls( ) ;
				fix_multi_value_controls();
			}
		}

	}

}
