/*
 * Resets the state of a session-aware GXDataArea and sets up its database access. initialize
 * empties strings, sets dates to DateTime.MinValue and creates new collections. It then builds a
 * DataStoreProvider from planlicenciasupervis__default with one buffer group per cursor, and
 * disables the read-only grid columns. The helper builds seven static SQL cursor definitions on
 * first use. getCursors wraps each definition in a ForEachCursor, and getResults copies the
 * current row of cursor i into buffer group i. cleanup flushes output before closing connections,
 * and closes them only when IsMain is set.
 */
using GeneXus.Cryptography;
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.XML;
namespace GeneXus.Programs {
	public partial class planlicenciasupervis : GXDataArea, System.Web.SessionState.IRequiresSessionState {
		/// <summary>
		/// Output is flushed before the connections close, and the connections are closed only when
		/// IsMain marks this instance as their owner.
		/// </summary>
		override public void cleanup() {
			flushBuffer();
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}
		protected void CloseOpenCursors( ) {
		}
		/// <summary>
		/// Every string starts empty and every date starts at DateTime.MinValue, so later reads
		/// find set values rather than null.
		/// </summary>
		override public void initialize( ) {
			gxfirstwebparm = "";
			gxfirstwebparm_bkp = "";
			AV65grupoLicenciaF = "";
			AV90TLicIdF = "";
			AV81PLiEstadoF = "";
			AV79PLiAceptadaF = "";
			AV83PLiFecInicioF = DateTime.MinValue;
			AV82PLiFecFinF = DateTime.MinValue;
			AV27TLicTipo = "";
			AV51FechaCierre = DateTime.MinValue;
			AV7flagRefresh = "";
			AV85respuesta = "";
			// Typed collections are bound to the context and given their item name and namespace
			// name.
			AV87SDTPlanLicenciaGrid = new GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem>( context, "SDTPlanLicenciaGridItem", "GenteAGv2");
			AV129col_FunEmail = new GxSimpleCollection<string>();
			AV131NombreRemitente = "";
			AV102direccion = "";
			AV120usuario = "";
			AV116pwd = "";
			AV109host = "";
			AV98asunto = "";
			AV100cuerpo = "";
			AV101cuerpoHTML = "";
			AV122ArchivoDetalleEnvio = "";
			AV126OcultaFechaReintegro = "";
			AV91TLicIdFAnt = "";
			A1300TLicId = "";
			A1310TLicTipo = "";
			AV117pwd1 = "";
			AV22SDTPlanLicenciaGridItem = new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem(context);
			AV21SdtGlobal = new SdtsdtGlobal(context);
			AV106FunApeNomAnt = "";
			AV113Nombre = "";
			sDynURL = "";
			FormProcess = "";
			bodyStyle = "";
			GXKey = "";
			// Each of the three arrays holds 500 entries; the loop runs GX_I from 1 to 500 and
			// writes index GX_I-1, so slots 0 through 499 all start as empty strings.
			AV114Pal = new string[500] ;
			for ( GX_I = 1; GX_I <= 500 ; GX_I = (int)(GX_I+1) )
			{
				AV114Pal[GX_I-1] = "";
			}
			AV121Val = new string[500] ;
			for ( GX_I = 1; GX_I <= 500 ; GX_I = (int)(GX_I+1) )
			{
				AV121Val[GX_I-1] = "";
			}
			AV110id = new string[500] ;
			for ( GX_I = 1; GX_I <= 500 ; GX_I = (int)(GX_I+1) )
			{
				AV110id[GX_I-1] = "";
			}
			GX_FocusControl = "";
			Form = new GXWebForm();
			sPrefix = "";
			ClassString = "";
			StyleString = "";
			GridplanlicenciaContainer = new GXWebGrid( context);
			sStyleString = "";
			sEvt = "";
			EvtGridId = "";
			EvtRowId = "";
			sEvtType = "";
			AV38confirmada = "";
			AV153Confirmada_GXI = "";
			AV54formAceptacion = "";
			AV152Formaceptacion_GXI = "";
			AV96ver = "";
			AV154Ver_GXI = "";
			AV29agregar = "";
			AV149Agregar_GXI = "";
			AV77modificar = "";
			AV150Modificar_GXI = "";
			AV47eliminar = "";
			AV151Eliminar_GXI = "";
			gxdynajaxctrlcodr = new GxStringCollection();
			gxdynajaxctrldescr = new GxStringCollection();
			gxwrpcisep = "";
			scmdbuf = "";
			// Single-element arrays are fetch buffers: getResults writes each column into element
			// 0, and the bool arrays named with _n receive the matching null flag.
			H004S2_A1300TLicId = new string[] {""} ;
			H004S2_A1309TLicDes = new string[] {""} ;
			H004S2_n1309TLicDes = new bool[] {false} ;
			H004S2_A1315TLicPermSu = new string[] {""} ;
			H004S2_n1315TLicPermSu = new bool[] {false} ;
			AV48esSupervisorPlanLicencia = "";
			AV19SDTFuncSupervisados = new GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem>( context, "SDTFuncSupervisadosItem", "GenteAGv2");
			AV97ArchBinario = "";
			AV92TLicIdLicAnual = "";
			// new short[1] starts at 0; the buffer only needs its single slot to exist.
			H004S3_A347CfId = new short[1] ;
			H004S3_A376CfFchCierr = new DateTime[] {DateTime.MinValue} ;
			H004S3_n376CfFchCierr = new bool[] {false} ;
			A376CfFchCierr = DateTime.MinValue;
			AV28WebSession = context.GetSession();
			AV128RegLASinPerStr = "";
			AV130FunEmailAux = "";
			AV123FechaHora = (DateTime)(DateTime.MinValue);
			Gx_msg = "";
			GXEncryptionTmp = "";
			AV23SdtTipLicencia = new GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem>( context, "SDTTipLicenciaItem", "GenteAGv2");
			AV49extension = "";
			AV70Link = "";
			AV71Link1 = "";
			GridplanlicenciaRow = new GXWebRow();
			AV25TLicId = "";
			AV24TLicDes = "";
			AV26TLicPermSuper = "";
			H004S4_A1300TLicId = new string[] {""} ;
			H004S4_A1309TLicDes = new string[] {""} ;
			H004S4_n1309TLicDes = new bool[] {false} ;
			H004S4_A1315TLicPermSu = new string[] {""} ;
			H004S4_n1315TLicPermSu = new bool[] {false} ;
			A1309TLicDes = "";
			A1315TLicPermSu = "";
			H004S5_A1310TLicTipo = new string[] {""} ;
			H004S5_n1310TLicTipo = new bool[] {false} ;
			H004S5_A1300TLicId = new string[] {""} ;
			H004S5_A1309TLicDes = new string[] {""} ;
			H004S5_n1309TLicDes = new bool[] {false} ;
			H004S5_A1315TLicPermSu = new string[] {""} ;
			H004S5_n1315TLicPermSu = new bool[] {false} ;
			H004S6_A1300TLicId = new string[] {""} ;
			H004S6_A1310TLicTipo = new string[] {""} ;
			H004S6_n1310TLicTipo = new bool[] {false} ;
			H004S6_A1312TLicCantMa = new short[1] ;
			H004S6_n1312TLicCantMa = new bool[] {false} ;
			H004S6_A1347TLicCantDi = new bool[] {false} ;
			H004S6_n1347TLicCantDi = new bool[] {false} ;
			AV93TLicTipoF = "";
			H004S7_A1215FunADescri = new string[] {""} ;
			H004S7_A1205FunAId = new short[1] ;
			A1215FunADescri = "";
			AV66GrupoLicenciaNombre = "";
			H004S8_A1300TLicId = new string[] {""} ;
			H004S8_A1310TLicTipo = new string[] {""} ;
			H004S8_n1310TLicTipo = new bool[] {false} ;
			GXt_char1 = "";
			GXt_char14 = "";
			GXt_char12 = "";
			GXt_char11 = "";
			GXt_char9 = "";
			GXt_char8 = "";
			GXt_char5 = "";
			GXt_char4 = "";
			GXt_char2 = "";
			AV104extBin = "";
			// The file object is rooted at the physical path reported by the context.
			AV105file = new GxFile(context.GetPhysicalPath());
			AV112Lineas = new GxSimpleCollection<string>();
			AV111Linea = "";
			AV124TipoLicencia = "";
			GXt_char15 = "";
			GXt_objcol_svchar17 = new GxSimpleCollection<string>();
			TempTags = "";
			lblTbgrupolicencia_Jsonclick = "";
			sImgUrl = "";
			imgImgbuscagrupo_Jsonclick = "";
			imgImage1_Jsonclick = "";
			lblTbcondiaspendientes_Jsonclick = "";
			lblTextblock5_Jsonclick = "";
			bttRenovar_Jsonclick = "";
			imgImgconfirmartodos_Jsonclick = "";
			imgImgimpresion_Jsonclick = "";
			imgImgexcel2_Jsonclick = "";
			subGridplanlicencia_Linesclass = "";
			GridplanlicenciaColumn = new GXWebColumn();
			lblTbmasde400_Jsonclick = "";
			bttButton1_Jsonclick = "";
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			ROClassString = "";
			GXCCtl = "";
			// Group i of this array is the buffer set for cursor i in getCursors, and its member
			// order must match the case i assignments in getResults. For example, group 3 starts
			// with the TLicTipo buffers because H004S5 selects TLicTipo first. Swapping members
			// would put values into the wrong fields or raise an InvalidCastException in the
			// casts.
			pr_default = new DataStoreProvider(context, new planlicenciasupervis__default(),
				new Object[][] {
					new Object[] {
					H004S2_A1300TLicId, H004S2_A1309TLicDes, H004S2_n1309TLicDes, H004S2_A1315TLicPermSu, H004S2_n1315TLicPermSu
					}
					, new Object[] {
					H004S3_A347CfId, H004S3_A376CfFchCierr, H004S3_n376CfFchCierr
					}
					, new Object[] {
					H004S4_A1300TLicId, H004S4_A1309TLicDes, H004S4_n1309TLicDes, H004S4_A1315TLicPermSu, H004S4_n1315TLicPermSu
					}
					, new Object[] {
					H004S5_A1310TLicTipo, H004S5_n1310TLicTipo, H004S5_A1300TLicId, H004S5_A1309TLicDes, H004S5_n1309TLicDes, H004S5_A1315TLicPermSu, H004S5_n1315TLicPermSu
					}
					, new Object[] {
					H004S6_A1300TLicId, H004S6_A1310TLicTipo, H004S6_n1310TLicTipo, H004S6_A1312TLicCantMa, H004S6_n1312TLicCantMa, H004S6_A1347TLicCantDi, H004S6_n1347TLicCantDi
					}
					, new Object[] {
					H004S7_A1215FunADescri, H004S7_A1205FunAId
					}
					, new Object[] {
					H004S8_A1300TLicId, H004S8_A1310TLicTipo, H004S8_n1310TLicTipo
					}
				}
			);
			context.Gx_err = 0;
			// Setting Enabled to 0 makes these grid columns display-only.
			edtavCtlfunapenom_Enabled = 0;
			edtavCtlcalferdsc_Enabled = 0;
			edtavCtltlicdesgrid_Enabled = 0;
			edtavCtltotaldias_Enabled = 0;
			edtavCtlplidiase_Enabled = 0;
			edtavCtlplifecinicio_Enabled = 0;
			edtavCtlplifecfin_Enabled = 0;
			edtavCtlplifecreintegro_Enabled = 0;
			cmbavCtlpliestado.Enabled = 0;
			chkavCtlpliaceptada.Enabled = 0;
			edtavCtlfunid_Enabled = 0;
			edtavCtlfunal_Enabled = 0;
			edtavCtlplicorrel_Enabled = 0;
		}
	}

