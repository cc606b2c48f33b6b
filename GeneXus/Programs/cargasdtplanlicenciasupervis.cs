/*
 * Builds, for one year, the grid of planned license periods for the employees a supervisor
 * oversees, and returns it with a flag that says the result was too large. executePrivate loads
 * reference values and the annual license type (S131), collects the supervised group codes, then
 * scans employees and keeps those whose group value passes the supervised-group and group-filter
 * checks in AV9SDTFunIdFunAL. S111 turns the kept employees into grid rows by reading their
 * license periods, and may add one placeholder annual-license row per employee. The grid is then
 * sorted in the requested order, and repeated employee and license values are blanked for display.
 * All routines share state through the AV and A fields and the single pr_default cursor provider,
 * so initialize must run before executePrivate.
 */
using System;
using System.Data;
using System.Threading;
using GeneXus.Application;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Reorg;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	/// <summary>
	/// Procedure whose inputs arrive as fields, set by execute or executeSubmit before
	/// executePrivate runs; executePrivate ends by calling cleanup.
	/// </summary>
	public class cargasdtplanlicenciasupervis : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: creates its own context, registers and fetches the three named
		/// data stores, and marks the instance as main so that cleanup closes the connections it
		/// opened.
		/// </summary>
		public cargasdtplanlicenciasupervis( )
		{
			context = new GxContext( );
			// LoadDataStores must run before GetDataStore so that the named stores exist in this
			// newly created context.
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");

			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		/// <summary>
		/// Constructor for calls from other programs: it reuses the caller's context, and IsMain
		/// false keeps cleanup from closing connections the caller still owns.
		/// </summary>
		public cargasdtplanlicenciasupervis( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Synchronous entry point: copies the seventeen inputs into fields, runs initialize and
		/// executePrivate on this instance, then hands back the grid and the too-many-rows flag.
		/// </summary>
		public void execute( short aP0_anio ,
		                     int aP1_FunIdF ,
		                     short aP2_ModalidadBusqueda ,
		                     string aP3_grupoLicenciaF ,
		                     short aP4_orden ,
		                     bool aP5_conDiasPendientes ,
		                     string aP6_TLicIdF ,
		                     string aP7_TLicTipo ,
		                     string aP8_PLiEstadoF ,
		                     string aP9_PLiAceptadaF ,
		                     DateTime aP10_PLiFecInicioF ,
		                     DateTime aP11_PLiFecFinF ,
		                     bool aP12_RegLASinPer ,
		                     short aP13_FunAId ,
		                     DateTime aP14_FechaCierre ,
		                     short aP15_RedondeoModo ,
		                     short aP16_anioCerrado ,
		                     out GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> aP17_SDTPlanLicenciaGrid ,
		                     out bool aP18_flagMuchosRegistros )
		{
			this.AV11anio = aP0_anio;
			this.AV28FunIdF = aP1_FunIdF;
			this.AV41ModalidadBusqueda = aP2_ModalidadBusqueda;
			this.AV33grupoLicenciaF = aP3_grupoLicenciaF;
			this.AV42orden = aP4_orden;
			this.AV15conDiasPendientes = aP5_conDiasPendientes;
			this.AV49TLicIdF = aP6_TLicIdF;
			this.AV54TLicTipo = aP7_TLicTipo;
			this.AV44PLiEstadoF = aP8_PLiEstadoF;
			this.AV43PLiAceptadaF = aP9_PLiAceptadaF;
			this.AV46PLiFecInicioF = aP10_PLiFecInicioF;
			this.AV45PLiFecFinF = aP11_PLiFecFinF;
			this.AV75RegLASinPer = aP12_RegLASinPer;
			this.AV8FunAId = aP13_FunAId;
			this.AV22FechaCierre = aP14_FechaCierre;
			this.AV47RedondeoModo = aP15_RedondeoModo;
			this.AV72anioCerrado = aP16_anioCerrado;
			// initialize allocates a new grid again, so the collection returned is the one
			// executePrivate fills, not this one.
			this.AV55SDTPlanLicenciaGrid = new GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem>( context, "SDTPlanLicenciaGridItem", "GenteAGv2") ;
			this.AV23flagMuchosRegistros = false ;
			// initialize creates the cursor buffers and pr_default that executePrivate reads;
			// without it executePrivate would hit null fields.
			initialize();
			executePrivate();
			aP17_SDTPlanLicenciaGrid=this.AV55SDTPlanLicenciaGrid;
			aP18_flagMuchosRegistros=this.AV23flagMuchosRegistros;
		}

		/// <summary>
		/// Same work as execute, but the too-many-rows flag is the return value instead of an out
		/// parameter. When the row limit is reached, the call yields true and an empty grid.
		/// </summary>
		public bool executeUdp( short aP0_anio ,
		                        int aP1_FunIdF ,
		                        short aP2_ModalidadBusqueda ,
		                        string aP3_grupoLicenciaF ,
		                        short aP4_orden ,
		                        bool aP5_conDiasPendientes ,
		                        string aP6_TLicIdF ,
		                        string aP7_TLicTipo ,
		                        string aP8_PLiEstadoF ,
		                        string aP9_PLiAceptadaF ,
		                        DateTime aP10_PLiFecInicioF ,
		                        DateTime aP11_PLiFecFinF ,
		                        bool aP12_RegLASinPer ,
		                        short aP13_FunAId ,
		                        DateTime aP14_FechaCierre ,
		                        short aP15_RedondeoModo ,
		                        short aP16_anioCerrado ,
		                        out GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> aP17_SDTPlanLicenciaGrid )
		{
			execute(aP0_anio, aP1_FunIdF, aP2_ModalidadBusqueda, aP3_grupoLicenciaF, aP4_orden, aP5_conDiasPendientes, aP6_TLicIdF, aP7_TLicTipo, aP8_PLiEstadoF, aP9_PLiAceptadaF, aP10_PLiFecInicioF, aP11_PLiFecFinF, aP12_RegLASinPer, aP13_FunAId, aP14_FechaCierre, aP15_RedondeoModo, aP16_anioCerrado, out aP17_SDTPlanLicenciaGrid, out aP18_flagMuchosRegistros);
			return AV23flagMuchosRegistros ;
		}

		/// <summary>
		/// Asynchronous variant: builds a separate instance, copies the inputs into it, and queues
		/// that instance's executePrivate on the thread pool. It returns without waiting for the
		/// work to finish.
		/// </summary>
		public void executeSubmit( short aP0_anio ,
		                           int aP1_FunIdF ,
		                           short aP2_ModalidadBusqueda ,
		                           string aP3_grupoLicenciaF ,
		                           short aP4_orden ,
		                           bool aP5_conDiasPendientes ,
		                           string aP6_TLicIdF ,
		                           string aP7_TLicTipo ,
		                           string aP8_PLiEstadoF ,
		                           string aP9_PLiAceptadaF ,
		                           DateTime aP10_PLiFecInicioF ,
		                           DateTime aP11_PLiFecFinF ,
		                           bool aP12_RegLASinPer ,
		                           short aP13_FunAId ,
		                           DateTime aP14_FechaCierre ,
		                           short aP15_RedondeoModo ,
		                           short aP16_anioCerrado ,
		                           out GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> aP17_SDTPlanLicenciaGrid ,
		                           out bool aP18_flagMuchosRegistros )
		{
			cargasdtplanlicenciasupervis objcargasdtplanlicenciasupervis;
			objcargasdtplanlicenciasupervis = new cargasdtplanlicenciasupervis();
			objcargasdtplanlicenciasupervis.AV11anio = aP0_anio;
			objcargasdtplanlicenciasupervis.AV28FunIdF = aP1_FunIdF;
			objcargasdtplanlicenciasupervis.AV41ModalidadBusqueda = aP2_ModalidadBusqueda;
			objcargasdtplanlicenciasupervis.AV33grupoLicenciaF = aP3_grupoLicenciaF;
			objcargasdtplanlicenciasupervis.AV42orden = aP4_orden;
			objcargasdtplanlicenciasupervis.AV15conDiasPendientes = aP5_conDiasPendientes;
			objcargasdtplanlicenciasupervis.AV49TLicIdF = aP6_TLicIdF;
			objcargasdtplanlicenciasupervis.AV54TLicTipo = aP7_TLicTipo;
			objcargasdtplanlicenciasupervis.AV44PLiEstadoF = aP8_PLiEstadoF;
			objcargasdtplanlicenciasupervis.AV43PLiAceptadaF = aP9_PLiAceptadaF;
			objcargasdtplanlicenciasupervis.AV46PLiFecInicioF = aP10_PLiFecInicioF;
			objcargasdtplanlicenciasupervis.AV45PLiFecFinF = aP11_PLiFecFinF;
			objcargasdtplanlicenciasupervis.AV75RegLASinPer = aP12_RegLASinPer;
			objcargasdtplanlicenciasupervis.AV8FunAId = aP13_FunAId;
			objcargasdtplanlicenciasupervis.AV22FechaCierre = aP14_FechaCierre;
			objcargasdtplanlicenciasupervis.AV47RedondeoModo = aP15_RedondeoModo;
			objcargasdtplanlicenciasupervis.AV72anioCerrado = aP16_anioCerrado;
			objcargasdtplanlicenciasupervis.AV55SDTPlanLicenciaGrid = new GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem>( context, "SDTPlanLicenciaGridItem", "GenteAGv2") ;
			objcargasdtplanlicenciasupervis.AV23flagMuchosRegistros = false ;
			// Configures the new instance's context from the caller's context before the instance
			// runs on another thread.
			objcargasdtplanlicenciasupervis.context.SetSubmitInitialConfig(context);
			objcargasdtplanlicenciasupervis.initialize();
			// PropagateCulture wraps the callback so that the worker runs with the caller's
			// culture settings; the new instance is passed as the callback state.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objcargasdtplanlicenciasupervis);
			aP17_SDTPlanLicenciaGrid=this.AV55SDTPlanLicenciaGrid;
			aP18_flagMuchosRegistros=this.AV23flagMuchosRegistros;
		}

		/// <summary>
		/// Thread-pool callback: runs executePrivate on the instance passed as state. Any exception
		/// is written to the event log and then rethrown, so it is not swallowed.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((cargasdtplanlicenciasupervis)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GeneXus.Utils.GXUtil.SaveToEventLog("PlanCapacitacion",e);
				// A bare throw rethrows the same exception with its original stack trace.
				throw;
			}
		}

		/// <summary>
		/// Main flow. The order matters because each step fills fields the next one reads:
		/// reference values and the annual type, then supervised groups, eligible employees, grid
		/// rows (S111), sorting, and finally the blanking of repeated values.
		/// </summary>
		void executePrivate( )
		{
			// The global SDT supplies a Funid that is used below as a parameter for the
			// supervised-groups cursor and the employee scan.
			new get_sdtglobal(context ).execute( out  AV57SdtGlobal) ;
			GXt_char1 = "DTrabajo" ;
			GXt_char2 = "Mensuales" ;
			GXt_int3 = 0 ;
			// pparln40 fills AV18diasM from the parameter pair given in its first two arguments.
			// That value becomes the yearly working days for employees marked "M" whose own count
			// is zero.
			new pparln40(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  AV18diasM) ;
			GXt_char4 = "DTrabajo" ;
			GXt_char5 = "Jornaleros" ;
			GXt_int6 = 0 ;
			// Same lookup for the second pair; it gives the fallback for employees marked "J".
			new pparln40(context ).execute( ref  GXt_char4, ref  GXt_char5, ref  GXt_int6, ref  AV17diasJ) ;
			GXt_char5 = AV50TLicIdLicAnual ;
			// The annual license type id comes back through the GXt_char5 temporary and is kept in
			// AV50TLicIdLicAnual, which S131 and the placeholder-row conditions in S111 use.
			new tlicidlicenciaanual(context ).execute( out  GXt_char5) ;
			AV50TLicIdLicAnual = GXt_char5 ;
			// S131 loads the id, description and permission value of the annual license type for
			// placeholder rows. returnInSub is checked afterwards, and if it is set the run ends
			// through cleanup.
			S131 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			// Cursor 0 yields the supervised group codes for the Funid and FunAId pair. Each code
			// is trimmed before it is added, so later comparisons are made against trimmed values.
			AV35gruposSupervisados.Clear();
			/* Using cursor P009S2 */
			pr_default.execute(0, new Object[] {AV57SdtGlobal.gxTpr_Funid, AV8FunAId});
			// Rows are read until the cursor status becomes 101, which ends the loop; each cursor
			// is closed after its scan before another one is opened.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1291SupFunAId = P009S2_A1291SupFunAId[0] ;
				A1290SupFunId = P009S2_A1290SupFunId[0] ;
				A1292SupA = P009S2_A1292SupA[0] ;
				AV35gruposSupervisados.Add(StringUtil.Trim( A1292SupA), 0);
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// Both work collections start empty so that nothing from an earlier run on this
			// instance reaches the result.
			AV9SDTFunIdFunAL.Clear();
			AV55SDTPlanLicenciaGrid.Clear();
			// First and last day of the requested year; they bound the employee scan and the
			// pending-days query.
			AV12anioD = context.localUtil.YMDToD( (int)(AV11anio), 1, 1) ;
			AV13anioH = context.localUtil.YMDToD( (int)(AV11anio), 12, 31) ;
			// AV27FunIdAnt holds the previous row's employee id; starting it at 0 makes any
			// nonzero first id count as new.
			AV27FunIdAnt = 0 ;
			// dynParam gives the provider the filter values and the attributes they relate to, so
			// it can build the conditional parts of cursor 1's query before execute.
			pr_default.dynParam(1, new Object[]{ new Object[]{
			                                     AV28FunIdF ,
			                                     A81FunId ,
			                                     AV57SdtGlobal.gxTpr_Funid ,
			                                     A118FunActEgr ,
			                                     A145FunFecIngr ,
			                                     AV13anioH ,
			                                     A151FunFecBaja ,
			                                     AV12anioD } ,
			                                     new int[]{
			                                     3, 3, 10, 3, 10, 8, 10, 8, 8, 10, 8
			                                     }
			});
			/* Using cursor P009S3 */
			pr_default.execute(1, new Object[] {AV57SdtGlobal.gxTpr_Funid, AV13anioH, AV12anioD, AV28FunIdF});
			// Each row holds an employee with calendar and working data; the columns are first
			// copied from the buffer arrays into the A fields.
			while ( (pr_default.getStatus(1) != 101) )
			{
				A100CalFerId = P009S3_A100CalFerId[0] ;
				n100CalFerId = P009S3_n100CalFerId[0] ;
				A151FunFecBaja = P009S3_A151FunFecBaja[0] ;
				n151FunFecBaja = P009S3_n151FunFecBaja[0] ;
				A145FunFecIngr = P009S3_A145FunFecIngr[0] ;
				n145FunFecIngr = P009S3_n145FunFecIngr[0] ;
				A118FunActEgr = P009S3_A118FunActEgr[0] ;
				n118FunActEgr = P009S3_n118FunActEgr[0] ;
				A81FunId = P009S3_A81FunId[0] ;
				n81FunId = P009S3_n81FunId[0] ;
				A84FunApeNom = P009S3_A84FunApeNom[0] ;
				A82FunAL = P009S3_A82FunAL[0] ;
				n82FunAL = P009S3_n82FunAL[0] ;
				A101CalFerDsc = P009S3_A101CalFerDsc[0] ;
				A149DiLId = P009S3_A149DiLId[0] ;
				n149DiLId = P009S3_n149DiLId[0] ;
				A155FunHrsDiar = P009S3_A155FunHrsDiar[0] ;
				n155FunHrsDiar = P009S3_n155FunHrsDiar[0] ;
				A122FunMenJor = P009S3_A122FunMenJor[0] ;
				n122FunMenJor = P009S3_n122FunMenJor[0] ;
				A148FunDiasTra = P009S3_A148FunDiasTra[0] ;
				n148FunDiasTra = P009S3_n148FunDiasTra[0] ;
				A147FunFecReco = P009S3_A147FunFecReco[0] ;
				n147FunFecReco = P009S3_n147FunFecReco[0] ;
				A101CalFerDsc = P009S3_A101CalFerDsc[0] ;
				A118FunActEgr = P009S3_A118FunActEgr[0] ;
				n118FunActEgr = P009S3_n118FunActEgr[0] ;
				A84FunApeNom = P009S3_A84FunApeNom[0] ;
				// Only the first of consecutive rows with the same FunId is processed; later rows
				// with that id are skipped, and AV27FunIdAnt is updated at the end of the loop
				// either way.
				if ( A81FunId != AV27FunIdAnt )
				{
					AV58FunId = A81FunId ;
					AV27FunIdAnt = A81FunId ;
					AV59FunApeNom = StringUtil.Trim( A84FunApeNom) ;
					AV60FunAL = A82FunAL ;
					AV61CalFerDsc = StringUtil.Trim( A101CalFerDsc) ;
					AV62DiLId = A149DiLId ;
					AV63FunFecRecono = A147FunFecReco ;
					AV64FunFecBaja = A151FunFecBaja ;
					// pgetvalatradicional returns the employee's group value in AV67FunAValor. It
					// is upper-cased next, and the group filter is upper-cased too, so the filter
					// compare ignores the filter's case.
					new pgetvalatradicional(context ).execute(  AV58FunId,  AV60FunAL,  AV8FunAId, out  AV65FunAValF, out  AV66FunAValN, out  AV67FunAValor) ;
					AV67FunAValor = StringUtil.Upper( AV67FunAValor) ;
					// An employee with no group value is kept. One with a value is kept only if it
					// equals one of the supervised codes exactly. Example: value "VENTAS" with
					// codes "ADMIN" and "VENTAS" sets AV51va true.
					if ( String.IsNullOrEmpty(StringUtil.RTrim( AV67FunAValor)) )
					{
						AV51va = true;
					}
					else
					{
						AV51va = false;
						AV80GXV1 = 1;
						while ( AV80GXV1 <= AV35gruposSupervisados.Count )
						{
							AV36grupoSupervisado = AV35gruposSupervisados.GetString(AV80GXV1);
							if ( StringUtil.StrCmp(AV67FunAValor, AV36grupoSupervisado) == 0 )
							{
								AV51va = true;
							}
							AV80GXV1 = (int)(AV80GXV1+1);
						}
					}
					// A non-empty group filter narrows the result further. Mode 0 needs an exact
					// match and mode 1 a prefix match; any other mode rejects every employee.
					// Example: value "VENTAS01" with filter "ventas" passes mode 1 but fails mode
					// 0.
					if ( AV51va && ! String.IsNullOrEmpty(StringUtil.RTrim( AV33grupoLicenciaF)) )
					{
						AV51va = false;
						if ( AV41ModalidadBusqueda == 0 )
						{
							if ( StringUtil.StrCmp(AV67FunAValor, StringUtil.Upper( AV33grupoLicenciaF)) == 0 )
							{
								AV51va = true;
							}
						}
						else if ( AV41ModalidadBusqueda == 1 )
						{
							if ( StringUtil.StartsWith( AV67FunAValor, StringUtil.Upper( AV33grupoLicenciaF)) )
							{
								AV51va = true;
							}
						}
					}
					// Zero daily hours fall back to 8. Example: A155FunHrsDiar 0 gives
					// AV26FunHrsDiar 8, while 6.5 stays 6.5.
					if ( Convert.ToDecimal(0) == A155FunHrsDiar )
					{
						AV26FunHrsDiar = 8 ;
					}
					else
					{
						AV26FunHrsDiar = A155FunHrsDiar ;
					}
					AV68FunMenJor = A122FunMenJor ;
					// A zero yearly working-day count falls back to the parameter for the
					// employee's kind: "M" takes AV18diasM and "J" takes AV17diasJ.
					if ( A148FunDiasTra == 0 )
					{
						if ( StringUtil.StrCmp(A122FunMenJor, "M") == 0 )
						{
							AV25FunDiasTra = AV18diasM ;
						}
						else if ( StringUtil.StrCmp(A122FunMenJor, "J") == 0 )
						{
							AV25FunDiasTra = AV17diasJ ;
						}
					}
					else
					{
						AV25FunDiasTra = A148FunDiasTra ;
					}
					// The kept employee's data goes into a new item, so S111 and pcalclicencia can
					// use it without reading the employee again.
					if ( AV51va )
					{
						AV10SDTFunIdFunALItem = new SdtSDTFunIdFunAL_SDTFunIdFunALItem(context);
						AV10SDTFunIdFunALItem.gxTpr_Funid = AV58FunId;
						AV10SDTFunIdFunALItem.gxTpr_Funal = AV60FunAL;
						AV10SDTFunIdFunALItem.gxTpr_Funapenom = AV59FunApeNom;
						AV10SDTFunIdFunALItem.gxTpr_Calferdsc = AV61CalFerDsc;
						AV10SDTFunIdFunALItem.gxTpr_Dilid = AV62DiLId;
						AV10SDTFunIdFunALItem.gxTpr_Fundiastrabajoanual = AV25FunDiasTra;
						AV10SDTFunIdFunALItem.gxTpr_Funhrsdiarias = AV26FunHrsDiar;
						AV10SDTFunIdFunALItem.gxTpr_Funfecrecono = AV63FunFecRecono;
						AV10SDTFunIdFunALItem.gxTpr_Funfecbaja = AV64FunFecBaja;
						AV10SDTFunIdFunALItem.gxTpr_Funmenjor = AV68FunMenJor;
						AV9SDTFunIdFunAL.Add(AV10SDTFunIdFunALItem, 0);
					}
				}
				AV27FunIdAnt = A81FunId ;
				pr_default.readNext(1);
			}
			pr_default.close(1);
			// S111 builds the grid rows from AV9SDTFunIdFunAL. It sets AV23flagMuchosRegistros and
			// leaves the grid empty when the row limit is hit.
			S111 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			// orden 0 sorts by name, license description and start; 1 by start first; 2 by name
			// and then start. Any other value leaves the grid in insertion order.
			if ( AV42orden == 0 )
			{
				AV55SDTPlanLicenciaGrid.Sort("FunApeNom,TLicDes,PLiFecInicioOrden");
			}
			else if ( AV42orden == 1 )
			{
				AV55SDTPlanLicenciaGrid.Sort("PLiFecInicioOrden,FunApeNom,TLicDes");
			}
			else if ( AV42orden == 2 )
			{
				AV55SDTPlanLicenciaGrid.Sort("FunApeNom,PLiFecInicioOrden,TLicDes");
			}
			// Display pass over the sorted grid. A row with the same employee as the row above
			// gets a blank name and calendar; if its license description also repeats, the grid
			// description and total are blanked too. Example: three rows for employee 5 with one
			// license type show the name, description and total only on the first row.
			AV27FunIdAnt = 0 ;
			AV48TLicDesAnt = "" ;
			AV81GXV2 = 1;
			while ( AV81GXV2 <= AV55SDTPlanLicenciaGrid.Count )
			{
				AV56SDTPlanLicenciaGridItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV55SDTPlanLicenciaGrid.Item(AV81GXV2));
				if ( AV27FunIdAnt == AV56SDTPlanLicenciaGridItem.gxTpr_Funid )
				{
					AV56SDTPlanLicenciaGridItem.gxTpr_Funapenom = "";
					AV56SDTPlanLicenciaGridItem.gxTpr_Calferdsc = "";
				}
				if ( ( AV27FunIdAnt == AV56SDTPlanLicenciaGridItem.gxTpr_Funid ) && ( StringUtil.StrCmp(AV48TLicDesAnt, AV56SDTPlanLicenciaGridItem.gxTpr_Tlicdes) == 0 ) )
				{
					AV56SDTPlanLicenciaGridItem.gxTpr_Tlicdesgrid = "";
					AV56SDTPlanLicenciaGridItem.gxTpr_Totaldias = 0;
				}
				AV27FunIdAnt = AV56SDTPlanLicenciaGridItem.gxTpr_Funid;
				AV48TLicDesAnt = AV56SDTPlanLicenciaGridItem.gxTpr_Tlicdes;
				AV81GXV2 = (int)(AV81GXV2+1);
			}
			cleanup();
		}

		/// <summary>
		/// Builds grid rows for the kept employees. In pending mode it first adds a per-employee
		/// day figure into Cantdias. It then reads each employee's license periods, decides each
		/// period's total days, and adds the rows that pass the filters, stopping and clearing
		/// everything if the row limit is reached. Afterwards it may add annual placeholder rows.
		/// </summary>
		protected void S111( )
		{
			/* 'CARGAARCHIVOTEMP' Routine */
			returnInSub = false;
			AV23flagMuchosRegistros = false;
			// Pending-days pre-pass: for each employee, cursor 2 is opened with the employee keys,
			// the year bounds and the license filter. The value it returns is added to Cantdias,
			// which the row filter later compares with each period's total.
			if ( AV15conDiasPendientes )
			{
				AV82GXV3 = 1;
				while ( AV82GXV3 <= AV9SDTFunIdFunAL.Count )
				{
					AV10SDTFunIdFunALItem = ((SdtSDTFunIdFunAL_SDTFunIdFunALItem)AV9SDTFunIdFunAL.Item(AV82GXV3));
					pr_default.dynParam(2, new Object[]{ new Object[]{
					                                     AV49TLicIdF ,
					                                     A1300TLicId } ,
					                                     new int[]{
					                                     10
					                                     }
					});
					/* Using cursor P009S4 */
					pr_default.execute(2, new Object[] {AV10SDTFunIdFunALItem.gxTpr_Funid, AV10SDTFunIdFunALItem.gxTpr_Funal, AV12anioD, AV13anioH, AV49TLicIdF});
					c1301PLiDias = (short)P009S4_A1301PLiDias[0] ;
					n1301PLiDias = P009S4_n1301PLiDias[0] ;
					pr_default.close(2);
					// Cantdias grows by the value read; example: Cantdias 0 plus a read value of
					// 12 gives 12.
					AV10SDTFunIdFunALItem.gxTpr_Cantdias = (short)(AV10SDTFunIdFunALItem.gxTpr_Cantdias+c1301PLiDias);
					AV82GXV3 = (int)(AV82GXV3+1);
				}
			}
			// Main pass: cursor 3 is reopened for each employee, and every period row it returns
			// is evaluated.
			AV84GXV4 = 1;
			while ( AV84GXV4 <= AV9SDTFunIdFunAL.Count )
			{
				AV10SDTFunIdFunALItem = ((SdtSDTFunIdFunAL_SDTFunIdFunALItem)AV9SDTFunIdFunAL.Item(AV84GXV4));
				// dynParam lists the filter values followed by the attributes and employee keys
				// their conditions relate to, so cursor 3's query is built for this employee
				// before execute.
				pr_default.dynParam(3, new Object[]{ new Object[]{
				                                     AV49TLicIdF ,
				                                     AV44PLiEstadoF ,
				                                     AV43PLiAceptadaF ,
				                                     AV46PLiFecInicioF ,
				                                     AV45PLiFecFinF ,
				                                     A1300TLicId ,
				                                     A1305PLiEstado ,
				                                     A1313TLicReqAce ,
				                                     A1306PLiAceptad ,
				                                     A1302PLiFecInic ,
				                                     A1303PLiFecFin ,
				                                     AV11anio ,
				                                     A1348PLiAnioGoz ,
				                                     A1315TLicPermSu ,
				                                     AV10SDTFunIdFunALItem.gxTpr_Funid ,
				                                     AV10SDTFunIdFunALItem.gxTpr_Funal ,
				                                     A81FunId ,
				                                     A82FunAL } ,
				                                     new int[]{
				                                     8, 8, 10, 10, 10, 10, 8, 10, 8, 10, 2, 2, 10, 10, 3, 2, 3, 10, 2, 10
				                                     }
				});
				/* Using cursor P009S5 */
				pr_default.execute(3, new Object[] {AV10SDTFunIdFunALItem.gxTpr_Funid, AV10SDTFunIdFunALItem.gxTpr_Funal, AV11anio, AV11anio, AV49TLicIdF, AV44PLiEstadoF, AV43PLiAceptadaF, AV46PLiFecInicioF, AV46PLiFecInicioF, AV45PLiFecFinF, AV45PLiFecFinF, AV46PLiFecInicioF, AV46PLiFecInicioF, AV45PLiFecFinF, AV45PLiFecFinF, AV46PLiFecInicioF, AV45PLiFecFinF});
				while ( (pr_default.getStatus(3) != 101) )
				{
					A1303PLiFecFin = P009S5_A1303PLiFecFin[0] ;
					n1303PLiFecFin = P009S5_n1303PLiFecFin[0] ;
					A1306PLiAceptad = P009S5_A1306PLiAceptad[0] ;
					n1306PLiAceptad = P009S5_n1306PLiAceptad[0] ;
					A1313TLicReqAce = P009S5_A1313TLicReqAce[0] ;
					n1313TLicReqAce = P009S5_n1313TLicReqAce[0] ;
					A1305PLiEstado = P009S5_A1305PLiEstado[0] ;
					n1305PLiEstado = P009S5_n1305PLiEstado[0] ;
					A1300TLicId = P009S5_A1300TLicId[0] ;
					n1300TLicId = P009S5_n1300TLicId[0] ;
					A1315TLicPermSu = P009S5_A1315TLicPermSu[0] ;
					n1315TLicPermSu = P009S5_n1315TLicPermSu[0] ;
					A1348PLiAnioGoz = P009S5_A1348PLiAnioGoz[0] ;
					n1348PLiAnioGoz = P009S5_n1348PLiAnioGoz[0] ;
					A1302PLiFecInic = P009S5_A1302PLiFecInic[0] ;
					n1302PLiFecInic = P009S5_n1302PLiFecInic[0] ;
					A82FunAL = P009S5_A82FunAL[0] ;
					n82FunAL = P009S5_n82FunAL[0] ;
					A81FunId = P009S5_A81FunId[0] ;
					n81FunId = P009S5_n81FunId[0] ;
					A1349PLiCantDia = P009S5_A1349PLiCantDia[0] ;
					n1349PLiCantDia = P009S5_n1349PLiCantDia[0] ;
					A1310TLicTipo = P009S5_A1310TLicTipo[0] ;
					n1310TLicTipo = P009S5_n1310TLicTipo[0] ;
					A1312TLicCantMa = P009S5_A1312TLicCantMa[0] ;
					n1312TLicCantMa = P009S5_n1312TLicCantMa[0] ;
					A1299PLiCorrel = P009S5_A1299PLiCorrel[0] ;
					A1309TLicDes = P009S5_A1309TLicDes[0] ;
					n1309TLicDes = P009S5_n1309TLicDes[0] ;
					A1317TLicAbrevi = P009S5_A1317TLicAbrevi[0] ;
					n1317TLicAbrevi = P009S5_n1317TLicAbrevi[0] ;
					A1301PLiDias = P009S5_A1301PLiDias[0] ;
					n1301PLiDias = P009S5_n1301PLiDias[0] ;
					A1304PLiFecRein = P009S5_A1304PLiFecRein[0] ;
					n1304PLiFecRein = P009S5_n1304PLiFecRein[0] ;
					A1307PLiObsFun = P009S5_A1307PLiObsFun[0] ;
					n1307PLiObsFun = P009S5_n1307PLiObsFun[0] ;
					A1308PLiObsSupe = P009S5_A1308PLiObsSupe[0] ;
					n1308PLiObsSupe = P009S5_n1308PLiObsSupe[0] ;
					A1346PLiFecModi = P009S5_A1346PLiFecModi[0] ;
					n1346PLiFecModi = P009S5_n1346PLiFecModi[0] ;
					A1313TLicReqAce = P009S5_A1313TLicReqAce[0] ;
					n1313TLicReqAce = P009S5_n1313TLicReqAce[0] ;
					A1315TLicPermSu = P009S5_A1315TLicPermSu[0] ;
					n1315TLicPermSu = P009S5_n1315TLicPermSu[0] ;
					A1310TLicTipo = P009S5_A1310TLicTipo[0] ;
					n1310TLicTipo = P009S5_n1310TLicTipo[0] ;
					A1312TLicCantMa = P009S5_A1312TLicCantMa[0] ;
					n1312TLicCantMa = P009S5_n1312TLicCantMa[0] ;
					A1309TLicDes = P009S5_A1309TLicDes[0] ;
					n1309TLicDes = P009S5_n1309TLicDes[0] ;
					A1317TLicAbrevi = P009S5_A1317TLicAbrevi[0] ;
					n1317TLicAbrevi = P009S5_n1317TLicAbrevi[0] ;
					// A period's total days: a nonzero modified day count wins. Otherwise, type
					// "LA" is computed by pcalclicencia from the employee data as of the first day
					// of the year and then passed through predond. Any other type takes
					// A1312TLicCantMa.
					if ( A1349PLiCantDia == 0 )
					{
						if ( StringUtil.StrCmp(A1310TLicTipo, "LA") == 0 )
						{
							AV21FecCalculo = context.localUtil.YMDToD( (int)(AV11anio), 1, 1) ;
							GXt_int6 = 0;
							// pcalclicencia receives the employee data kept from the scan, the
							// calculation date, two fixed arguments and the closing date. Of its
							// many outputs, only AV37LiqAntGen is used here.
							new pcalclicencia(context).execute(  AV10SDTFunIdFunALItem.gxTpr_Funid,  AV10SDTFunIdFunALItem.gxTpr_Dilid,  AV10SDTFunIdFunALItem.gxTpr_Fundiastrabajoanual,  AV10SDTFunIdFunALItem.gxTpr_Funhrsdiarias,  AV10SDTFunIdFunALItem.gxTpr_Funfecrecono,  AV10SDTFunIdFunALItem.gxTpr_Funfecbaja,  AV10SDTFunIdFunALItem.gxTpr_Funmenjor,  AV21FecCalculo,  0,  1,  AV22FechaCierre, out  AV29GozAntGen, out  AV30GozAntGoz, out  AV31GozAntNog, out  AV37LiqAntGen, out  AV38LiqAntLiq, out  AV39LiqAntNol, out  AV32GozCorGen, out  AV40LiqCorGen, out  AV19DiasTraAnt, out  AV20DiasTraCor, out  GXt_int6) ;
							// predond returns its result through its fourth argument, which is
							// seeded with the current total. The cast to short truncates: if
							// predond yields 13.5, AV52totalDias becomes 13.
							GXt_decimal7 = (decimal)(AV52totalDias);
							GXt_decimal8 = 1.00m;
							new predond(context ).execute( ref  AV37LiqAntGen, ref  GXt_decimal8, ref  AV47RedondeoModo, ref  GXt_decimal7) ;
							AV52totalDias = (short)GXt_decimal7;
						}
						else
						{
							AV52totalDias = A1312TLicCantMa;
						}
					}
					else
					{
						AV52totalDias = A1349PLiCantDia;
					}
					// A period becomes a row when pending mode is off or the employee's Cantdias
					// differs from the total, and it also has a start date or the year is later
					// than the closed year. Example: in pending mode, Cantdias 20 with a total of
					// 20 is skipped, while Cantdias 15 is added.
					if ( ( ( ! AV15conDiasPendientes ) || ( AV10SDTFunIdFunALItem.gxTpr_Cantdias != AV52totalDias ) ) && ( ( DateTime.MinValue != A1302PLiFecInic ) || ( AV11anio > AV72anioCerrado ) ) )
					{
						// The row copies employee data from the work item and period data from the
						// cursor, trimming strings. The start date is stored twice, once for
						// display and once as the sort key.
						AV56SDTPlanLicenciaGridItem = new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem(context);
						AV56SDTPlanLicenciaGridItem.gxTpr_Funapenom = AV10SDTFunIdFunALItem.gxTpr_Funapenom;
						AV56SDTPlanLicenciaGridItem.gxTpr_Calferdsc = AV10SDTFunIdFunALItem.gxTpr_Calferdsc;
						AV56SDTPlanLicenciaGridItem.gxTpr_Totaldias = AV52totalDias;
						AV56SDTPlanLicenciaGridItem.gxTpr_Funid = AV10SDTFunIdFunALItem.gxTpr_Funid;
						AV56SDTPlanLicenciaGridItem.gxTpr_Funal = AV10SDTFunIdFunALItem.gxTpr_Funal;
						AV56SDTPlanLicenciaGridItem.gxTpr_Plicorrel = A1299PLiCorrel;
						AV56SDTPlanLicenciaGridItem.gxTpr_Tlicid = StringUtil.Trim( A1300TLicId);
						AV56SDTPlanLicenciaGridItem.gxTpr_Tlicdes = StringUtil.Trim( A1309TLicDes);
						AV56SDTPlanLicenciaGridItem.gxTpr_Tlicdesgrid = StringUtil.Trim( A1309TLicDes);
						AV56SDTPlanLicenciaGridItem.gxTpr_Tlicabrevia = StringUtil.Trim( A1317TLicAbrevi);
						AV56SDTPlanLicenciaGridItem.gxTpr_Tlictipo = StringUtil.Trim( A1310TLicTipo);
						AV56SDTPlanLicenciaGridItem.gxTpr_Plicantdiasmodificado = A1349PLiCantDia;
						AV56SDTPlanLicenciaGridItem.gxTpr_Tlicpermsuper = A1315TLicPermSu;
						AV56SDTPlanLicenciaGridItem.gxTpr_Plidias = A1301PLiDias;
						AV56SDTPlanLicenciaGridItem.gxTpr_Plidiase = A1301PLiDias;
						AV56SDTPlanLicenciaGridItem.gxTpr_Plifecinicio = A1302PLiFecInic;
						AV56SDTPlanLicenciaGridItem.gxTpr_Plifecinicioorden = A1302PLiFecInic;
						AV56SDTPlanLicenciaGridItem.gxTpr_Plifecfin = A1303PLiFecFin;
						AV56SDTPlanLicenciaGridItem.gxTpr_Plifecreintegro = A1304PLiFecRein;
						AV56SDTPlanLicenciaGridItem.gxTpr_Pliestado = A1305PLiEstado;
						AV56SDTPlanLicenciaGridItem.gxTpr_Pliaceptada = A1306PLiAceptad;
						AV56SDTPlanLicenciaGridItem.gxTpr_Pliobsfun = StringUtil.Trim( A1307PLiObsFun);
						AV56SDTPlanLicenciaGridItem.gxTpr_Pliobssuper = StringUtil.Trim( A1308PLiObsSupe);
						AV56SDTPlanLicenciaGridItem.gxTpr_Plifecmodif = A1346PLiFecModi;
						AV55SDTPlanLicenciaGrid.Add(AV56SDTPlanLicenciaGridItem, 0);
					}
					// Row limit: with no group filter and no employee filter, reaching 400 rows
					// stops the build. The exception is pending mode with a license id filter and
					// type "LA". Example: the 400th row added with both filters empty sets the
					// flag.
					if ( ( AV55SDTPlanLicenciaGrid.Count >= 400 ) && String.IsNullOrEmpty(StringUtil.RTrim( AV33grupoLicenciaF)) && ( 0 == AV28FunIdF ) )
					{
						AV53ignora = false;
						if ( AV15conDiasPendientes && ! String.IsNullOrEmpty(StringUtil.RTrim( AV49TLicIdF)) && ( StringUtil.StrCmp(AV54TLicTipo, "LA") == 0 ) )
						{
							AV53ignora = true;
						}
						if ( ! AV53ignora )
						{
							AV23flagMuchosRegistros = true;
							// The grid is cleared so callers get the flag without a partial
							// result. break leaves the period loop, and the flag check after close
							// leaves the employee loop.
							AV55SDTPlanLicenciaGrid.Clear();
							if (true) break;
						}
					}
					pr_default.readNext(3);
				}
				pr_default.close(3);
				if ( AV23flagMuchosRegistros )
				{
					if (true) break;
				}
				AV84GXV4 = (int)(AV84GXV4+1);
			}
			// Placeholder rows are added only when the build was not cut short and every condition
			// below holds.
			if ( ! AV23flagMuchosRegistros )
			{
				// The conditions are: closed year 0 or anio later than it; license filter empty or
				// equal to the annual id; state filter "TO" or "N"; no acceptance filter and no
				// date filters; and RegLASinPer set. Example: anio one past anioCerrado with every
				// other filter empty and state "TO" qualifies.
				if ( ( ( AV72anioCerrado == 0 ) || ( AV11anio > AV72anioCerrado ) ) && ( String.IsNullOrEmpty(StringUtil.RTrim( AV49TLicIdF)) || ( StringUtil.StrCmp(AV49TLicIdF, AV50TLicIdLicAnual) == 0 ) ) && ( ( StringUtil.StrCmp(AV44PLiEstadoF, "TO") == 0 ) || ( StringUtil.StrCmp(AV44PLiEstadoF, "N") == 0 ) ) && ( String.IsNullOrEmpty(StringUtil.RTrim( AV43PLiAceptadaF)) && ( (DateTime.MinValue==AV46PLiFecInicioF) ) && ( (DateTime.MinValue==AV45PLiFecFinF) ) ) && AV75RegLASinPer )
				{
					/*
					 * INICIO Insertar registros a los funcionarios SIN periodo ingresado 
					 */
					AV86GXV5 = 1;
					while ( AV86GXV5 <= AV9SDTFunIdFunAL.Count )
					{
						AV10SDTFunIdFunALItem = ((SdtSDTFunIdFunAL_SDTFunIdFunALItem)AV9SDTFunIdFunAL.Item(AV86GXV5));
						AV74FunIdAux = AV10SDTFunIdFunALItem.gxTpr_Funid;
						AV73FunALAux = AV10SDTFunIdFunALItem.gxTpr_Funal;
						// S121 sets AV24flagTipoLicAnual when the grid already holds an "ANUAL"
						// row for this employee and FunAL pair.
						S121 ();
						if ( returnInSub )
						{
							if (true) return;
						}
						// An employee without such a row gets one placeholder row with correlative
						// 0 and the annual type found by S131. Its total is computed as for "LA"
						// periods, with the predond result seeded at 0.
						if ( ! AV24flagTipoLicAnual )
						{
							AV56SDTPlanLicenciaGridItem = new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem(context);
							AV56SDTPlanLicenciaGridItem.gxTpr_Funapenom = AV10SDTFunIdFunALItem.gxTpr_Funapenom;
							AV56SDTPlanLicenciaGridItem.gxTpr_Calferdsc = AV10SDTFunIdFunALItem.gxTpr_Calferdsc;
							AV21FecCalculo = context.localUtil.YMDToD( (int)(AV11anio), 1, 1) ;
							GXt_int6 = 0;
							new pcalclicencia(context).execute(  AV10SDTFunIdFunALItem.gxTpr_Funid,  AV10SDTFunIdFunALItem.gxTpr_Dilid,  AV10SDTFunIdFunALItem.gxTpr_Fundiastrabajoanual,  AV10SDTFunIdFunALItem.gxTpr_Funhrsdiarias,  AV10SDTFunIdFunALItem.gxTpr_Funfecrecono,  AV10SDTFunIdFunALItem.gxTpr_Funfecbaja,  AV10SDTFunIdFunALItem.gxTpr_Funmenjor,  AV21FecCalculo,  0,  1,  AV22FechaCierre, out  AV29GozAntGen, out  AV30GozAntGoz, out  AV31GozAntNog, out  AV37LiqAntGen, out  AV38LiqAntLiq, out  AV39LiqAntNol, out  AV32GozCorGen, out  AV40LiqCorGen, out  AV19DiasTraAnt, out  AV20DiasTraCor, out  GXt_int6) ;
							GXt_decimal8 = 0;
							GXt_decimal7 = 1.00m;
							new predond(context ).execute( ref  AV37LiqAntGen, ref  GXt_decimal7, ref  AV47RedondeoModo, ref  GXt_decimal8) ;
							AV56SDTPlanLicenciaGridItem.gxTpr_Totaldias = (short)GXt_decimal8;
							AV56SDTPlanLicenciaGridItem.gxTpr_Funid = AV10SDTFunIdFunALItem.gxTpr_Funid;
							AV56SDTPlanLicenciaGridItem.gxTpr_Funal = AV10SDTFunIdFunALItem.gxTpr_Funal;
							AV56SDTPlanLicenciaGridItem.gxTpr_Plicorrel = 0;
							AV56SDTPlanLicenciaGridItem.gxTpr_Tlicid = AV69TLicId;
							AV56SDTPlanLicenciaGridItem.gxTpr_Tlicdes = AV70TLicDes;
							AV56SDTPlanLicenciaGridItem.gxTpr_Tlicdesgrid = AV70TLicDes;
							AV56SDTPlanLicenciaGridItem.gxTpr_Tlicpermsuper = AV71TLicPermSuper;
							// A far-future sort key puts these placeholder rows after the dated
							// rows whenever the grid is sorted by start.
							AV56SDTPlanLicenciaGridItem.gxTpr_Plifecinicioorden = context.localUtil.CToD( "01/01/2200", 2);
							AV55SDTPlanLicenciaGrid.Add(AV56SDTPlanLicenciaGridItem, 0);
						}
						AV86GXV5 = (int)(AV86GXV5+1);
					}
					/*
					 * FIN Insertar registros a los funcionarios SIN periodo ingresado 
					 */
				}
			}
		}

		/// <summary>
		/// Looks up the annual license type by AV50TLicIdLicAnual and keeps the first row's trimmed
		/// id and description and its permission value. If nothing is found, cursor 5, which takes
		/// no parameters, supplies its first row instead; if that is empty too, all three values
		/// stay empty.
		/// </summary>
		protected void S131( )
		{
			/* 'GENLICENCIAANUAL' Routine */
			returnInSub = false;
			// Cleared first so that a failed lookup leaves empty values rather than values from an
			// earlier run.
			AV69TLicId = "" ;
			AV70TLicDes = "" ;
			AV71TLicPermSuper = "" ;
			/* Using cursor P009S6 */
			pr_default.execute(4, new Object[] {AV50TLicIdLicAnual});
			while ( (pr_default.getStatus(4) != 101) )
			{
				A1300TLicId = P009S6_A1300TLicId[0] ;
				n1300TLicId = P009S6_n1300TLicId[0] ;
				A1309TLicDes = P009S6_A1309TLicDes[0] ;
				n1309TLicDes = P009S6_n1309TLicDes[0] ;
				A1315TLicPermSu = P009S6_A1315TLicPermSu[0] ;
				n1315TLicPermSu = P009S6_n1315TLicPermSu[0] ;
				AV69TLicId = StringUtil.Trim( A1300TLicId);
				AV70TLicDes = StringUtil.Trim( A1309TLicDes);
				AV71TLicPermSuper = A1315TLicPermSu;
				if (true) break;
			}
			pr_default.close(4);
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV69TLicId)) )
			{
				/* Using cursor P009S7 */
				pr_default.execute(5);
				while ( (pr_default.getStatus(5) != 101) )
				{
					A1310TLicTipo = P009S7_A1310TLicTipo[0] ;
					n1310TLicTipo = P009S7_n1310TLicTipo[0] ;
					A1300TLicId = P009S7_A1300TLicId[0] ;
					n1300TLicId = P009S7_n1300TLicId[0] ;
					A1309TLicDes = P009S7_A1309TLicDes[0] ;
					n1309TLicDes = P009S7_n1309TLicDes[0] ;
					A1315TLicPermSu = P009S7_A1315TLicPermSu[0] ;
					n1315TLicPermSu = P009S7_n1315TLicPermSu[0] ;
					AV69TLicId = StringUtil.Trim( A1300TLicId);
					AV70TLicDes = StringUtil.Trim( A1309TLicDes);
					AV71TLicPermSuper = A1315TLicPermSu;
					if (true) break;
				}
				pr_default.close(5);
			}
		}

		/// <summary>
		/// Linear search of the grid for a row that matches the employee id in AV74FunIdAux, the
		/// FunAL in AV73FunALAux and the license id "ANUAL". It returns at the first match, and an
		/// empty grid leaves the flag false.
		/// </summary>
		protected void S121( )
		{
			/* 'CONSULTALICENCIAANUAL' Routine */
			returnInSub = false;
			AV24flagTipoLicAnual = false;
			AV89GXV6 = 1;
			while ( AV89GXV6 <= AV55SDTPlanLicenciaGrid.Count )
			{
				AV56SDTPlanLicenciaGridItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV55SDTPlanLicenciaGrid.Item(AV89GXV6));
				if ( ( AV74FunIdAux == AV56SDTPlanLicenciaGridItem.gxTpr_Funid ) && ( AV73FunALAux == AV56SDTPlanLicenciaGridItem.gxTpr_Funal ) && ( StringUtil.StrCmp(AV56SDTPlanLicenciaGridItem.gxTpr_Tlicid, "ANUAL") == 0 ) )
				{
					AV24flagTipoLicAnual = true;
					if (true) return;
				}
				AV89GXV6 = (int)(AV89GXV6+1);
			}
		}

		/// <summary>
		/// Ends a run: closes open cursors, closes connections only when this instance created its
		/// own context, then calls ExitApp.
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

		/// <summary>
		/// Has no body; every scan in this class closes its cursor right after reading.
		/// </summary>
		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Allocates every collection, cursor buffer and default value, then creates pr_default.
		/// pr_default binds cursors 0 to 5 of cargasdtplanlicenciasupervis__default to the buffer
		/// groups listed here, in order, so pr_default.execute(n) fills the nth group.
		/// </summary>
		public override void initialize( )
		{
			AV55SDTPlanLicenciaGrid = new GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem>( context, "SDTPlanLicenciaGridItem", "GenteAGv2");
			AV57SdtGlobal = new SdtsdtGlobal(context);
			GXt_char1 = "";
			GXt_char2 = "";
			GXt_char4 = "";
			AV50TLicIdLicAnual = "";
			GXt_char5 = "";
			AV35gruposSupervisados = new GxSimpleCollection<string>();
			scmdbuf = "";
			P009S2_A1291SupFunAId = new short[1] ;
			P009S2_A1290SupFunId = new int[1] ;
			P009S2_A1292SupA = new string[] {""} ;
			A1292SupA = "";
			AV9SDTFunIdFunAL = new GXBaseCollection<SdtSDTFunIdFunAL_SDTFunIdFunALItem>( context, "SDTFunIdFunALItem", "GenteAGv2");
			AV12anioD = DateTime.MinValue;
			AV13anioH = DateTime.MinValue;
			A118FunActEgr = "";
			A145FunFecIngr = DateTime.MinValue;
			A151FunFecBaja = DateTime.MinValue;
			P009S3_A100CalFerId = new string[] {""} ;
			P009S3_n100CalFerId = new bool[] {false} ;
			P009S3_A151FunFecBaja = new DateTime[] {DateTime.MinValue} ;
			P009S3_n151FunFecBaja = new bool[] {false} ;
			P009S3_A145FunFecIngr = new DateTime[] {DateTime.MinValue} ;
			P009S3_n145FunFecIngr = new bool[] {false} ;
			P009S3_A118FunActEgr = new string[] {""} ;
			P009S3_n118FunActEgr = new bool[] {false} ;
			P009S3_A81FunId = new int[1] ;
			P009S3_n81FunId = new bool[] {false} ;
			P009S3_A84FunApeNom = new string[] {""} ;
			P009S3_A82FunAL = new short[1] ;
			P009S3_n82FunAL = new bool[] {false} ;
			P009S3_A101CalFerDsc = new string[] {""} ;
			P009S3_A149DiLId = new short[1] ;
			P009S3_n149DiLId = new bool[] {false} ;
			P009S3_A155FunHrsDiar = new decimal[1] ;
			P009S3_n155FunHrsDiar = new bool[] {false} ;
			P009S3_A122FunMenJor = new string[] {""} ;
			P009S3_n122FunMenJor = new bool[] {false} ;
			P009S3_A148FunDiasTra = new short[1] ;
			P009S3_n148FunDiasTra = new bool[] {false} ;
			P009S3_A147FunFecReco = new DateTime[] {DateTime.MinValue} ;
			P009S3_n147FunFecReco = new bool[] {false} ;
			A100CalFerId = "";
			A84FunApeNom = "";
			A101CalFerDsc = "";
			A122FunMenJor = "";
			A147FunFecReco = DateTime.MinValue;
			AV59FunApeNom = "";
			AV61CalFerDsc = "";
			AV63FunFecRecono = DateTime.MinValue;
			AV64FunFecBaja = DateTime.MinValue;
			AV65FunAValF = DateTime.MinValue;
			AV67FunAValor = "";
			AV36grupoSupervisado = "";
			AV68FunMenJor = "";
			AV10SDTFunIdFunALItem = new SdtSDTFunIdFunAL_SDTFunIdFunALItem(context);
			AV48TLicDesAnt = "";
			AV56SDTPlanLicenciaGridItem = new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem(context);
			A1300TLicId = "";
			P009S4_A1301PLiDias = new int[1] ;
			P009S4_n1301PLiDias = new bool[] {false} ;
			A1305PLiEstado = "";
			A1313TLicReqAce = "";
			A1306PLiAceptad = "";
			A1302PLiFecInic = DateTime.MinValue;
			A1303PLiFecFin = DateTime.MinValue;
			A1315TLicPermSu = "";
			P009S5_A1303PLiFecFin = new DateTime[] {DateTime.MinValue} ;
			P009S5_n1303PLiFecFin = new bool[] {false} ;
			P009S5_A1306PLiAceptad = new string[] {""} ;
			P009S5_n1306PLiAceptad = new bool[] {false} ;
			P009S5_A1313TLicReqAce = new string[] {""} ;
			P009S5_n1313TLicReqAce = new bool[] {false} ;
			P009S5_A1305PLiEstado = new string[] {""} ;
			P009S5_n1305PLiEstado = new bool[] {false} ;
			P009S5_A1300TLicId = new string[] {""} ;
			P009S5_n1300TLicId = new bool[] {false} ;
			P009S5_A1315TLicPermSu = new string[] {""} ;
			P009S5_n1315TLicPermSu = new bool[] {false} ;
			P009S5_A1348PLiAnioGoz = new short[1] ;
			P009S5_n1348PLiAnioGoz = new bool[] {false} ;
			P009S5_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
			P009S5_n1302PLiFecInic = new bool[] {false} ;
			P009S5_A82FunAL = new short[1] ;
			P009S5_n82FunAL = new bool[] {false} ;
			P009S5_A81FunId = new int[1] ;
			P009S5_n81FunId = new bool[] {false} ;
			P009S5_A1349PLiCantDia = new short[1] ;
			P009S5_n1349PLiCantDia = new bool[] {false} ;
			P009S5_A1310TLicTipo = new string[] {""} ;
			P009S5_n1310TLicTipo = new bool[] {false} ;
			P009S5_A1312TLicCantMa = new short[1] ;
			P009S5_n1312TLicCantMa = new bool[] {false} ;
			P009S5_A1299PLiCorrel = new long[1] ;
			P009S5_A1309TLicDes = new string[] {""} ;
			P009S5_n1309TLicDes = new bool[] {false} ;
			P009S5_A1317TLicAbrevi = new string[] {""} ;
			P009S5_n1317TLicAbrevi = new bool[] {false} ;
			P009S5_A1301PLiDias = new int[1] ;
			P009S5_n1301PLiDias = new bool[] {false} ;
			P009S5_A1304PLiFecRein = new DateTime[] {DateTime.MinValue} ;
			P009S5_n1304PLiFecRein = new bool[] {false} ;
			P009S5_A1307PLiObsFun = new string[] {""} ;
			P009S5_n1307PLiObsFun = new bool[] {false} ;
			P009S5_A1308PLiObsSupe = new string[] {""} ;
			P009S5_n1308PLiObsSupe = new bool[] {false} ;
			P009S5_A1346PLiFecModi = new DateTime[] {DateTime.MinValue} ;
			P009S5_n1346PLiFecModi = new bool[] {false} ;
			A1310TLicTipo = "";
			A1309TLicDes = "";
			A1317TLicAbrevi = "";
			A1304PLiFecRein = DateTime.MinValue;
			A1307PLiObsFun = "";
			A1308PLiObsSupe = "";
			A1346PLiFecModi = DateTime.MinValue;
			AV21FecCalculo = DateTime.MinValue;
			AV69TLicId = "";
			AV70TLicDes = "";
			AV71TLicPermSuper = "";
			P009S6_A1300TLicId = new string[] {""} ;
			P009S6_n1300TLicId = new bool[] {false} ;
			P009S6_A1309TLicDes = new string[] {""} ;
			P009S6_n1309TLicDes = new bool[] {false} ;
			P009S6_A1315TLicPermSu = new string[] {""} ;
			P009S6_n1315TLicPermSu = new bool[] {false} ;
			P009S7_A1310TLicTipo = new string[] {""} ;
			P009S7_n1310TLicTipo = new bool[] {false} ;
			P009S7_A1300TLicId = new string[] {""} ;
			P009S7_n1300TLicId = new bool[] {false} ;
			P009S7_A1309TLicDes = new string[] {""} ;
			P009S7_n1309TLicDes = new bool[] {false} ;
			P009S7_A1315TLicPermSu = new string[] {""} ;
			P009S7_n1315TLicPermSu = new bool[] {false} ;
			pr_default = new DataStoreProvider(context, new cargasdtplanlicenciasupervis__default(),
				new Object[][] {
					new Object[] {
					P009S2_A1291SupFunAId, P009S2_A1290SupFunId, P009S2_A1292SupA
					}
					, new Object[] {
					P009S3_A100CalFerId, P009S3_n100CalFerId, P009S3_A151FunFecBaja, P009S3_n151FunFecBaja, P009S3_A145FunFecIngr, P009S3_n145FunFecIngr, P009S3_A118FunActEgr, P009S3_n118FunActEgr, P009S3_A81FunId, P009S3_A84FunApeNom,
					P009S3_A82FunAL, P009S3_A101CalFerDsc, P009S3_A149DiLId, P009S3_n149DiLId, P009S3_A155FunHrsDiar, P009S3_n155FunHrsDiar, P009S3_A122FunMenJor, P009S3_n122FunMenJor, P009S3_A148FunDiasTra, P009S3_n148FunDiasTra,
					P009S3_A147FunFecReco, P009S3_n147FunFecReco
					}
					, new Object[] {
					P009S4_A1301PLiDias, P009S4_n1301PLiDias
					}
					, new Object[] {
					P009S5_A1303PLiFecFin, P009S5_n1303PLiFecFin, P009S5_A1306PLiAceptad, P009S5_n1306PLiAceptad, P009S5_A1313TLicReqAce, P009S5_n1313TLicReqAce, P009S5_A1305PLiEstado, P009S5_n1305PLiEstado, P009S5_A1300TLicId, P009S5_n1300TLicId,
					P009S5_A1315TLicPermSu, P009S5_n1315TLicPermSu, P009S5_A1348PLiAnioGoz, P009S5_n1348PLiAnioGoz, P009S5_A1302PLiFecInic, P009S5_n1302PLiFecInic, P009S5_A82FunAL, P009S5_n82FunAL, P009S5_A81FunId, P009S5_n81FunId,
					P009S5_A1349PLiCantDia, P009S5_n1349PLiCantDia, P009S5_A1310TLicTipo, P009S5_n1310TLicTipo, P009S5_A1312TLicCantMa, P009S5_n1312TLicCantMa, P009S5_A1299PLiCorrel, P009S5_A1309TLicDes, P009S5_n1309TLicDes, P009S5_A1317TLicAbrevi,
					P009S5_n1317TLicAbrevi, P009S5_A1301PLiDias, P009S5_n1301PLiDias, P009S5_A1304PLiFecRein, P009S5_n1304PLiFecRein, P009S5_A1307PLiObsFun, P009S5_n1307PLiObsFun, P009S5_A1308PLiObsSupe, P009S5_n1308PLiObsSupe, P009S5_A1346PLiFecModi,
					P009S5_n1346PLiFecModi
					}
					, new Object[] {
					P009S6_A1300TLicId, P009S6_A1309TLicDes, P009S6_n1309TLicDes, P009S6_A1315TLicPermSu, P009S6_n1315TLicPermSu
					}
					, new Object[] {
					P009S7_A1310TLicTipo, P009S7_n1310TLicTipo, P009S7_A1300TLicId, P009S7_A1309TLicDes, P009S7_n1309TLicDes, P009S7_A1315TLicPermSu, P009S7_n1315TLicPermSu
					}
				}
			);
			// Resets the context error code so the run starts with no error recorded.
			context.Gx_err = 0;
		}

		/// <summary>
		/// Input values copied in by execute or executeSubmit.
		/// </summary>
		private short AV11anio ;
		private short AV41ModalidadBusqueda ;
		private short AV42orden ;
		private short AV8FunAId ;
		private short AV47RedondeoModo ;
		private short AV72anioCerrado ;
		private short GXt_int3 ;
		/// <summary>
		/// Fallback yearly working days loaded through pparln40.
		/// </summary>
		private short AV18diasM ;
		private short AV17diasJ ;
		private short A1291SupFunAId ;
		private short A82FunAL ;
		private short A149DiLId ;
		private short A148FunDiasTra ;
		private short AV60FunAL ;
		private short AV62DiLId ;
		private short AV25FunDiasTra ;
		/// <summary>
		/// Value read from cursor 2 in the pending-days pre-pass.
		/// </summary>
		private short c1301PLiDias ;
		private short AV10SDTFunIdFunALItem_gxTpr_Funal ;
		private short A1348PLiAnioGoz ;
		private short A1349PLiCantDia ;
		private short A1312TLicCantMa ;
		/// <summary>
		/// Total days decided for the current period row; also the seed passed to predond.
		/// </summary>
		private short AV52totalDias ;
		private short AV73FunALAux ;
		private short GXt_int6 ;
		private int AV28FunIdF ;
		private int A1290SupFunId ;
		/// <summary>
		/// Previous employee id, used to skip consecutive duplicates in the scan and to blank
		/// repeats in the display pass.
		/// </summary>
		private int AV27FunIdAnt ;
		private int AV57SdtGlobal_gxTpr_Funid ;
		private int A81FunId ;
		private int AV58FunId ;
		private int AV80GXV1 ;
		private int AV81GXV2 ;
		private int AV82GXV3 ;
		private int AV10SDTFunIdFunALItem_gxTpr_Funid ;
		private int AV84GXV4 ;
		private int A1301PLiDias ;
		private int AV86GXV5 ;
		private int AV74FunIdAux ;
		private int AV89GXV6 ;
		private long A1299PLiCorrel ;
		private decimal A155FunHrsDiar ;
		private decimal AV66FunAValN ;
		private decimal AV26FunHrsDiar ;
		private decimal AV29GozAntGen ;
		private decimal AV30GozAntGoz ;
		private decimal AV31GozAntNog ;
		private decimal AV37LiqAntGen ;
		private decimal AV38LiqAntLiq ;
		private decimal AV39LiqAntNol ;
		private decimal AV32GozCorGen ;
		private decimal AV40LiqCorGen ;
		private decimal AV19DiasTraAnt ;
		private decimal AV20DiasTraCor ;
		private decimal GXt_decimal8 ;
		private decimal GXt_decimal7 ;
		private string AV33grupoLicenciaF ;
		private string AV49TLicIdF ;
		private string AV54TLicTipo ;
		private string AV44PLiEstadoF ;
		private string AV43PLiAceptadaF ;
		private string GXt_char1 ;
		private string GXt_char2 ;
		private string GXt_char4 ;
		/// <summary>
		/// Annual license type id returned by tlicidlicenciaanual.
		/// </summary>
		private string AV50TLicIdLicAnual ;
		private string GXt_char5 ;
		private string scmdbuf ;
		private string A1292SupA ;
		private string A118FunActEgr ;
		private string A100CalFerId ;
		private string A84FunApeNom ;
		private string A101CalFerDsc ;
		private string A122FunMenJor ;
		private string AV59FunApeNom ;
		private string AV61CalFerDsc ;
		private string AV67FunAValor ;
		private string AV36grupoSupervisado ;
		private string AV68FunMenJor ;
		private string AV48TLicDesAnt ;
		private string A1300TLicId ;
		private string A1305PLiEstado ;
		private string A1313TLicReqAce ;
		private string A1306PLiAceptad ;
		private string A1315TLicPermSu ;
		private string A1310TLicTipo ;
		private string A1309TLicDes ;
		private string A1317TLicAbrevi ;
		private string A1307PLiObsFun ;
		private string A1308PLiObsSupe ;
		/// <summary>
		/// Annual license id, description and permission value found by S131, used for placeholder
		/// rows.
		/// </summary>
		private string AV69TLicId ;
		private string AV70TLicDes ;
		private string AV71TLicPermSuper ;
		private DateTime A1346PLiFecModi ;
		private DateTime AV46PLiFecInicioF ;
		private DateTime AV45PLiFecFinF ;
		private DateTime AV22FechaCierre ;
		private DateTime AV12anioD ;
		private DateTime AV13anioH ;
		private DateTime A145FunFecIngr ;
		private DateTime A151FunFecBaja ;
		private DateTime A147FunFecReco ;
		private DateTime AV63FunFecRecono ;
		private DateTime AV64FunFecBaja ;
		private DateTime AV65FunAValF ;
		private DateTime A1302PLiFecInic ;
		private DateTime A1303PLiFecFin ;
		private DateTime A1304PLiFecRein ;
		private DateTime AV21FecCalculo ;
		private bool AV15conDiasPendientes ;
		private bool AV75RegLASinPer ;
		/// <summary>
		/// Set by S111 when the row limit stops the build; returned to callers.
		/// </summary>
		private bool AV23flagMuchosRegistros ;
		/// <summary>
		/// Set false at the start of each routine and checked after S131 and S121.
		/// </summary>
		private bool returnInSub ;
		private bool n100CalFerId ;
		private bool n151FunFecBaja ;
		private bool n145FunFecIngr ;
		private bool n118FunActEgr ;
		private bool n81FunId ;
		private bool n82FunAL ;
		private bool n149DiLId ;
		private bool n155FunHrsDiar ;
		private bool n122FunMenJor ;
		private bool n148FunDiasTra ;
		private bool n147FunFecReco ;
		/// <summary>
		/// Whether the current employee is kept in the work list.
		/// </summary>
		private bool AV51va ;
		private bool n1301PLiDias ;
		private bool n1303PLiFecFin ;
		private bool n1306PLiAceptad ;
		private bool n1313TLicReqAce ;
		private bool n1305PLiEstado ;
		private bool n1300TLicId ;
		private bool n1315TLicPermSu ;
		private bool n1348PLiAnioGoz ;
		private bool n1302PLiFecInic ;
		private bool n1349PLiCantDia ;
		private bool n1310TLicTipo ;
		private bool n1312TLicCantMa ;
		private bool n1309TLicDes ;
		private bool n1317TLicAbrevi ;
		private bool n1304PLiFecRein ;
		private bool n1307PLiObsFun ;
		private bool n1308PLiObsSupe ;
		private bool n1346PLiFecModi ;
		/// <summary>
		/// True when the row limit is waived for the current filter combination.
		/// </summary>
		private bool AV53ignora ;
		/// <summary>
		/// Result of S121 for the employee being checked.
		/// </summary>
		private bool AV24flagTipoLicAnual ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Provider shared by all six cursors; created in initialize.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Per-cursor result buffers: each array holds one element that the provider overwrites on
		/// every read, and the n-prefixed arrays are filled alongside them.
		/// </summary>
		private short[] P009S2_A1291SupFunAId ;
		private int[] P009S2_A1290SupFunId ;
		private string[] P009S2_A1292SupA ;
		private string[] P009S3_A100CalFerId ;
		private bool[] P009S3_n100CalFerId ;
		private DateTime[] P009S3_A151FunFecBaja ;
		private bool[] P009S3_n151FunFecBaja ;
		private DateTime[] P009S3_A145FunFecIngr ;
		private bool[] P009S3_n145FunFecIngr ;
		private string[] P009S3_A118FunActEgr ;
		private bool[] P009S3_n118FunActEgr ;
		private int[] P009S3_A81FunId ;
		private bool[] P009S3_n81FunId ;
		private string[] P009S3_A84FunApeNom ;
		private short[] P009S3_A82FunAL ;
		private bool[] P009S3_n82FunAL ;
		private string[] P009S3_A101CalFerDsc ;
		private short[] P009S3_A149DiLId ;
		private bool[] P009S3_n149DiLId ;
		private decimal[] P009S3_A155FunHrsDiar ;
		private bool[] P009S3_n155FunHrsDiar ;
		private string[] P009S3_A122FunMenJor ;
		private bool[] P009S3_n122FunMenJor ;
		private short[] P009S3_A148FunDiasTra ;
		private bool[] P009S3_n148FunDiasTra ;
		private DateTime[] P009S3_A147FunFecReco ;
		private bool[] P009S3_n147FunFecReco ;
		private int[] P009S4_A1301PLiDias ;
		private bool[] P009S4_n1301PLiDias ;
		private DateTime[] P009S5_A1303PLiFecFin ;
		private bool[] P009S5_n1303PLiFecFin ;
		private string[] P009S5_A1306PLiAceptad ;
		private bool[] P009S5_n1306PLiAceptad ;
		private string[] P009S5_A1313TLicReqAce ;
		private bool[] P009S5_n1313TLicReqAce ;
		private string[] P009S5_A1305PLiEstado ;
		private bool[] P009S5_n1305PLiEstado ;
		private string[] P009S5_A1300TLicId ;
		private bool[] P009S5_n1300TLicId ;
		private string[] P009S5_A1315TLicPermSu ;
		private bool[] P009S5_n1315TLicPermSu ;
		private short[] P009S5_A1348PLiAnioGoz ;
		private bool[] P009S5_n1348PLiAnioGoz ;
		private DateTime[] P009S5_A1302PLiFecInic ;
		private bool[] P009S5_n1302PLiFecInic ;
		private short[] P009S5_A82FunAL ;
		private bool[] P009S5_n82FunAL ;
		private int[] P009S5_A81FunId ;
		private bool[] P009S5_n81FunId ;
		private short[] P009S5_A1349PLiCantDia ;
		private bool[] P009S5_n1349PLiCantDia ;
		private string[] P009S5_A1310TLicTipo ;
		private bool[] P009S5_n1310TLicTipo ;
		private short[] P009S5_A1312TLicCantMa ;
		private bool[] P009S5_n1312TLicCantMa ;
		private long[] P009S5_A1299PLiCorrel ;
		private string[] P009S5_A1309TLicDes ;
		private bool[] P009S5_n1309TLicDes ;
		private string[] P009S5_A1317TLicAbrevi ;
		private bool[] P009S5_n1317TLicAbrevi ;
		private int[] P009S5_A1301PLiDias ;
		private bool[] P009S5_n1301PLiDias ;
		private DateTime[] P009S5_A1304PLiFecRein ;
		private bool[] P009S5_n1304PLiFecRein ;
		private string[] P009S5_A1307PLiObsFun ;
		private bool[] P009S5_n1307PLiObsFun ;
		private string[] P009S5_A1308PLiObsSupe ;
		private bool[] P009S5_n1308PLiObsSupe ;
		private DateTime[] P009S5_A1346PLiFecModi ;
		private bool[] P009S5_n1346PLiFecModi ;
		private string[] P009S6_A1300TLicId ;
		private bool[] P009S6_n1300TLicId ;
		private string[] P009S6_A1309TLicDes ;
		private bool[] P009S6_n1309TLicDes ;
		private string[] P009S6_A1315TLicPermSu ;
		private bool[] P009S6_n1315TLicPermSu ;
		private string[] P009S7_A1310TLicTipo ;
		private bool[] P009S7_n1310TLicTipo ;
		private string[] P009S7_A1300TLicId ;
		private bool[] P009S7_n1300TLicId ;
		private string[] P009S7_A1309TLicDes ;
		private bool[] P009S7_n1309TLicDes ;
		private string[] P009S7_A1315TLicPermSu ;
		private bool[] P009S7_n1315TLicPermSu ;
		private GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> aP17_SDTPlanLicenciaGrid ;
		private bool aP18_flagMuchosRegistros ;
		/// <summary>
		/// Supervised group codes, trimmed.
		/// </summary>
		private GxSimpleCollection<string> AV35gruposSupervisados ;
		/// <summary>
		/// Employees kept by the scan, with their working data and, in pending mode, Cantdias.
		/// </summary>
		private GXBaseCollection<SdtSDTFunIdFunAL_SDTFunIdFunALItem> AV9SDTFunIdFunAL ;
		/// <summary>
		/// Result grid returned to callers.
		/// </summary>
		private GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> AV55SDTPlanLicenciaGrid ;
		/// <summary>
		/// Shared current item, reassigned by each loop over AV9SDTFunIdFunAL.
		/// </summary>
		private SdtSDTFunIdFunAL_SDTFunIdFunALItem AV10SDTFunIdFunALItem ;
		private SdtsdtGlobal AV57SdtGlobal ;
		private SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem AV56SDTPlanLicenciaGridItem ;
	}
}
