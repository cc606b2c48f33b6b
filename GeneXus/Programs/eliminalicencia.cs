/*
 * Processes one PlanLice row chosen by PLiCorrel: it reads the row together with its TLic and Fun
 * columns, rejects rows in state "CO" unless the caller supervises, then either resets the row's
 * fields in memory or runs a second keyed cursor, logs an audit entry and writes the fields back.
 * Callers set the inputs, then initialize allocates the one-slot result arrays and the data-store
 * provider that executePrivate reads through. cleanup commits the data stores on every exit,
 * including the early one after the rejection message. Only the first row returned is processed.
 */
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
	public class eliminalicencia : GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own context and data stores, and IsMain makes cleanup close
		/// the connections afterwards.
		/// </summary>
		public eliminalicencia( )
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
		/// Runs inside the caller's context; with IsMain false the caller's connections stay open.
		/// </summary>
		public eliminalicencia( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Synchronous entry point; aP2_Gx_msg is empty on success and holds the rejection text
		/// when a "CO" row cannot be processed.
		/// </summary>
		public void execute( long aP0_PLiCorrel ,
							 string aP1_supervisa ,
							 out string aP2_Gx_msg )
		{
			this.A1299PLiCorrel = aP0_PLiCorrel;
			this.AV8supervisa = aP1_supervisa;
			this.Gx_msg = "" ;
			initialize();
			executePrivate();
			aP2_Gx_msg=this.Gx_msg;
		}

		/// <summary>
		/// Same as execute, but returns the message instead of using an out parameter; the out
		/// target is the aP2_Gx_msg field.
		/// </summary>
		public string executeUdp( long aP0_PLiCorrel ,
								  string aP1_supervisa )
		{
			execute(aP0_PLiCorrel, aP1_supervisa, out aP2_Gx_msg);
			return Gx_msg ;
		}

		/// <summary>
		/// Copies the inputs into a fresh instance and queues it on the thread pool, returning
		/// before the work runs; the out value is read from this instance's Gx_msg, not from the
		/// queued one.
		/// </summary>
		public void executeSubmit( long aP0_PLiCorrel ,
								   string aP1_supervisa ,
								   out string aP2_Gx_msg )
		{
			eliminalicencia objeliminalicencia;
			objeliminalicencia = new eliminalicencia();
			objeliminalicencia.A1299PLiCorrel = aP0_PLiCorrel;
			objeliminalicencia.AV8supervisa = aP1_supervisa;
			objeliminalicencia.Gx_msg = "" ;
			objeliminalicencia.context.SetSubmitInitialConfig(context);
			objeliminalicencia.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objeliminalicencia);
			aP2_Gx_msg=this.Gx_msg;
		}

		/// <summary>
		/// Worker-thread body: logs any exception under "PlanCapacitacion" and rethrows it.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((eliminalicencia)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Loads the global data object first, because its Funid is passed to the audit
			// procedure further down.
			new get_sdtglobal(context ).execute( out  AV10sdtglobal) ;
			Gx_msg = "";
			/* Using cursor P00802 */
			pr_default.execute(0, new Object[] {A1299PLiCorrel});
			// Status 101 is the end-of-data marker for cursor 0, so an unknown PLiCorrel skips the
			// body and the procedure ends with an empty message.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Copies the current row from the one-slot arrays the provider filled into the
				// working fields; each n-prefixed flag is that column's null indicator.
				A1300TLicId = P00802_A1300TLicId[0] ;
				n1300TLicId = P00802_n1300TLicId[0] ;
				A1309TLicDes = P00802_A1309TLicDes[0] ;
				n1309TLicDes = P00802_n1309TLicDes[0] ;
				A1305PLiEstado = P00802_A1305PLiEstado[0] ;
				n1305PLiEstado = P00802_n1305PLiEstado[0] ;
				A1349PLiCantDia = P00802_A1349PLiCantDia[0] ;
				n1349PLiCantDia = P00802_n1349PLiCantDia[0] ;
				A1347TLicCantDi = P00802_A1347TLicCantDi[0] ;
				n1347TLicCantDi = P00802_n1347TLicCantDi[0] ;
				A1301PLiDias = P00802_A1301PLiDias[0] ;
				n1301PLiDias = P00802_n1301PLiDias[0] ;
				A1302PLiFecInic = P00802_A1302PLiFecInic[0] ;
				n1302PLiFecInic = P00802_n1302PLiFecInic[0] ;
				A1303PLiFecFin = P00802_A1303PLiFecFin[0] ;
				n1303PLiFecFin = P00802_n1303PLiFecFin[0] ;
				A1304PLiFecRein = P00802_A1304PLiFecRein[0] ;
				n1304PLiFecRein = P00802_n1304PLiFecRein[0] ;
				A1306PLiAceptad = P00802_A1306PLiAceptad[0] ;
				n1306PLiAceptad = P00802_n1306PLiAceptad[0] ;
				A1307PLiObsFun = P00802_A1307PLiObsFun[0] ;
				n1307PLiObsFun = P00802_n1307PLiObsFun[0] ;
				A1308PLiObsSupe = P00802_A1308PLiObsSupe[0] ;
				n1308PLiObsSupe = P00802_n1308PLiObsSupe[0] ;
				A1346PLiFecModi = P00802_A1346PLiFecModi[0] ;
				n1346PLiFecModi = P00802_n1346PLiFecModi[0] ;
				A84FunApeNom = P00802_A84FunApeNom[0] ;
				A81FunId = P00802_A81FunId[0] ;
				n81FunId = P00802_n81FunId[0] ;
				A1309TLicDes = P00802_A1309TLicDes[0] ;
				n1309TLicDes = P00802_n1309TLicDes[0] ;
				A1347TLicCantDi = P00802_A1347TLicCantDi[0] ;
				n1347TLicCantDi = P00802_n1347TLicCantDi[0] ;
				A84FunApeNom = P00802_A84FunApeNom[0] ;
				// A row in state "CO" is rejected only when supervisa is exactly "N"; any other
				// supervisa value, including empty, lets processing continue.
				if ( StringUtil.StrCmp(A1305PLiEstado, "CO") == 0 )
				{
					if ( StringUtil.StrCmp(AV8supervisa, "N") == 0 )
					{
						Gx_msg = "No puede eliminar una licencia confirmada";
						pr_default.close(0);
						cleanup();
						return;
					}
				}
				// When TLicCantDi is set and the row has a nonzero PLiCantDia, the row's fields
				// are reset in memory; otherwise cursor 1 runs with just the key and the fields
				// keep the values just read.
				if ( ( A1347TLicCantDi ) && ( A1349PLiCantDia != 0 ) )
				{
					// Setting each null flag to false marks the reset value as present, not null,
					// when it is passed to cursor 2.
					A1301PLiDias = 0;
					n1301PLiDias = false;
					A1302PLiFecInic = DateTime.MinValue;
					n1302PLiFecInic = false;
					A1303PLiFecFin = DateTime.MinValue;
					n1303PLiFecFin = false;
					A1304PLiFecRein = DateTime.MinValue;
					n1304PLiFecRein = false;
					A1305PLiEstado = "N";
					n1305PLiEstado = false;
					A1306PLiAceptad = "N";
					n1306PLiAceptad = false;
					A1307PLiObsFun = "";
					n1307PLiObsFun = false;
					A1308PLiObsSupe = "";
					n1308PLiObsSupe = false;
					A1346PLiFecModi = DateTime.MinValue;
					n1346PLiFecModi = false;
				}
				else
				{
					/* Using cursor P00804 */
					pr_default.execute(1, new Object[] {A1299PLiCorrel});
					pr_default.close(1);
					// Tells the smart cache that PlanLice has changed, so cached reads of that
					// table are marked as stale.
					dsDefault.SmartCacheProvider.SetUpdated("PlanLice");
				}
				// Example: FunId 123 gives "Elimina licencia al funcionario 123 - " followed by
				// FunApeNom; S111 then appends the field details.
				AV9AudDescripcion = "Elimina licencia al funcionario " + StringUtil.Trim( StringUtil.Str( (decimal)(A81FunId), 10, 0)) + " - " + A84FunApeNom;
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(0);
					cleanup();
					return;
				}
				// paudit2 takes its arguments by ref, so they go through the GXt_ temporaries; 14
				// is passed as the first argument, and whatever the call leaves in the second is
				// copied back into the global object's Funid.
				GXt_int1 = 14;
				GXt_int2 = AV10sdtglobal.gxTpr_Funid;
				new paudit2(context ).execute( ref  GXt_int1, ref  GXt_int2, ref  AV9AudDescripcion) ;
				AV10sdtglobal.gxTpr_Funid = GXt_int2;
				/* Using cursor P00805 */
				pr_default.execute(2, new Object[] {n1305PLiEstado, A1305PLiEstado, n1301PLiDias, A1301PLiDias, n1302PLiFecInic, A1302PLiFecInic, n1303PLiFecFin, A1303PLiFecFin, n1304PLiFecRein, A1304PLiFecRein, n1306PLiAceptad, A1306PLiAceptad, n1307PLiObsFun, A1307PLiObsFun, n1308PLiObsSupe, A1308PLiObsSupe, n1346PLiFecModi, A1346PLiFecModi, A1299PLiCorrel});
				// Cursor 2 gets (null flag, value) pairs for every editable field with the key
				// last; in the cursor-1 branch these are the unchanged values that were read.
				pr_default.close(2);
				dsDefault.SmartCacheProvider.SetUpdated("PlanLice");
				// Leaves after the first row, so at most one row is processed even if the cursor
				// returns several.
				break;
			}
			// Reached when no row matched or after the break; the early-return paths close cursor
			// 0 and call cleanup themselves.
			pr_default.close(0);
			cleanup();
		}

		/// <summary>
		/// Appends the license details to the audit text, skipping zero days, DateTime.MinValue
		/// dates and blank or all-space strings. Example after the reset branch: days 0 and every
		/// date at MinValue are skipped, leaving "..., Tipo de licencia = &lt;TLicDes&gt;, Estado =
		/// N, Aceptada = N".
		/// </summary>
		protected void S111( )
		{
			returnInSub = false;
			AV9AudDescripcion = AV9AudDescripcion + ", Tipo de licencia = " + StringUtil.Trim( A1309TLicDes);
			if ( 0 != A1301PLiDias )
			{
				AV9AudDescripcion = AV9AudDescripcion + ", Días = " + StringUtil.Str( (decimal)(A1301PLiDias), 6, 0);
			}
			if ( DateTime.MinValue != A1302PLiFecInic )
			{
				AV9AudDescripcion = AV9AudDescripcion + ", Fecha inicio = " + context.localUtil.DToC( A1302PLiFecInic, 2, "/");
			}
			if ( DateTime.MinValue != A1303PLiFecFin )
			{
				AV9AudDescripcion = AV9AudDescripcion + ", Fecha fin = " + context.localUtil.DToC( A1303PLiFecFin, 2, "/");
			}
			if ( DateTime.MinValue != A1304PLiFecRein )
			{
				AV9AudDescripcion = AV9AudDescripcion + ", Fecha reintegro = " + context.localUtil.DToC( A1304PLiFecRein, 2, "/");
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1305PLiEstado)) )
			{
				AV9AudDescripcion = AV9AudDescripcion + ", Estado = " + A1305PLiEstado;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1306PLiAceptad)) )
			{
				AV9AudDescripcion = AV9AudDescripcion + ", Aceptada = " + A1306PLiAceptad;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1307PLiObsFun)) )
			{
				AV9AudDescripcion = AV9AudDescripcion + ", Obs. func. = " + A1307PLiObsFun;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1308PLiObsSupe)) )
			{
				AV9AudDescripcion = AV9AudDescripcion + ", Obs. super. = " + A1308PLiObsSupe;
			}
		}

		/// <summary>
		/// Commits the data stores before closing connections; every exit path of executePrivate
		/// calls this.
		/// </summary>
		public override void cleanup( )
		{
			context.CommitDataStores("eliminalicencia",pr_default);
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
		/// Must run before executePrivate: the provider is built here with the result arrays listed
		/// in the order it fills them for cursor 0, while cursors 1 and 2 get empty buffer lists
		/// because nothing is read back from them.
		/// </summary>
		public override void initialize( )
		{
			Gx_msg = "" ;
			AV10sdtglobal = new SdtsdtGlobal(context);
			scmdbuf = "";
			// Each result array has exactly one slot; the provider overwrites slot 0 for each
			// fetched row.
			P00802_A1300TLicId = new string[] {""} ;
			P00802_n1300TLicId = new bool[] {false} ;
			P00802_A1299PLiCorrel = new long[1] ;
			P00802_A1309TLicDes = new string[] {""} ;
			P00802_n1309TLicDes = new bool[] {false} ;
			P00802_A1305PLiEstado = new string[] {""} ;
			P00802_n1305PLiEstado = new bool[] {false} ;
			P00802_A1349PLiCantDia = new short[1] ;
			P00802_n1349PLiCantDia = new bool[] {false} ;
			P00802_A1347TLicCantDi = new bool[] {false} ;
			P00802_n1347TLicCantDi = new bool[] {false} ;
			P00802_A1301PLiDias = new int[1] ;
			P00802_n1301PLiDias = new bool[] {false} ;
			P00802_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
			P00802_n1302PLiFecInic = new bool[] {false} ;
			P00802_A1303PLiFecFin = new DateTime[] {DateTime.MinValue} ;
			P00802_n1303PLiFecFin = new bool[] {false} ;
			P00802_A1304PLiFecRein = new DateTime[] {DateTime.MinValue} ;
			P00802_n1304PLiFecRein = new bool[] {false} ;
			P00802_A1306PLiAceptad = new String[] {""} ;
			P00802_n1306PLiAceptad = new bool[] {false} ;
			P00802_A1307PLiObsFun = new string[] {""} ;
			P00802_n1307PLiObsFun = new bool[] {false} ;
			P00802_A1308PLiObsSupe = new string[] {""} ;
			P00802_n1308PLiObsSupe = new bool[] {false} ;
			P00802_A1346PLiFecModi = new DateTime[] {DateTime.MinValue} ;
			P00802_n1346PLiFecModi = new bool[] {false} ;
			P00802_A84FunApeNom = new string[] {""} ;
			P00802_A81FunId = new int[1] ;
			P00802_n81FunId = new bool[] {false} ;
			A1300TLicId = "";
			A1309TLicDes = "";
			A1305PLiEstado = "";
			A1302PLiFecInic = DateTime.MinValue;
			A1303PLiFecFin = DateTime.MinValue;
			A1304PLiFecRein = DateTime.MinValue;
			A1306PLiAceptad = "";
			A1307PLiObsFun = "";
			A1308PLiObsSupe = "";
			A1346PLiFecModi = DateTime.MinValue;
			A84FunApeNom = "";
			AV9AudDescripcion = "";
			pr_default = new DataStoreProvider(context, new eliminalicencia__default(),
				new Object[][] {
					new Object[] {
					P00802_A1300TLicId, P00802_n1300TLicId, P00802_A1299PLiCorrel, P00802_A1309TLicDes, P00802_n1309TLicDes, P00802_A1305PLiEstado, P00802_n1305PLiEstado, P00802_A1349PLiCantDia, P00802_n1349PLiCantDia, P00802_A1347TLicCantDi,
					P00802_n1347TLicCantDi, P00802_A1301PLiDias, P00802_n1301PLiDias, P00802_A1302PLiFecInic, P00802_n1302PLiFecInic, P00802_A1303PLiFecFin, P00802_n1303PLiFecFin, P00802_A1304PLiFecRein, P00802_n1304PLiFecRein, P00802_A1306PLiAceptad,
					P00802_n1306PLiAceptad, P00802_A1307PLiObsFun, P00802_n1307PLiObsFun, P00802_A1308PLiObsSupe, P00802_n1308PLiObsSupe, P00802_A1346PLiFecModi, P00802_n1346PLiFecModi, P00802_A84FunApeNom, P00802_A81FunId, P00802_n81FunId
					}
					, new Object[] {
					}
					, new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		private short A1349PLiCantDia ;
		private short GXt_int1 ;
		private int A1301PLiDias ;
		private int A81FunId ;
		private int GXt_int2 ;
		private long A1299PLiCorrel ;
		/// <summary>
		/// Only compared with "N"; any other value lets a "CO" row be processed.
		/// </summary>
		private string AV8supervisa ;
		private string Gx_msg ;
		private string scmdbuf ;
		private string A1300TLicId ;
		private string A1309TLicDes ;
		private string A1305PLiEstado ;
		private string A1306PLiAceptad ;
		private string A1307PLiObsFun ;
		private string A1308PLiObsSupe ;
		private string A84FunApeNom ;
		private string AV9AudDescripcion ;
		private DateTime A1346PLiFecModi ;
		private DateTime A1302PLiFecInic ;
		private DateTime A1303PLiFecFin ;
		private DateTime A1304PLiFecRein ;
		private bool n1300TLicId ;
		private bool n1309TLicDes ;
		private bool n1305PLiEstado ;
		private bool n1349PLiCantDia ;
		/// <summary>
		/// The TLicCantDi flag read with the row; when it is true and PLiCantDia is nonzero, the
		/// fields are reset instead of running cursor 1.
		/// </summary>
		private bool A1347TLicCantDi ;
		private bool n1347TLicCantDi ;
		private bool n1301PLiDias ;
		private bool n1302PLiFecInic ;
		private bool n1303PLiFecFin ;
		private bool n1304PLiFecRein ;
		private bool n1306PLiAceptad ;
		private bool n1307PLiObsFun ;
		private bool n1308PLiObsSupe ;
		private bool n1346PLiFecModi ;
		private bool n81FunId ;
		private bool returnInSub ;
		private string aP2_Gx_msg ;
		private IDataStoreProvider pr_default ;
		private string[] P00802_A1300TLicId ;
		private bool[] P00802_n1300TLicId ;
		private long[] P00802_A1299PLiCorrel ;
		private string[] P00802_A1309TLicDes ;
		private bool[] P00802_n1309TLicDes ;
		private string[] P00802_A1305PLiEstado ;
		private bool[] P00802_n1305PLiEstado ;
		private short[] P00802_A1349PLiCantDia ;
		private bool[] P00802_n1349PLiCantDia ;
		private bool[] P00802_A1347TLicCantDi ;
		private bool[] P00802_n1347TLicCantDi ;
		private int[] P00802_A1301PLiDias ;
		private bool[] P00802_n1301PLiDias ;
		private DateTime[] P00802_A1302PLiFecInic ;
		private bool[] P00802_n1302PLiFecInic ;
		private DateTime[] P00802_A1303PLiFecFin ;
		private bool[] P00802_n1303PLiFecFin ;
		private DateTime[] P00802_A1304PLiFecRein ;
		private bool[] P00802_n1304PLiFecRein ;
		private string[] P00802_A1306PLiAceptad ;
		private bool[] P00802_n1306PLiAceptad ;
		private string[] P00802_A1307PLiObsFun ;
		private bool[] P00802_n1307PLiObsFun ;
		private string[] P00802_A1308PLiObsSupe ;
		private bool[] P00802_n1308PLiObsSupe ;
		private DateTime[] P00802_A1346PLiFecModi ;
		private bool[] P00802_n1346PLiFecModi ;
		private string[] P00802_A84FunApeNom ;
		private int[] P00802_A81FunId ;
		private bool[] P00802_n81FunId ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private SdtsdtGlobal AV10sdtglobal ;
	}

}
