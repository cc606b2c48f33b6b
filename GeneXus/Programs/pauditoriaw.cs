/*
 * Writes an audit entry into the Auditori table, splitting the text into 200-character lines and
 * inserting one row per line. executePrivate reads the current user id through get_sdtglobal and
 * fetches the highest existing AudCorrela with cursor 0. It then inserts every line with that
 * value plus one through cursor 1, and cleanup commits the data stores. pauditoriaw__default
 * defines both cursors and maps the fetched columns into the buffers registered in initialize.
 */
using GeneXus.Cryptography;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using System;
using System.Drawing.Drawing2D;
using System.Security;
using System.Threading;
using System.Web;
using System.Xml.Serialization;

namespace GeneXus.Programs {
	public class pauditoriaw : GXProcedure
	{
		public pauditoriaw( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = (IGxDataStore)(context.GetDataStore("TELLAVIO_MASTER"));
			dsMaster = (IGxDataStore)(context.GetDataStore("Master"));
			dsDefault = (IGxDataStore)(context.GetDataStore("Default"));
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pauditoriaw( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = (IGxDataStore)(context.GetDataStore("TELLAVIO_MASTER"));
			dsMaster = (IGxDataStore)(context.GetDataStore("Master"));
			dsDefault = (IGxDataStore)(context.GetDataStore("Default"));
		}

		public void execute( ref short aP0_TarCodigo ,
							 ref string aP1_Linea )
		{
			this.AV13TarCodigo = aP0_TarCodigo;
			this.AV11Linea = aP1_Linea;
			initialize();
			executePrivate();
			aP0_TarCodigo=this.AV13TarCodigo;
			aP1_Linea=this.AV11Linea;
		}

		public string executeUdp( ref short aP0_TarCodigo )
		{
			execute(ref aP0_TarCodigo, ref aP1_Linea);
			return AV11Linea ;
		}

		public void executeSubmit( ref short aP0_TarCodigo ,
								   ref string aP1_Linea )
		{
			pauditoriaw objpauditoriaw;
			objpauditoriaw = new pauditoriaw();
			objpauditoriaw.AV13TarCodigo = aP0_TarCodigo;
			objpauditoriaw.AV11Linea = aP1_Linea;
			objpauditoriaw.context.SetSubmitInitialConfig(context);
			objpauditoriaw.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpauditoriaw);
			aP0_TarCodigo=this.AV13TarCodigo;
			aP1_Linea=this.AV11Linea;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pauditoriaw)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			new get_sdtglobal(context).execute( out  AV15SdtGlobal) ;
			/* Using cursor P002O2 */
			pr_default.execute(0);
			// Only the top row is read, since the query is TOP 1 ordered by AudCorrela descending
			// and the loop breaks. On an empty table AV12AudCorrelativo keeps its current value, 0
			// on a new instance, so the entry gets correlative 1.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A75AudCorrela = P002O2_A75AudCorrela[0];
				A76AudLinea = P002O2_A76AudLinea[0];
				AV12AudCorrelativo = A75AudCorrela;
				break;
			}
			pr_default.close(0);
			// Width 200 matches the 200-character AudDescrip parameter. If LinesWrap reports 3 and
			// the highest correlative is 57, the rows inserted are (58,1), (58,2) and (58,3) as
			// AudCorrela and AudLinea.
			AV9nLin = (short)(LVCharUtil.LinesWrap(AV11Linea,200));
			AV10i = 1;
			while ( AV10i <= AV9nLin )
			{
				AV8AudDescripcion = LVCharUtil.GetLineWrap( AV11Linea, (int)(AV10i), 200);
				A75AudCorrela = (long)(AV12AudCorrelativo+1);
				A76AudLinea = AV10i;
				// Date and time are taken at each insert, the user name is fixed, and the user id
				// comes from the global SDT read at the start.
				A77AudFecha = DateTimeUtil.Today( context);
				n77AudFecha = false;
				A78AudHora = context.localUtil.Time( );
				n78AudHora = false;
				A79UsuNombre = "Autogestion";
				n79UsuNombre = false;
				A1228AudFunId = AV15SdtGlobal.gxTpr_Funid;
				n1228AudFunId = false;
				A80TarCodigo = AV13TarCodigo;
				n80TarCodigo = false;
				A16AudDescrip = AV8AudDescripcion;
				n16AudDescrip = false;
				/* Using cursor P002O3 */
				pr_default.execute(1, new Object[] {A75AudCorrela, A76AudLinea, n77AudFecha, A77AudFecha, n78AudHora, A78AudHora, n79UsuNombre, A79UsuNombre, n80TarCodigo, A80TarCodigo, n16AudDescrip, A16AudDescrip, n1228AudFunId, A1228AudFunId});
				pr_default.close(1);
				// Marks the Auditori table as updated for the smart cache.
				dsDefault.SmartCacheProvider.SetUpdated("Auditori");
				// Status 1 from the insert cursor sets Gx_err to 1 with the GXM_noupdate message,
				// and the loop still goes on to the next line.
				if ( (pr_default.getStatus(1) == 1) )
				{
					context.Gx_err = 1;
					Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
				}
				else
				{
					context.Gx_err = 0;
					Gx_emsg = "";
				}
				AV10i = (short)(AV10i+1);
			}
			cleanup();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void cleanup( )
		{
			// Every inserted line is committed here in one step under the name "pauditoriaw",
			// before connections are closed in the main case.
			context.CommitDataStores( "pauditoriaw",pr_default);
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV15SdtGlobal = new SdtsdtGlobal(context);
			scmdbuf = "";
			P002O2_A75AudCorrela = new long[1] ;
			P002O2_A76AudLinea = new short[1] ;
			AV8AudDescripcion = "";
			A77AudFecha = DateTime.MinValue;
			A78AudHora = "";
			A79UsuNombre = "";
			A16AudDescrip = "";
			Gx_emsg = "";
			// Cursor 0's buffers receive AudCorrela and AudLinea; cursor 1 is an insert and
			// fetches nothing, so its buffer list is empty.
			pr_default = new DataStoreProvider(context, new pauditoriaw__default(),
				new Object[][] {
					new Object[] {
					P002O2_A75AudCorrela, P002O2_A76AudLinea
					}
					, new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV13TarCodigo ;
		private short A76AudLinea ;
		private short AV9nLin ;
		private short AV10i ;
		private short A80TarCodigo ;
		private int GX_INS10 ;
		private int A1228AudFunId ;
		private long A75AudCorrela ;
		private long AV12AudCorrelativo ;
		private string AV11Linea ;
		private string scmdbuf ;
		private string AV8AudDescripcion ;
		private string A78AudHora ;
		private string A79UsuNombre ;
		private string A16AudDescrip ;
		private string Gx_emsg ;
		private DateTime A77AudFecha ;
		private bool n77AudFecha ;
		private bool n78AudHora ;
		private bool n79UsuNombre ;
		private bool n1228AudFunId ;
		private bool n80TarCodigo ;
		private bool n16AudDescrip ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private short aP0_TarCodigo ;
		private string aP1_Linea ;
		private IDataStoreProvider pr_default ;
		private long[] P002O2_A75AudCorrela ;
		private short[] P002O2_A76AudLinea ;
		private SdtsdtGlobal AV15SdtGlobal ;
	}

	public class pauditoriaw__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Cursor order matters: index 0 is the fetch cursor P002O2 and index 1 the insert P002O3,
		/// matching the numbers pauditoriaw passes to pr_default.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0]),
				new UpdateCursor(def[1])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The definitions are static and built on the first call; later calls reuse them.
			if ( def != null )
			{
				return;
			}
			Object[] prmP002O2;
			prmP002O2 = new Object[] {
			};
			Object[] prmP002O3;
			prmP002O3 = new Object[] {
			new ParDef("@AudCorrela",GXType.Decimal,18,0) ,
			new ParDef("@AudLinea",GXType.Int16,4,0) ,
			new ParDef("@AudFecha",GXType.Date,8,0){Nullable=true} ,
			new ParDef("@AudHora",GXType.NVarChar,8,0){Nullable=true} ,
			new ParDef("@UsuNombre",GXType.NVarChar,20,0){Nullable=true} ,
			new ParDef("@TarCodigo",GXType.Int16,3,0){Nullable=true} ,
			new ParDef("@AudDescrip",GXType.NVarChar,200,0){Nullable=true} ,
			new ParDef("@AudFunId",GXType.Int32,9,0){Nullable=true}
			};
			def= new CursorDef[] {
					new CursorDef("P002O2", "SELECT TOP 1 [AudCorrela], [AudLinea] FROM [Auditori] WITH (NOLOCK) ORDER BY [AudCorrela] DESC ", false, GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002O2,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P002O3", "INSERT INTO [Auditori]([AudCorrela], [AudLinea], [AudFecha], [AudHora], [UsuNombre], [TarCodigo], [AudDescrip], [AudFunId]) VALUES(@AudCorrela, @AudLinea, @AudFecha, @AudHora, @UsuNombre, @TarCodigo, @AudDescrip, @AudFunId)", GxErrorMask.GX_NOMASK, prmP002O3)
			};
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			// Only cursor 0 returns rows; its columns 1 and 2 go into element 0 of the AudCorrela
			// and AudLinea buffers.
			switch ( cursor )
			{
					case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					return;
			}
		}
	}

}
