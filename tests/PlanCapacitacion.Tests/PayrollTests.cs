/*
 * Runs the payroll procedures against a SQLite database rebuilt by TestDatabase.Fresh. Liquidation
 * seeds liquidation 12, with earnings and deductions for employee 7 and a single salary line for
 * employee 8; each test then runs a report or calculation and inspects its output. Reports write
 * PDF files beside the program, and PdfText reads them as code page 1252 so that accented names
 * and text operators such as "(41000.00) Tj" can be searched. The web checks start the host from
 * PanelTests and drive it with its browser helper.
 */
using System;
using System.IO;
using System.Text;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Programs;
using GeneXus.Utils;
using Mono.Data.Sqlite;
using Xunit;

namespace PlanCapacitacion.Tests
{
	// payroll: taxable amounts, receipts and forms as PDF reports, the electronic receipt
	public class PayrollTests
	{
		/// <summary>
		/// Runs one command. Liquidation passes several semicolon-separated statements in one
		/// string.
		/// </summary>
		static void Sql( string sql )
		{
			using ( SqliteConnection db = new SqliteConnection("Data Source=" + GxDataStore.DatabaseFile("gente") + ";Version=3;") )
			{
				db.Open();
				using ( SqliteCommand c = new SqliteCommand(sql, db) ) c.ExecuteNonQuery();
			}
		}

		// a liquidation (12) of two employees, with its concepts, company and receipt file
		static void Liquidation( )
		{
			TestDatabase.Fresh();
			// Employee 7's lines net 50000 − 7500 − 1200 − 300 = 41000, and employee 8 has only a
			// 40000 salary line. TipLiqui A is marked TLAdelanto S, the advance type that
			// pfunres353 leaves out.
			Sql("INSERT INTO Configur (CfId, CfEmpresa, CfRUC) VALUES (0, 'Transportes del Sur SA', '210000000019');"
				+ "INSERT INTO Funciona (FunId, FunApeNom, FunNomApe, FunDocumNr, CobId) VALUES (7, 'Pérez Gómez, Ana', 'Ana Pérez Gómez', '1.234.567-8', 3), (8, 'Suárez, Luis', 'Luis Suárez', '2.345.678-9', 5);"
				+ "INSERT INTO Concept (ConId, ConDesc, ConClase) VALUES (1, 'Sueldo básico', 'H'), (50, 'Aporte jubilatorio', 'M'), (60, 'IRPF', 'I'), (70, 'Cuota sindical', 'D'), (80, 'Aguinaldo', 'A');"
				+ "INSERT INTO TipLiqui (TLId, TLDesc, TLAdelanto) VALUES ('M', 'Mensual', 'N'), ('A', 'Adelanto', 'S');"
				+ "INSERT INTO HisLiq (HLCorLiq, HLFch, HLTLId, HLDesc) VALUES (12, '2024-03-31', 'M', 'Sueldos marzo 2024');"
				+ "INSERT INTO Historia (FunId, HCorLiq, HCorLin, TLId, HPLFch, HConId, HMovImp, HMovImpGrI) VALUES (7, 12, 1, 'M', '2024-03-31', 1, 50000, 50000), (7, 12, 2, 'M', '2024-03-31', 50, -7500, 0),"
				+ " (7, 12, 3, 'M', '2024-03-31', 60, -1200, 0), (7, 12, 4, 'M', '2024-03-31', 70, -300, 0), (8, 12, 1, 'M', '2024-03-31', 1, 40000, 40000);");
		}

		static string PdfText( string file )
		{
			Assert.True(File.Exists(file), file);
			// Code page 1252 maps each byte to one character, so accented names and amounts
			// written that way can be found with plain string searches.
			string pdf = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(file));
			Assert.StartsWith("%PDF-", pdf);
			return pdf;
		}

