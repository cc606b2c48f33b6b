/*
 * Drives the supervisors' leave plan page end to end through an in-process web host, checking both
 * the HTML it returns and the SQLite rows it changes. Most tests call SignedIn, which resets and
 * seeds the database and signs in. The returned Browser then sends every request through Host,
 * keeping cookies so the session persists. Post and Upload resend the fields scraped from the last
 * page received, so each test must open or follow to the page whose form it posts next. Rows and
 * RowOf read the grid by its four-digit row suffixes, and Sql and Scalar work on the same database
 * file the host uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using GeneXus.Data;
using GeneXus.Data.ADO;
using Mono.Data.Sqlite;
using Xunit;

namespace PlanCapacitacion.Tests
{
	// the supervisors' leave plan panel, opened through the program's handler with a signed-in session
	public class PanelTests
	{
		/// <summary>
		/// Shared by every test in the process: Host builds it on the first call and returns it
		/// afterwards, so the testpanel folder and its web.config are written only once.
		/// </summary>
		static WebHost.Host _host;

		// the web host's application domain over testpanel/ (bin/ with the program and the sign-in, web.config with the test's data folder)
		internal static WebHost.Host Host( )
		{
			// Later calls skip the copy and config rewrite, so changes to the build output or data
			// folder after the first call do not reach the host.
			if ( _host != null ) return _host;
			string baseDir = AppDomain.CurrentDomain.BaseDirectory;
			string app = Path.Combine(baseDir, "testpanel");
			Directory.CreateDirectory(Path.Combine(app, "bin"));
			// Copies every .dll and .exe from the test output into testpanel/bin, overwriting, so
			// the host loads the same assemblies the tests were built against.
			foreach ( string f in Directory.GetFiles(baseDir).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe")) )
				File.Copy(f, Path.Combine(app, "bin", Path.GetFileName(f)), true);
			string web = File.ReadAllText(Path.Combine(baseDir, "web.config"));
			// Removes every self-closing <add> element whose key ends in BeforeConnect; elements
			// written in another form are left in place.
			web = Regex.Replace(web, "<add key=\"[^\"]*BeforeConnect\"[^>]*/>", "");
			// Points the host at GxDataStore.DataFolder(), the folder whose database Sql and
			// Scalar open. Only this exact text is replaced; a differently written DataFolder
			// entry stays as it is.
			web = web.Replace("<add key=\"DataFolder\" value=\"data\" />", "<add key=\"DataFolder\" value=\"" + GxDataStore.DataFolder() + "\" />");
			File.WriteAllText(Path.Combine(app, "web.config"), web);
			// HostMaker is created in a new domain that shares the current setup, and its Make
			// builds the host over the app folder; that host is what Browser.Open talks to.
			AppDomain maker = AppDomain.CreateDomain("panelhostmaker", null, AppDomain.CurrentDomain.SetupInformation);
			_host = ((Tasient4Tests.HostMaker)maker.CreateInstanceAndUnwrap(typeof(Tasient4Tests.HostMaker).Assembly.FullName, typeof(Tasient4Tests.HostMaker).FullName)).Make(app);
			return _host;
		}

		// a browser: its cookies (the session's among them) go with each request; redirects are not followed
		internal class Browser
		{
			/// <summary>
			/// Name to value. A later Set-Cookie with the same name overwrites the earlier one, and
			/// no cookie is ever removed.
			/// </summary>
			readonly Dictionary<string, string> _cookies = new Dictionary<string, string>();
			public string Location;
			public int Status;
			public string Page;
			public byte[] Body;
			public string[] Headers;
			/// <summary>
			/// _raw keeps the undecoded HTML for Fields; _path and _query are where the last
			/// request went, which Post and Upload reuse, starting at the panel before any Open.
			/// </summary>
			string _raw = "", _path = "/planlicenciasupervis.aspx", _query = "";

			/// <summary>
			/// Sends one request and stores its status, headers, body, Location and cookies;
			/// content bytes take precedence over body, and a null body is sent as no bytes.
			/// </summary>
			public string Open( string method, string path, string query, string body, string contentType = null, byte[] content = null )
			{
				_path = path;
				_query = query;
				List<string> headers = new List<string>();
				// All stored cookies go in one header, e.g. two cookies give "Cookie: a=1; b=2".
				if ( _cookies.Count > 0 ) headers.Add("Cookie: " + string.Join("; ", _cookies.Select(c => c.Key + "=" + c.Value)));
				// Content-Type and Content-Length are added only for POST, which defaults to a
				// urlencoded form.
				if ( method == "POST" && contentType == null ) contentType = "application/x-www-form-urlencoded";
				byte[] bytes = content ?? Encoding.UTF8.GetBytes(body ?? "");
				if ( method == "POST" )
				{
					headers.Add("Content-Type: " + contentType);
					headers.Add("Content-Length: " + bytes.Length);
				}
				int status;
				string[] outHeaders;
				// Requests go over HTTP 1.1 from the loopback address, without any network socket.
				byte[] page = Host().Process(method, path, query, "1.1", headers.ToArray(), bytes, "127.0.0.1", out status, out outHeaders);
				Body = page;
				Headers = outHeaders;
				Status = status;
				// Cleared on each response, so Follow stops at the first response that has no
				// Location.
				Location = null;
				foreach ( string h in outHeaders )
				{
					// 10 is the length of "Location: "; the target is URL-decoded, so its query
					// can be compared as plain text.
					if ( h.StartsWith("Location: ") ) Location = WebUtility.UrlDecode(h.Substring(10));
					// Captures the name and the value up to the first ';', dropping attributes
					// such as path or expiry.
					Match m = Regex.Match(h, "^Set-Cookie: ([^=]+)=([^;]*)");
					if ( m.Success ) _cookies[m.Groups[1].Value] = m.Groups[2].Value;
				}
				// Any status other than 200, 302 or 403 fails the test and shows the body; 403 is
				// the answer AChangedSignedGridIsRefused expects.
				Assert.True(status == 200 || status == 302 || status == 403, "status " + status + ": " + Encoding.UTF8.GetString(page));
				_raw = Encoding.UTF8.GetString(page);
				// Page is HTML-decoded, so assertions on it match literal quotes and accented
				// characters; Fields still scrapes from _raw.
				Page = WebUtility.HtmlDecode(_raw);
				return Page;
			}

			// the page the redirects go to
			public string Follow( )
			{
				// Each hop is a GET of the decoded Location, and the loop ends on the first
				// response without one; Page is then the final page.
				while ( Location != null )
				{
					// Splits at the first '?', e.g. "/selfuncionario.aspx?x=1" gives path
					// "/selfuncionario.aspx" and query "x=1".
					int q = Location.IndexOf('?');
					if ( q < 0 ) Open("GET", Location, "", "");
					else Open("GET", Location.Substring(0, q), Location.Substring(q + 1), "");
				}
				return Page;
			}

			// a plain form post of the page's fields, some changed, naming the event (and the grid row)
			public string Post( string evt, params string[] values )
			{
				// Resends to the last path and query, with names and values URL-encoded; evt names
				// the event, with the grid row appended when needed, e.g. "E'ELIMINAR'.0002".
				return Open("POST", _path, _query, string.Join("&", Fields(evt, values).Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value))));
			}

			// the same post as multipart/form-data, with a file in the field named
			public string Upload( string evt, string field, string fileName, byte[] content )
			{
				// Builds the multipart body by hand with the fixed boundary GxBoundary: one part
				// per scraped field, then the file part, then the closing boundary. Field values
				// are not escaped.
				StringBuilder head = new StringBuilder();
				foreach ( KeyValuePair<string, string> f in Fields(evt) )
					head.Append("--GxBoundary\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
				head.Append("--GxBoundary\r\nContent-Disposition: form-data; name=\"" + field + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
				// The file bytes are placed raw between the UTF-8 head and tail, so binary files
				// such as xlsx arrive unchanged.
				byte[] body = Encoding.UTF8.GetBytes(head.ToString()).Concat(content).Concat(Encoding.UTF8.GetBytes("\r\n--GxBoundary--\r\n")).ToArray();
				return Open("POST", _path, _query, null, "multipart/form-data; boundary=GxBoundary", body);
			}

			/// <summary>
			/// Looks in the last response's headers; the first name match, ignoring case, wins, and
			/// null is returned when there is none.
			/// </summary>
			public string Header( string name )
			{
				// Requires the exact "Name: " prefix, then returns what follows it.
				string h = Headers.FirstOrDefault(x => x.StartsWith(name + ": ", StringComparison.OrdinalIgnoreCase));
				return h == null ? null : h.Substring(name.Length + 2);
			}

			/// <summary>
			/// Rebuilds the form from the last raw page: text and hidden inputs, the selected
			/// option of each select, and checked checkboxes. It then applies the overrides and the
			/// event name. The patterns depend on the attribute order the pages use, with type,
			/// name and value in that order.
			/// </summary>
			Dictionary<string, string> Fields( string evt, params string[] values )
			{
				Dictionary<string, string> form = new Dictionary<string, string>();
				// When a name appears more than once, the first occurrence wins.
				foreach ( Match m in Regex.Matches(_raw, "<input type=\"(text|hidden)\" name=\"([^\"]*)\"[^>]*? value=\"([^\"]*)\"") )
					if ( !form.ContainsKey(m.Groups[2].Value) ) form[m.Groups[2].Value] = WebUtility.HtmlDecode(m.Groups[3].Value);
				foreach ( Match m in Regex.Matches(_raw, "<select name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline) )
				{
					Match sel = Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\" selected>");
					// A select with no selected option is posted as an empty string.
					form[m.Groups[1].Value] = sel.Success ? WebUtility.HtmlDecode(sel.Groups[1].Value) : "";
				}
				// Unchecked checkboxes are left out, as a browser leaves them out.
				foreach ( Match m in Regex.Matches(_raw, "<input type=\"checkbox\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\" checked") )
					form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
				// values alternate name and value, e.g. ("vPLIESTADOF", "SO") sets the state
				// filter. They override scraped fields and can add fields the page lacks; an odd
				// count throws on the last name.
				for ( int i = 0; i < values.Length; i += 2 ) form[values[i]] = values[i + 1];
				// Set last, so it replaces any scraped _EventName.
				form["_EventName"] = evt;
				return form;
			}
		}

		/// <summary>
		/// Runs each statement in turn on one connection to the gente database; there is no
		/// transaction, so statements before a failing one stay applied.
		/// </summary>
		static void Sql( params string[] statements )
		{
			using ( SqliteConnection db = new SqliteConnection("Data Source=" + GxDataStore.DatabaseFile("gente") + ";Version=3;") )
			{
				db.Open();
				foreach ( string s in statements )
					using ( SqliteCommand c = new SqliteCommand(s, db) ) c.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Returns the first column of the first row. SQLite integers come back as long, which is
		/// why counts are compared with 1L and 0L.
		/// </summary>
		static object Scalar( string sql )
		{
			using ( SqliteConnection db = new SqliteConnection("Data Source=" + GxDataStore.DatabaseFile("gente") + ";Version=3;") )
			{
				db.Open();
				// ExecuteScalar returns null when the query yields no row.
				using ( SqliteCommand c = new SqliteCommand(sql, db) ) return c.ExecuteScalar();
			}
		}

		// supervisor 1 supervises GRUPO A (attribute 5): Ana; Beto is in GRUPO B; plan year 2030, 2029 closed
		static Browser SignedIn( )
		{
			// Resets the database so every test that signs in starts from the same rows. The seed
			// gives Ana two 2030 leaves: 101, annual and requested (SO), and 102, study and
			// confirmed (CO). Tests refer to both leaves by these numbers.
			TestDatabase.Fresh();
			Sql("INSERT INTO [TipoLice] ([TLicId], [TLicDes], [TLicTipo], [TLicPermSu], [TLicReqAce], [TLicCantMa], [TLicAbrevi], [TLicCantDi], [TLicHMId]) VALUES ('ANUAL', 'Licencia anual', 'LA', 'M', 'N', 0, 'LA', 0, 9), ('ESTUD', 'Estudio', 'N', 'M', 'S', 10, 'EST', 1, 0)",
				"INSERT INTO [Funciona] ([FunId], [FunApeNom], [FunNomApe], [FunActEgr], [FunEmail]) VALUES (1, 'Diaz, Dora', 'Dora Diaz', 'A', ''), (2, 'Alvarez, Ana', 'Ana Alvarez', 'A', ''), (3, 'Bentos, Beto', 'Beto Bentos', 'A', '')",
				"INSERT INTO [CargosFu] ([FunId], [FunAL], [FunHLTipRe], [CalFerId], [FunFecIngr], [FunFecBaja], [DiLId], [FunHrsDiar], [FunMenJor], [FunDiasTra], [FunFecReco]) VALUES (2, 1, 0, 'M', '2015-03-01', NULL, 1, 8, 'M', 0, '2015-03-01'), (3, 1, 0, 'M', '2015-03-01', NULL, 1, 8, 'M', 0, '2015-03-01')",
				"INSERT INTO [CalFer] ([CalFerId], [CalFerDsc], [CalFerSemI], [CalFerDomN]) VALUES ('M', 'Montevideo', 'N', 0)",
				"INSERT INTO [FunAtrib] ([FunAId], [FunADescri]) VALUES (5, 'Grupo de licencia')",
				"INSERT INTO [FunAtrVa] ([FunId], [FunAL], [FunAId], [FunAValF], [FunAValN], [FunAValor]) VALUES (2, 1, 5, NULL, 0, 'GRUPO A'), (3, 1, 5, NULL, 0, 'GRUPO B')",
				"INSERT INTO [Supervis] ([SupFunId], [SupFunAId], [SupA]) VALUES (1, 5, 'GRUPO A')",
				"INSERT INTO [Configur] ([CfId], [CfFchCierr]) VALUES (0, '2030-12-31')",
				"INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorNu]) VALUES ('PLANLICEN', 'FunAId', 0, 5), ('PLANLICEN', 'ANIOHABIL', 0, 2030), ('PLANLICEN', 'ANIODESDE', 0, 2029), ('PLANLICEN', 'ANIOCERRA', 0, 2029)",
				"INSERT INTO [PlanLice] ([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiEstado], [PLiAceptad], [PLiObsFun], [PLiObsSupe], [PLiFecModi], [PLiAnioGoz], [PLiCantDia]) VALUES (101, 2, 1, 'ANUAL', 3, '2030-02-03', '2030-02-05', '2030-02-06', 'SO', 'N', '', '', NULL, 2030, 0)",
				"INSERT INTO [PlanLice] ([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiEstado], [PLiAceptad], [PLiObsFun], [PLiObsSupe], [PLiFecModi], [PLiAnioGoz], [PLiCantDia]) VALUES (102, 2, 1, 'ESTUD', 5, '2030-05-05', '2030-05-09', '2030-05-12', 'CO', 'N', '', '', NULL, 2030, 0)");
			Browser browser = new Browser();
			// Signs in by GET with the employee and the return URL; the session cookie comes back
			// in Set-Cookie and is kept. The redirect is checked but not followed, so callers open
			// the panel themselves.
			browser.Open("GET", "/login.aspx", "FunId=1&Usuario=dora&Empresa=1&Url=planlicenciasupervis.aspx", "");
			Assert.EndsWith("planlicenciasupervis.aspx", browser.Location);
			return browser;
		}

		[Fact]
		public void SupervisorOpensThePanelAndSeesTheLeavesOfTheDatabase( )
		{
			// Beto belongs to GRUPO B and does not appear; 2030-02-03 is shown as 03/02/30; the
			// first row gets a delete event ending in 0001.
			Browser browser = SignedIn();
			string page = browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			Assert.Contains("Alvarez, Ana", page);
			Assert.Contains("Licencia anual", page);
			Assert.Contains("03/02/30", page);
			Assert.Contains("Estudio", page);
			Assert.DoesNotContain("Bentos, Beto", page);
			Assert.Contains("value=\"E'ELIMINAR'.0001\"", page);
		}

		// the README's example on new databases: no form, until the README's rows make the employee a supervisor
		[Fact]
		public void AnEmployeeWhoSupervisesNoLeavesGetsNoForm( )
		{
			// Signs in on a database without seeded rows, so the panel first answers with an empty
			// body.
			TestDatabase.Fresh();
			Browser browser = new Browser();
			browser.Open("GET", "/login.aspx", "FunId=1&Usuario=ana&Empresa=1&Url=planlicenciasupervis.aspx", "");
			Assert.Equal("", browser.Open("GET", "/planlicenciasupervis.aspx", "", ""));
			string readme = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "README.md"));
			// Takes the lines between the README's sqlite3 heredoc and its indented SQL terminator
			// and runs them. The same session then sees the README's leave, shown as 03/02/26.
			Sql(Regex.Match(readme, "sqlite3 app/data/gente.db <<'SQL'\n(.*?)\n    SQL\n", RegexOptions.Singleline).Groups[1].Value);
			string page = browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			Assert.Contains("Alvarez, Ana", page);
			Assert.Contains("03/02/26", page);
		}

		// the grid's rows as "name|type|state" (row 1 first)
		static string Rows( string page )
		{
			// Walks the suffixes 0001, 0002 and onward, stopping at the first row without a type
			// field, and gives "number|type|state" per row. Seeded, this is "102|Estudio|CO;
			// 101|Licencia anual|SO". A missing part is left empty, as in "103||SO".
			List<string> rows = new List<string>();
			for ( int i = 1; ; i++ )
			{
				string row = i.ToString("0000");
				Match type = Regex.Match(page, "name=\"CTLTLICDESGRID_" + row + "\" id=\"[^\"]*\" value=\"([^\"]*)\"");
				if ( !type.Success ) break;
				// Singleline lets the match cross lines from the row's select to the first
				// selected option after it.
				Match state = Regex.Match(page, "<select name=\"CTLPLIESTADO_" + row + "\".*?<option value=\"([^\"]*)\" selected>", RegexOptions.Singleline);
				Match correl = Regex.Match(page, "name=\"CTLPLICORREL_" + row + "\" id=\"[^\"]*\" value=\"([^\"]*)\"");
				rows.Add(correl.Groups[1].Value + "|" + type.Groups[1].Value + "|" + state.Groups[1].Value);
			}
			return string.Join("; ", rows);
		}

		[Fact]
		public void FiltersChangeTheRows( )
		{
			Browser browser = SignedIn();
			browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			// Without filters both seeded leaves show, 102 first.
			Assert.Equal("102|Estudio|CO; 101|Licencia anual|SO", Rows(browser.Page));
			// Filtering by state SO leaves only the requested leave 101.
			Assert.Equal("101|Licencia anual|SO", Rows(browser.Post("E'RENOVAR'.", "vPLIESTADOF", "SO")));
			// State TO together with type ESTUD leaves only 102.
			Assert.Equal("102|Estudio|CO", Rows(browser.Post("E'RENOVAR'.", "vPLIESTADOF", "TO", "vTLICIDF", "ESTUD")));
			// the filters are kept in the session: the page opened again shows the same rows
			Assert.Equal("102|Estudio|CO", Rows(browser.Open("GET", "/planlicenciasupervis.aspx", "", "")));
			// a closed year: its leaves can no longer be added, changed or deleted
			string closed = browser.Post("E'RENOVAR'.", "vANIO", "2029", "vTLICIDF", "");
			// The year filter moves to 2029, which the seed closes, and the type filter is cleared
			// so it does not narrow the rows.
			Assert.DoesNotContain("E'AGREGAR'.", closed);
			Assert.DoesNotContain("E'ELIMINAR'.", closed);
			// dates of another year are refused
			Assert.Contains("La fechas Desde/Hasta deben ser del año 2030", browser.Post("E'RENOVAR'.", "vANIO", "2030", "vPLIFECINICIOF", "01/01/29"));
		}

		[Fact]
		public void TheSelectionPopUpsSetTheEmployeeAndTheGroupOfTheGrid( )
		{
			Browser browser = SignedIn();
			// Adds GRUPO B to the supervisor, the codes that the group list shows, and Beto's
			// leave 104, so the grid now has three rows.
			Sql("INSERT INTO [Supervis] ([SupFunId], [SupFunAId], [SupA]) VALUES (1, 5, 'GRUPO B')",
				"INSERT INTO [FunAtrCo] ([FunAId], [AtrCDes], [AtrCCod]) VALUES (5, 'Grupo A', 'GRUPO A'), (5, 'Grupo B', 'GRUPO B')",
				"INSERT INTO [PlanLice] ([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiEstado], [PLiAceptad], [PLiObsFun], [PLiObsSupe], [PLiFecModi], [PLiAnioGoz], [PLiCantDia]) VALUES (104, 3, 1, 'ANUAL', 2, '2030-03-02', '2030-03-03', '2030-03-04', 'SO', 'N', '', '', NULL, 2030, 0)");
			browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			Assert.Equal("102|Estudio|CO; 101|Licencia anual|SO; 104|Licencia anual|SO", Rows(browser.Page));
			// the employee: the list filtered by name, one chosen
			browser.Post("E'SELFUNCIONARIO'.");
			// The selection event answers with a redirect to the employee list.
			Assert.StartsWith("/selfuncionario.aspx?", browser.Location);
			Assert.Contains("Bentos, Beto", browser.Follow());
			// The name filter "Alv" keeps Ana and drops Beto.
			string list = browser.Post("EREFRESH.", "vFUNAPENOMF", "Alv");
			Assert.DoesNotContain("Bentos, Beto", list);
			// Row 0001 of the filtered list is Ana, the only remaining row.
			browser.Post("E'SELECCIONAR'.0001");
			Assert.Equal("/planlicenciasupervis.aspx", browser.Location);
			// the filter gets the employee; the grid follows it when renewed
			Assert.Contains("name=\"vFUNIDF\" id=\"vFUNIDF\" value=\"2\"", browser.Follow());
			Assert.Equal("102|Estudio|CO; 101|Licencia anual|SO", Rows(browser.Post("E'RENOVAR'.")));
			// the group: the values of the leave group attribute, one chosen
			browser.Post("E'BUSCAGRUPO'.", "vFUNIDF", "0");
			// vFUNIDF 0 clears the employee filter first, so only the group chosen next narrows
			// the grid.
			Assert.StartsWith("/selfunatribcod.aspx?", browser.Location);
			Assert.Contains("Grupo B", browser.Follow());
			// Row 0002 of the group list is Grupo B, so the renewed grid keeps only Beto's 104.
			browser.Post("E'SELECCIONAR'.0002");
			Assert.Contains("name=\"vGRUPOLICENCIAF\" id=\"vGRUPOLICENCIAF\" value=\"GRUPO B\"", browser.Follow());
			Assert.Equal("104|Licencia anual|SO", Rows(browser.Post("E'RENOVAR'.")));
		}

		// the grid row ("0002") of a leave on the page
		static string RowOf( string page, int correl )
		{
			// Finds the row whose text starts with "number|" and returns its one-based position as
			// four digits. With "102|…; 101|…", 101 gives "0002". A number not found gives "0000",
			// and 0 matches a row whose number field is 0.
			return ( Rows(page).Split(new[] { "; " }, StringSplitOptions.None).ToList().FindIndex(r => r.StartsWith(correl + "|")) + 1 ).ToString("0000");
		}

		[Fact]
		public void AChangedSignedGridIsRefused( )
		{
			Browser browser = SignedIn();
			// Beto's leave 104 exists but falls outside the supervisor's group.
			Sql("INSERT INTO [PlanLice] ([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiEstado], [PLiAceptad], [PLiObsFun], [PLiObsSupe], [PLiFecModi], [PLiAnioGoz], [PLiCantDia]) VALUES (104, 3, 1, 'ANUAL', 2, '2030-03-02', '2030-03-03', '2030-03-04', 'SO', 'N', '', '', NULL, 2030, 0)");
			string page = browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			// the row's leave changed in the grid the page signed: Beto's, whom the supervisor does not supervise
			string grid = Regex.Match(page, "name=\"vSDTPLANLICENCIAGRID\" value=\"(.*?)\">").Groups[1].Value;
			// The regex reads the decoded Page, so the grid JSON appears with literal quotes.
			Assert.Contains("\"Plicorrel\":101,", grid);
			// Deletes at 101's row but posts a grid whose 101 is replaced by 104. The host answers
			// 403 with an empty body, and 104 stays in the table.
			browser.Post("E'ELIMINAR'." + RowOf(page, 101), "vSDTPLANLICENCIAGRID", grid.Replace("\"Plicorrel\":101", "\"Plicorrel\":104"));
			Assert.Equal(403, browser.Status);
			Assert.Equal("", browser.Page);
			Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM [PlanLice] WHERE [PLiCorrel] = 104"));
		}

		[Fact]
		public void DeleteAndConfirmFollowTheStateOfTheLeave( )
		{
			Browser browser = SignedIn();
			// Ana's extra requested leave 103 is the one confirmed later.
			Sql("INSERT INTO [PlanLice] ([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiEstado], [PLiAceptad], [PLiObsFun], [PLiObsSupe], [PLiFecModi], [PLiAnioGoz], [PLiCantDia]) VALUES (103, 2, 1, 'ESTUD', 2, '2030-08-04', '2030-08-05', '2030-08-06', 'SO', 'N', '', '', NULL, 2030, 0)");
			string page = browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			// 102 is already confirmed, so both delete and confirm are refused with messages.
			Assert.Contains("No puede eliminar una licencia confirmada.", browser.Post("E'ELIMINAR'." + RowOf(page, 102)));
			Assert.Contains("No puede confirmar la licencia. Debe estar en estado de solicitud.", browser.Post("E'CONFIRMADA'." + RowOf(page, 102)));
			// confirming all is answered no: nothing changes
			browser.Post("E'CONFIRMARTODOS'.");
			// Confirming all redirects to a question page instead of changing rows at once.
			Assert.Contains("¿Desea confirmar licencias sin estado o en estado solicitud?", browser.Follow());
			browser.Post("ECANCEL.");
			Assert.Equal("/planlicenciasupervis.aspx", browser.Location);
			page = browser.Follow();
			Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM [PlanLice] WHERE [PLiEstado] = 'CO' AND [PLiCorrel] <> 102"));
			// one leave confirmed: the answer goes back to the panel, whose refresh changes its state
			browser.Post("E'CONFIRMADA'." + RowOf(page, 103));
			// Confirming 103 also asks first; EENTER answers yes and the redirect returns to the
			// panel.
			Assert.Contains("¿Desea confirmar la licencia?", browser.Follow());
			browser.Post("EENTER.");
			page = browser.Follow();
			Assert.Equal("CO", Scalar("SELECT [PLiEstado] FROM [PlanLice] WHERE [PLiCorrel] = 103"));
			Assert.Equal("SO", Scalar("SELECT [PLiEstado] FROM [PlanLice] WHERE [PLiCorrel] = 101"));
			Assert.Matches("103\\|[^|;]*\\|CO", Rows(page));
			// one leave deleted
			browser.Post("E'ELIMINAR'." + RowOf(page, 101));
			// The question names the type and the start and end dates of leave 101 as dd/MM/yy.
			Assert.Contains("¿Elimina licencia Licencia anual 03/02/30 - 05/02/30?", browser.Follow());
			browser.Post("EENTER.");
			page = browser.Follow();
			Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM [PlanLice] WHERE [PLiCorrel] = 101"));
			Assert.DoesNotContain("101|", Rows(page));
			// After the delete, 102 and 103 remain.
			Assert.Equal(2, Rows(page).Split(';').Length);
		}

		[Fact]
		public void AcceptanceFormConfirmsTheLeaveAndFillsTheUploadedModel( )
		{
			Browser browser = SignedIn();
			browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			// Row 0002 is leave 101; the form event confirms it before the form page is shown.
			browser.Post("E'FORMULARIOACEPTACION'.0002");
			Assert.StartsWith("/formaceptacion.aspx?", browser.Location);
			// The form's query is kept so the form can be reopened after the download has replaced
			// the current page.
			string formQuery = browser.Location.Substring(browser.Location.IndexOf('?') + 1);
			Assert.Equal("CO", Scalar("SELECT [PLiEstado] FROM [PlanLice] WHERE [PLiCorrel] = 101"));
			// the form model is uploaded, of the types the panel names
			string form = browser.Follow();
			Assert.Contains("Seleccione formulario modelo", form);
			Assert.Contains("accept=\".doc,.txt,.rtf\"", form);
			// A .pdf name is refused; the allowed extensions match the accept attribute checked
			// above.
			Assert.Contains("El formulario modelo debe ser de tipo doc, txt, rtf", browser.Upload("EENTER.", "vARCHIVO", "modelo.pdf", Encoding.UTF8.GetBytes("%PDF-1.4")));
			// Pressing Enter without a file asks for one.
			Assert.Contains("Seleccione el formulario modelo", browser.Post("EENTER."));
			// the uploaded model comes back filled with the leave
			browser.Upload("EENTER.", "vARCHIVO", "modelo.txt", Encoding.UTF8.GetBytes("Yo <<NOMBRE_APELLIDO_FUN------------>> acepto <<DI>> dias del <<FINI>>."));
			// The filled model comes back as a redirect to the download page.
			Assert.StartsWith("/apdownload.aspx?", browser.Location);
			browser.Follow();
			// The downloaded file is named after the employee, with a TXT extension.
			Assert.Equal("attachment; filename=Alvarez _Ana.TXT", browser.Header("Content-Disposition"));
			// Each value is padded to its placeholder's width.
			// "<<NOMBRE_APELLIDO_FUN------------>>" is 35 characters, so the name is padded right
			// with '-'. "<<DI>>" is 6, so 3 becomes five spaces then 3, and "<<FINI>>" is 8, the
			// length of 03/02/30.
			Assert.Equal("Yo " + "Ana Alvarez".PadRight(35, '-') + " acepto " + "3".PadLeft(6) + " dias del 03/02/30.", Encoding.UTF8.GetString(browser.Body));
			// back to the panel
			browser.Open("GET", "/formaceptacion.aspx", formQuery, "");
			// Cancel goes back to the panel, whose refreshed grid shows 101 confirmed.
			browser.Post("ECANCEL.");
			Assert.Equal("/planlicenciasupervis.aspx", browser.Location);
			Assert.Equal("102|Estudio|CO; 101|Licencia anual|CO", Rows(browser.Follow()));
		}

		[Fact]
		public void RowsOpenTheLeaveTransactionWhenTheTypeAllowsIt( )
		{
			Browser browser = SignedIn();
			browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			// Row 0002 (101) opens the leave transaction to view; the panel is reopened because
			// Post sends the fields of the last page received.
			browser.Post("E'VER'.0002");
			Assert.StartsWith("/tplanlicencia.aspx?", browser.Location);
			browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			browser.Post("E'MODIFICAR'.0001");
			Assert.StartsWith("/tplanlicencia.aspx?", browser.Location);
			// a type the supervisor may only see
			Sql("UPDATE [TipoLice] SET [TLicPermSu] = 'V' WHERE [TLicId] = 'ESTUD'");
			// With permission V on ESTUD, changing row 0001 (102) is refused.
			browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			Assert.Contains("No tiene permiso para este tipo de licencia", browser.Post("E'MODIFICAR'.0001"));
			// adding needs a type the supervisor may enter (permission M, other than the annual leave, which the plan makes)
			Sql("INSERT INTO [TipoLice] ([TLicId], [TLicDes], [TLicTipo], [TLicPermSu]) VALUES ('DUELO', 'Duelo', 'N', 'S')");
			// DUELO's permission S is not M, and ESTUD is now V, so no type remains that can be
			// added.
			browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			Assert.Contains("No tiene permiso para ingresar ningún tipo de licencia", browser.Post("E'AGREGAR'.0002"));
			Sql("UPDATE [TipoLice] SET [TLicPermSu] = 'M' WHERE [TLicId] = 'DUELO'");
			browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			browser.Post("E'AGREGAR'.0002");
			Assert.StartsWith("/tplanlicencia.aspx?", browser.Location);
		}

		[Fact]
		public void TheLeavePopUpAddsChangesAndShowsALeave( )
		{
			Browser browser = SignedIn();
			// DUELO may be entered (M); MUDAN has S, so it is neither listed nor accepted.
			Sql("INSERT INTO [TipoLice] ([TLicId], [TLicDes], [TLicTipo], [TLicPermSu]) VALUES ('DUELO', 'Duelo', 'N', 'M'), ('MUDAN', 'Mudanza', 'N', 'S')");
			// added for the employee of the row, with the next number, requested, in the plan's year; the types are those the supervisor may enter
			browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			// Adding from 102's row prefills Ana and preselects ESTUD, the type of that row.
			browser.Post("E'AGREGAR'." + RowOf(browser.Page, 102));
			Assert.StartsWith("/tplanlicencia.aspx?", browser.Location);
			string form = browser.Follow();
			Assert.Contains("Licencia de Alvarez, Ana", form);
			Assert.Contains("<option value=\"ESTUD\" selected>Estudio</option>", form);
			Assert.DoesNotContain("Mudanza", form);
			// Posting MUDAN directly, bypassing the list, is refused all the same.
			Assert.Contains("El tipo de licencia no está permitido", browser.Post("EENTER.", "TLICID", "MUDAN", "PLIFECINIC", "10/03/30", "PLIFECFIN", "12/03/30"));
			browser.Post("EENTER.", "TLICID", "DUELO", "PLIFECINIC", "10/03/30", "PLIFECFIN", "12/03/30", "PLIFECREIN", "13/03/30", "PLIDIAS", "3", "PLIOBSSUPE", "Sepelio");
			Assert.Equal("/planlicenciasupervis.aspx", browser.Location);
			string page = browser.Follow();
			// The new leave gets 103, the number after 102; it is requested, not accepted, and
			// dates are stored as yyyy-MM-dd. TRIM drops padding stored in TLicId.
			Assert.Equal("2|1|DUELO|2030-03-10|2030-03-12|2030-03-13|3|SO|N|2030|Sepelio", Scalar("SELECT [FunId] || '|' || [FunAL] || '|' || TRIM([TLicId]) || '|' || [PLiFecInic] || '|' || [PLiFecFin] || '|' || [PLiFecRein] || '|' || [PLiDias] || '|' || [PLiEstado] || '|' || [PLiAceptad] || '|' || [PLiAnioGoz] || '|' || [PLiObsSupe] FROM [PlanLice] WHERE [PLiCorrel] = 103"));
			Assert.Contains("103|Duelo|SO", Rows(page));
			// changed: its own values; an end date before the start is refused; the return date follows the change
			browser.Post("E'MODIFICAR'." + RowOf(page, 103));
			// The change form loads the stored values, such as the return date 13/03/30.
			form = browser.Follow();
			Assert.Contains("value=\"13/03/30\"", form);
			Assert.Contains("<option value=\"DUELO\" selected>Duelo</option>", form);
			// 17/03/30 to 09/03/30 ends before it starts and is refused.
			Assert.Contains("La fecha de fin no puede ser anterior a la fecha de inicio", browser.Post("EENTER.", "PLIFECINIC", "17/03/30", "PLIFECFIN", "09/03/30"));
			browser.Post("EENTER.", "PLIFECINIC", "17/03/30", "PLIFECFIN", "19/03/30", "PLIFECREIN", "20/03/30");
			Assert.Equal("/planlicenciasupervis.aspx", browser.Location);
			Assert.Equal("2030-03-17|2030-03-19|2030-03-20|DUELO", Scalar("SELECT [PLiFecInic] || '|' || [PLiFecFin] || '|' || [PLiFecRein] || '|' || TRIM([TLicId]) FROM [PlanLice] WHERE [PLiCorrel] = 103"));
			// the leave added through the page can be confirmed from the panel
			page = browser.Follow();
			// The added leave is still requested, so the panel asks whether to confirm it.
			browser.Post("E'CONFIRMADA'." + RowOf(page, 103));
			Assert.Contains("¿Desea confirmar la licencia?", browser.Follow());
			// seen: the record's values, Cancel goes back without changes
			page = browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			// Viewing 103 shows the changed start date 17/03/30.
			browser.Post("E'VER'." + RowOf(page, 103));
			Assert.Contains("value=\"17/03/30\"", browser.Follow());
			browser.Post("ECANCEL.", "PLIFECFIN", "20/03/30");
			Assert.Equal("/planlicenciasupervis.aspx", browser.Location);
			// Cancel discards the edited end date, which stays 2030-03-19.
			Assert.Equal("2030-03-19", Scalar("SELECT [PLiFecFin] || '' FROM [PlanLice] WHERE [PLiCorrel] = 103"));
			// the annual leave the plan proposes to an employee who has none yet is entered with the type the panel passes
			Sql("INSERT INTO [Funciona] ([FunId], [FunApeNom], [FunNomApe], [FunActEgr], [FunEmail]) VALUES (4, 'Castro, Carla', 'Carla Castro', 'A', '')",
				"INSERT INTO [CargosFu] ([FunId], [FunAL], [FunHLTipRe], [CalFerId], [FunFecIngr], [FunFecBaja], [DiLId], [FunHrsDiar], [FunMenJor], [FunDiasTra], [FunFecReco]) VALUES (4, 1, 0, 'M', '2015-03-01', NULL, 1, 8, 'M', 0, '2015-03-01')",
				"INSERT INTO [FunAtrVa] ([FunId], [FunAL], [FunAId], [FunAValF], [FunAValN], [FunAValor]) VALUES (4, 1, 5, NULL, 0, 'GRUPO A')");
			// Carla is in GRUPO A with no leave, so the panel proposes one once vREGLASINPER is
			// set.
			browser.Follow();
			page = browser.Post("E'RENOVAR'.", "vREGLASINPER", "true");
			// The proposed row carries number 0, which RowOf finds as "0|".
			browser.Post("E'MODIFICAR'." + RowOf(page, 0));
			Assert.Contains("<option value=\"ANUAL\" selected>Licencia anual</option>", browser.Follow());
			browser.Post("EENTER.", "PLIFECINIC", "02/12/30", "PLIFECFIN", "20/12/30", "PLIFECREIN", "23/12/30");
			Assert.Equal("/planlicenciasupervis.aspx", browser.Location);
			// Saving the proposal stores an annual leave for Carla with the posted return date.
			Assert.Equal("ANUAL|2030-12-23", Scalar("SELECT TRIM([TLicId]) || '|' || [PLiFecRein] FROM [PlanLice] WHERE [FunId] = 4"));
		}

		[Fact]
		public void TheExcelImportAddsTheLeavesOfTheWorkbookAndReportsTheRefusedRows( )
		{
			Browser browser = SignedIn();
			Sql("INSERT INTO [TipoLice] ([TLicId], [TLicDes], [TLicTipo], [TLicPermSu]) VALUES ('MUDAN', 'Mudanza', 'N', 'S')");
			// a header, two leaves and one of a type the supervisor may not enter
			string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "importacion.xlsx");
			// Removed first so Open starts a new workbook.
			File.Delete(file);
			GeneXus.Office.ExcelDocumentI book = new GeneXus.Office.ExcelDocumentI();
			book.Open(file);
			book.get_Cells(1, 1, 1, 1).Text = "FunId";
			// Each row holds employee, type, start day, days, return day and observation, all in
			// October 2030.
			object[][] rows = { new object[] { 2, "ESTUD", 10, 3, 11, "Curso" }, new object[] { 2, "MUDAN", 12, 2, 13, "" }, new object[] { 2, "ESTUD", 20, 1, 21, "" } };
			for ( int r = 0; r < rows.Length; r++ )
			{
				book.get_Cells(r + 2, 1, 1, 1).Number = (int)rows[r][0];
				book.get_Cells(r + 2, 2, 1, 1).Number = 1;
				book.get_Cells(r + 2, 3, 1, 1).Text = (string)rows[r][1];
				// Column 4 is the start date, column 6 the days, column 7 the return date.
				book.get_Cells(r + 2, 4, 1, 1).Date = new DateTime(2030, 10, (int)rows[r][2]);
				// The end date is start plus days minus one, e.g. 10 + 3 − 1 = 12 October.
				book.get_Cells(r + 2, 5, 1, 1).Date = new DateTime(2030, 10, (int)rows[r][2] + (int)rows[r][3] - 1);
				book.get_Cells(r + 2, 6, 1, 1).Number = (int)rows[r][3];
				book.get_Cells(r + 2, 7, 1, 1).Date = new DateTime(2030, 10, (int)rows[r][4]);
				book.get_Cells(r + 2, 8, 1, 1).Text = (string)rows[r][5];
			}
			book.Save();
			book.Close();
			browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			browser.Post("E'EXCELIMPORTA'.");
			Assert.StartsWith("/planlicenciaimportacion.aspx?", browser.Location);
			Assert.Contains("Importar licencias del plan 2030", browser.Follow());
			// Bytes that are not a workbook are refused, even with an .xlsx name.
			Assert.Contains("El archivo debe ser un libro de Excel (xlsx)", browser.Upload("EENTER.", "vARCHIVO", "plan.xlsx", Encoding.UTF8.GetBytes("no es un libro")));
			string page = browser.Upload("EENTER.", "vARCHIVO", "plan.xlsx", File.ReadAllBytes(file));
			// Sheet rows count from the header, so the MUDAN leave is row 3.
			Assert.Contains("Fila 3: El tipo de licencia no está permitido", page);
			Assert.Contains("Licencias agregadas: 2", page);
			// The two accepted rows become 103 and 104 in sheet order, requested, in plan year
			// 2030.
			Assert.Equal("103|2030-10-10|2030-10-12|2030-10-11|3|SO|2030|Curso; 104|2030-10-20|2030-10-20|2030-10-21|1|SO|2030|", Scalar("SELECT GROUP_CONCAT([PLiCorrel] || '|' || [PLiFecInic] || '|' || [PLiFecFin] || '|' || [PLiFecRein] || '|' || [PLiDias] || '|' || [PLiEstado] || '|' || [PLiAnioGoz] || '|' || [PLiObsSupe], '; ') FROM [PlanLice] WHERE [PLiCorrel] > 102"));
			// back to the panel, which reloads its grid
			browser.Post("ECANCEL.");
			Assert.Equal("/planlicenciasupervis.aspx", browser.Location);
			// The imported rows show an empty type in the grid, placed between 102 and 101.
			Assert.Equal("102|Estudio|CO; 103||SO; 104||SO; 101|Licencia anual|SO", Rows(browser.Follow()));
		}

		[Fact]
		public void ExportAndPrintTakeTheRowsOfThePage( )
		{
			Browser browser = SignedIn();
			string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "testpanel", "PublicTempStorage");
			// Counts existing exports so files left by earlier runs do not affect the check.
			int before = Directory.Exists(folder) ? Directory.GetFiles(folder, "PlanLicencia*.xlsx").Length : 0;
			browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			browser.Post("E'EXCELEXPORTA'.");
			string[] sheets = Directory.GetFiles(folder, "PlanLicencia*.xlsx");
			Assert.Equal(before + 1, sheets.Length);
			// the sheet is downloaded
			Assert.StartsWith("/apdownload.aspx?", browser.Location);
			// The export redirects to the download page, which returns the same bytes as one of
			// the saved files.
			browser.Follow();
			Assert.Equal("attachment; filename=PlanLicencia.xlsx", browser.Header("Content-Disposition"));
			// Any saved export may match, since earlier runs' files share the name pattern.
			Assert.Contains(sheets, f => File.ReadAllBytes(f).SequenceEqual(browser.Body));
			// the print of the filtered grid: a page shows the PDF report and goes back to the panel
			Sql("INSERT INTO [PlanLice] ([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiEstado], [PLiAceptad], [PLiObsFun], [PLiObsSupe], [PLiFecModi], [PLiAnioGoz], [PLiCantDia]) VALUES (104, 3, 1, 'ANUAL', 2, '2030-03-02', '2030-03-03', '2030-03-04', 'SO', 'N', '', '', NULL, 2030, 0)");
			// Beto's 104 is outside the supervisor's group, so the SO filter below still leaves
			// only 101.
			browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			Assert.Equal("101|Licencia anual|SO", Rows(browser.Post("E'RENOVAR'.", "vPLIESTADOF", "SO")));
			browser.Post("E'IMPRESION'.");
			Assert.StartsWith("/redireccion.aspx?", browser.Location);
			// The redirect page embeds the report in an iframe whose src is the report's URL.
			string report = Regex.Match(browser.Follow(), "<iframe id=\"FRAME\" src=\"([^\"]*)\"").Groups[1].Value;
			Assert.StartsWith("aplanlicenciaimpreso.aspx?", report);
			browser.Post("EENTER.");
			Assert.Equal("/planlicenciasupervis.aspx", browser.Location);
			browser.Open("GET", "/aplanlicenciaimpreso.aspx", report.Substring(report.IndexOf('?') + 1), "");
			Assert.StartsWith("application/pdf", browser.Header("Content-Type"));
			// Code page 1252 maps each byte to one character, so PDF text operators such as
			// "(03/02/30) Tj" can be searched.
			string pdf = Encoding.GetEncoding(1252).GetString(browser.Body);
			Assert.StartsWith("%PDF", pdf);
			Assert.Contains("(03/02/30) Tj", pdf);
			Assert.DoesNotContain("(05/05/30) Tj", pdf);
			Assert.DoesNotContain("(02/03/30) Tj", pdf);
			// The totals cover only 101: one leave of 3 days, while 102 (05/05) and 104 (02/03)
			// are absent.
			Assert.Contains("Licencias 1   Días 3", pdf);
		}

		[Fact]
		public void ConfirmingARequestMailsTheEmployeeWhenNoticesAreOn( )
		{
			Browser browser = SignedIn();
			// A unique folder keeps this run's mails apart from others.
			string folder = Path.Combine(Path.GetTempPath(), "panel-mail-" + Guid.NewGuid().ToString("N"));
			SmtpSink.SmtpSink sink = null;
			// Starts from a random port between 20000 and 29999 and tries the next one whenever
			// binding throws.
			for ( int port = 20000 + new Random().Next(10000); sink == null; port++ )
			{
				try { sink = new SmtpSink.SmtpSink(port, folder); sink.Start(); }
				catch ( System.Net.Sockets.SocketException ) { sink = null; }
			}
			try
			{
				// Gives Ana an address, turns notices on and points SMTP at the sink's port.
				Sql("UPDATE [Funciona] SET [FunEmail] = 'ana@example.com' WHERE [FunId] = 2",
					"INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorCa], [ParValorNu]) VALUES ('GENTEAG', 'NOTILICE', 0, NULL, 1), ('AGSMTP', 'NomRemite', 0, 'Recursos humanos', NULL), ('AGSMTP', 'direccion', 0, 'rrhh@example.com', NULL), ('AGSMTP', 'host', 0, '127.0.0.1', NULL), ('AGSMTP', 'PUERTOSMTP', 0, NULL, " + sink.Port + ")");
				browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
				browser.Post("E'CONFIRMADA'.0002");
				Assert.StartsWith("/confirm.aspx?", browser.Location);
				// Waits up to 200 × 50 ms = 10 seconds for a mail file; Single then requires
				// exactly one.
				for ( int i = 0; i < 200 && ( !Directory.Exists(folder) || Directory.GetFiles(folder, "*.eml").Length == 0 ); i++ ) System.Threading.Thread.Sleep(50);
				string mail = File.ReadAllText(Directory.GetFiles(folder, "*.eml").Single());
				Assert.Contains("To: ana@example.com", mail);
				Assert.Contains("Subject: Solicitud de Licencia confirmada", mail);
				Assert.Contains("Se ha aprobado la licencia de tipo Licencia anual", mail);
			}
			finally
			{
				// Stopped here, so the confirm-all below finds no server listening.
				sink.Stop();
			}
			// confirming all while the mail server is down: the log of the sends tells the failure
			DateTime sent = DateTime.UtcNow.AddSeconds(-1);
			// Log files are matched by write time, and the one-second margin lets a log written in
			// the same second count.
			browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			browser.Post("E'CONFIRMARTODOS'.");
			browser.Follow();
			browser.Post("EENTER.");
			browser.Follow();
			Assert.Equal("CO", Scalar("SELECT [PLiEstado] FROM [PlanLice] WHERE [PLiCorrel] = 101"));
			string logs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "testpanel", "PublicTempStorage");
			// Only logs written since this send are read, so earlier runs' logs are ignored.
			string log = string.Concat(Directory.GetFiles(logs, "AGNotificacionesLog*.txt").Where(f => File.GetLastWriteTimeUtc(f) >= sent).Select(File.ReadAllText));
			Assert.Contains("ana@example.com - error al enviar", log);
			// The failed send is logged, and no line reports a successful one.
			Assert.DoesNotContain("enviado", log);
		}

		[Fact]
		public void TheGridShowsTwelveLeavesAPage( )
		{
			Browser browser = SignedIn();
			// Adds 13 study leaves, 201 to 213, one per day from 1 July 2030, so with 101 and 102
			// there are 15 rows.
			for ( int i = 1; i <= 13; i++ )
				Sql("INSERT INTO [PlanLice] ([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiEstado], [PLiAceptad], [PLiObsFun], [PLiObsSupe], [PLiFecModi], [PLiAnioGoz], [PLiCantDia]) VALUES ("
					+ ( 200 + i ) + ", 2, 1, 'ESTUD', 1, '2030-07-" + i.ToString("00") + "', '2030-07-" + i.ToString("00") + "', '2030-07-" + ( i + 1 ).ToString("00") + "', 'SO', 'N', '', '', NULL, 2030, 0)");
			browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			// The first page holds 12 rows and shows page 1 of 2.
			Assert.Equal(12, Rows(browser.Page).Split(';').Length);
			Assert.Contains("1 / 2", browser.Page);
			Assert.Contains("value=\"EGRIDPLANLICENCIA_NEXTPAGE.\"", browser.Page);
			string second = browser.Post("EGRIDPLANLICENCIA_NEXTPAGE.");
			Assert.Contains("2 / 2", second);
			// The second page holds the remaining three: 212, 213 and 101.
			Assert.Equal("212||SO; 213||SO; 101|Licencia anual|SO", Rows(second));
			Assert.Equal(12, Rows(browser.Post("EGRIDPLANLICENCIA_FIRSTPAGE.")).Split(';').Length);
		}
	}
}