	/// <summary>
	/// Supplies the cursor definitions and the row mapping for the pr_default provider.
	/// </summary>
	public class planlicenciasupervis__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// cursorDefinitions runs first so that def is filled. The cursors keep the def order, so
		/// indexes 0 to 6 match H004S2 through H004S8 and the getResults cases.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new ForEachCursor(def[3])
				,new ForEachCursor(def[4])
				,new ForEachCursor(def[5])
				,new ForEachCursor(def[6])
			 };
		}

		/// <summary>
		/// The field is static, so the definitions are built once and shared by every helper
		/// instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The definitions are built only on the first call; later calls reuse the same array.
			if ( def == null )
			{
				 Object[] prmH004S2;
				 prmH004S2 = new Object[] {
				};
				 Object[] prmH004S3;
				 prmH004S3 = new Object[] {
				};
				 Object[] prmH004S4;
				 // The Char length of 8 matches the 8-character TLicId that getString(1, 8) reads
				 // back.
				 prmH004S4 = new Object[] {
				new ParDef("@AV92TLicIdLicAnual",GXType.Char,8,0)
				};
				 Object[] prmH004S5;
				 prmH004S5 = new Object[] {
				};
				 Object[] prmH004S6;
				 prmH004S6 = new Object[] {
				new ParDef("@AV90TLicIdF",GXType.Char,8,0)
				};
				 Object[] prmH004S7;
				 prmH004S7 = new Object[] {
				};
				 Object[] prmH004S8;
				 prmH004S8 = new Object[] {
				new ParDef("@AV90TLicIdF",GXType.Char,8,0)
				};
				// H004S2 leaves out types whose TLicPermSu is 'N', H004S5 fetches at most one row
				// through TOP 1, and H004S7 matches a literal FunADescri value.
				def= new CursorDef[] {
					new CursorDef("H004S2", "SELECT [TLicId], [TLicDes], [TLicPermSu] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicPermSu] <> 'N' ORDER BY [TLicDes] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH004S2,0, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("H004S3", "SELECT [CfId], [CfFchCierr] FROM [Configur] WITH (NOLOCK) WHERE [CfId] = 0 ORDER BY [CfId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH004S3,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("H004S4", "SELECT [TLicId], [TLicDes], [TLicPermSu] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicId] = @AV92TLicIdLicAnual ORDER BY [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH004S4,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("H004S5", "SELECT TOP 1 [TLicTipo], [TLicId], [TLicDes], [TLicPermSu] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicTipo] = 'LA' ORDER BY [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH004S5,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("H004S6", "SELECT [TLicId], [TLicTipo], [TLicCantMa], [TLicCantDi] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicId] = @AV90TLicIdF ORDER BY [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH004S6,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("H004S7", "SELECT [FunADescri], [FunAId] FROM [FunAtrib] WITH (NOLOCK) WHERE [FunADescri] = 'Grupo de licencia' ORDER BY [FunAId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH004S7,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("H004S8", "SELECT [TLicId], [TLicTipo] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicId] = @AV90TLicIdF ORDER BY [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH004S8,1, GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		/// <summary>
		/// Reads the current row of the given cursor into its buffer group. Columns are 1-based and
		/// getString takes the column width (8, 30, 1 and so on). Each wasNull call right after a
		/// read stores whether that column was NULL.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
					// Cases 0 and 2 share one layout because H004S2 and H004S4 select the same
					// three columns.
					case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 8);
						((string[]) buf[1])[0] = rslt.getString(2, 30);
						((bool[]) buf[2])[0] = rslt.wasNull(2);
						((string[]) buf[3])[0] = rslt.getString(3, 1);
						((bool[]) buf[4])[0] = rslt.wasNull(3);
						return;
					// CfId is read as a short without a null flag; only the date in column 2 gets
					// one.
					case 1 :
						((short[]) buf[0])[0] = rslt.getShort(1);
						((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
						((bool[]) buf[2])[0] = rslt.wasNull(2);
						return;
					case 2 :
						((string[]) buf[0])[0] = rslt.getString(1, 8);
						((string[]) buf[1])[0] = rslt.getString(2, 30);
						((bool[]) buf[2])[0] = rslt.wasNull(2);
						((string[]) buf[3])[0] = rslt.getString(3, 1);
						((bool[]) buf[4])[0] = rslt.wasNull(3);
						return;
					// The buffer order follows H004S5's select list, which starts with the
					// 2-character TLicTipo and its null flag, so TLicId lands in buf[2] rather
					// than buf[0].
					case 3 :
						((string[]) buf[0])[0] = rslt.getString(1, 2);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((string[]) buf[2])[0] = rslt.getString(2, 8);
						((string[]) buf[3])[0] = rslt.getString(3, 30);
						((bool[]) buf[4])[0] = rslt.wasNull(3);
						((string[]) buf[5])[0] = rslt.getString(4, 1);
						((bool[]) buf[6])[0] = rslt.wasNull(4);
						return;
					// TLicCantMa arrives as a short and TLicCantDi as a bool, each followed by its
					// null flag; TLicId has none.
					case 4 :
						((string[]) buf[0])[0] = rslt.getString(1, 8);
						((string[]) buf[1])[0] = rslt.getString(2, 2);
						((bool[]) buf[2])[0] = rslt.wasNull(2);
						((short[]) buf[3])[0] = rslt.getShort(3);
						((bool[]) buf[4])[0] = rslt.wasNull(3);
						((bool[]) buf[5])[0] = rslt.getBool(4);
						((bool[]) buf[6])[0] = rslt.wasNull(4);
						return;
					// Neither column gets a null flag, so this buffer group holds only two arrays.
					case 5 :
						((string[]) buf[0])[0] = rslt.getString(1, 50);
						((short[]) buf[1])[0] = rslt.getShort(2);
						return;
					// This case has the same first two columns as case 4, without the count
					// fields.
					case 6 :
						((string[]) buf[0])[0] = rslt.getString(1, 8);
						((string[]) buf[1])[0] = rslt.getString(2, 2);
						((bool[]) buf[2])[0] = rslt.wasNull(2);
						return;
			}
		}

	}

}
