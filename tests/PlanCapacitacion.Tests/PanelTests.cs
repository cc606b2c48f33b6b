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
		static WebHost.Host _host;

		// the web host's application domain over testpanel/ (bin/ with the program and the sign-in, web.config with the test's data folder)
		static WebHost.Host Host( )
		{
			if ( _host != null ) return _host;
			string baseDir = AppDomain.CurrentDomain.BaseDirectory;
			string app = Path.Combine(baseDir, "testpanel");
			Directory.CreateDirectory(Path.Combine(app, "bin"));
			foreach ( string f in Directory.GetFiles(baseDir).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe")) )
				File.Copy(f, Path.Combine(app, "bin", Path.GetFileName(f)), true);
			string web = File.ReadAllText(Path.Combine(baseDir, "web.config"));
			web = Regex.Replace(web, "<add key=\"[^\"]*BeforeConnect\"[^>]*/>", "");
			web = web.Replace("<add key=\"DataFolder\" value=\"data\" />", "<add key=\"DataFolder\" value=\"" + GxDataStore.DataFolder() + "\" />");
			File.WriteAllText(Path.Combine(app, "web.config"), web);
			AppDomain maker = AppDomain.CreateDomain("panelhostmaker", null, AppDomain.CurrentDomain.SetupInformation);
			_host = ((Tasient4Tests.HostMaker)maker.CreateInstanceAndUnwrap(typeof(Tasient4Tests.HostMaker).Assembly.FullName, typeof(Tasient4Tests.HostMaker).FullName)).Make(app);
			return _host;
		}

		// a browser: its cookies (the session's among them) go with each request; redirects are not followed
		class Browser
		{
			readonly Dictionary<string, string> _cookies = new Dictionary<string, string>();
			public string Location;
			public string Page;

			public string Open( string method, string path, string query, string body )
			{
				List<string> headers = new List<string>();
				if ( _cookies.Count > 0 ) headers.Add("Cookie: " + string.Join("; ", _cookies.Select(c => c.Key + "=" + c.Value)));
				if ( method == "POST" )
				{
					headers.Add("Content-Type: application/x-www-form-urlencoded");
					headers.Add("Content-Length: " + Encoding.UTF8.GetByteCount(body));
				}
				int status;
				string[] outHeaders;
				byte[] page = Host().Process(method, path, query, "1.1", headers.ToArray(), Encoding.UTF8.GetBytes(body ?? ""), "127.0.0.1", out status, out outHeaders);
				Location = null;
				foreach ( string h in outHeaders )
				{
					if ( h.StartsWith("Location: ") ) Location = WebUtility.UrlDecode(h.Substring(10));
					Match m = Regex.Match(h, "^Set-Cookie: ([^=]+)=([^;]*)");
					if ( m.Success ) _cookies[m.Groups[1].Value] = m.Groups[2].Value;
				}
				Assert.True(status == 200 || status == 302, "status " + status + ": " + Encoding.UTF8.GetString(page));
				Page = WebUtility.HtmlDecode(Encoding.UTF8.GetString(page));
				return Page;
			}

			// a plain form post of the page's fields, some changed, naming the event (and the grid row)
			public string Post( string evt, params string[] values )
			{
				Dictionary<string, string> form = new Dictionary<string, string>();
				foreach ( Match m in Regex.Matches(Page, "<input type=\"(text|hidden)\" name=\"([^\"]*)\"[^>]*? value=\"([^\"]*)\"") )
					form[m.Groups[2].Value] = m.Groups[3].Value;
				foreach ( Match m in Regex.Matches(Page, "<select name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline) )
				{
					Match sel = Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\" selected>");
					form[m.Groups[1].Value] = sel.Success ? sel.Groups[1].Value : "";
				}
				foreach ( Match m in Regex.Matches(Page, "<input type=\"checkbox\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\" checked") )
					form[m.Groups[1].Value] = m.Groups[2].Value;
				for ( int i = 0; i < values.Length; i += 2 ) form[values[i]] = values[i + 1];
				form["_EventName"] = evt;
				return Open("POST", "/planlicenciasupervis.aspx", "", string.Join("&", form.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value))));
			}
		}

		static void Sql( params string[] statements )
		{
			using ( SqliteConnection db = new SqliteConnection("Data Source=" + GxDataStore.DatabaseFile("gente") + ";Version=3;") )
			{
				db.Open();
				foreach ( string s in statements )
					using ( SqliteCommand c = new SqliteCommand(s, db) ) c.ExecuteNonQuery();
			}
		}

		static object Scalar( string sql )
		{
			using ( SqliteConnection db = new SqliteConnection("Data Source=" + GxDataStore.DatabaseFile("gente") + ";Version=3;") )
			{
				db.Open();
				using ( SqliteCommand c = new SqliteCommand(sql, db) ) return c.ExecuteScalar();
			}
		}

		// supervisor 1 supervises GRUPO A (attribute 5): Ana; Beto is in GRUPO B; plan year 2025, 2024 closed
		static Browser SignedIn( )
		{
			TestDatabase.Fresh();
			Sql("INSERT INTO [TipoLice] ([TLicId], [TLicDes], [TLicTipo], [TLicPermSu], [TLicReqAce], [TLicCantMa], [TLicAbrevi], [TLicCantDi], [TLicHMId]) VALUES ('ANUAL', 'Licencia anual', 'LA', 'M', 'N', 0, 'LA', 0, 9), ('ESTUD', 'Estudio', 'N', 'M', 'S', 10, 'EST', 1, 0)",
				"INSERT INTO [Funciona] ([FunId], [FunApeNom], [FunNomApe], [FunActEgr], [FunEmail]) VALUES (1, 'Diaz, Dora', 'Dora Diaz', 'A', ''), (2, 'Alvarez, Ana', 'Ana Alvarez', 'A', ''), (3, 'Bentos, Beto', 'Beto Bentos', 'A', '')",
				"INSERT INTO [CargosFu] ([FunId], [FunAL], [FunHLTipRe], [CalFerId], [FunFecIngr], [FunFecBaja], [DiLId], [FunHrsDiar], [FunMenJor], [FunDiasTra], [FunFecReco]) VALUES (2, 1, 0, 'M', '2015-03-01', NULL, 1, 8, 'M', 0, '2015-03-01'), (3, 1, 0, 'M', '2015-03-01', NULL, 1, 8, 'M', 0, '2015-03-01')",
				"INSERT INTO [CalFer] ([CalFerId], [CalFerDsc], [CalFerSemI], [CalFerDomN]) VALUES ('M', 'Montevideo', 'N', 0)",
				"INSERT INTO [FunAtrib] ([FunAId], [FunADescri]) VALUES (5, 'Grupo de licencia')",
				"INSERT INTO [FunAtrVa] ([FunId], [FunAL], [FunAId], [FunAValF], [FunAValN], [FunAValor]) VALUES (2, 1, 5, NULL, 0, 'GRUPO A'), (3, 1, 5, NULL, 0, 'GRUPO B')",
				"INSERT INTO [Supervis] ([SupFunId], [SupFunAId], [SupA]) VALUES (1, 5, 'GRUPO A')",
				"INSERT INTO [Configur] ([CfId], [CfFchCierr]) VALUES (0, '2025-12-31')",
				"INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorNu]) VALUES ('PLANLICEN', 'FunAId', 0, 5), ('PLANLICEN', 'ANIOHABIL', 0, 2025), ('PLANLICEN', 'ANIODESDE', 0, 2024), ('PLANLICEN', 'ANIOCERRA', 0, 2024)",
				"INSERT INTO [PlanLice] ([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiEstado], [PLiAceptad], [PLiObsFun], [PLiObsSupe], [PLiFecModi], [PLiAnioGoz], [PLiCantDia]) VALUES (101, 2, 1, 'ANUAL', 3, '2025-02-03', '2025-02-05', '2025-02-06', 'SO', 'N', '', '', NULL, 2025, 0)",
				"INSERT INTO [PlanLice] ([PLiCorrel], [FunId], [FunAL], [TLicId], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiEstado], [PLiAceptad], [PLiObsFun], [PLiObsSupe], [PLiFecModi], [PLiAnioGoz], [PLiCantDia]) VALUES (102, 2, 1, 'ESTUD', 5, '2025-05-05', '2025-05-09', '2025-05-12', 'CO', 'N', '', '', NULL, 2025, 0)");
			Browser browser = new Browser();
			browser.Open("GET", "/login.aspx", "FunId=1&Usuario=dora&Empresa=1&Url=planlicenciasupervis.aspx", "");
			Assert.EndsWith("planlicenciasupervis.aspx", browser.Location);
			return browser;
		}

		[Fact]
		public void SupervisorOpensThePanelAndSeesTheLeavesOfTheDatabase( )
		{
			Browser browser = SignedIn();
			string page = browser.Open("GET", "/planlicenciasupervis.aspx", "", "");
			Assert.Contains("Alvarez, Ana", page);
			Assert.Contains("Licencia anual", page);
			Assert.Contains("03/02/25", page);
			Assert.Contains("Estudio", page);
			Assert.DoesNotContain("Bentos, Beto", page);
			Assert.Contains("value=\"E'ELIMINAR'.0001\"", page);
		}
	}
}
