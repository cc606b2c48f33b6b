/*
 * The tests drive the accounting-entries page through one ASP.NET application host, built on first
 * use and then reused. Each request after the first is a form built from the page the previous
 * request returned, so the hidden fields carry the state from one request to the next. Each test
 * first rebuilds the databases and seeds the rows that an entry refers to. It then checks the
 * page's messages and counts table rows directly through SQLite.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Web.Hosting;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Programs;
using Mono.Data.Sqlite;
using Xunit;

namespace PlanCapacitacion.Tests
{
	// the accounting entries transaction run through its handler as the web host runs it: a form POST
	// naming the event, answered with the page drawn again
	public class Tasient4Tests
	{
		/// <summary>
		/// Cached for the life of the test process, so the copying and the domain creation in Host
		/// happen only once.
		/// </summary>
		static WebHost.Host _host;

		// the web host's application domain over testapp/ (bin/ with the program, web.config with the test's data folder)
		static WebHost.Host Host( )
		{
			if ( _host != null ) return _host;
			string baseDir = AppDomain.CurrentDomain.BaseDirectory;
			string app = Path.Combine(baseDir, "testapp");
			Directory.CreateDirectory(Path.Combine(app, "bin"));
			// Every .dll and .exe in the test output goes into bin/, overwriting older copies, so
			// the host loads the same program and dependencies as the tests.
			foreach ( string f in Directory.GetFiles(baseDir).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe")) )
				File.Copy(f, Path.Combine(app, "bin", Path.GetFileName(f)), true);
			string web = File.ReadAllText(Path.Combine(baseDir, "web.config"));
			// If the program assembly has no beforeconnectnet type, every self-closing add element
			// whose key ends in BeforeConnect is removed from the copied config.
			if ( typeof(tasient4).Assembly.GetType("GeneXus.Programs.beforeconnectnet") == null )
				web = Regex.Replace(web, "<add key=\"[^\"]*BeforeConnect\"[^>]*/>", "");
			// This matches only this exact DataFolder element; afterwards the page and the Sql and
			// Count helpers read the same database files.
			web = web.Replace("<add key=\"DataFolder\" value=\"data\" />", "<add key=\"DataFolder\" value=\"" + GxDataStore.DataFolder() + "\" />");
			File.WriteAllText(Path.Combine(app, "web.config"), web);
			// made from a domain of its own: System.Web takes over the settings of the domain that creates a host
			AppDomain maker = AppDomain.CreateDomain("hostmaker", null, AppDomain.CurrentDomain.SetupInformation);
			_host = ((HostMaker)maker.CreateInstanceAndUnwrap(typeof(HostMaker).Assembly.FullName, typeof(HostMaker).FullName)).Make(app);
			return _host;
		}

		/// <summary>
		/// Deriving from MarshalByRefObject makes Make run inside the hostmaker domain and hand a
		/// proxy back to the test domain.
		/// </summary>
		public class HostMaker : MarshalByRefObject
		{
			public WebHost.Host Make( string app ) { return (WebHost.Host)ApplicationHost.CreateApplicationHost(typeof(WebHost.Host), "/", app); }
		}

		static string Run( IDictionary<string, string> form )
		{
			// A null form means a plain GET with an empty body; otherwise each key and value is
			// URL-encoded and the pairs are joined with &.
			string body = form == null ? "" : string.Join("&", form.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value)));
			string[] headers = form == null ? new string[0] : new[] { "Content-Type: application/x-www-form-urlencoded", "Content-Length: " + Encoding.UTF8.GetByteCount(body) };
			int status;
			string[] outHeaders;
			byte[] page = Host().Process(form == null ? "GET" : "POST", "/tasient4.aspx", "", "1.1", headers, Encoding.UTF8.GetBytes(body), "127.0.0.1", out status, out outHeaders);
			// Any status other than 200 fails the test before the page content is checked.
			Assert.Equal(200, status);
			// The page is HTML-decoded so that asserts can quote accented text such as
			// Administración directly.
			return WebUtility.HtmlDecode(Encoding.UTF8.GetString(page));
		}

		// the fields of the page as a browser would post them, with some values changed and an event
		static Dictionary<string, string> Form( string page, string evt, params string[] values )
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			// The pattern needs type to come first and value to come later, so select elements and
			// other input types are skipped; a repeated name keeps its last value.
			foreach ( Match m in Regex.Matches(page, "<input type=\"(text|hidden)\" name=\"([^\"]*)\"[^>]*? value=\"([^\"]*)\"") )
				form[m.Groups[2].Value] = m.Groups[3].Value;
			// The overrides are read in name-value pairs, so ("ASIID", "5") sets ASIID to 5; an
			// odd count throws on values[i + 1].
			for ( int i = 0; i < values.Length; i += 2 ) form[values[i]] = values[i + 1];
			form["_EventName"] = evt;
			return form;
		}

		static void Sql( string sql )
		{
			using ( SqliteConnection db = new SqliteConnection("Data Source=" + GxDataStore.DatabaseFile("gente") + ";Version=3;") )
			{
				db.Open();
				using ( SqliteCommand c = new SqliteCommand(sql, db) ) c.ExecuteNonQuery();
			}
		}

		static long Count( string table )
		{
			using ( SqliteConnection db = new SqliteConnection("Data Source=" + GxDataStore.DatabaseFile("gente") + ";Version=3;") )
			{
				db.Open();
				using ( SqliteCommand c = new SqliteCommand("SELECT COUNT(*) FROM [" + table + "]", db) ) return (long)c.ExecuteScalar();
			}
		}

		static string NewEntry( string page, string conId, string secondLine )
		{
			return Run(Form(page, "EENTER.", "ASIID", "5", "ASIDESC", "Sueldos de marzo",
				"ASILIN_0001", "1", "ASIDH_0001", "D", "RUBID_0001", "1001", "CCID_0001", "ADM", "nIsMod_6_0001", "1",
				"ASICORLIN_00010001", "1", "CONID_00010001", conId, "ASICALCULO_00010001", "C", "ASIMULT_00010001", "1,5", "nIsMod_7_00010001", "1",
				"ASILIN_0002", secondLine, "nIsMod_6_0002", secondLine == "" ? "0" : "1", "nRC_GXsfl_30", "2", "nRC_GXsfl_92_0002", "0"));
		}

		static void Fresh( )
		{
			// This seeds rubro 1001, cost centre ADM and concept 1, the rows NewEntry refers to.
			TestDatabase.Fresh();
			Sql("INSERT INTO [Rubros]([RubId], [RubDesc]) VALUES(1001, 'Sueldos a pagar');"
				+ "INSERT INTO [CentroCosto]([CCId], [CCDesc]) VALUES('ADM', 'Administración');"
				+ "INSERT INTO [Concept]([ConId], [ConDesc]) VALUES(1, 'Sueldo básico');");
		}

		[Fact]
		public void AnEntryWithLinesIsInsertedAndLoadedByKey( )
		{
			Fresh();
			string page = Run(null);
			string added = NewEntry(page, "1", "");
			Assert.Contains("Los datos han sido agregados.", added);

			// EGET with key 5 reloads the saved entry, and Mode UPD shows the page is now editing
			// an existing record.
			string loaded = Run(Form(added, "EGET.", "ASIID", "5"));
			Assert.Contains("name=\"ASIDESC\" id=\"ASIDESC\" value=\"Sueldos de marzo\"", loaded);
			Assert.Contains("value=\"Sueldos a pagar\"", loaded);
			Assert.Contains("value=\"Administración\"", loaded);
			Assert.Contains("name=\"CONDESC_00010001\" id=\"CONDESC_00010001\" value=\"Sueldo básico\"", loaded);
			Assert.Contains("name=\"ASIMULT_00010001\" id=\"ASIMULT_00010001\" value=\"1,5000000\"", loaded);
			Assert.Contains("name=\"Mode\" value=\"UPD\"", loaded);
		}

		[Fact]
		public void UnknownConceptAndDuplicateLineAreRefusedAndDeleteRemovesTheEntry( )
		{
			Fresh();
			string page = Run(null);

			// Concept 99 was never seeded, so the lookup fails and no header row is written.
			string badConcept = NewEntry(page, "99", "");
			Assert.Contains("No existe 'Conceptos de liquidación'.", badConcept);
			Assert.Equal(0, Count("Asiento"));

			string duplicate = NewEntry(page, "1", "1");
			Assert.Contains("El registro ya existe", duplicate);
			Assert.Equal(0, Count("Asiento"));
			Assert.Equal(0, Count("Asient4"));

			string added = NewEntry(page, "1", "");
			string loaded = Run(Form(added, "EGET.", "ASIID", "5"));
			// The reloaded page is posted unchanged, and all three tables must be empty
			// afterwards.
			string deleted = Run(Form(loaded, "EDELETE."));
			Assert.Contains("Los datos han sido eliminados.", deleted);
			Assert.Equal(0, Count("Asiento") + Count("Asiento1") + Count("Asient4"));
		}
	}
}