		/// <summary>
		/// Reports write their PDFs to the application's base folder, named after the procedure
		/// with a leading 'a'.
		/// </summary>
		static string AppFile( string name ) { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name); }

		static void Receipts( Action<DateTime, DateTime, DateTime, int, int, int, short, short> run )
		{
			// Fixed arguments: payment on 5 April 2024, the March 2024 period, liquidation 12,
			// employees 1 to 99 and a short range of 0 to 99.
			run(new DateTime(2024, 4, 5), new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), 12, 1, 99, 0, 99);
		}

		[Fact]
		public void Rrec2413PrintsTheReceiptsOfTheLiquidation( )
		{
			Liquidation();
			// Deleting the old PDF first makes the existence check in PdfText prove that this run
			// wrote it.
			File.Delete(AppFile("arrec2413.pdf"));
			DateTime pago = new DateTime(2024, 4, 5), desde = new DateTime(2024, 3, 1), hasta = new DateTime(2024, 3, 31);
			// Employees 1 to 7 include 7 and leave out 8, hence no second employee in the PDF.
			int liq = 12, funDesde = 1, funHasta = 7;
			short cobDesde = 0, cobHasta = 99, sinCorreo = 0, ag = 0, fecha = 1;
			new rrec2413(new GxContext()).execute(ref pago, ref desde, ref hasta, ref liq, ref funDesde, ref funHasta, ref cobDesde, ref cobHasta, ref sinCorreo, ref ag, ref fecha);
			string pdf = PdfText(AppFile("arrec2413.pdf"));
			Assert.Contains("Transportes del Sur SA", pdf);
			Assert.Contains("Pérez Gómez, Ana", pdf);
			Assert.Contains("Sueldo básico", pdf);
			// The net 41000 appears as a text operator, and 05/04/24 is the payment date as
			// dd/MM/yy.
			Assert.Contains("(41000.00) Tj", pdf);
			Assert.Contains("05/04/24", pdf);
			Assert.DoesNotContain("Suárez", pdf);
		}

		// the other layouts of the receipt: a framed matrix, earnings and deductions in two columns, over a template
		[Fact]
		public void TheOtherReceiptLayoutsPrintTheSameLiquidation( )
		{
			Liquidation();
			// Receipts hands the same arguments to all three layouts; no and si are flags passed
			// by ref.
			Receipts((pago, desde, hasta, liq, fd, fh, cd, ch) => {
				short no = 0, si = 1;
				new rrecblamatriz(new GxContext()).execute(ref pago, ref desde, ref hasta, ref liq, ref fd, ref fh, ref cd, ref ch, ref no, ref no, ref si);
				new rrecbla2col(new GxContext()).execute(ref pago, ref desde, ref hasta, ref liq, ref fd, ref fh, ref cd, ref ch, ref no, ref no, ref si);
				new precpgrafico(new GxContext()).execute("plantilla.png", desde, hasta, liq, ref pago, fd, fh, cd, ch, no, no, no);
			});
			string matriz = PdfText(AppFile("arrecblamatriz.pdf"));
			Assert.Contains("MATRIZ", matriz);
			Assert.Contains("Suárez, Luis", matriz);
			string dosCol = PdfText(AppFile("arrecbla2col.pdf"));
			Assert.Contains("(50000.00) Tj", dosCol);
			// In the two-column layout, 9000 is the deductions total, 7500 + 1200 + 300, next to
			// 50000 of earnings and the net 41000.
			Assert.Contains("(9000.00) Tj", dosCol);
			Assert.Contains("(41000.00) Tj", dosCol);
			string grafico = PdfText(AppFile("aprecpgrafico.pdf"));
			Assert.Contains("Pérez Gómez, Ana", grafico);
			// 31/03/24 is the liquidation date, which the template layout must not print after
			// "Fecha".
			Assert.DoesNotContain("Fecha 31/03/24", grafico);
		}

		// the 3100 form: the whole months from MesDesde to FecHasta with the amounts that pfunres353 sums
		[Fact]
		public void Rf3100_3PrintsTheMonthsOfTheEmployee( )
		{
			Liquidation();
			// Concep353 index 1 names concept 70, whose 300 then shows in the form.
			Sql("INSERT INTO Parametr (ParTabla, ParParamet, ParIndice, ParValorNu) VALUES ('IRPF', 'Concep353', 1, 70);");
			File.Delete(AppFile("arf3100_3.pdf"));
			int funId = 7, mes = 2;
			DateTime hasta = new DateTime(2024, 4, 15);
			// mes 2 with hasta on 15 April 2024 gives a period starting 1 February 2024.
			new rf3100_3(new GxContext()).execute(ref funId, ref hasta, ref mes);
			string pdf = PdfText(AppFile("arf3100_3.pdf"));
			Assert.Contains("Pérez Gómez, Ana", pdf);
			Assert.Contains("Período 01/02/24 - 15/04/24", pdf);
			// Only March has lines for employee 7, so 03/2024 is the only month printed.
			Assert.Contains("(03/2024) Tj", pdf);
			Assert.DoesNotContain("(04/2024) Tj", pdf);
			// The regex requires 50000.00 to be the next text after "Total", allowing any single
			// positioning operator in between.
			Assert.Matches("\\(Total\\) Tj\\s+\\S+ 0 Td \\(50000\\.00\\) Tj", pdf);
			Assert.Contains("(7500.00) Tj", pdf);
			Assert.Contains("(300.00) Tj", pdf);
			Assert.Contains("(1200.00) Tj", pdf);
			Assert.DoesNotContain("Sin liquidaciones", pdf);
			Assert.DoesNotContain("(15000.00) Tj", pdf);
			int otro = 8;
			new rf3100_2(new GxContext()).execute(ref otro, ref hasta, ref mes);
			Assert.Contains("versión 2", PdfText(AppFile("arf3100_2.pdf")));
			mes = 13;
			// A month of 13 is reset to 1 through the ref argument, so this form covers from 1
			// January.
			new rf3100_2_ant(new GxContext()).execute(ref otro, ref hasta, ref mes);
			Assert.Equal(1, mes);
			string ant = PdfText(AppFile("arf3100_2_ant.pdf"));
			Assert.Contains("versión 2 anterior", ant);
			Assert.Contains("Período 01/01/24 - 15/04/24", ant);
			// 40000 is employee 8's only amount.
			Assert.Contains("(40000.00) Tj", ant);
		}

		// papoimponibles sorts the contributions by the class of their concept
		[Fact]
		public void PapoimponiblesSortsContributionsByConceptClass( )
		{
			Liquidation();
			Sql("INSERT INTO Concept (ConId, ConDesc, ConClase) VALUES (51, 'FONASA', 'N'), (61, 'IRNR', 'K');"
				+ "INSERT INTO Aportes (ConId, AporId, AporConId, AporPorGra) VALUES (1, 1, 50, 15), (1, 2, 51, 4.5), (1, 3, 60, 10), (1, 4, 61, 12), (1, 5, 70, 1);");
			decimal[][] montep = Matrix(), irpf = Matrix(), irnr = Matrix();
			// Preset so the last assertion can show the matrices are cleared before filling.
			montep[5][0] = 9;
			new papoimponibles(new GxContext()).execute(ref montep, ref irpf, ref irnr);
			Assert.Equal(new decimal[] { 1, 15 }, montep[0]);
			Assert.Equal(new decimal[] { 1, 4.5m }, montep[1]);
			Assert.Equal(new decimal[] { 1, 10 }, irpf[2]);
			Assert.Equal(new decimal[] { 1, 12 }, irnr[3]);
			Assert.Equal(new decimal[] { 0, 0 }, montep[4]);
			Assert.Equal(new decimal[] { 0, 0 }, irpf[4]);
			Assert.Equal(0, montep[5][0]);
		}

		static decimal[][] Matrix( )
		{
			// 99 rows of two zeroed decimals, the shape the procedures index into.
			decimal[][] m = new decimal[99][];
			for ( int i = 0; i < 99; i++ ) m[i] = new decimal[2];
			return m;
		}

		// pfunres353: month by month, advances and '@' liquidations left out, bonus and vacation pay apart from 2015
		[Fact]
		public void Pfunres353SumsTheMonthsOfThePeriod( )
		{
			Liquidation();
			// Liquidation 13 is of type A, the advance. Liquidation 14 adds a bonus (80), vacation
			// pay (81) and IRPF. Liquidation 15, on 2 May, falls after the period.
			Sql("INSERT INTO Concept (ConId, ConDesc, ConClase) VALUES (81, 'Salario vacacional', 'V');"
				+ "INSERT INTO Historia (FunId, HCorLiq, HCorLin, TLId, HPLFch, HConId, HMovImp, HMovImpGrI) VALUES (7, 13, 1, 'A', '2024-03-15', 1, 10000, 10000), (7, 14, 1, 'M', '2024-04-30', 80, 4000, 4000),"
				+ " (7, 14, 2, 'M', '2024-04-30', 81, 2000, 2000), (7, 14, 3, 'M', '2024-04-30', 60, -500, 0), (7, 15, 1, 'M', '2024-05-02', 1, 999, 999);");
			// Only the first of the eight concept slots is set, to concept 70.
			short[] concep = { 70, 0, 0, 0, 0, 0, 0, 0 };
			decimal[][] a = Matrix(), b = Matrix(), c = Matrix(), importes;
			short hay;
			bool gravados;
			new pfunres353(new GxContext()).execute(7, new DateTime(2024, 3, 1), new DateTime(2024, 4, 30), ref concep, ref a, ref b, ref c, out importes, out hay, out gravados);
			Assert.Equal(1, hay);
			Assert.True(gravados);
			// Row 1's IRPF is 1200 + 500 = 1700, from liquidations 12 and 14. Neither the
			// advance's 10000 nor May's 999 shows in any row.
			Assert.Equal(new decimal[] { 50000, 7500, 300, 1200, 4000, 2000 }, importes[0]);
			Assert.Equal(new decimal[] { 50000, 7500, 300, 1700, 0, 0 }, importes[1]);
			Assert.Equal(new decimal[6], importes[2]);
			// A period with no history gives hay 0 and gravados false.
			new pfunres353(new GxContext()).execute(7, new DateTime(2023, 1, 1), new DateTime(2023, 2, 28), ref concep, ref a, ref b, ref c, out importes, out hay, out gravados);
			Assert.Equal(0, hay);
			Assert.False(gravados);
		}

		// the leave plan printed: the rows of the panel's grid kept in the session, the filters as its header
		[Fact]
		public void PlanlicenciaimpresoPrintsTheRowsOfThePanelsGrid( )
		{
			GxContext context = new GxContext();
			// The collection is built by hand, so this report needs no database rows.
			GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> grid = new GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem>(context, "SDTPlanLicenciaGridItem", "GenteAGv2");
			foreach ( int dias in new[] { 10, 5 } )
			{
				SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem item = new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem(context);
				item.gxTpr_Funid = 7;
				item.gxTpr_Tlicid = "ANUAL";
				// The day count doubles as the month, giving start dates of 8 October and 8 May
				// 2024.
				item.gxTpr_Plifecinicio = new DateTime(2024, dias, 8);
				item.gxTpr_Plidias = dias;
				grid.Add(item, 0);
			}
			// The report reads its rows from this session key rather than from a query.
			context.GetSession().Set("PlanLicenciaImpreso.SDTPlanLicenciaGrid", grid.ToXml(false, true, "SDTPlanLicenciaGrid", ""));
			File.Delete(AppFile("aplanlicenciaimpreso.pdf"));
			new planlicenciaimpreso(context).execute(2024, "GRUPO A", DateTime.MinValue, DateTime.MinValue, "", "ANUAL", "TO");
			string pdf = PdfText(AppFile("aplanlicenciaimpreso.pdf"));
			Assert.Contains("PLAN DE LICENCIAS 2024", pdf);
			Assert.Contains("Grupo GRUPO A", pdf);
			Assert.Contains("(08/10/24) Tj", pdf);
			Assert.Contains("(08/05/24) Tj", pdf);
			// The footer shows two rows and 10 + 5 = 15 days.
			Assert.Contains("Licencias 2   Días 15", pdf);
		}

		/// <summary>
		/// Convert.ToString turns a count or a text alike into a string for comparison.
		/// </summary>
		static string Scalar( string sql )
		{
			using ( SqliteConnection db = new SqliteConnection("Data Source=" + GxDataStore.DatabaseFile("gente") + ";Version=3;") )
			{
				db.Open();
				using ( SqliteCommand c = new SqliteCommand(sql, db) ) return Convert.ToString(c.ExecuteScalar());
			}
		}

		// arecelec: the signed-in employee's receipt of a liquidation is opened and audited; none, nothing audited
		[Fact]
		public void ArecelecAuditsTheReceiptOfTheSignedInEmployee( )
		{
			Liquidation();
			// Employee 7 has a receipt path and employee 8 has NULL.
			Sql("INSERT INTO HisLiqFun (HLFCorLiq, FunId, HLFRecElec) VALUES (12, 7, 'recibos\\12_7.pdf'), (12, 8, NULL);");
			GxContext context = new GxContext();
			SdtsdtGlobal global = new SdtsdtGlobal(context);
			global.gxTpr_Funid = 7;
			context.GetSession().Set("global", global.ToXml(false, true, "", ""));
			int liq = 12;
			new arecelec(context).execute(ref liq);
			// Task 18 audits the electronic receipt with the liquidation's number, date, type and
			// description.
			Assert.Equal("Recibo electrónico, Liquidación 12 31/03/24 M Mensual Sueldos marzo 2024", Scalar("SELECT AudDescrip FROM Auditori"));
			Assert.Equal("18|7", Scalar("SELECT TarCodigo || '|' || AudFunId FROM Auditori"));
			Assert.NotEqual("", context.GetCookie("GX_SESSION_ID"));
			global.gxTpr_Funid = 8;
			context.GetSession().Set("global", global.ToXml(false, true, "", ""));
			// Employee 8's null receipt and FunId 0 each add no audit row, so the count stays 1.
			new arecelec(context).execute(ref liq);
			global.gxTpr_Funid = 0;
			context.GetSession().Set("global", global.ToXml(false, true, "", ""));
			new arecelec(context).execute(ref liq);
			Assert.Equal("1", Scalar("SELECT COUNT(*) FROM Auditori"));
			// through the web host from its start: a temporary receipt (.tmp) goes to the temporary folder and is served from there
			string app = AppFile("testpanel");
			// Removing PublicTempStorage first shows that the host's start creates it again.
			if ( Directory.Exists(Path.Combine(app, "PublicTempStorage")) ) Directory.Delete(Path.Combine(app, "PublicTempStorage"), true);
			PanelTests.Host().Start();
			Directory.CreateDirectory(Path.Combine(app, "recibos"));
			// A file named just ".tmp" is the temporary receipt described above.
			File.WriteAllText(Path.Combine(app, "recibos", ".tmp"), "%PDF-1.4 recibo");
			Sql("UPDATE HisLiqFun SET HLFRecElec = 'recibos\\.tmp' WHERE FunId = 7;");
			PanelTests.Browser browser = new PanelTests.Browser();
			// login.aspx receives the session fields and the target URL, and Follow takes the
			// redirect to arecelec.aspx?12.
			browser.Open("GET", "/login.aspx", "FunId=7&Usuario=ana&Empresa=1&Url=arecelec.aspx?12", "");
			browser.Follow();
			Assert.Equal("%PDF-1.4 recibo", Encoding.UTF8.GetString(browser.Body));
			// called by another program: aopenpdf sends the file it is given, sinreciboelec shows the message
			StringWriter page = new StringWriter();
			// A SimpleWorkerRequest over a StringWriter captures the response body without a
			// running server.
			context.HttpContext = new System.Web.HttpContext(new System.Web.Hosting.SimpleWorkerRequest("/", app, "aopenpdf.aspx", "", page));
			File.WriteAllText(Path.Combine(app, "recibo.pdf"), "%PDF-1.4 otro");
			new aopenpdf(context).execute(Path.Combine(app, "recibo.pdf"));
			Assert.Equal("application/pdf", context.HttpContext.Response.ContentType);
			new sinreciboelec(context).execute("No ha generado recibo");
			// Flush pushes both the file and the message into the writer before it is read.
			context.HttpContext.Response.Flush();
			Assert.Contains("%PDF-1.4 otro", page.ToString());
			Assert.Contains("<p class=\"ErrorViewer\">No ha generado recibo</p>", page.ToString());
		}

		// pdownload hands the file to apdownload by name; the name comes back (the file's own when none is given)
		[Fact]
		public void PdownloadNamesTheFileItSends( )
		{
			string file = AppFile("descarga.txt");
			File.WriteAllText(file, "contenido");
			string nombre = "";
			// An empty name is filled with the file's own name.
			new pdownload(new GxContext()).execute(ref nombre, "text/plain", file);
			Assert.Equal("descarga.txt", nombre);
			nombre = "otro.txt";
			// A file that does not exist blanks the name, even one that was given.
			new pdownload(new GxContext()).execute(ref nombre, "text/plain", AppFile("noexiste.txt"));
			Assert.Equal("", nombre);
		}

		[Fact]
		public void LeebinarioReadsTheFileOrReportsAnError( )
		{
			File.WriteAllText(AppFile("leer.txt"), "línea uno");
			string texto, estado;
			// estado "" means the read succeeded; "E" means it failed.
			new leebinario(new GxContext()).execute(AppFile("leer.txt"), out texto, out estado);
			Assert.Equal("línea uno", texto);
			Assert.Equal("", estado);
			new leebinario(new GxContext()).execute(AppFile("noexiste.txt"), out texto, out estado);
			Assert.Equal("E", estado);
		}
	

		[Fact]
		public void Pparr353WritesTheEightConceptsAndReadsThemBack( )
		{
			TestDatabase.Fresh();
			short[] conceptos = { 11, 12, 13, 14, 15, 16, 17, 18 };
			// "G" writes the eight concepts, and "L" reads them back into the array passed by ref.
			new pparr353(new GxContext()).execute("G", ref conceptos);
			short[] leidos = new short[8];
			new pparr353(new GxContext()).execute("L", ref leidos);
			Assert.Equal(conceptos, leidos);
		}
	}
}
