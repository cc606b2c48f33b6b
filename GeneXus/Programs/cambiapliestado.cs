/*
 * Changes the state code of one PlanLice row, selected by FunId, FunAL and PLiCorrel, to a value
 * the caller supplies. It writes an audit entry for the change and, when a session module flag is
 * set, updates or removes the matching employee schedule. execute stores the arguments in fields,
 * and initialize builds the one-element buffers and the data-store provider. executePrivate then
 * reads matching rows through cursor 0, writes the new state through cursor 1 and finishes in
 * cleanup, which commits. cambiapliestado__default holds both SQL statements and copies each
 * fetched column, with its null flag, into the buffers that executePrivate reads.
 */
using System;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Programs
{
	/// <summary>
	/// cambiapliestado
	/// </summary>
	public class cambiapliestado : GeneXus.Procedure.GXProcedure
	{
		/// <summary>
		/// Standalone constructor: it makes its own context and loads the data stores, and IsMain
		/// set to true makes cleanup close the connections.
		/// </summary>
		public cambiapliestado( )
		{
			this.context = new GeneXus.Application.GxContext( ) ;
			GeneXus.Data.NTier . DataStoreUtil . LoadDataStores( this . context );
			dsTELLAVIO_MASTER = this.context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = this.context.GetDataStore("Master");
			dsDefault = this.context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		/// <summary>
		/// Constructor for calls from another program; it shares the caller's context, and IsMain
		/// set to false leaves the caller's connections open after cleanup.
		/// </summary>
		public cambiapliestado( GeneXus.Application.IGxContext context )
		{
			this.context = context;
			IsMain = false;
			this.dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			this.dsMaster = context.GetDataStore("Master");
			this.dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Synchronous entry. initialize must run before executePrivate because it creates the
		/// provider and the buffers the cursor loop reads; aP3_PLiEstado is the new state written
		/// to the row.
		/// </summary>
		public void execute( int aP0_FunId ,
                           short aP1_FunAL ,
                           long aP2_PLiCorrel ,
                           string aP3_PLiEstado )
		{
			this.A81FunId = aP0_FunId;
			this.A82FunAL = aP1_FunAL;
			this.A1299PLiCorrel = aP2_PLiCorrel;
			this.AV8PLiEstado = aP3_PLiEstado;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Copies the arguments into a fresh instance whose context is seeded from this one, then
		/// queues that instance on the thread pool, so this method returns before any row is read
		/// or written.
		/// </summary>
		public void executeSubmit( int aP0_FunId ,
                                 short aP1_FunAL ,
                                 long aP2_PLiCorrel ,
                                 string aP3_PLiEstado )
		{
			cambiapliestado objcambiapliestado;
			objcambiapliestado = new cambiapliestado();
			objcambiapliestado.A81FunId = aP0_FunId;
			objcambiapliestado.A82FunAL = aP1_FunAL;
			objcambiapliestado.A1299PLiCorrel = aP2_PLiCorrel;
			objcambiapliestado.AV8PLiEstado = aP3_PLiEstado;
			objcambiapliestado.context.SetSubmitInitialConfig(context);
			objcambiapliestado.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objcambiapliestado);
		}

		/// <summary>
		/// Background wrapper: an exception is saved to the event log under "PlanCapacitacion" and
		/// then rethrown, so the failure is both logged and not swallowed.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((cambiapliestado)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GeneXus.Utils.GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
         // Session-global data supplies the FunId of the acting user, which is passed to the audit
         // call below.
         new get_sdtglobal(context ).execute( out  AV10sdtglobal) ;
         AV11Modulos = AV12WebSession.Get("ModulosGENTE_AG");
         AV13TieneModuloMarcas = false;
         // The schedule feature is on only when the character at position 2 of the
         // "ModulosGENTE_AG" session string is "S"; a missing or shorter string leaves it off.
         if ( StringUtil.StrCmp(StringUtil.Substring( AV11Modulos, 2, 1), "S") == 0 )
         {
            AV13TieneModuloMarcas = true;
         }
         /* Using cursor P007C2 */
         pr_default.execute(0, new Object[] {n81FunId, A81FunId, n82FunAL, A82FunAL, A1299PLiCorrel});
         // Cursor 0 selects with UPDLOCK on PlanLice, so the row stays locked until cleanup
         // commits, and the loop repeats until the provider reports status 101 after readNext. The
         // null flags n81FunId and n82FunAL are never set here, so the key values are sent as
         // given. If no row matches, nothing is audited or updated, but cleanup still commits.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Copies the current row out of element 0 of each buffer; TLicHMId comes from a LEFT
            // JOIN to TipoLice, so a license with no matching type arrives with its null flag set.
            A1300TLicId = P007C2_A1300TLicId[0] ;
            n1300TLicId = P007C2_n1300TLicId[0] ;
            A1305PLiEstado = P007C2_A1305PLiEstado[0] ;
            n1305PLiEstado = P007C2_n1305PLiEstado[0] ;
            A1498TLicHMId = P007C2_A1498TLicHMId[0] ;
            n1498TLicHMId = P007C2_n1498TLicHMId[0] ;
            A1302PLiFecInic = P007C2_A1302PLiFecInic[0] ;
            n1302PLiFecInic = P007C2_n1302PLiFecInic[0] ;
            A1303PLiFecFin = P007C2_A1303PLiFecFin[0] ;
            n1303PLiFecFin = P007C2_n1303PLiFecFin[0] ;
            A1498TLicHMId = P007C2_A1498TLicHMId[0] ;
            n1498TLicHMId = P007C2_n1498TLicHMId[0] ;
            // Keeps the old state before it is overwritten; the schedule step needs it to tell a
            // CO-to-SO change from other changes.
            AV14PLiEstadoAnt = A1305PLiEstado;
            A1305PLiEstado = AV8PLiEstado;
            // Clearing the null flag makes the update write the new value instead of NULL.
            n1305PLiEstado = false;
            AV9AudDescripcion = "";
            AV9AudDescripcion = "Estado = " + A1305PLiEstado;
            if ( StringUtil.StrCmp(AV9AudDescripcion, "") != 0 )
            {
               GXt_char1 = AV9AudDescripcion;
               // For FunId 1234 and new state "CO", the text becomes "Modifica licencia al
               // funcionario 1234 - <text from pgetfunapenom>. Estado = CO"; Str pads the id to 10
               // characters and Trim removes the padding.
               new pgetfunapenom(context ).execute(  A81FunId, out  GXt_char1) ;
               AV9AudDescripcion = "Modifica licencia al funcionario " + StringUtil.Trim( StringUtil.Str( (decimal)(A81FunId), 10, 0)) + " - " + GXt_char1 + ". " + AV9AudDescripcion;
            }
            // paudit2 takes its arguments by ref, so literals and the property go through
            // temporaries, and any change it makes to the FunId is copied back into the
            // session-global object.
            GXt_int2 = 14;
            GXt_int3 = AV10sdtglobal.gxTpr_Funid;
            new paudit2(context ).execute( ref  GXt_int2, ref  GXt_int3, ref  AV9AudDescripcion) ;
            AV10sdtglobal.gxTpr_Funid = GXt_int3;
            // The schedule step needs both the module flag and a nonzero TLicHMId. A new state of
            // "CO" sends "UPD" with the license dates, and "SO" reached from "CO" sends "DLT";
            // every other transition leaves the schedule alone.
            if ( (AV13TieneModuloMarcas) && ( 0 != A1498TLicHMId ) )
            {
               if ( StringUtil.StrCmp(A1305PLiEstado, "CO") == 0 )
               {
                  new actualizarhorariocronogramafuncionario(context ).execute( "UPD",  A1299PLiCorrel,  A81FunId,  A1302PLiFecInic,  A1303PLiFecFin,  A1498TLicHMId) ;
               }
               if ( StringUtil.StrCmp(A1305PLiEstado, "SO") == 0 )
               {
                  if ( StringUtil.StrCmp(AV14PLiEstadoAnt, "CO") == 0 )
                  {
                     new actualizarhorariocronogramafuncionario(context ).execute( "DLT",  A1299PLiCorrel,  A81FunId,  A1302PLiFecInic,  A1303PLiFecFin,  A1498TLicHMId) ;
                  }
               }
            }
            /* Using cursor P007C3 */
            pr_default.execute(1, new Object[] {n1305PLiEstado, A1305PLiEstado, A1299PLiCorrel});
            // The update is keyed by PLiCorrel alone and is closed right away, so it can run again
            // for the next fetched row.
            pr_default.close(1);
            // Marks PlanLice as updated in the default store's smart cache after each write.
            dsDefault.SmartCacheProvider.SetUpdated("PlanLice") ;
            pr_default.readNext(0);
         }
         // Closes the select cursor before cleanup commits; the UPDLOCK taken by the select is
         // held until that commit.
         pr_default.close(0);
         cleanup();
      }

		public override void cleanup( )
		{
			// Commits every change made in this run, including each state update, before cursors
			// and connections are closed.
			context.CommitDataStores( "cambiapliestado",pr_default);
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

		/// <summary>
		/// Each P007C2 buffer is a one-element array that getResults overwrites for each fetched
		/// row. Their order in the first Object[] must match the buf indexes used in getResults;
		/// the second array is empty because the update returns no columns.
		/// </summary>
		public override void initialize( )
		{
         AV10sdtglobal = new SdtsdtGlobal(context);
         AV11Modulos = "";
         AV12WebSession = context.GetSession();
         scmdbuf = "";
         P007C2_A1300TLicId = new string[] {""} ;
         P007C2_n1300TLicId = new bool[] {false} ;
         P007C2_A1299PLiCorrel = new long[1] ;
         P007C2_A81FunId = new int[1] ;
         P007C2_n81FunId = new bool[] {false} ;
         P007C2_A82FunAL = new short[1] ;
         P007C2_n82FunAL = new bool[] {false} ;
         P007C2_A1305PLiEstado = new string[] {""} ;
         P007C2_n1305PLiEstado = new bool[] {false} ;
         P007C2_A1498TLicHMId = new short[1] ;
         P007C2_n1498TLicHMId = new bool[] {false} ;
         P007C2_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
         P007C2_n1302PLiFecInic = new bool[] {false} ;
         P007C2_A1303PLiFecFin = new DateTime[] {DateTime.MinValue} ;
         P007C2_n1303PLiFecFin = new bool[] {false} ;
         A1300TLicId = "";
         A1305PLiEstado = "";
         A1302PLiFecInic = DateTime.MinValue;
         A1303PLiFecFin = DateTime.MinValue;
         AV14PLiEstadoAnt = "";
         AV9AudDescripcion = "";
         GXt_char1 = "";
         pr_default = new DataStoreProvider(context, new cambiapliestado__default(),
            new Object[][] {
                new Object[] {
               P007C2_A1300TLicId, P007C2_n1300TLicId, P007C2_A1299PLiCorrel, P007C2_A81FunId, P007C2_n81FunId, P007C2_A82FunAL, P007C2_n82FunAL, P007C2_A1305PLiEstado, P007C2_n1305PLiEstado, P007C2_A1498TLicHMId,
               P007C2_n1498TLicHMId, P007C2_A1302PLiFecInic, P007C2_n1302PLiFecInic, P007C2_A1303PLiFecFin, P007C2_n1303PLiFecFin
               }
               , new Object[] {
               }
            }
         );
			 /* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short A82FunAL ;
		private short A1498TLicHMId ;
		private short GXt_int2 ;
		private int A81FunId ;
		private int GXt_int3 ;
		private long A1299PLiCorrel ;
		/// <summary>
		/// New state from the caller; the update parameter is declared as two-character NChar.
		/// </summary>
		private string AV8PLiEstado ;
		private string AV11Modulos ;
		private string scmdbuf ;
		private string A1300TLicId ;
		private string A1305PLiEstado ;
		/// <summary>
		/// State the row held before this run, read from the select.
		/// </summary>
		private string AV14PLiEstadoAnt ;
		private string AV9AudDescripcion ;
		private string GXt_char1 ;
		private DateTime A1302PLiFecInic ;
		private DateTime A1303PLiFecFin ;
		private bool AV13TieneModuloMarcas ;
		private bool n81FunId ;
		private bool n82FunAL ;
		private bool n1300TLicId ;
		private bool n1305PLiEstado ;
		private bool n1498TLicHMId ;
		private bool n1302PLiFecInic ;
		private bool n1303PLiFecFin ;
		private GeneXus.Http.IGxSession AV12WebSession ;
		private GeneXus.Data.IGxDataStore dsTELLAVIO_MASTER ;
		private GeneXus.Data.IGxDataStore dsMaster ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P007C2_A1300TLicId ;
		private bool[] P007C2_n1300TLicId ;
		private long[] P007C2_A1299PLiCorrel ;
		private int[] P007C2_A81FunId ;
		private bool[] P007C2_n81FunId ;
		private short[] P007C2_A82FunAL ;
		private bool[] P007C2_n82FunAL ;
		private string[] P007C2_A1305PLiEstado ;
		private bool[] P007C2_n1305PLiEstado ;
		private short[] P007C2_A1498TLicHMId ;
		private bool[] P007C2_n1498TLicHMId ;
		private DateTime[] P007C2_A1302PLiFecInic ;
		private bool[] P007C2_n1302PLiFecInic ;
		private DateTime[] P007C2_A1303PLiFecFin ;
		private bool[] P007C2_n1303PLiFecFin ;
		private SdtsdtGlobal AV10sdtglobal ;
	}

	/// <summary>
	/// SQL and result mapping for the procedure; cursor index 0 is the locked select and index 1 is
	/// the update.
	/// </summary>
	public class cambiapliestado__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// The order of the returned cursors fixes the indexes 0 and 1 that executePrivate passes
		/// to pr_default.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new UpdateCursor(def[1])
			};
		}

		/// <summary>
		/// Static, so the definitions are built on first use and then shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 def = new CursorDef[] {
				 new CursorDef("P007C2", "SELECT T1.[TLicId], T1.[PLiCorrel], T1.[FunId], T1.[FunAL], T1.[PLiEstado], T2.[TLicHMId], T1.[PLiFecInic], T1.[PLiFecFin] FROM ([PlanLice] T1 WITH (UPDLOCK) LEFT JOIN [TipoLice] T2 WITH (NOLOCK) ON T2.[TLicId] = T1.[TLicId]) WHERE (T1.[FunId] = @FunId and T1.[FunAL] = @FunAL) AND (T1.[PLiCorrel] = @PLiCorrel) ORDER BY T1.[FunId], T1.[FunAL] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new ParDef("@FunId",GXType.Int32,9,0){Nullable=true} ,new ParDef("@FunAL",GXType.Int16,4,0){Nullable=true} ,new ParDef("@PLiCorrel",GXType.Int64,10,0) }, 1, GxCacheFrequency.OFF ,true,false )
				,new CursorDef("P007C3", "UPDATE [PlanLice] SET [PLiEstado]=@PLiEstado  WHERE [PLiCorrel] = @PLiCorrel", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,new Object[]{new ParDef("@PLiEstado",GXType.NChar,2,0){Nullable=true} ,new ParDef("@PLiCorrel",GXType.Int64,10,0)})
			 };
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
						// Column numbers follow the SELECT order starting at 1. wasNull is read
						// right after each value it flags; PLiCorrel has no flag because the WHERE
						// clause requires it to match a value.
						case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 8);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((long[]) buf[2])[0] = rslt.getLong(2);
						((int[]) buf[3])[0] = rslt.getInt(3);
						((bool[]) buf[4])[0] = rslt.wasNull(3);
						((short[]) buf[5])[0] = rslt.getShort(4);
						((bool[]) buf[6])[0] = rslt.wasNull(4);
						((string[]) buf[7])[0] = rslt.getString(5, 2);
						((bool[]) buf[8])[0] = rslt.wasNull(5);
						((short[]) buf[9])[0] = rslt.getShort(6);
						((bool[]) buf[10])[0] = rslt.wasNull(6);
						((DateTime[]) buf[11])[0] = rslt.getGXDate(7);
						((bool[]) buf[12])[0] = rslt.wasNull(7);
						((DateTime[]) buf[13])[0] = rslt.getGXDate(8);
						((bool[]) buf[14])[0] = rslt.wasNull(8);
				return;
			}
		}
	}
}
