/*
 * Runs the application's programs against real files beside the test binaries, a fresh test
 * database and fake web requests, then checks their messages, return codes and results. The tests
 * that share auth_conexion.ini each delete it before starting, so none of them relies on files
 * left by another. A temporarily renamed settings file is always moved back, and
 * HttpContext.Current is always cleared, in finally blocks, so later tests see the usual state.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Programs;
using Mono.Data.Sqlite;
using Xunit;

namespace PlanCapacitacion.Tests
{
	// the command-line program aauthconexiondatos, the Azure sign-in settings, uploads, query info and the REST status service
	public class AppServicesTests
	{
		static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

		// a request to the application with the given Cookie header
		class Request : SimpleWorkerRequest
		{
			readonly string _cookie;
			/// <summary>
			/// The virtual root "/" maps to the test folder, the query string is empty and the page
			/// output is discarded.
			/// </summary>
			public Request( string page, string cookie ) : base("/", Dir, page, "", TextWriter.Null) { _cookie = cookie; }
			/// <summary>
			/// The Cookie header carries the given text, so the cookie the code under test reads is
			/// decided by each test.
			/// </summary>
			public override string GetKnownRequestHeader( int index ) { return index == HeaderCookie ? _cookie : base.GetKnownRequestHeader(index); }
			public override string GetServerName( ) { return "127.0.0.1"; }
			public override int GetLocalPort( ) { return 8080; }
		}

		static string Sha256( string text )
		{
			// The hash comes from the program's own hashing class, so the expected text matches
			// what the program writes into the ini file.
			return new GeneXus.Programs.genexuscryptography.SdtHashing().dohash("SHA256", text);
		}

		[Fact]
		public void AauthconexiondatosWritesTheHashesOfUserAndPassword( )
		{
			// the application folder holds bin/: the program writes ..\auth_conexion.ini
			string ini = Path.GetFullPath(Path.Combine(Dir, "..", "auth_conexion.ini"));
			// Deleting the file first makes the program take its "file does not exist, create it"
			// path, which the first expected message reports.
			File.Delete(ini);
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			// Console output is captured to compare the program's messages, and the finally block
			// restores the console even if execute throws.
			Console.SetOut(output);
			try { new aauthconexiondatos(new GxContext()).execute("ana", "secreto"); }
			finally { Console.SetOut(console); }
			// The newlines are joined with "|" so the three messages compare as one line on any
			// platform.
			Assert.Equal("No existe archivo auth_conexion.ini, se crea|Actualizacion Ok contraseña|Actualizacion Ok usuario",
				output.ToString().Trim().Replace(Environment.NewLine, "|"));
			string text = File.ReadAllText(ini);
			Assert.Contains("contrasenia=" + Sha256("secreto"), text);
			Assert.Contains("usuario=" + Sha256("ana"), text);
			// This ties one input's hash to a literal, so a change in the hashing class fails here
			// and not only in the Contains checks.
			Assert.Equal("DF7EEF3230BA0D0E9561274C94BDE7B2E8F6981467413E24D7CF91AC86A79DE5", Sha256("secreto"));
		}

		[Fact]
		public void GrabaconexionhabAnswersMissingFileAndUnknownKey( )
		{
			string ini = Path.GetFullPath(Path.Combine(Dir, "..", "auth_conexion.ini"));
			// With the file missing, the program returns 1.
			File.Delete(ini);
			short ret;
			string msg;
			new grabaconexionhab(new GxContext()).execute("usuario", "x", out ret, out msg);
			Assert.Equal(1, ret);
			// The file holds only the usuario key, so servidor is unknown (2), while usuario is
			// rewritten in place and leaves a single line.
			File.WriteAllText(ini, "usuario=A\r\n");
			new grabaconexionhab(new GxContext()).execute("servidor", "x", out ret, out msg);
			Assert.Equal(2, ret);
			Assert.Equal("No existe la clave servidor", msg);
			new grabaconexionhab(new GxContext()).execute("usuario", "B", out ret, out msg);
			Assert.Equal(0, ret);
			Assert.Equal("usuario=B", File.ReadAllText(ini).Trim());
		}

		[Fact]
		public void ObtenervaloresazurepkceeGivesTheUrisAndTheDecryptedSettings( )
		{
			GxContext context = new GxContext();
			// The request is needed because RedirectUri is built from the request's host and port.
			context.HttpContext = new HttpContext(new Request("default.aspx", null));
			string campo;
			new obtenervaloresazurepkcee(context).execute("RedirectUri", out campo);
			Assert.Equal("http://127.0.0.1:8080/puenteauthpkcee.aspx", campo);
			new obtenervaloresazurepkcee(context).execute("ClientId", out campo);
			Assert.Equal("0c1d2e3f-4a5b-4c6d-8e7f-90a1b2c3d4e5", campo);
			new obtenervaloresazurepkcee(context).execute("Instance", out campo);
			Assert.Equal("https://login.microsoftonline.com/", campo);
		}

		[Fact]
		public void ObtenervaloresazurepkceeGivesNothingForAnUnknownNameOrSetting( )
		{
			string campo;
			new obtenervaloresazurepkcee(new GxContext()).execute("Authority", out campo);
			Assert.Equal("", campo);
			string valor;
			short ret;
			new leeconfiguraentraid(new GxContext()).execute("noexiste", out valor, out ret);
			Assert.Equal(2, ret);
		}

		static string Upload( string name, byte[] content )
		{
			// Each file is written under a subfolder of the system temp folder, and its full path
			// is returned for the program to analyse.
			string path = Path.Combine(Path.GetTempPath(), "adjuntos-test", name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, content);
			return path;
		}

		/// <summary>
		/// These bytes are accepted by the content check for a .png file, as the next test shows.
		/// </summary>
		static readonly byte[] Png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13 };

		[Fact]
		public void PanalizararchivoAcceptsAFileOfAnAllowedType( )
		{
			// The upper-case extension is still accepted.
			string file = Upload("foto.PNG", Png);
			short ret;
			string msg;
			new panalizararchivo(new GxContext()).execute(file, out ret, out msg);
			Assert.Equal("OK", msg);
			Assert.Equal(0, ret);
			Assert.Equal("OK", msg);
			Assert.True(File.Exists(file));
		}

		[Fact]
		public void PanalizararchivoRefusesAndDeletesAFile( )
		{
			short ret;
			string msg;
			string file = Upload("programa.exe", new byte[] { 0x4D, 0x5A });
			new panalizararchivo(new GxContext()).execute(file, out ret, out msg);
			Assert.Equal(1, ret);
			Assert.Equal("Extensión de archivo no permitida", msg);
			Assert.False(File.Exists(file));
			// 5 * 1048576 + 1 = 5,242,881 bytes, one byte over the 5 MB limit.
			file = Upload("grande.pdf", new byte[5 * 1048576 + 1]);
			new panalizararchivo(new GxContext()).execute(file, out ret, out msg);
			Assert.Equal("Archivo demasiado grande (mayor a 5 MB)", msg);
			Assert.False(File.Exists(file));
			// Plain text under a .png name fails the content check, and the file is deleted as
			// well.
			file = Upload("falsa.png", System.Text.Encoding.ASCII.GetBytes("no es una imagen"));
			new panalizararchivo(new GxContext()).execute(file, out ret, out msg);
			Assert.Equal("El contenido del archivo no se corresponde con su extensión", msg);
			Assert.False(File.Exists(file));
		}

		[Fact]
		public void PanalizararchivoAnswersAMissingSettingsFile( )
		{
			string ini = Path.Combine(Dir, "filtro_adjuntos.ini");
			File.Move(ini, ini + ".bak");
			try
			{
				short ret;
				string msg;
				string file = Upload("foto2.png", Png);
				new panalizararchivo(new GxContext()).execute(file, out ret, out msg);
				Assert.Equal(1, ret);
				Assert.Equal("No existe el archivo de configuración de subida de archivos", msg);
				Assert.True(File.Exists(file));
			}
			finally { File.Move(ini + ".bak", ini); }
		}

		[Fact]
		public void GetqueryinfoBuildsTheFieldsAndKeepsTheSqlInTheSession( )
		{
			TestDatabase.Fresh();
			using ( SqliteConnection db = new SqliteConnection("Data Source=" + GxDataStore.DatabaseFile("gente") + ";Version=3;") )
			{
				db.Open();
				// Rows 1 to 4 give the field types N, F, C and N, and two of them also have
				// editing pictures.
				using ( SqliteCommand c = new SqliteCommand("INSERT INTO [CAMPANIAS] (CamId, CamTipo, CamPLEdici) VALUES (1, 'N', '###,###,##0.00##'), (2, 'F', NULL), (3, 'C', NULL), (4, 'N', '####')", db) )
					c.ExecuteNonQuery();
			}
			GxContext context = new GxContext();
			SdtSDTEmiInformes informe = new SdtSDTEmiInformes(context);
			informe.gxTpr_Nombretabla = "Funcionarios";
			string[] nombres = { "Sueldo", "Ingreso", "Nombre", "Hijos" };
			// The fields get CamId 1 to 4, so each one is paired with the row of the same number
			// inserted above.
			for ( short i = 1; i <= 4; i++ )
				informe.gxTpr_Campos.Add(new SdtSDTEmiInformes_CamposItem(context) { gxTpr_Camid = i, gxTpr_Camdes = nombres[i - 1] }, 0);
			Sdtgxpl_QueryInfo info;
			new getqueryinfo(context).execute(informe, out info);
			Assert.Equal("Query1", info.gxTpr_Name);
			Assert.Equal("Default", info.gxTpr_Datastore);
			Assert.Equal("1", info.gxTpr_Sqlsentence);
			Assert.Equal("SELECT [Sueldo], [Ingreso], [Nombre], [Hijos] FROM Funcionarios", context.GetSession().Get("gxqrySQLSentence_1"));
			Assert.Equal(4, info.gxTpr_Fields.Count);
			Sdtgxpl_Field sueldo = (Sdtgxpl_Field)info.gxTpr_Fields.Item(1);
			Assert.Equal("R|ZZZ,ZZZ,ZZ9.9999|Rows|1", sueldo.gxTpr_Gxtype + "|" + sueldo.gxTpr_Picture + "|" + sueldo.gxTpr_Axis + "|" + sueldo.gxTpr_Position);
			Sdtgxpl_Field ingreso = (Sdtgxpl_Field)info.gxTpr_Fields.Item(2);
			Assert.Equal("D|99/99/9999", ingreso.gxTpr_Gxtype + "|" + ingreso.gxTpr_Picture);
			Assert.Equal("C", ( (Sdtgxpl_Field)info.gxTpr_Fields.Item(3) ).gxTpr_Gxtype);
			Assert.Equal("I|ZZZZ", ( (Sdtgxpl_Field)info.gxTpr_Fields.Item(4) ).gxTpr_Gxtype + "|" + ( (Sdtgxpl_Field)info.gxTpr_Fields.Item(4) ).gxTpr_Picture);
		}

		[Fact]
		public void PCheckAppStatusServiceAnswersWhetherTheCookieIsThere( )
		{
			SdtSDTResponse_RESTInterface answer;
			try
			{
				// The service gets its request from HttpContext.Current, and the two cookie
				// headers differ only by the appState cookie.
				HttpContext.Current = new HttpContext(new Request("rest/PCheckAppStatus", "ASP.NET_SessionId=x; SAICOAGCK3appState=1"));
				new pcheckappstatus_services().execute(out answer);
				Assert.Equal("true", answer.gxTpr_Isappactive);
				HttpContext.Current = new HttpContext(new Request("rest/PCheckAppStatus", "ASP.NET_SessionId=x"));
				new pcheckappstatus_services().execute(out answer);
				Assert.Equal("false", answer.gxTpr_Isappactive);
			}
			finally { HttpContext.Current = null; }
		}
	}
}
