/*
 * Serves a web page that lists and filters license-plan rows in a paged grid named
 * Gridplanlicencia, and answers the Ajax requests that grid and its filters send. Either
 * constructor binds three named data stores from the context. webExecute builds the controls once,
 * then INITWEB reads the first request parameter to pick a path: a dynamic call, a combo reload,
 * an event, a new grid row, a grid refresh, or a plain page load. Outside Ajax call mode the page
 * is wrapped in the appmasterpage master page, which then writes a JSON response or a redirect.
 * The fields share state across these steps: filter values, grid paging counters, control names
 * and visibility flags, and the result buffers of the H004S2 to H004S8 queries.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Http.Server;
using GeneXus.WebControls;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Metadata;
namespace GeneXus.Programs
{
	public partial class planlicenciasupervis : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Standalone entry point: creates its own context, loads every data store into it, and
		/// binds three of them by name. IsMain is set to true and a default theme is applied, which
		/// the embedded constructor below does not do.
		/// </summary>
		public planlicenciasupervis( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		/// <summary>
		/// Embedded use: takes the caller's context as it is and sets IsMain to false. It neither
		/// calls LoadDataStores nor sets a theme, so the three named stores are looked up in
		/// whatever the passed context already holds.
		/// </summary>
		public planlicenciasupervis( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Public entry that only forwards to executePrivate. That method clears isStatic and then
		/// runs the full webExecute request cycle.
		/// </summary>
		public void execute( )
		{
			executePrivate();
		}

		void executePrivate( )
		{
			isStatic = false;
			webExecute();
		}

		/// <summary>
		/// Instantiates the filter combos and checkboxes plus the grid's state combo and acceptance
		/// checkbox. webExecute calls it only while initialized is zero, and before initialize(),
		/// so the controls exist before anything else touches them.
		/// </summary>
		protected override void createObjects( )
		{
			cmbavAnio = new GXCombobox();
			cmbavModalidadbusqueda = new GXCombobox();
			dynavTlicidf = new GXCombobox();
			chkavCondiaspendientes = new GXCheckbox();
			cmbavPliestadof = new GXCombobox();
			cmbavPliaceptadaf = new GXCombobox();
			cmbavOrden = new GXCombobox();
			chkavReglasinper = new GXCheckbox();
			cmbavCtlpliestado = new GXCombobox();
			chkavCtlpliaceptada = new GXCheckbox();
		}

		/// <summary>
		/// Request dispatcher that runs before the page renders. It does anything only when
		/// nGotPars is zero. Each Ajax branch first checks the call with IsValidAjaxCall(true); if
		/// the check fails, GxWebError is set to 1 and the method returns, and webExecute later
		/// uses that flag to skip output. The branches that fully answer the request (dyncall, the
		/// combo reload, new row and grid refresh) also return early.
		/// </summary>
		protected void INITWEB( )
		{
         initialize_properties( ) ;
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetNextPar( );
            gxfirstwebparm_bkp = gxfirstwebparm;
            gxfirstwebparm = DecryptAjaxCall( gxfirstwebparm);
            toggleJsOutput = isJsOutputEnabled( );
            if ( context.isSpaRequest( ) )
            {
            	disableJsOutput();
            }
            if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
            {
               setAjaxCallMode();
               if ( ! IsValidAjaxCall( true) )
               {
                  GxWebError = 1;
                  return  ;
               }
               dyncall( GetNextPar( ));
               return  ;
            }
            else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxCallCrl_vTLICIDF") == 0 )
            {
               setAjaxCallMode();
               if ( ! IsValidAjaxCall( true) )
               {
                  GxWebError = 1;
                  return  ;
               }
               GXDLVvTLICIDF4S2( ) ;
               return  ;
            }
            else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
            {
               setAjaxEventMode();
               if ( ! IsValidAjaxCall( true) )
               {
                  GxWebError = 1;
                  return  ;
               }
               gxfirstwebparm = GetNextPar( );
            }
            else if ( StringUtil.StrCmp(gxfirstwebparm, "gxfullajaxEvt") == 0 )
            {
               if ( ! IsValidAjaxCall( true) )
               {
                  GxWebError = 1;
                  return  ;
               }
               gxfirstwebparm = GetNextPar( );
            }
            else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxNewRow_Gridplanlicencia") == 0 )
            {
               // The grid row count and the current row index are read by name before the call is
               // validated. The index comes both as a number and as its string form, the two
               // paired like the field defaults (1 with "0001").
               nRC_GXsfl_103 = (int)(NumberUtil.Val( GetPar( "nRC_GXsfl_103"), "."));
               nGXsfl_103_idx = (int)(NumberUtil.Val( GetPar( "nGXsfl_103_idx"), "."));
               sGXsfl_103_idx = GetPar( "sGXsfl_103_idx");
               setAjaxCallMode();
               if ( ! IsValidAjaxCall( true) )
               {
                  GxWebError = 1;
                  return  ;
               }
               gxnrGridplanlicencia_newrow( ) ;
               return  ;
            }
            else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxGridRefresh_Gridplanlicencia") == 0 )
            {
               // Grid refresh: rebuilds the whole filter and page state from the request. Scalar
               // values are read by name with GetPar. The six combos and the four hidden
               // structured values are read positionally with GetNextPar, in this order: anio,
               // ModalidadBusqueda, TLicIdF, PLiEstadoF, PLiAceptadaF, orden, then the grid
               // collection, the email list, the grid item and the global structure. Any change to
               // that order shifts every later positional value.
               subGridplanlicencia_Rows = (int)(NumberUtil.Val( GetPar( "subGridplanlicencia_Rows"), "."));
               cmbavAnio.FromJSonString( GetNextPar( ));
               AV30anio = (short)(NumberUtil.Val( GetPar( "anio"), "."));
               AV34anioHabilitado = (short)(NumberUtil.Val( GetPar( "anioHabilitado"), "."));
               AV65grupoLicenciaF = GetPar( "grupoLicenciaF");
               cmbavModalidadbusqueda.FromJSonString( GetNextPar( ));
               AV76ModalidadBusqueda = (short)(NumberUtil.Val( GetPar( "ModalidadBusqueda"), "."));
               AV59FunIdF = (int)(NumberUtil.Val( GetPar( "FunIdF"), "."));
               dynavTlicidf.FromJSonString( GetNextPar( ));
               AV90TLicIdF = GetPar( "TLicIdF");
               AV127RegLASinPer = StringUtil.StrToBool( GetPar( "RegLASinPer"));
               AV37conDiasPendientes = StringUtil.StrToBool( GetPar( "conDiasPendientes"));
               cmbavPliestadof.FromJSonString( GetNextPar( ));
               AV81PLiEstadoF = GetPar( "PLiEstadoF");
               cmbavPliaceptadaf.FromJSonString( GetNextPar( ));
               AV79PLiAceptadaF = GetPar( "PLiAceptadaF");
               AV83PLiFecInicioF = context.localUtil.ParseDateParm( GetPar( "PLiFecInicioF"));
               AV82PLiFecFinF = context.localUtil.ParseDateParm( GetPar( "PLiFecFinF"));
               cmbavOrden.FromJSonString( GetNextPar( ));
               AV78orden = (short)(NumberUtil.Val( GetPar( "orden"), "."));
               AV32anioCerrado = (short)(NumberUtil.Val( GetPar( "anioCerrado"), "."));
               AV8FunAId = (short)(NumberUtil.Val( GetPar( "FunAId"), "."));
               AV36cargarGrid = StringUtil.StrToBool( GetPar( "cargarGrid"));
               AV27TLicTipo = GetPar( "TLicTipo");
               AV51FechaCierre = context.localUtil.ParseDateParm( GetPar( "FechaCierre"));
               AV84RedondeoModo = (short)(NumberUtil.Val( GetPar( "RedondeoModo"), "."));
               AV7flagRefresh = GetPar( "flagRefresh");
               AV85respuesta = GetPar( "respuesta");
               ajax_req_read_hidden_sdt(GetNextPar( ), AV87SDTPlanLicenciaGrid);
               AV108HabilitaCorreo = (short)(NumberUtil.Val( GetPar( "HabilitaCorreo"), "."));
               ajax_req_read_hidden_sdt(GetNextPar( ), AV129col_FunEmail);
               AV131NombreRemitente = GetPar( "NombreRemitente");
               AV102direccion = GetPar( "direccion");
               AV120usuario = GetPar( "usuario");
               AV116pwd = GetPar( "pwd");
               AV109host = GetPar( "host");
               AV99autentica = (short)(NumberUtil.Val( GetPar( "autentica"), "."));
               AV98asunto = GetPar( "asunto");
               AV100cuerpo = GetPar( "cuerpo");
               AV101cuerpoHTML = GetPar( "cuerpoHTML");
               AV115PuertoSMTP = (short)(NumberUtil.Val( GetPar( "PuertoSMTP"), "."));
               AV119SSL_TLS = (short)(NumberUtil.Val( GetPar( "SSL_TLS"), "."));
               AV103error = (short)(NumberUtil.Val( GetPar( "error"), "."));
               AV122ArchivoDetalleEnvio = GetPar( "ArchivoDetalleEnvio");
               AV158Mensajesenviados = NumberUtil.Val( GetPar( "Mensajesenviados"), ".");
               AV60FunIdGrid = (int)(NumberUtil.Val( GetPar( "FunIdGrid"), "."));
               AV55FunALGrid = (short)(NumberUtil.Val( GetPar( "FunALGrid"), "."));
               AV80PLiCorrelGrid = (long)(NumberUtil.Val( GetPar( "PLiCorrelGrid"), "."));
               AV126OcultaFechaReintegro = GetPar( "OcultaFechaReintegro");
               AV91TLicIdFAnt = GetPar( "TLicIdFAnt");
               A1300TLicId = GetPar( "TLicId");
               A1310TLicTipo = GetPar( "TLicTipo");
               // TLicTipo has just been given a value, so its null indicator is cleared. Otherwise
               // it would still be treated as null.
               n1310TLicTipo = false;
               AV117pwd1 = GetPar( "pwd1");
               ajax_req_read_hidden_sdt(GetNextPar( ), AV22SDTPlanLicenciaGridItem);
               ajax_req_read_hidden_sdt(GetNextPar( ), AV21SdtGlobal);
               AV106FunApeNomAnt = GetPar( "FunApeNomAnt");
               AV113Nombre = GetPar( "Nombre");
               setAjaxCallMode();
               if ( ! IsValidAjaxCall( true) )
               {
                  GxWebError = 1;
                  return  ;
               }
               // Every value read above goes to the grid refresh in one call, in the same order as
               // the parameter list. The JSON built during the refresh is then written out and the
               // request ends here, so the master page is never created for it.
               gxgrGridplanlicencia_refresh( subGridplanlicencia_Rows, AV30anio, AV34anioHabilitado, AV65grupoLicenciaF, AV76ModalidadBusqueda, AV59FunIdF, AV90TLicIdF, AV127RegLASinPer, AV37conDiasPendientes, AV81PLiEstadoF, AV79PLiAceptadaF, AV83PLiFecInicioF, AV82PLiFecFinF, AV78orden, AV32anioCerrado, AV8FunAId, AV36cargarGrid, AV27TLicTipo, AV51FechaCierre, AV84RedondeoModo, AV7flagRefresh, AV85respuesta, AV87SDTPlanLicenciaGrid, AV108HabilitaCorreo, AV129col_FunEmail, AV131NombreRemitente, AV102direccion, AV120usuario, AV116pwd, AV109host, AV99autentica, AV98asunto, AV100cuerpo, AV101cuerpoHTML, AV115PuertoSMTP, AV119SSL_TLS, AV103error, AV122ArchivoDetalleEnvio, AV158Mensajesenviados, AV60FunIdGrid, AV55FunALGrid, AV80PLiCorrelGrid, AV126OcultaFechaReintegro, AV91TLicIdFAnt, A1300TLicId, A1310TLicTipo, AV117pwd1, AV22SDTPlanLicenciaGridItem, AV21SdtGlobal, AV106FunApeNomAnt, AV113Nombre) ;
               AddString( context.getJSONResponse( )) ;
               return  ;
            }
            else
            {
               // Plain page requests are validated with false instead of true. The raw first
               // parameter is then restored in place of the decrypted one.
               if ( ! IsValidAjaxCall( false) )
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
         }
         // When the client has no local storage, the current URL is pushed onto the context
         // instead.
         if ( ! context.IsLocalStorageSupported( ) )
         {
            context.PushCurrentUrl();
         }
		}

		/// <summary>
		/// Main request cycle. Controls are created and initialized only on the first pass
		/// (initialized is zero), and INITWEB then dispatches the request. When INITWEB has already
		/// answered an Ajax call, the master page is skipped and only cleanup runs.
		/// </summary>
		public override void webExecute( )
		{
			if ( initialized == 0 )
			{
				createObjects();
				initialize();
			}
			INITWEB( ) ;
			if ( ! isAjaxCallMode( ) )
			{
				// The master page is loaded by name through ClassLoader. It gets a new context
				// that shares this request's handle, data stores and HttpContext, then receives
				// this page as its data area before it executes.
				MasterPageObj = (GeneXus.Http.GXMasterPage) ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext )} );
				MasterPageObj.setDataArea(this,false);
				ValidateSpaRequest();
				MasterPageObj.webExecute();
				// After the master page runs, Ajax requests without an error get either the JSON
				// response or, if a redirect is pending, the headers, the redirect to wjLoc and
				// the queued Ajax commands.
				if ( (GxWebError==0) && context.isAjaxRequest( ) )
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
						context.Redirect( context.wjLoc );
						context.DispatchAjaxCommands( );
					}
				}
			}
			// Reached on every path through this method, including early returns from INITWEB,
			// because those returns leave only INITWEB.
			cleanup();
		}

		/// <summary>
		/// PA4S2 always runs first. The return value is 1 in Ajax call mode and 0 otherwise, and
		/// START4S2 runs only when it is 0 and GxWebError is still 0.
		/// </summary>
		public override short ExecuteStartEvent( )
		{
			PA4S2( ) ;
			gxajaxcallmode = (short)(isAjaxCallMode( ) ? 1 : 0);
			if ( ( gxajaxcallmode == 0 ) && ( GxWebError == 0 ) )
			{
				START4S2( ) ;
			}
			return gxajaxcallmode ;
		}

		/// <summary>
		/// Writes the HTML headers from the form's Meta and Metaequiv collections.
		/// </summary>
		public override void RenderHtmlHeaders( )
		{
			GxWebStd.gx_html_headers( context, 0, "", "", Form.Meta, Form.Metaequiv, true);
		}
		/// <summary>
		/// Paging and record-state counters for the grid and numbered record levels, used by the
		/// grid-loading code.
		/// </summary>
		private short GRIDPLANLICENCIA_nEOF ;
		private short nRcdExists_8 ;
		private short nIsMod_8 ;
		private short nRcdExists_7 ;
		private short nIsMod_7 ;
		private short nRcdExists_6 ;
		private short nIsMod_6 ;
		private short nRcdExists_5 ;
		private short nIsMod_5 ;
		private short nRcdExists_4 ;
		private short nIsMod_4 ;
		private short nRcdExists_3 ;
		private short nIsMod_3 ;
		/// <summary>
		/// Zero means the request parameters have not been read yet; INITWEB does its dispatching
		/// only in that case.
		/// </summary>
		private short nGotPars ;
		/// <summary>
		/// Set to 1 when an Ajax call fails validation. A non-zero value suppresses the JSON output
		/// in webExecute and keeps START4S2 from running.
		/// </summary>
		private short GxWebError ;
		/// <summary>
		/// Most AV filter and settings fields from here down are filled by name in the grid refresh
		/// branch of INITWEB, then passed as arguments to gxgrGridplanlicencia_refresh.
		/// </summary>
		private short AV30anio ;
		private short AV34anioHabilitado ;
		private short AV76ModalidadBusqueda ;
		private short AV78orden ;
		private short AV32anioCerrado ;
		private short AV8FunAId ;
		private short AV84RedondeoModo ;
		private short AV108HabilitaCorreo ;
		private short AV99autentica ;
		private short AV115PuertoSMTP ;
		private short AV119SSL_TLS ;
		private short AV103error ;
		private short AV55FunALGrid ;
		/// <summary>
		/// Zero until the first pass through webExecute has created the controls and called
		/// initialize().
		/// </summary>
		private short initialized ;
		/// <summary>
		/// Holds the result of isAjaxCallMode as 1 or 0; ExecuteStartEvent returns it to its
		/// caller.
		/// </summary>
		private short gxajaxcallmode ;
		private short A1312TLicCantMa ;
		private short wbEnd ;
		private short wbStart ;
		private short nDonePA ;
		private short gxcookieaux ;
		private short subGridplanlicencia_Backcolorstyle ;
		private short subGridplanlicencia_Sortable ;
		private short A347CfId ;
		private short AV44diasM ;
		private short AV43diasJ ;
		private short AV125retN ;
		private short AV88TLicCantMaximaF ;
		private short AV33anioDesde ;
		private short AV31anioAux ;
		private short A1205FunAId ;
		/// <summary>
		/// Temporary holders named GXt_ plus a type, separate from the page's AV variables.
		/// </summary>
		private short GXt_int3 ;
		private short GXt_int16 ;
		private short GXt_int13 ;
		private short GXt_int10 ;
		private short GXt_int6 ;
		private short AV118ret ;
		private short subGridplanlicencia_Titlebackstyle ;
		private short subGridplanlicencia_Allowselection ;
		private short subGridplanlicencia_Allowhovering ;
		private short subGridplanlicencia_Allowcollapsing ;
		private short subGridplanlicencia_Collapsed ;
		private short nGXWrapped ;
		private short subGridplanlicencia_Backstyle ;
		/// <summary>
		/// Row count of grid 103, read from the new-row request.
		/// </summary>
		private int nRC_GXsfl_103 ;
		/// <summary>
		/// Page size of the grid, read from the grid refresh request before the refresh is called.
		/// </summary>
		private int subGridplanlicencia_Rows ;
		private int AV59FunIdF ;
		private int AV60FunIdGrid ;
		private int AV134GXV1 ;
		private int gxdynajaxindex ;
		private int subGridplanlicencia_Islastpage ;
		private int edtavCtlfunapenom_Enabled ;
		private int edtavCtlcalferdsc_Enabled ;
		private int edtavCtltlicdesgrid_Enabled ;
		private int edtavCtltotaldias_Enabled ;
		private int edtavCtlplidiase_Enabled ;
		private int edtavCtlplifecinicio_Enabled ;
		private int edtavCtlplifecfin_Enabled ;
		private int edtavCtlplifecreintegro_Enabled ;
		private int edtavCtlfunid_Enabled ;
		private int edtavCtlfunal_Enabled ;
		private int edtavCtlplicorrel_Enabled ;
		private int GRIDPLANLICENCIA_nGridOutOfScope ;
		private int lblTbmasde400_Visible ;
		private int edtavAgregar_Visible ;
		private int edtavModificar_Visible ;
		private int edtavEliminar_Visible ;
		private int edtavFormaceptacion_Visible ;
		private int AV155GXV15 ;
		private int AV156GXV16 ;
		private int edtavCtlplifecreintegro_Visible ;
		private int AV159GXV17 ;
		private int edtavVer_Visible ;
		private int lblTbcondiaspendientes_Visible ;
		private int AV165GXV18 ;
		private int edtavGrupolicenciaf_Enabled ;
		private int edtavFunidf_Enabled ;
		private int edtavPlifeciniciof_Enabled ;
		private int edtavPlifecfinf_Enabled ;
		private int subGridplanlicencia_Titlebackcolor ;
		private int subGridplanlicencia_Allbackcolor ;
		private int subGridplanlicencia_Selectedindex ;
		private int subGridplanlicencia_Selectioncolor ;
		private int subGridplanlicencia_Hoveringcolor ;
		private int idxLst ;
		private int subGridplanlicencia_Backcolor ;
		private int edtavConfirmada_Enabled ;
		private int edtavConfirmada_Visible ;
		private int edtavFormaceptacion_Enabled ;
		private int edtavVer_Enabled ;
		private int edtavAgregar_Enabled ;
		private int edtavModificar_Enabled ;
		private int edtavEliminar_Enabled ;
		private int GX_I ;
		/// <summary>
		/// Position and size counters for the grid's paging, kept as longs.
		/// </summary>
		private long GRIDPLANLICENCIA_nFirstRecordOnPage ;
		private long AV80PLiCorrelGrid ;
		private long GRIDPLANLICENCIA_nCurrentRecord ;
		private long GRIDPLANLICENCIA_nRecordCount ;
		private long GXt_int7 ;
		private decimal AV158Mensajesenviados ;
		/// <summary>
		/// First request parameter after decryption; the event branches overwrite it with the
		/// following parameter.
		/// </summary>
		private string gxfirstwebparm ;
		/// <summary>
		/// Undecrypted copy of the first parameter, restored for plain page requests.
		/// </summary>
		private string gxfirstwebparm_bkp ;
		private string AV65grupoLicenciaF ;
		private string AV90TLicIdF ;
		private string AV81PLiEstadoF ;
		private string AV79PLiAceptadaF ;
		private string AV27TLicTipo ;
		private string AV7flagRefresh ;
		private string AV85respuesta ;
		private string AV131NombreRemitente ;
		private string AV102direccion ;
		private string AV120usuario ;
		private string AV116pwd ;
		private string AV109host ;
		private string AV98asunto ;
		private string AV100cuerpo ;
		private string AV101cuerpoHTML ;
		private string AV122ArchivoDetalleEnvio ;
		private string AV126OcultaFechaReintegro ;
		private string AV91TLicIdFAnt ;
		private string A1300TLicId ;
		private string A1310TLicTipo ;
		private string AV117pwd1 ;
		private string AV106FunApeNomAnt ;
		private string AV113Nombre ;
		private string sDynURL ;
		private string FormProcess ;
		private string bodyStyle ;
		private string GXKey ;
		/// <summary>
		/// String arrays whose contents are not filled in the methods shown.
		/// </summary>
		private string[] AV114Pal ;
		private string[] AV121Val ;
		private string[] AV110id ;
		private string GX_FocusControl ;
		private string sPrefix ;
		private string divMaintable_Internalname ;
		private string ClassString ;
		private string StyleString ;
		private string sStyleString ;
		private string sEvt ;
		private string EvtGridId ;
		private string EvtRowId ;
		private string sEvtType ;
		/// <summary>
		/// Internal control names follow a prefix convention: edtav for edit variables, cmbav for
		/// combos, chkav for checkboxes, lbl for labels, img for images, btt for buttons.
		/// </summary>
		private string edtavConfirmada_Internalname ;
		private string edtavFormaceptacion_Internalname ;
		private string edtavVer_Internalname ;
		private string edtavAgregar_Internalname ;
		private string edtavModificar_Internalname ;
		private string edtavEliminar_Internalname ;
		private string cmbavAnio_Internalname ;
		private string gxwrpcisep ;
		private string scmdbuf ;
		private string cmbavModalidadbusqueda_Internalname ;
		private string dynavTlicidf_Internalname ;
		private string cmbavPliestadof_Internalname ;
		private string cmbavPliaceptadaf_Internalname ;
		private string cmbavOrden_Internalname ;
		private string edtavCtlfunapenom_Internalname ;
		private string edtavCtlcalferdsc_Internalname ;
		private string edtavCtltlicdesgrid_Internalname ;
		private string edtavCtltotaldias_Internalname ;
		private string edtavCtlplidiase_Internalname ;
		private string edtavCtlplifecinicio_Internalname ;
		private string edtavCtlplifecfin_Internalname ;
		private string edtavCtlplifecreintegro_Internalname ;
		private string cmbavCtlpliestado_Internalname ;
		private string chkavCtlpliaceptada_Internalname ;
		private string edtavCtlfunid_Internalname ;
		private string edtavCtlfunal_Internalname ;
		private string edtavCtlplicorrel_Internalname ;
		private string edtavGrupolicenciaf_Internalname ;
		private string edtavFunidf_Internalname ;
		private string chkavCondiaspendientes_Internalname ;
		private string edtavPlifeciniciof_Internalname ;
		private string edtavPlifecfinf_Internalname ;
		private string chkavReglasinper_Internalname ;
		private string subGridplanlicencia_Internalname ;
		private string AV48esSupervisorPlanLicencia ;
		private string AV97ArchBinario ;
		private string AV92TLicIdLicAnual ;
		private string AV128RegLASinPerStr ;
		private string lblTbmasde400_Internalname ;
		private string Gx_msg ;
		private string GXEncryptionTmp ;
		private string AV49extension ;
		private string AV70Link ;
		private string AV71Link1 ;
		private string edtavCtlplifecinicio_Tooltiptext ;
		private string AV25TLicId ;
		private string AV24TLicDes ;
		private string AV26TLicPermSuper ;
		private string A1309TLicDes ;
		private string A1315TLicPermSu ;
		private string lblTbcondiaspendientes_Internalname ;
		private string AV93TLicTipoF ;
		private string A1215FunADescri ;
		private string AV66GrupoLicenciaNombre ;
		private string lblTbgrupolicencia_Caption ;
		private string lblTbgrupolicencia_Internalname ;
		private string lblTbmasde400_Caption ;
		private string GXt_char1 ;
		private string GXt_char14 ;
		private string GXt_char12 ;
		private string GXt_char11 ;
		private string GXt_char9 ;
		private string GXt_char8 ;
		private string GXt_char5 ;
		private string GXt_char4 ;
		private string GXt_char2 ;
		private string AV104extBin ;
		private string AV111Linea ;
		private string AV124TipoLicencia ;
		private string GXt_char15 ;
		private string tblTable1_Internalname ;
		private string divTable2_Internalname ;
		private string grpGroup2_Internalname ;
		private string divGroup2table1_Internalname ;
		private string grpGroup1_Internalname ;
		private string divGroup1table1_Internalname ;
		private string divTable6_Internalname ;
		private string TempTags ;
		/// <summary>
		/// Jsonclick strings hold the client-side click handler for the matching control.
		/// </summary>
		private string cmbavAnio_Jsonclick ;
		private string divTable4_Internalname ;
		private string lblTbgrupolicencia_Jsonclick ;
		private string cmbavModalidadbusqueda_Jsonclick ;
		private string edtavGrupolicenciaf_Jsonclick ;
		private string sImgUrl ;
		private string imgImgbuscagrupo_Internalname ;
		private string imgImgbuscagrupo_Jsonclick ;
		private string dynavTlicidf_Jsonclick ;
		private string divTable8_Internalname ;
		private string edtavFunidf_Jsonclick ;
		private string imgImage1_Internalname ;
		private string imgImage1_Jsonclick ;
		private string divTable5_Internalname ;
		private string lblTbcondiaspendientes_Jsonclick ;
		private string divTable11_Internalname ;
		private string lblTextblock5_Internalname ;
		private string lblTextblock5_Jsonclick ;
		private string cmbavPliestadof_Jsonclick ;
		private string cmbavPliaceptadaf_Jsonclick ;
		private string cmbavOrden_Jsonclick ;
		private string edtavPlifeciniciof_Jsonclick ;
		private string edtavPlifecfinf_Jsonclick ;
		private string bttRenovar_Internalname ;
		private string bttRenovar_Jsonclick ;
		private string divTable7_Internalname ;
		private string imgImgconfirmartodos_Internalname ;
		private string imgImgconfirmartodos_Jsonclick ;
		private string imgImgimpresion_Internalname ;
		private string imgImgimpresion_Jsonclick ;
		private string imgImgexcel2_Internalname ;
		private string imgImgexcel2_Jsonclick ;
		private string subGridplanlicencia_Class ;
		private string subGridplanlicencia_Linesclass ;
		private string subGridplanlicencia_Header ;
		private string lblTbmasde400_Jsonclick ;
		private string divTable3_Internalname ;
		private string bttButton1_Internalname ;
		private string bttButton1_Jsonclick ;
		private string ROClassString ;
		private string edtavCtlfunapenom_Jsonclick ;
		private string edtavCtlcalferdsc_Jsonclick ;
		private string edtavCtltlicdesgrid_Jsonclick ;
		private string edtavCtltotaldias_Jsonclick ;
		private string edtavCtlplidiase_Jsonclick ;
		private string edtavCtlplifecinicio_Jsonclick ;
		private string edtavCtlplifecfin_Jsonclick ;
		private string edtavCtlplifecreintegro_Jsonclick ;
		private string GXCCtl ;
		private string cmbavCtlpliestado_Jsonclick ;
		private string edtavConfirmada_Jsonclick ;
		private string edtavFormaceptacion_Jsonclick ;
		private string edtavVer_Jsonclick ;
		private string edtavAgregar_Jsonclick ;
		private string edtavModificar_Jsonclick ;
		private string edtavEliminar_Jsonclick ;
		private string edtavCtlfunid_Jsonclick ;
		private string edtavCtlfunal_Jsonclick ;
		private string edtavCtlplicorrel_Jsonclick ;
		private DateTime AV123FechaHora ;
		private DateTime AV83PLiFecInicioF ;
		private DateTime AV82PLiFecFinF ;
		private DateTime AV51FechaCierre ;
		private DateTime A376CfFchCierr ;
		/// <summary>
		/// Cleared at the start of INITWEB's parameter handling.
		/// </summary>
		private bool entryPointCalled ;
		/// <summary>
		/// True when JavaScript output was enabled before SPA handling, so it can be turned back
		/// on.
		/// </summary>
		private bool toggleJsOutput ;
		private bool AV127RegLASinPer ;
		private bool AV37conDiasPendientes ;
		private bool AV36cargarGrid ;
		/// <summary>
		/// Null indicator for A1310TLicTipo; the grid refresh branch clears it after reading the
		/// value.
		/// </summary>
		private bool n1310TLicTipo ;
		private bool A1347TLicCantDi ;
		private bool wbLoad ;
		private bool Rfr0gs ;
		private bool wbErr ;
		private bool gxdyncontrolsrefreshing ;
		private bool returnInSub ;
		private bool n376CfFchCierr ;
		private bool gx_refresh_fired ;
		private bool gx_BV103 ;
		private bool AV52flagMuchosRegistros ;
		private bool n1309TLicDes ;
		private bool n1315TLicPermSu ;
		private bool n1312TLicCantMa ;
		private bool n1347TLicCantDi ;
		private bool AV38confirmada_IsBlob ;
		private bool AV54formAceptacion_IsBlob ;
		private bool AV96ver_IsBlob ;
		private bool AV29agregar_IsBlob ;
		private bool AV77modificar_IsBlob ;
		private bool AV47eliminar_IsBlob ;
		private string AV153Confirmada_GXI ;
		private string AV152Formaceptacion_GXI ;
		private string AV154Ver_GXI ;
		private string AV149Agregar_GXI ;
		private string AV150Modificar_GXI ;
		private string AV151Eliminar_GXI ;
		private string AV130FunEmailAux ;
		private string AV38confirmada ;
		private string AV54formAceptacion ;
		private string AV96ver ;
		private string AV29agregar ;
		private string AV77modificar ;
		private string AV47eliminar ;
		/// <summary>
		/// Web session object, kept as a field so other event code can use it.
		/// </summary>
		private IGxSession AV28WebSession ;
		/// <summary>
		/// Control objects created in createObjects; the six filter combos here are also refilled
		/// from JSON during a grid refresh.
		/// </summary>
		private GXCombobox cmbavAnio ;
		private GXCombobox cmbavModalidadbusqueda ;
		private GXCombobox dynavTlicidf ;
		private GXCheckbox chkavCondiaspendientes ;
		private GXCombobox cmbavPliestadof ;
		private GXCombobox cmbavPliaceptadaf ;
		private GXCombobox cmbavOrden ;
		private GXCheckbox chkavReglasinper ;
		private GXCombobox cmbavCtlpliestado ;
		private GXCheckbox chkavCtlpliaceptada ;
		/// <summary>
		/// Provider for the default data store, through which the H004S queries fill the arrays
		/// below.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Result buffers of query H004S2. Each A column has a matching n array marking nulls.
		/// </summary>
		private string[] H004S2_A1300TLicId ;
		private string[] H004S2_A1309TLicDes ;
		private bool[] H004S2_n1309TLicDes ;
		private string[] H004S2_A1315TLicPermSu ;
		private bool[] H004S2_n1315TLicPermSu ;
		/// <summary>
		/// Result buffers of query H004S3: an id and a closing date with its null flag.
		/// </summary>
		private short[] H004S3_A347CfId ;
		private DateTime[] H004S3_A376CfFchCierr ;
		private bool[] H004S3_n376CfFchCierr ;
		private string[] H004S4_A1300TLicId ;
		private string[] H004S4_A1309TLicDes ;
		private bool[] H004S4_n1309TLicDes ;
		private string[] H004S4_A1315TLicPermSu ;
		private bool[] H004S4_n1315TLicPermSu ;
		/// <summary>
		/// Result buffers of H004S5, which return license type as well as id, description and the
		/// PermSu column.
		/// </summary>
		private string[] H004S5_A1310TLicTipo ;
		private bool[] H004S5_n1310TLicTipo ;
		private string[] H004S5_A1300TLicId ;
		private string[] H004S5_A1309TLicDes ;
		private bool[] H004S5_n1309TLicDes ;
		private string[] H004S5_A1315TLicPermSu ;
		private bool[] H004S5_n1315TLicPermSu ;
		private string[] H004S6_A1300TLicId ;
		private string[] H004S6_A1310TLicTipo ;
		private bool[] H004S6_n1310TLicTipo ;
		/// <summary>
		/// H004S6 also returns the CantMa and CantDi columns, each with its own null-indicator
		/// array.
		/// </summary>
		private short[] H004S6_A1312TLicCantMa ;
		private bool[] H004S6_n1312TLicCantMa ;
		private bool[] H004S6_A1347TLicCantDi ;
		private bool[] H004S6_n1347TLicCantDi ;
		/// <summary>
		/// H004S7 returns description and id pairs for the FunA values.
		/// </summary>
		private string[] H004S7_A1215FunADescri ;
		private short[] H004S7_A1205FunAId ;
		private string[] H004S8_A1300TLicId ;
		private string[] H004S8_A1310TLicTipo ;
		private bool[] H004S8_n1310TLicTipo ;
		private msglist BackMsgLst ;
		private msglist LclMsgLst ;
		/// <summary>
		/// Grid container, the row being built and the column helper used while the grid is
		/// rendered.
		/// </summary>
		private GXWebGrid GridplanlicenciaContainer ;
		private GXWebRow GridplanlicenciaRow ;
		private GXWebColumn GridplanlicenciaColumn ;
		private GeneXus.Utils.GxStringCollection gxdynajaxctrlcodr ;
		private GeneXus.Utils.GxStringCollection gxdynajaxctrldescr ;
		private GxFile AV105file ;
		/// <summary>
		/// Typed collections of structured items; the grid collection and the email list are read
		/// from hidden values on each grid refresh.
		/// </summary>
		private GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> AV19SDTFuncSupervisados ;
		private GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> AV87SDTPlanLicenciaGrid ;
		private GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> AV23SdtTipLicencia ;
		private GeneXus.Utils.GxSimpleCollection<string> AV112Lineas ;
		private GeneXus.Utils.GxSimpleCollection<string> AV129col_FunEmail ;
		private GeneXus.Utils.GxSimpleCollection<string> GXt_objcol_svchar17 ;
		/// <summary>
		/// Data stores bound by name in both constructors.
		/// </summary>
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Page form whose Meta and Metaequiv values RenderHtmlHeaders writes out.
		/// </summary>
		private GXWebForm Form ;
		/// <summary>
		/// Current, first-element and backup row indexes of grid 103, all starting at 1.
		/// </summary>
		private int nGXsfl_103_idx=1 ;
		private int nGXsfl_103_fel_idx=1 ;
		private int nGXsfl_103_bak_idx=1 ;
		/// <summary>
		/// String form of the row index; the starting value pairs index 1 with "0001".
		/// </summary>
		private string sGXsfl_103_idx="0001" ;
		private string sGXsfl_103_fel_idx="0001" ;
		private bool bGXsfl_103_Refreshing=false ;
		/// <summary>
		/// Global structure restored from a hidden value on each grid refresh and passed back to
		/// the grid refresh.
		/// </summary>
		private SdtsdtGlobal AV21SdtGlobal ;
		/// <summary>
		/// Single grid item, also restored from a hidden value on grid refresh, next to the full
		/// grid collection.
		/// </summary>
		private SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem AV22SDTPlanLicenciaGridItem ;
	}

}
