/*
 * Defines one SQL cursor helper and three procedures. The helper builds its cursor definitions
 * once per process and, for one HLCorLiq value, reads HisLiq rows joined to their TipLiqui
 * description; getResults then copies each fetched row into buffers the caller supplies.
 * precpgrafico and rrecbla2col keep their parameters in fields, run the execute method of a class
 * found by name at runtime, and copy results back from a shared args array. leebinario reads a
 * whole file as text and marks failure in a status output. In each procedure initialize runs
 * before executePrivate, which ends with cleanup; executeSubmit does the same work on a
 * thread-pool thread against a fresh instance.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus;

namespace GeneXus.Programs {
	public class amirecibo1__default : DataStoreHelperBase, IDataStoreHelper
	{
			/// <summary>
			/// Fills the static definitions on first use, then wraps def[0] in a forward-only
			/// cursor; position 0 here is the cursor number that getResults matches in its case 0.
			/// </summary>
			public ICursor[] getCursors( )
		{
			cursorDefinitions();
			Cursor[] cursors = new Cursor[1];
				cursors[0] = new ForEachCursor(def[0]);
			return cursors;
		}

		/// <summary>
		/// Static, so every instance shares one array; it stays null until the first getCursors
		/// call builds it.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
					Object[] prmP00252;
					// The single parameter is a 32-bit integer of up to 6 digits and no decimals,
					// bound to @AV10hlcorliq in the WHERE clause.
					prmP00252 = new Object[] {
					new ParDef("@AV10hlcorliq", GXType.Int32,6,0)
					};
					// NOLOCK lets SQL Server read without taking shared locks, so rows may include
					// uncommitted changes; the inner join drops any HisLiq row whose HLTLId has no
					// matching TipLiqui.TLId.
					def= new CursorDef[] {
						new CursorDef("P00252", "SELECT T1.[HLCorLiq], T1.[HLFch], T1.[HLTLId] AS HLTLId, T2.[TLDesc] AS HLTLDesc, T1.[HLDesc] FROM ([HisLiq] T1 WITH (NOLOCK) INNER JOIN [TipLiqui] T2 WITH (NOLOCK) ON T2.[TLId] = T1.[HLTLId]) WHERE T1.[HLCorLiq] = @AV10hlcorliq ORDER BY T1.[HLCorLiq] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00252,1, GxCacheFrequency.OFF ,false,true )
					};
			}
		}

		public void getResults( int cursor ,
                                 IFieldGetter rslt ,
                                 Object[] buf )
		{
			switch ( cursor )
			{
					// Column numbers are 1-based and follow the SELECT list: buf[0] gets HLCorLiq,
					// buf[1] HLFch, buf[2] the 1-character HLTLId, buf[3] TLDesc up to 20
					// characters, buf[4] whether column 4 was null, and buf[5] HLDesc up to 40
					// characters.
					case 0 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
						((String[]) buf[2])[0] = rslt.getString(3, 1);
						((String[]) buf[3])[0] = rslt.getString(4, 20);
						((bool[]) buf[4])[0] = rslt.wasNull(4);
						((String[]) buf[5])[0] = rslt.getString(5, 40);
						return;
			}
		}

	}

	public class precpgrafico : GXProcedure
	{
		/// <summary>
		/// Builds its own context and loads the data stores; IsMain set to true makes cleanup close
		/// the connections when the run ends.
		/// </summary>
		public precpgrafico( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		/// <summary>
		/// Shares the caller's context; IsMain set to false keeps its connections open for the
		/// caller after cleanup.
		/// </summary>
		public precpgrafico( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Only aP4_fechaPago is passed by ref, so it is the one value handed back, taken from the
		/// field after executePrivate has run.
		/// </summary>
		public void execute( String aP0_NomPlantilla ,
				DateTime aP1_FechaDesde ,
				DateTime aP2_FechaHasta ,
				int aP3_pHCorLiq ,
				ref DateTime aP4_fechaPago ,
				int aP5_FunIdDesde ,
				int aP6_FunIdHasta ,
				short aP7_cobIdDesde ,
				short aP8_cobIdHasta ,
				short aP9_SinCorreoE ,
				short aP10_AgAutorizada ,
				short aP11_ImprimeFechaLiquidacion )
		{
			this.AV2NomPlantilla = aP0_NomPlantilla;
			this.AV3FechaDesde = aP1_FechaDesde;
			this.AV4FechaHasta = aP2_FechaHasta;
			this.AV5pHCorLiq = aP3_pHCorLiq;
			this.AV6fechaPago = aP4_fechaPago;
			this.AV7FunIdDesde = aP5_FunIdDesde;
			this.AV8FunIdHasta = aP6_FunIdHasta;
			this.AV9cobIdDesde = aP7_cobIdDesde;
			this.AV10cobIdHasta = aP8_cobIdHasta;
			this.AV11SinCorreoE = aP9_SinCorreoE;
			this.AV12AgAutorizada = aP10_AgAutorizada;
			this.AV13ImprimeFechaLiquidacion = aP11_ImprimeFechaLiquidacion;
			initialize();
			executePrivate();
			aP4_fechaPago=this.AV6fechaPago;
		}

		/// <summary>
		/// Returns as soon as the work is queued. aP4_fechaPago receives this instance's
		/// AV6fechaPago, not a value from the queued run.
		/// </summary>
		public void executeSubmit( String aP0_NomPlantilla ,
				DateTime aP1_FechaDesde ,
				DateTime aP2_FechaHasta ,
				int aP3_pHCorLiq ,
				ref DateTime aP4_fechaPago ,
				int aP5_FunIdDesde ,
				int aP6_FunIdHasta ,
				short aP7_cobIdDesde ,
				short aP8_cobIdHasta ,
				short aP9_SinCorreoE ,
				short aP10_AgAutorizada ,
				short aP11_ImprimeFechaLiquidacion )
		{
			precpgrafico objprecpgrafico;
			objprecpgrafico = new precpgrafico();
			objprecpgrafico.AV2NomPlantilla = aP0_NomPlantilla;
			objprecpgrafico.AV3FechaDesde = aP1_FechaDesde;
			objprecpgrafico.AV4FechaHasta = aP2_FechaHasta;
			objprecpgrafico.AV5pHCorLiq = aP3_pHCorLiq;
			objprecpgrafico.AV6fechaPago = aP4_fechaPago;
			objprecpgrafico.AV7FunIdDesde = aP5_FunIdDesde;
			objprecpgrafico.AV8FunIdHasta = aP6_FunIdHasta;
			objprecpgrafico.AV9cobIdDesde = aP7_cobIdDesde;
			objprecpgrafico.AV10cobIdHasta = aP8_cobIdHasta;
			objprecpgrafico.AV11SinCorreoE = aP9_SinCorreoE;
			objprecpgrafico.AV12AgAutorizada = aP10_AgAutorizada;
			objprecpgrafico.AV13ImprimeFechaLiquidacion = aP11_ImprimeFechaLiquidacion;
			objprecpgrafico.context.SetSubmitInitialConfig(context);
			objprecpgrafico.initialize();
			// PropagateCulture wraps the callback so the pool thread runs under the caller's
			// culture; the new instance travels as the state object.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objprecpgrafico);
			aP4_fechaPago=this.AV6fechaPago;
		}

		/// <summary>
		/// Runs on the pool thread. Any exception is logged to the event log under
		/// "PlanCapacitacion" and then rethrown.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((precpgrafico)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The order must match the target's execute signature; index 4 is fechaPago, the only
			// slot read back afterwards.
			args = new Object[] {(String)AV2NomPlantilla,(DateTime)AV3FechaDesde,(DateTime)AV4FechaHasta,(int)AV5pHCorLiq,(DateTime)AV6fechaPago,(int)AV7FunIdDesde,(int)AV8FunIdHasta,(short)AV9cobIdDesde,(short)AV10cobIdHasta,(short)AV11SinCorreoE,(short)AV12AgAutorizada,(short)AV13ImprimeFechaLiquidacion} ;
			// The class is loaded and built by name with this context as its only constructor
			// argument, and its execute method is then called with args.
			ClassLoader.Execute("aprecpgrafico","GeneXus.Programs","aprecpgrafico", new Object[] {context}, "execute", args);
			// The length check keeps a replaced or reshaped array from being indexed or cast
			// wrongly.
			if ( (args!=null && args.Length==12) )
			{
				AV6fechaPago = (DateTime)args[4];
			}
			cleanup();
		}

		/// <summary>
		/// CloseOpenCursors does nothing here, so the only real work is closing connections, and
		/// only for an instance that owns its context.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			context.Gx_err = 0;
		}

		private short AV9cobIdDesde ;
		private short AV10cobIdHasta ;
		private short AV11SinCorreoE ;
		private short AV12AgAutorizada ;
		private short AV13ImprimeFechaLiquidacion ;
		private int AV5pHCorLiq ;
		private int AV7FunIdDesde ;
		private int AV8FunIdHasta ;
		private String AV2NomPlantilla ;
		private DateTime AV3FechaDesde ;
		private DateTime AV4FechaHasta ;
		private DateTime AV6fechaPago ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private DateTime aP4_fechaPago ;
		/// <summary>
		/// Shared between the call and the copy-back, so values the target writes into it become
		/// visible here.
		/// </summary>
		private Object[] args ;
	}

	public class rrecbla2col : GXProcedure
	{
		public rrecbla2col( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		public rrecbla2col( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( ref DateTime aP0_fechaPago ,
				ref DateTime aP1_FechaDesde ,
				ref DateTime aP2_FechaHasta ,
				ref int aP3_pHCorLiq ,
				ref int aP4_FunIdDesde ,
				ref int aP5_FunIdHasta ,
				ref short aP6_cobIdDesde ,
				ref short aP7_cobIdHasta ,
				ref short aP8_SinCorreoE ,
				ref short aP9_AgAutorizada ,
				ref short aP10_ImprimeFechaLiquidacion )
		{
			this.AV2fechaPago = aP0_fechaPago;
			this.AV3FechaDesde = aP1_FechaDesde;
			this.AV4FechaHasta = aP2_FechaHasta;
			this.AV5pHCorLiq = aP3_pHCorLiq;
			this.AV6FunIdDesde = aP4_FunIdDesde;
			this.AV7FunIdHasta = aP5_FunIdHasta;
			this.AV8cobIdDesde = aP6_cobIdDesde;
			this.AV9cobIdHasta = aP7_cobIdHasta;
			this.AV10SinCorreoE = aP8_SinCorreoE;
			this.AV11AgAutorizada = aP9_AgAutorizada;
			this.AV12ImprimeFechaLiquidacion = aP10_ImprimeFechaLiquidacion;
			initialize();
			executePrivate();
			aP0_fechaPago=this.AV2fechaPago;
			aP1_FechaDesde=this.AV3FechaDesde;
			aP2_FechaHasta=this.AV4FechaHasta;
			aP3_pHCorLiq=this.AV5pHCorLiq;
			aP4_FunIdDesde=this.AV6FunIdDesde;
			aP5_FunIdHasta=this.AV7FunIdHasta;
			aP6_cobIdDesde=this.AV8cobIdDesde;
			aP7_cobIdHasta=this.AV9cobIdHasta;
			aP8_SinCorreoE=this.AV10SinCorreoE;
			aP9_AgAutorizada=this.AV11AgAutorizada;
			aP10_ImprimeFechaLiquidacion=this.AV12ImprimeFechaLiquidacion;
		}

		/// <summary>
		/// The last argument is the private field aP10_ImprimeFechaLiquidacion, so the target
		/// receives that field's current value, and the short returned is what the run left in
		/// AV12ImprimeFechaLiquidacion.
		/// </summary>
		public short executeUdp( ref DateTime aP0_fechaPago ,
				ref DateTime aP1_FechaDesde ,
				ref DateTime aP2_FechaHasta ,
				ref int aP3_pHCorLiq ,
				ref int aP4_FunIdDesde ,
				ref int aP5_FunIdHasta ,
				ref short aP6_cobIdDesde ,
				ref short aP7_cobIdHasta ,
				ref short aP8_SinCorreoE ,
				ref short aP9_AgAutorizada )
		{
			execute(ref aP0_fechaPago, ref aP1_FechaDesde, ref aP2_FechaHasta, ref aP3_pHCorLiq, ref aP4_FunIdDesde, ref aP5_FunIdHasta, ref aP6_cobIdDesde, ref aP7_cobIdHasta, ref aP8_SinCorreoE, ref aP9_AgAutorizada, ref aP10_ImprimeFechaLiquidacion);
			return AV12ImprimeFechaLiquidacion ;
		}

		/// <summary>
		/// As in execute, every ref parameter is written on return, but here each one gets this
		/// instance's fields, not results from the queued run.
		/// </summary>
		public void executeSubmit( ref DateTime aP0_fechaPago ,
				ref DateTime aP1_FechaDesde ,
				ref DateTime aP2_FechaHasta ,
				ref int aP3_pHCorLiq ,
				ref int aP4_FunIdDesde ,
				ref int aP5_FunIdHasta ,
				ref short aP6_cobIdDesde ,
				ref short aP7_cobIdHasta ,
				ref short aP8_SinCorreoE ,
				ref short aP9_AgAutorizada ,
				ref short aP10_ImprimeFechaLiquidacion )
		{
			rrecbla2col objrrecbla2col;
			objrrecbla2col = new rrecbla2col();
			objrrecbla2col.AV2fechaPago = aP0_fechaPago;
			objrrecbla2col.AV3FechaDesde = aP1_FechaDesde;
			objrrecbla2col.AV4FechaHasta = aP2_FechaHasta;
			objrrecbla2col.AV5pHCorLiq = aP3_pHCorLiq;
			objrrecbla2col.AV6FunIdDesde = aP4_FunIdDesde;
			objrrecbla2col.AV7FunIdHasta = aP5_FunIdHasta;
			objrrecbla2col.AV8cobIdDesde = aP6_cobIdDesde;
			objrrecbla2col.AV9cobIdHasta = aP7_cobIdHasta;
			objrrecbla2col.AV10SinCorreoE = aP8_SinCorreoE;
			objrrecbla2col.AV11AgAutorizada = aP9_AgAutorizada;
			objrrecbla2col.AV12ImprimeFechaLiquidacion = aP10_ImprimeFechaLiquidacion;
			objrrecbla2col.context.SetSubmitInitialConfig(context);
			objrrecbla2col.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objrrecbla2col);
			aP0_fechaPago=this.AV2fechaPago;
			aP1_FechaDesde=this.AV3FechaDesde;
			aP2_FechaHasta=this.AV4FechaHasta;
			aP3_pHCorLiq=this.AV5pHCorLiq;
			aP4_FunIdDesde=this.AV6FunIdDesde;
			aP5_FunIdHasta=this.AV7FunIdHasta;
			aP6_cobIdDesde=this.AV8cobIdDesde;
			aP7_cobIdHasta=this.AV9cobIdHasta;
			aP8_SinCorreoE=this.AV10SinCorreoE;
			aP9_AgAutorizada=this.AV11AgAutorizada;
			aP10_ImprimeFechaLiquidacion=this.AV12ImprimeFechaLiquidacion;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((rrecbla2col)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Eleven slots in the target's parameter order, starting with fechaPago at index 0.
			args = new Object[] {(DateTime)AV2fechaPago,(DateTime)AV3FechaDesde,(DateTime)AV4FechaHasta,(int)AV5pHCorLiq,(int)AV6FunIdDesde,(int)AV7FunIdHasta,(short)AV8cobIdDesde,(short)AV9cobIdHasta,(short)AV10SinCorreoE,(short)AV11AgAutorizada,(short)AV12ImprimeFechaLiquidacion} ;
			ClassLoader.Execute("arrecbla2col","GeneXus.Programs","arrecbla2col", new Object[] {context}, "execute", args);
			// All eleven slots are copied back, because every parameter of this procedure is
			// passed by ref.
			if ( (args!=null && args.Length==11) )
			{
				AV2fechaPago = (DateTime)args[0];
				AV3FechaDesde = (DateTime)args[1];
				AV4FechaHasta = (DateTime)args[2];
				AV5pHCorLiq = (int)args[3];
				AV6FunIdDesde = (int)args[4];
				AV7FunIdHasta = (int)args[5];
				AV8cobIdDesde = (short)args[6];
				AV9cobIdHasta = (short)args[7];
				AV10SinCorreoE = (short)args[8];
				AV11AgAutorizada = (short)args[9];
				AV12ImprimeFechaLiquidacion = (short)args[10];
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			context.Gx_err = 0;
		}

		private short AV8cobIdDesde ;
		private short AV9cobIdHasta ;
		private short AV10SinCorreoE ;
		private short AV11AgAutorizada ;
		private short AV12ImprimeFechaLiquidacion ;
		private int AV5pHCorLiq ;
		private int AV6FunIdDesde ;
		private int AV7FunIdHasta ;
		private DateTime AV2fechaPago ;
		private DateTime AV3FechaDesde ;
		private DateTime AV4FechaHasta ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private DateTime aP0_fechaPago ;
		private DateTime aP1_FechaDesde ;
		private DateTime aP2_FechaHasta ;
		private int aP3_pHCorLiq ;
		private int aP4_FunIdDesde ;
		private int aP5_FunIdHasta ;
		private short aP6_cobIdDesde ;
		private short aP7_cobIdHasta ;
		private short aP8_SinCorreoE ;
		private short aP9_AgAutorizada ;
		/// <summary>
		/// Serves as the ref target that executeUdp passes for the last parameter, because
		/// executeUdp does not take that parameter itself.
		/// </summary>
		private short aP10_ImprimeFechaLiquidacion ;
		private Object[] args ;
	}



	public class leebinario : GXProcedure
	{
		/// <summary>
		/// Also sets the context's default theme, which the constructor that takes a context does
		/// not do.
		/// </summary>
		public leebinario( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		/// <summary>
		/// Unlike the constructor without parameters, this one loads no data stores and sets no
		/// theme.
		/// </summary>
		public leebinario( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Both outputs start empty. estado stays empty on success and becomes "E" when the read
		/// reports an error code.
		/// </summary>
		public void execute( String aP0_archivo ,
				out String aP1_resultado ,
				out String aP2_estado )
		{
			this.AV8archivo = aP0_archivo;
			this.AV10resultado = "" ;
			this.AV9estado = "" ;
			initialize();
			executePrivate();
			aP1_resultado=this.AV10resultado;
			aP2_estado=this.AV9estado;
		}

		/// <summary>
		/// Passes the private field aP2_estado as the out target and returns AV9estado, which holds
		/// the same status value.
		/// </summary>
		public String executeUdp( String aP0_archivo ,
				out String aP1_resultado )
		{
			execute(aP0_archivo, out aP1_resultado, out aP2_estado);
			return AV9estado ;
		}

		/// <summary>
		/// The out values are this instance's fields, so they do not reflect the file the queued
		/// instance reads.
		/// </summary>
		public void executeSubmit( String aP0_archivo ,
				out String aP1_resultado ,
				out String aP2_estado )
		{
			leebinario objleebinario;
			objleebinario = new leebinario();
			objleebinario.AV8archivo = aP0_archivo;
			objleebinario.AV10resultado = "" ;
			objleebinario.AV9estado = "" ;
			objleebinario.context.SetSubmitInitialConfig(context);
			objleebinario.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objleebinario);
			aP1_resultado=this.AV10resultado;
			aP2_estado=this.AV9estado;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((leebinario)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		/// <summary>
		/// Depends on initialize having created AV11File; without it the Source assignment below
		/// would hit a null reference.
		/// </summary>
		void executePrivate( )
		{
			AV9estado = "";
			AV10resultado = "";
			AV11File.Source = AV8archivo;
			// Whatever ReadAllText returns is kept as the result. Only ErrCode decides the status,
			// so a nonzero code gives "E" even if some text came back.
			AV10resultado = AV11File.ReadAllText("");
			if ( AV11File.ErrCode != 0 )
			{
				AV9estado = "E";
			}
			cleanup();
		}

		/// <summary>
		/// Unlike the other procedures, this one also calls ExitApp after closing its connections.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV10resultado = "";
			AV9estado = "";
			// The file object is built with the context's physical path, so each run gets a new
			// GxFile before Source is set.
			AV11File = new GxFile(context.GetPhysicalPath());
			context.Gx_err = 0;
		}

		private String AV8archivo ;
		private String AV10resultado ;
		private String AV9estado ;
		private String aP1_resultado ;
		/// <summary>
		/// Serves as the out target that executeUdp passes for the status, because executeUdp does
		/// not expose that parameter.
		/// </summary>
		private String aP2_estado ;
		private GxFile AV11File ;
	}

}
