/*
 * Runs the leave-plan procedures against a freshly built SQLite database. Seed rebuilds it,
 * inserts leave types, employees, one supervised group and three leave records, and stores a
 * global session object naming supervisor 1, so each test that calls it starts from the same rows.
 * Sql and Scalar open their own connection to the database file the procedures use, so a test can
 * change rows between calls and check what a procedure wrote. Grid and Items wrap the grid loader
 * and turn its collection into an array for positional checks. The mail, spreadsheet and text-file
 * tests write to temporary or application folders instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Office;
using GeneXus.Programs;
using GeneXus.Utils;
using Mono.Data.Sqlite;
using Xunit;

namespace PlanCapacitacion.Tests
{
	// the supervisors' leave plan: grid, state changes, deletes, schedules, mail, Excel and the small procedures
	public class LeavePlanTests
	{
		/// <summary>
		/// Runs the statements in order on one connection, so a later statement can rely on an
		/// earlier one. The connection is closed when the block ends, before the next procedure
		/// opens its own.
		/// </summary>
		static void Sql( params string[] statements )
		{
			// The path comes from GxDataStore.DatabaseFile("gente"), so these raw statements reach
			// the same file the procedures read and write.
			using ( SqliteConnection db = new SqliteConnection("Data Source=" + GxDataStore.DatabaseFile("gente") + ";Version=3;") )
			{
				db.Open();
				foreach ( string s in statements )
					using ( SqliteCommand c = new SqliteCommand(s, db) ) c.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Returns the first column of the first row as SQLite hands it back: counts arrive as
		/// long, hence the 3L and 1L literals in the assertions, and text arrives as string.
		/// </summary>
		static object Scalar( string sql )
		{
			using ( SqliteConnection db = new SqliteConnection("Data Source=" + GxDataStore.DatabaseFile("gente") + ";Version=3;") )
			{
				db.Open();
				using ( SqliteCommand c = new SqliteCommand(sql, db) ) return c.ExecuteScalar();
			}
		}

		// supervisor 1 supervises GRUPO A (attribute 5): Ana and Carla; Beto is in GRUPO B
		static GxContext Seed( )
		{
			// TestDatabase.Fresh runs first, so rows left by another test cannot change the counts
			// or correlatives checked here.
			TestDatabase.Fresh();
			// Records 101 and 103 are requested (SO) and 102 is confirmed (CO). ESTUD allows at
			// most 10 days, the total the grid shows for it. Employee 4's attribute value is the
			// lower-case 'grupo a', yet both the grid and the supervisor lookup still return that
			// employee, so matching against 'GRUPO A' ignores case. Parametr points the plan at
			// attribute 5.
			Sql("INSERT INTO [TipoLice] ([TLicId], [TLicDes], [TLicTipo], [TLicPermSu], [TLicReqAce], [TLicCantMa], [TLicAbrevi], [TLicCantDi], [TLicHMId]) VALUES ('ANUAL', 'Licencia anual', 'LA', 'S', 'N', 0, 'LA', 0, 9), ('ESTUD', 'Estudio', 'N', 'S', 'S', 10, 'EST', 1, 0), ('MEDICA', 'Medica', 'N', 'S', 'N', 0, 'MED', 0, 0), ('OCULTA', 'Oculta', 'N', 'N', 'N', 0, 'OC', 0, 0)",
				"INSERT INTO [Funciona] ([FunId], [FunApeNom], [FunNomApe], [FunActEgr], [FunEmail]) VALUES (1, 'Diaz, Dora', 'Dora Diaz', 'A', 'dora@example.com'), (2, 'Alvarez, Ana', 'Ana Alvarez', 'A', 'ana@example.com; ana.alvarez@example.com'), (3, 'Bentos, Beto', 'Beto Bentos', 'A', ''), (4, 'Castro, Carla', 'Carla Castro', 'A', '')",
				"INSERT INTO [CargosFu] ([FunId], [FunAL], [FunHLTipRe], [CalFerId], [FunFecIngr], [FunFecBaja], [DiLId], [FunHrsDiar], [FunMenJor], [FunDiasTra], [FunFecReco]) VALUES (2, 1, 0, 'M', '2015-03-01', NULL, 1, 8, 'M', 0, '2015-03-01'), (3, 1, 0, 'M', '2015-03-01', NULL, 1, 8, 'M', 0, '2015-03-01'), (4, 1, 0, 'M', '2015-03-01', NULL, 1, 8, 'M', 0, '2015-03-01')",
				"INSERT INTO [CalFer] ([CalFerId], [CalFerDsc], [CalFerSemI], [CalFerDomN]) VALUES ('M', 'Montevideo', 'N', 0)",
				"INSERT INTO [FunAtrib] ([FunAId], [FunADescri]) VALUES (5, 'Grupo de licencia')",
				"INSERT INTO [FunAtrVa] ([FunId], [FunAL], [FunAId], [FunAValF], [FunAValN], [FunAValor]) VALUES (2, 1, 5, NULL, 0, 'GRUPO A'), (3, 1, 5, NULL, 0, 'GRUPO B'), (4, 1, 5, NULL, 0, 'grupo a')",
				"INSERT INTO [Supervis] ([SupFunId], [SupFunAId], [SupA]) VALUES (1, 5, 'GRUPO A')",
				"INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorNu]) VALUES ('PLANLICEN', 'FunAId', 0, 5)",
				"INSERT INTO [PlanLice] ([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiEstado], [PLiAceptad], [PLiObsFun], [PLiObsSupe], [PLiFecModi], [PLiAnioGoz], [PLiCantDia]) VALUES (101, 2, 1, 'ANUAL', 3, '2025-02-03', '2025-02-05', '2025-02-06', 'SO', 'N', '', '', NULL, 2025, 0)",
				"INSERT INTO [PlanLice] ([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiEstado], [PLiAceptad], [PLiObsFun], [PLiObsSupe], [PLiFecModi], [PLiAnioGoz], [PLiCantDia]) VALUES (102, 2, 1, 'ESTUD', 5, '2025-05-05', '2025-05-09', '2025-05-12', 'CO', 'N', '', '', NULL, 2025, 0)",
				"INSERT INTO [PlanLice] ([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiEstado], [PLiAceptad], [PLiObsFun], [PLiObsSupe], [PLiFecModi], [PLiAnioGoz], [PLiCantDia]) VALUES (103, 3, 1, 'ANUAL', 10, '2025-03-03', '2025-03-14', '2025-03-17', 'SO', 'N', '', '', NULL, 2025, 0)");
			// The global object is serialized to XML under the session key "global". FunId 1
			// matches the SupFunId of the only Supervis row.
			GxContext context = new GxContext();
			SdtsdtGlobal global = new SdtsdtGlobal(context);
			global.gxTpr_Funid = 1;
			global.gxTpr_Usuario = "dora";
			context.GetSession().Set("global", global.ToXml(false, true, "", ""));
			return context;
		}

		/// <summary>
		/// Calls the grid loader with every argument fixed except the state filter. It also asserts
		/// that the too-many-rows flag stayed false, so a caller that gets a grid knows no rows
		/// were dropped.
		/// </summary>
		static GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> Grid( GxContext context, string estado )
		{
			GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> grid;
			bool muchos;
			new cargasdtplanlicenciasupervis(context).execute(2025, 0, 0, "", 0, false, "", "", estado, "", DateTime.MinValue, DateTime.MinValue, true, 5, new DateTime(2025, 12, 31), 0, 2024, out grid, out muchos);
			Assert.False(muchos);
			return grid;
		}

		/// <summary>
		/// Cast followed by ToArray gives a zero-based array in the collection's order, so
		/// assertions can index rows and compare whole sequences.
		/// </summary>
		static SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem[] Items( GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> grid )
		{
			return grid.Cast<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem>().ToArray();
		}

		[Fact]
		public void GridLoadsTheSupervisedEmployeesLeavesWithTheirDays( )
		{
			GxContext context = Seed();
			// With state TO both the confirmed 102 and the requested 101 come back, plus a
			// proposed annual leave for employee 4, who has no stored record.
			var items = Items(Grid(context, "TO"));
			// Beto's group is not supervised; Carla has no annual leave yet: a row proposes it
			Assert.Equal(new[] { "ESTUD", "ANUAL", "ANUAL" }, items.Select(i => i.gxTpr_Tlicid).ToArray());
			Assert.Equal(new[] { 2, 2, 4 }, items.Select(i => i.gxTpr_Funid).ToArray());
			// The name is shown only on the first row of each employee, so the second row of
			// employee 2 carries an empty name.
			Assert.Equal(new[] { "Alvarez, Ana", "", "Castro, Carla" }, items.Select(i => i.gxTpr_Funapenom).ToArray());
			// The study row's total equals its TLicCantMa of 10. Both annual rows get 22, the
			// figure the day calculation gives for someone hired on 2015-03-01, the hire date of
			// employees 2 and 4.
			Assert.Equal(10, items[0].gxTpr_Totaldias);
			Assert.Equal(22, items[1].gxTpr_Totaldias);
			Assert.Equal(22, items[2].gxTpr_Totaldias);
			// The proposed row has correlative 0 because no PlanLice record exists behind it.
			Assert.Equal(0, items[2].gxTpr_Plicorrel);
			Assert.Equal(new DateTime(2025, 2, 3), items[1].gxTpr_Plifecinicio);
			// filters: state, and an employee
			Assert.Equal(new long[] { 102 }, Items(Grid(context, "CO")).Select(i => i.gxTpr_Plicorrel).ToArray());
			GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> grid;
			bool muchos;
			// Employee 4 has no stored leave, so with that employee, state SO and false in the
			// place where Grid passes true, not even a proposed row comes back.
			new cargasdtplanlicenciasupervis(context).execute(2025, 4, 0, "", 0, false, "", "", "SO", "", DateTime.MinValue, DateTime.MinValue, false, 5, new DateTime(2025, 12, 31), 0, 2024, out grid, out muchos);
			Assert.Equal(0, grid.Count);
		}

		[Fact]
		public void GridKeepsPendingLeavesOnlyAndGivesUpOnTooManyRows( )
		{
			GxContext context = Seed();
			GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> grid;
			bool muchos;
			// with pending days only: Ana took 5 of her 10 study days
			new cargasdtplanlicenciasupervis(context).execute(2025, 0, 0, "", 0, true, "ESTUD", "N", "TO", "", DateTime.MinValue, DateTime.MinValue, false, 5, new DateTime(2025, 12, 31), 0, 2024, out grid, out muchos);
			// Only 102 qualifies: 10 allowed days minus 5 taken leaves 5 pending.
			Assert.Equal(new long[] { 102 }, Items(grid).Select(i => i.gxTpr_Plicorrel).ToArray());
			// With 102 raised to 10 days, 10 − 10 = 0 days remain pending, so the same call
			// returns no row.
			Sql("UPDATE [PlanLice] SET [PLiDias] = 10 WHERE [PLiCorrel] = 102");
			new cargasdtplanlicenciasupervis(context).execute(2025, 0, 0, "", 0, true, "ESTUD", "N", "TO", "", DateTime.MinValue, DateTime.MinValue, false, 5, new DateTime(2025, 12, 31), 0, 2024, out grid, out muchos);
			Assert.Equal(0, grid.Count);
			// 400 rows or more without a filter: none, and the flag says so
			Sql("WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 400) INSERT INTO [PlanLice] ([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiEstado], [PLiAnioGoz], [PLiCantDia]) SELECT 1000 + i, 4, 1, 'MEDICA', 1, '2025-09-01', '2025-09-01', 'SO', 2025, 0 FROM n");
			// The recursive CTE added 400 MEDICA records numbered 1001 to 1400 for employee 4,
			// since i runs from 1 to 400, well clear of 101–103. Without an employee filter the
			// total passes the limit, so the grid comes back empty with the flag set.
			new cargasdtplanlicenciasupervis(context).execute(2025, 0, 0, "", 0, false, "", "", "TO", "", DateTime.MinValue, DateTime.MinValue, false, 5, new DateTime(2025, 12, 31), 0, 2024, out grid, out muchos);
			Assert.True(muchos);
			Assert.Equal(0, grid.Count);
			// With employee 4 as the second argument the same 400 rows load in full and the flag
			// stays false.
			new cargasdtplanlicenciasupervis(context).execute(2025, 4, 0, "", 0, false, "", "", "TO", "", DateTime.MinValue, DateTime.MinValue, false, 5, new DateTime(2025, 12, 31), 0, 2024, out grid, out muchos);
			Assert.False(muchos);
			Assert.Equal(400, grid.Count);
		}

		[Fact]
		public void LeaveDaysFollowTheDaysWorkedAndTheSeniority( )
		{
			GxContext context = Seed();
			// Only gozGen, gozGoz, gozNog and traAnt are checked; the other outputs are declared
			// because every out parameter needs a variable.
			decimal gozGen, gozGoz, gozNog, liqGen, liqLiq, liqNol, corGoz, corLiq, traAnt, traCor;
			short ret;
			// hired in July 2024: 184 of 366 days of 20
			new pcalclicencia(context).execute(9, 1, 0, 8, new DateTime(2024, 7, 1), DateTime.MinValue, "M", new DateTime(2025, 1, 1), 0, 1, new DateTime(2025, 12, 31), out gozGen, out gozGoz, out gozNog, out liqGen, out liqLiq, out liqNol, out corGoz, out corLiq, out traAnt, out traCor, out ret);
			// 1 July to 31 December 2024 is 31 + 31 + 30 + 31 + 30 + 31 = 184 days.
			Assert.Equal(184, traAnt);
			// 20 × 184 / 366 = 10.0546…, with the leap year's 366 days as the denominator. The
			// exact decimal is compared, so the calculation itself does not round.
			Assert.Equal(20m * 184 / 366, gozGen);
			decimal resultado = 0, unidad = 1;
			short modo = 0;
			// With unit 1 and mode 0, predond turns 10.0546… into 10 through the ref argument
			// resultado.
			new predond(context).execute(ref gozGen, ref unidad, ref modo, ref resultado);
			Assert.Equal(10, resultado);
			modo = 1;
			// Mode 1 on the same value gives 11, rounding the fraction up.
			new predond(context).execute(ref gozGen, ref unidad, ref modo, ref resultado);
			Assert.Equal(11, resultado);
			// nine years of seniority: 22 days; the confirmed annual leave taken in the year is discounted
			Sql("UPDATE [PlanLice] SET [PLiEstado] = 'CO' WHERE [PLiCorrel] = 101");
			// Employee 2, hired on 2015-03-01, is computed for the 2025 start after record 101 was
			// just set to CO.
			new pcalclicencia(context).execute(2, 1, 0, 8, new DateTime(2015, 3, 1), DateTime.MinValue, "M", new DateTime(2025, 1, 1), 0, 1, new DateTime(2025, 12, 31), out gozGen, out gozGoz, out gozNog, out liqGen, out liqLiq, out liqNol, out corGoz, out corLiq, out traAnt, out traCor, out ret);
			Assert.Equal(22, gozGen);
			// gozGoz holds record 101's 3 confirmed days, and gozNog is 22 − 3 = 19.
			Assert.Equal(3, gozGoz);
			Assert.Equal(19, gozNog);
			// left in March 2024 after fourteen years: 23 days in proportion to 91 days
			new pcalclicencia(context).execute(9, 1, 0, 8, new DateTime(2010, 1, 1), new DateTime(2024, 3, 31), "M", new DateTime(2025, 1, 1), 0, 0, DateTime.MinValue, out gozGen, out gozGoz, out gozNog, out liqGen, out liqLiq, out liqNol, out corGoz, out corLiq, out traAnt, out traCor, out ret);
			// 1 January to 31 March 2024 is 31 + 29 + 31 = 91 days, so 23 × 91 / 366 ≈ 5.72 days.
			Assert.Equal(23m * 91 / 366, gozGen);
			// not employed in the year before: nothing generated
			new pcalclicencia(context).execute(9, 1, 0, 8, new DateTime(2025, 2, 1), DateTime.MinValue, "M", new DateTime(2025, 1, 1), 0, 0, DateTime.MinValue, out gozGen, out gozGoz, out gozNog, out liqGen, out liqLiq, out liqNol, out corGoz, out corLiq, out traAnt, out traCor, out ret);
			Assert.Equal(0, gozGen);
			// Employment starts on 2025-02-01, inside the year passed rather than before it. The
			// result is 0 days with ret set to 1.
			Assert.Equal(1, ret);
		}

		[Fact]
		public void ConfirmingAuditsAndLinksTheLeaveToTheSchedule( )
		{
			GxContext context = Seed();
			// Schedule 9 is the one whose id the ANUAL type carries in TLicHMId. Schedule 1 runs
			// 8–12 and 13–17, and FunHorar gives it to employee 2 on days 2 to 6.
			Sql("INSERT INTO [HorMarca] ([HMId], [HMDesc], [HMHsExtras], [HMHIng1], [HMHSal1], [HMHIng2], [HMHSal2]) VALUES (1, 'Comun', 0, 8, 12, 13, 17), (9, 'Licencia', 0, 0, 0, 0, 0)",
				"INSERT INTO [FunHorar] ([FunId], [FHoDia], [FHoNroJorn], [HMId]) VALUES (2, 2, 1, 1), (2, 3, 1, 1), (2, 4, 1, 1), (2, 5, 1, 1), (2, 6, 1, 1)");
			context.GetSession().Set("ModulosGENTE_AG", "NS");
			// Record 101 runs from 3 to 5 February 2025, three days. Confirming it writes three
			// Cronogra rows marked with schedule 9 and correlative 101.
			new cambiapliestado(context).execute(2, 1, 101, "CO");
			Assert.Equal("CO", Scalar("SELECT [PLiEstado] FROM [PlanLice] WHERE [PLiCorrel] = 101"));
			// Task 14 audits the change with the employee's number, name and new state. AudFunId
			// equals the FunId stored in the session, not the employee whose leave changed.
			Assert.Equal("Modifica licencia al funcionario 2 - Alvarez, Ana. Estado = CO", Scalar("SELECT [AudDescrip] FROM [Auditori] WHERE [TarCodigo] = 14"));
			Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT [AudFunId] FROM [Auditori] WHERE [TarCodigo] = 14")));
			Assert.Equal(3L, Scalar("SELECT COUNT(*) FROM [Cronogra] WHERE [CroFunId] = 2 AND [HMId] = 9 AND [CroPLiCorr] = 101"));
			// Task 15 gets one audit correlative per schedule day changed, three here.
			Assert.Equal(3L, Scalar("SELECT COUNT(DISTINCT [AudCorrela]) FROM [Auditori] WHERE [TarCodigo] = 15"));
			// back to requested: the days get the employee's own schedule again
			new cambiapliestado(context).execute(2, 1, 101, "SO");
			// Going back to SO rewrites the same three days with schedule 1, clears the link to
			// 101 and copies that schedule's first entry hour, 8.
			Assert.Equal(3L, Scalar("SELECT COUNT(*) FROM [Cronogra] WHERE [CroFunId] = 2 AND [HMId] = 1 AND [CroPLiCorr] = 0 AND [CroHIng1] = 8"));
		}

		[Fact]
		public void ConfirmingIsRefusedOnceTheLeaveHasStarted( )
		{
			GxContext context = Seed();
			// The dates are built from today at run time, so the outcome does not depend on the
			// day the test runs. The yyyy-MM-dd form matches the stored date text.
			string ayer = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), hoy = DateTime.Today.ToString("yyyy-MM-dd");
			Sql("INSERT INTO [PlanLice] ([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiFecInic], [PLiEstado]) VALUES (201, 2, 1, 'MEDICA', '" + ayer + "', 'SO'), (202, 2, 1, 'MEDICA', '" + hoy + "', 'SO'), (203, 2, 1, 'MEDICA', NULL, 'SO')");
			// A start of yesterday is refused and today's is accepted. A null start, or a
			// correlative with no record, also gives false.
			Assert.False(new controlafeciniciolic(context).executeUdp(201));
			Assert.True(new controlafeciniciolic(context).executeUdp(202));
			Assert.False(new controlafeciniciolic(context).executeUdp(203));
			Assert.False(new controlafeciniciolic(context).executeUdp(999));
		}

		[Fact]
		public void DeleteIsStoppedForAConfirmedLeaveUnlessTheSupervisorDeletesIt( )
		{
			GxContext context = Seed();
			Sql("INSERT INTO [PlanLice] ([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiEstado], [PLiAceptad], [PLiObsFun], [PLiObsSupe], [PLiFecModi], [PLiAnioGoz], [PLiCantDia]) VALUES (104, 2, 1, 'MEDICA', 2, '2025-06-02', '2025-06-03', '2025-06-04', 'SO', 'N', 'gripe', '', NULL, 2025, 0)",
				"INSERT INTO [PlanLice] ([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiEstado], [PLiAceptad], [PLiObsFun], [PLiObsSupe], [PLiFecModi], [PLiAnioGoz], [PLiCantDia]) VALUES (105, 2, 1, 'ESTUD', 5, '2025-07-07', '2025-07-11', '2025-07-14', 'SO', 'N', '', '', NULL, 2025, 5)");
			// Record 102 is CO, so deleting it with "N" returns this message and the row stays.
			Assert.Equal("No puede eliminar una licencia confirmada", new eliminalicencia(context).executeUdp(102, "N"));
			Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM [PlanLice] WHERE [PLiCorrel] = 102"));
			// An empty string means success: record 104 was SO and its row is gone.
			Assert.Equal("", new eliminalicencia(context).executeUdp(104, "N"));
			Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM [PlanLice] WHERE [PLiCorrel] = 104"));
			// The audit text spans two task-14 rows. group_concat over a subquery ordered by
			// AudLinea joins them in line order. Dates print as dd/MM/yy and the day count is
			// right-aligned in a fixed width.
			Assert.Equal("Elimina licencia al funcionario 2 - Alvarez, Ana, Tipo de licencia = Medica, Días =      2, Fecha inicio = 02/06/25, Fecha fin = 03/06/25, Fecha reintegro = 04/06/25, Estado = SO, Aceptada = N, Obs. func. = gripe",
				Scalar("SELECT group_concat([AudDescrip], '') FROM (SELECT [AudDescrip] FROM [Auditori] WHERE [TarCodigo] = 14 ORDER BY [AudLinea])"));
			Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM [Auditori] WHERE [TarCodigo] = 14"));
			// a type whose days are set per employee keeps the record, emptied
			Assert.Equal("", new eliminalicencia(context).executeUdp(105, "N"));
			// Record 105 is ESTUD with PLiCantDia 5. Instead of being removed it is set to state
			// N, 0 days and start date 1753-01-01.
			Assert.Equal("N|0|1753-01-01", Scalar("SELECT [PLiEstado] || '|' || [PLiDias] || '|' || [PLiFecInic] FROM [PlanLice] WHERE [PLiCorrel] = 105"));
			// With "S", the confirmed 102 no longer appears as CO. The check accepts either
			// removal or a changed state.
			Assert.Equal("", new eliminalicencia(context).executeUdp(102, "S"));
			Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM [PlanLice] WHERE [PLiCorrel] = 102 AND [PLiEstado] = 'CO'"));
		}

		/// <summary>
		/// Picks a random port from 20000 to 29999 and walks upward until the sink starts without a
		/// SocketException, so a busy port does not fail the test.
		/// </summary>
		static SmtpSink.SmtpSink StartSink( string folder )
		{
			for ( int port = 20000 + new Random().Next(10000); ; port++ )
			{
				try
				{
					SmtpSink.SmtpSink sink = new SmtpSink.SmtpSink(port, folder);
					sink.Start();
					return sink;
				}
				catch ( SocketException ) { }
			}
		}

		[Fact]
		public void MailReachesTheSinkAndAFailedSendIsReported( )
		{
			// A unique folder per run keeps .eml files from other runs out of the Single() check
			// below.
			string folder = Path.Combine(Path.GetTempPath(), "leave-mail-" + Guid.NewGuid().ToString("N"));
			SmtpSink.SmtpSink sink = StartSink(folder);
			try
			{
				GxContext context = new GxContext();
				long error = new enviarcorreo(context).executeUdp("Plan de licencias", "ana@example.com", "rrhh@example.com", "", "", "127.0.0.1", 0, "Licencia confirmada", "Su licencia fue confirmada.", "", (short)sink.Port, 0);
				Assert.Equal(0, error);
				// Single() requires exactly one stored message at this point.
				string mail = File.ReadAllText(Directory.GetFiles(folder, "*.eml").Single());
				Assert.Contains("Subject: Licencia confirmada", mail);
				Assert.Contains("To: ana@example.com", mail);
				Assert.Contains("From: \"Plan de licencias\" <rrhh@example.com>", mail);
				Assert.Contains("Su licencia fue confirmada.", mail);
				// the screen sends on a worker
				long submitted;
				// executeSubmit returns before the send is done, so the loop below polls the
				// folder.
				new enviarcorreo(context).executeSubmit("", "carla@example.com", "rrhh@example.com", "", "", "127.0.0.1", 0, "Otra", "texto", "<p>texto</p>", (short)sink.Port, 0, out submitted);
				// Polls up to 200 times at 50 ms, about 10 seconds, until a second .eml appears.
				for ( int i = 0; i < 200 && Directory.GetFiles(folder, "*.eml").Length < 2; i++ ) System.Threading.Thread.Sleep(50);
				Assert.Contains(Directory.GetFiles(folder, "*.eml"), f => File.ReadAllText(f).Contains("To: carla@example.com"));
			}
			finally
			{
				// Stopping the sink in finally frees the port even when an assertion fails. The
				// later send to that port then finds nothing listening and reports an error.
				sink.Stop();
			}
			long failed = new enviarcorreo(new GxContext()).executeUdp("", "ana@example.com", "rrhh@example.com", "", "", "127.0.0.1", 0, "x", "x", "", (short)sink.Port, 0);
			// Any nonzero value counts as the failure report.
			Assert.NotEqual(0, failed);
			Assert.NotEqual(0, new enviarcorreo(new GxContext()).executeUdp("", "ana@example.com", "rrhh@example.com", "", "", "", 0, "x", "x", "", 25, 0));
			// the sending script beside the program: its failure is the send's error
			string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "envio-correo-ag.cmd");
			// The script exits with code 1, so whatever it is given, the send reports an error.
			// The %destinatario% and %asunto% placeholders are what the substitution checked below
			// fills in.
			File.WriteAllText(script, "exit 1 -to %destinatario% -s \"%asunto%\"");
			// the temporary folder, as the web host creates it at start
			Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PublicTempStorage"));
			// The script is deleted in finally, so later mail sends do not run it.
			try
			{
				// The recipient contains &, and the subject contains %, & and double quotes, to
				// exercise the escaping of each character.
				Assert.NotEqual(0, new enviarcorreo(new GxContext()).executeUdp("", "ana&co@example.com", "rrhh@example.com", "", "", "127.0.0.1", 0, "Licencia 100% & \"anual\"", "x", "", 25, 0));
				// the values as cmd reads them in the script: escaped outside quotes, % doubled
				Assert.Equal("exit 1 -to ana^&co@example.com -s \"Licencia 100%% & anual\"", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PublicTempStorage", "-envio-correo-ag.cmd")).Trim());
			}
			finally
			{
				File.Delete(script);
			}
		}

		[Fact]
		public void GridIsWrittenToAnXlsxWithFormattedDates( )
		{
			GxContext context = Seed();
			// Writes the three grid rows under a header row. The file's path comes back through
			// the "PlanLicenciaXlsx" session entry, not as a return value.
			new planlicenciatoxlsx(context).execute(Grid(context, "TO"));
			string file = context.GetSession().Get("PlanLicenciaXlsx");
			Assert.True(File.Exists(file));
			ExcelDocumentI doc = new ExcelDocumentI();
			// Open returns 0 on success.
			Assert.Equal(0, doc.Open(file));
			Assert.Equal("Funcionario", doc.get_Cells(1, 1, 1, 1).Text);
			Assert.Equal(1, doc.get_Cells(1, 1, 1, 1).Bold);
			// Row 2 holds the first grid item, record 102. Column 3 has the type's description
			// rather than its id, column 4 the total days, column 6 the start date and column 9
			// the state spelled out.
			Assert.Equal("Alvarez, Ana", doc.get_Cells(2, 1, 1, 1).Text);
			Assert.Equal("Estudio", doc.get_Cells(2, 3, 1, 1).Text);
			Assert.Equal(10, doc.get_Cells(2, 4, 1, 1).Number);
			Assert.Equal(new DateTime(2025, 5, 5), doc.get_Cells(2, 6, 1, 1).Date);
			Assert.Equal("Confirmada", doc.get_Cells(2, 9, 1, 1).Text);
			// Row 4 is the third grid item, the proposed annual leave of employee 4.
			Assert.Equal("Castro, Carla", doc.get_Cells(4, 1, 1, 1).Text);
			// xlsdate on a new line, with a format
			int row = 4, col = 5;
			// A third argument of 1 moves to a new line. Starting from row 4, column 5, the date
			// goes to row 5, column 1, and row and col come back as 5 and 1. The XML sets bold and
			// size 14.
			new xlsdate(context).execute(ref doc, ref row, ref col, 1, "<xlsFormato><Bold>true</Bold><Size>14</Size></xlsFormato>", new DateTime(2025, 8, 9));
			Assert.Equal(5, row);
			Assert.Equal(1, col);
			Assert.Equal(new DateTime(2025, 8, 9), doc.get_Cells(5, 1, 1, 1).Date);
			Assert.Equal(1, doc.get_Cells(5, 1, 1, 1).Bold);
			Assert.Equal(14, doc.get_Cells(5, 1, 1, 1).Size);
			Assert.Equal("dd/mm/yy", doc.get_Cells(5, 1, 1, 1).NumberFormat);
			doc.Close();
		}

		[Fact]
		public void ParametersAreWrittenAndReadBack( )
		{
			GxContext context = Seed();
			string tabla = "GENTEAG", param = "FltAnuSinP", valor = "true", leido = "x";
			short indice = 0, numero = 0;
			// ppargc writes a text value under table, name and index. pparlc reads it into leido,
			// replacing the "x" set beforehand.
			new ppargc(context).execute(ref tabla, ref param, ref indice, ref valor);
			new pparlc(context).execute(ref tabla, ref param, ref indice, ref leido);
			Assert.Equal("true", leido);
			valor = "false";
			// Writing the same key again replaces the value; the read returns only the new one.
			new ppargc(context).execute(ref tabla, ref param, ref indice, ref valor);
			new pparlc(context).execute(ref tabla, ref param, ref indice, ref leido);
			Assert.Equal("false", leido);
			tabla = "IRPF"; param = "Concep353"; indice = 3; numero = 1234;
			// The numeric pair stores and reads 1234 under IRPF/Concep353 index 3. numero is
			// zeroed first, so only the read can set it back.
			new ppargn40(context).execute(ref tabla, ref param, ref indice, ref numero);
			numero = 0;
			new pparln40(context).execute(ref tabla, ref param, ref indice, ref numero);
			Assert.Equal(1234, numero);
			param = "NoExiste";
			// A missing parameter reads as 0 even though numero still held 1234 before this call.
			new pparln40(context).execute(ref tabla, ref param, ref indice, ref numero);
			Assert.Equal(0, numero);
			string anual;
			// ANUAL is the only seeded type whose TLicTipo is LA.
			new tlicidlicenciaanual(context).execute(out anual);
			Assert.Equal("ANUAL", anual);
		}

		[Fact]
		public void SupervisorLookupsReadTheTables( )
		{
			GxContext context = Seed();
			string es;
			GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> funcs;
			// Supervisor 1 gets "S" and employees 2 and 4. Employee 3, whose value is GRUPO B, is
			// left out.
			new funidessupervisor(context).execute(1, "PL", out es, out funcs);
			Assert.Equal("S", es);
			Assert.Equal(new[] { 2, 4 }, funcs.Cast<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem>().Select(f => f.gxTpr_Funid).ToArray());
			// Employee 2 has no Supervis row, so the answer is "N".
			new funidessupervisor(context).execute(2, "PL", out es, out funcs);
			Assert.Equal("N", es);
			GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> tipos;
			// a supervisor enters the types of permission M, but for the annual leave, which the plan makes
			Sql("UPDATE [TipoLice] SET [TLicPermSu] = 'M' WHERE [TLicId] IN ('ANUAL', 'MEDICA')");
			// With ANUAL and MEDICA at M, only MEDICA comes back. ESTUD (S) and OCULTA (N) are not
			// M, and ANUAL is excluded as the annual type.
			new cargatiplic(context).execute("INS", "S", out tipos);
			Assert.Equal(new[] { "MEDICA" }, tipos.Cast<SdtSDTTipLicencia_SDTTipLicenciaItem>().Select(t => t.gxTpr_Tlicid).ToArray());
			GxSimpleCollection<string> mails;
			// The stored value, two addresses joined by "; ", is split on the semicolon and
			// trimmed into two entries.
			new getfunemail(context).execute(2, out mails);
			Assert.Equal(new[] { "ana@example.com", "ana.alvarez@example.com" }, mails.Cast<string>().ToArray());
			Assert.Equal("Grupo de licencia", new getfunadescripcion(context).executeUdp(5));
			Assert.Equal("Estudio", new pgettipolice(context).executeUdp("ESTUD"));
			Assert.Equal("Castro, Carla", new pgetfunapenom(context).executeUdp(4));
			DateTime fecha;
			decimal numero;
			string grupo;
			// Only the text value is checked: employee 3's attribute 5 holds GRUPO B.
			new pgetvalatradicional(context).execute(3, 1, 5, out fecha, out numero, out grupo);
			Assert.Equal("GRUPO B", grupo);
		}

		[Fact]
		public void NotificationTextIsFilledAndLogged( )
		{
			GxContext context = new GxContext();
			// <<OTRA>> has no entry in pal, so it stays in the line unchanged.
			string linea = "Estimado/a <<NOMFUN>>: su licencia de <<TIPLIC>> empieza el [<<FCHINI-->>] y <<OTRA>>.";
			// Slots after index 2 stay null; all three arrays are passed by ref.
			string[] pal = new string[500], val = new string[500], id = new string[500];
			pal[0] = "NOMFUN"; val[0] = "Ana"; id[0] = "I";
			pal[1] = "TIPLIC"; val[1] = "ESTUDIO"; id[1] = "I";
			// Id "I" inserts the value as is. Id "D" right-aligns it to the marker's width:
			// <<FCHINI-->> is 12 characters, so "5/5/25" gets 6 leading spaces.
			pal[2] = "FCHINI"; val[2] = "5/5/25"; id[2] = "D";
			new psusticlaves(context).execute(ref linea, ref pal, ref val, ref id);
			Assert.Equal("Estimado/a Ana: su licencia de ESTUDIO empieza el [      5/5/25] y <<OTRA>>.", linea);
			// Two calls give two different ids; one makes the log file name unique.
			string a = new idunico(context).executeUdp(), b = new idunico(context).executeUdp();
			Assert.NotEqual(a, b);
			string archivo = "PublicTempStorage\\AGNotificacionesLog" + a + ".txt";
			// vcreatxt turns the relative name into a rooted path through the ref argument.
			new vcreatxt(context).execute(ref archivo);
			Assert.True(Path.IsPathRooted(archivo));
			// Each call appends one line, in call order.
			new vgrabatxt(context).execute(archivo, "enviado a ana@example.com");
			new vgrabatxt(context).execute(archivo, "enviado a carla@example.com");
			Assert.Equal(new[] { "enviado a ana@example.com", "enviado a carla@example.com" }, File.ReadAllLines(archivo));
			Assert.Equal("veintiuno de julio de dos mil veinticinco", new pfectostr(context).executeUdp(new DateTime(2025, 7, 21)));
		}

		[Fact]
		public void CreaformaceptacionFillsTheFormAndSendsItForDownload( )
		{
			GxContext context = Seed();
			string form = Path.Combine(Path.GetTempPath(), "formaceptacion-test.txt");
			// Each marker's length sets its field width: <<NOMBRE_APELLIDO_FUN------------>> is 35
			// characters, <<TIPOLIC--------->> 20, <<AA>> and <<DI>> 6 each, and the date markers
			// 8.
			File.WriteAllText(form, "Yo <<NOMBRE_APELLIDO_FUN------------>> acepto <<TIPOLIC--------->> <<AA>>: <<DI>> dias del <<FINI>> al <<FFIN>>, reintegro <<FREI>>.");
			// Fills the template file in place from record 101 of employee 2.
			new creaformaceptacion(context).execute(101, 2, form);
			// Text is padded on the right with '-', and numbers are right-aligned with spaces:
			// 2025 becomes "  2025" and 3 days becomes "     3". Dates print as dd/MM/yy.
			Assert.Equal("Yo " + "Ana Alvarez".PadRight(35, '-') + " acepto " + "Licencia anual".PadRight(20, '-') + "   2025:      3 dias del 03/02/25 al 05/02/25, reintegro 06/02/25.", File.ReadAllText(form));
			// The filled file is handed to the download page through a redirect, which shows in
			// wjLoc.
			Assert.StartsWith("apdownload.aspx?", context.wjLoc);
		}
	}
}
