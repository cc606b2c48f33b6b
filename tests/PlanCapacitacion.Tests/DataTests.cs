/*
 * Each test starts from TestDatabase.Fresh, then drives generated helpers through
 * DataStoreProvider with one array of one-element buffers per cursor, so that each read lands in
 * element 0 of the arrays. Scalar and Run reach the SQLite file of a store directly, with no
 * GeneXus context involved, to seed rows or to check what a commit left. Status 0 after a cursor
 * means success, 1 a duplicate on insert and 101 no row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using GeneXus.Utils;
using Mono.Data.Sqlite;
using Xunit;

namespace PlanCapacitacion.Tests
{
	// the data layer: cursor helpers run on SQLite, the data stores and their before-connect
	// procedure, and the procedures that work on the database directly
	public class DataTests
	{
		static object Scalar( string database, string sql )
		{
			// A new connection of its own on the store's file, so checks made with it need a
			// CommitDataStores through the context first; SQLite returns integers as long, hence
			// the 1L and 2L expectations.
			using ( SqliteConnection db = new SqliteConnection("Data Source=" + GxDataStore.DatabaseFile(database) + ";Version=3;") )
			{
				db.Open();
				using ( SqliteCommand c = new SqliteCommand(sql, db) ) return c.ExecuteScalar();
			}
		}

		static void Run( string database, string sql, params SqliteParameter[] parms )
		{
			using ( SqliteConnection db = new SqliteConnection("Data Source=" + GxDataStore.DatabaseFile(database) + ";Version=3;") )
			{
				db.Open();
				// Parameters allow binary values such as the blob in the file test.
				using ( SqliteCommand c = new SqliteCommand(sql, db) ) { c.Parameters.AddRange(parms); c.ExecuteNonQuery(); }
			}
		}

		static object Empty( Type t )
		{
			// Neutral arguments for the conditional methods found by reflection: empty string,
			// DateTime.MinValue, the default of other value types, null for reference types.
			return t == typeof(string) ? "" : t == typeof(DateTime) ? DateTime.MinValue : t.IsValueType ? Activator.CreateInstance(t) : null;
		}

		static object Empty( ParDef pd )
		{
			// Empty parameter values typed to match each declared GX type; any type not listed
			// gets an empty string.
			switch ( pd.GxType )
			{
				case GXType.Int16: return (short)0;
				case GXType.Int32: return 0;
				case GXType.Int64: return 0L;
				case GXType.Decimal: case GXType.Number: return 0m;
				case GXType.Boolean: return false;
				case GXType.Date: case GXType.DateTime: return DateTime.MinValue;
				default: return "";
			}
		}

		// every statement of every built cursor helper, fixed or dynamic, runs on the schema of its store
		[Fact]
		public void EveryCursorOfTheBuiltHelpersRunsOnTheSchema( )
		{
			TestDatabase.Fresh();
			GxContext context = new GxContext();
			List<string> failed = new List<string>();
			foreach ( Type t in typeof(tbancostr__default).Assembly.GetTypes().Where(t => typeof(IDataStoreHelper).IsAssignableFrom(t) && !t.IsAbstract) )
			{
				IDataStoreHelper helper = (IDataStoreHelper)Activator.CreateInstance(t);
				ICursor[] cursors = helper.getCursors();
				// An empty buffer array for every cursor: rows read have nowhere to go, which is
				// why read failures outside the data layer are ignored below.
				DataStoreProvider pr = new DataStoreProvider(context, helper, cursors.Select(c => new Object[0]).ToArray());
				for ( int i = 0; i < cursors.Length; i++ )
				{
					CursorDef def = cursors[i].Definition;
					// Dynamic cursors have a conditional_ method; it gets neutral values for all
					// its parameters but the first, and an empty int array.
					MethodInfo conditional = t.GetMethod("conditional_" + def.Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
					if ( conditional != null )
						pr.dynParam(i, new Object[] { conditional.GetParameters().Skip(1).Select(p => Empty(p.ParameterType)).ToArray(), new int[0] });
					// Only GxADODataException counts as a failed statement.
					try { pr.execute(i, def.Parameters.Select(Empty).ToArray()); }
					catch ( GxADODataException e ) { failed.Add(t.Name + " " + def.Name + ": " + e.Message); }
					catch ( Exception ) { } // the row read does not fit the empty buffers: the statement ran
					pr.close(i);
				}
			}
			// Rolled back so nothing written by the insert, update and delete cursors stays.
			context.RollbackDataStores();
			Assert.Empty(failed);
		}

		[Fact]
		public void TransactionCursorsInsertReadStepUpdateAndDelete( )
		{
			TestDatabase.Fresh();
			GxContext context = new GxContext();
			short[] id = { 0 }, key = { 0 };
			string[] dsc = { "" }, bic = { "" };
			Object[] row = { id, dsc, bic }, keys = { key }, none = { };
			// Buffers per cursor index: 0 to 2 read the whole row, 3 to 5 and 9 a key, 6 to 8
			// write and read nothing.
			IDataStoreProvider pr = new DataStoreProvider(context, new tbancostr__default(), new Object[][] { row, row, row, keys, keys, keys, none, none, none, keys });
			foreach ( short k in new short[] { 1, 2, 3 } )
			{
				pr.execute(6, new Object[] { k, "Banco " + k, "BIC" + k });
				Assert.Equal(0, pr.getStatus(6));
			}
			// Key 2 exists from the loop, so this insert gives status 1.
			pr.execute(6, new Object[] { (short)2, "Otro", "X" });
			Assert.Equal(1, pr.getStatus(6));
			pr.execute(1, new Object[] { (short)2 });
			Assert.Equal(0, pr.getStatus(1));
			Assert.Equal("Banco 2", dsc[0]);
			// Cursor 4 gives the next key and cursor 5 the previous one: from 2 they give 3 and 1,
			// and from 3 there is no next key, status 101.
			pr.execute(4, new Object[] { (short)2 });
			Assert.Equal(3, key[0]);
			pr.execute(5, new Object[] { (short)2 });
			Assert.Equal(1, key[0]);
			pr.execute(4, new Object[] { (short)3 });
			Assert.Equal(101, pr.getStatus(4));
			// The new values come first and the key last; cursor 0 then reads them back.
			pr.execute(7, new Object[] { "Nuevo", "NEW", (short)2 });
			pr.execute(0, new Object[] { (short)2 });
			Assert.Equal("Nuevo", dsc[0]);
			Assert.Equal("NEW", bic[0]);
			// Key 3 is deleted, so reading it gives 101.
			pr.execute(8, new Object[] { (short)3 });
			pr.execute(1, new Object[] { (short)3 });
			Assert.Equal(101, pr.getStatus(1));
			context.CommitDataStores();
			// what is not committed is gone after a rollback, and after closing the connection
			pr.execute(6, new Object[] { (short)4, "Cuatro", "" });
			context.RollbackDataStores();
			pr.execute(6, new Object[] { (short)5, "Cinco", "" });
			context.CloseConnections();
			// Key 4 was rolled back and key 5 never committed before the close, so only 1 and 2
			// remain; 3 was deleted.
			pr.execute(9);
			string seen = "";
			while ( pr.getStatus(9) != 101 ) { seen += key[0]; pr.readNext(9); }
			pr.close(9);
			Assert.Equal("12", seen);
		}

		// a procedure's for-each that updates the row it reads, with a null passed through its pair
		[Fact]
		public void ForEachUpdatesTheRowItReadsWithNullablePairs( )
		{
			TestDatabase.Fresh();
			Run("gente", "INSERT INTO [Funciona] ([FunId], [FunPwdAgAu], [FunPwdAG], [FunPwdFech]) VALUES (7, 'auto', 'vieja', '2025-01-31')");
			GxContext context = new GxContext();
			int[] funId = { 0 };
			string[] agAu = { "" }, ag = { "" };
			bool[] nAgAu = { false }, nAg = { false }, nFech = { false };
			DateTime[] fech = { DateTime.MinValue };
			// Each nullable column is followed by its null indicator.
			Object[] row = { funId, agAu, nAgAu, ag, nAg, fech, nFech }, none = { };
			IDataStoreProvider pr = new DataStoreProvider(context, new grabapwd__default(), new Object[][] { row, none, row, none, none });
			pr.execute(0, new Object[] { 7 });
			while ( pr.getStatus(0) != 101 )
			{
				Assert.Equal(new DateTime(2025, 1, 31), fech[0]);
				// Values go as indicator then value per column: AgAu empty and not null, Ag nueva,
				// Fech null, then the key read from the row.
				pr.execute(1, new Object[] { false, "", false, "nueva", true, DateTime.MinValue, funId[0] });
				pr.readNext(0);
			}
			pr.close(0);
			context.CommitDataStores();
			pr.execute(0, new Object[] { 7 });
			Assert.Equal("nueva", ag[0]);
			// A null date reads back as DateTime.MinValue with its indicator set.
			Assert.True(nFech[0]);
			Assert.Equal(DateTime.MinValue, fech[0]);
			pr.close(0);
		}

		[Fact]
		public void EachHelperRunsOnTheDatabaseOfItsStore( )
		{
			TestDatabase.Fresh();
			GxContext context = new GxContext();
			Object[] none = { };
			// Each helper's store has a database file of its own; Scalar checks the file named for
			// that store.
			IDataStoreProvider master = new DataStoreProvider(context, new sysdatabasestrn__master(), new Object[][] { none, none, none, none, none, none, none, none, none });
			master.execute(6, new Object[] { "gente" });
			IDataStoreProvider tellavio = new DataStoreProvider(context, new trgu__tellavio_master(), new Object[][] { none, none, none, none, none, none, none, none, none, none });
			tellavio.execute(6, new Object[] { "clave", "datos" });
			IDataStoreProvider saicodev = new DataStoreProvider(context, new tbillete__default(), new Object[][] { none, none, none, none, none, none, none, none, none });
			saicodev.execute(6, new Object[] { 100.50m });
			context.CommitDataStores();
			Assert.Equal("gente", Scalar("master", "SELECT [name] FROM [sysdatabases]"));
			Assert.Equal("datos", Scalar("TELLAVIO_MASTER", "SELECT [UData] FROM [U] WHERE [UClave] = 'clave'"));
			Assert.Equal(100.5, Convert.ToDouble(Scalar("gente", "SELECT [BilValor] FROM [Billetes]")));
		}

		[Fact]
		public void PromptCursorsFilterCountAndPageWithNullIndicators( )
		{
			TestDatabase.Fresh();
			Run("gente", "INSERT INTO [Asiento] ([AsiId], [AsiDesc], [AsiProvisi]) VALUES (1, 'Sueldos', 'N'), (2, 'Sueldos provision', 'S'), (3, NULL, 'N'), (4, 'Aguinaldo', 'S')");
			GxContext context = new GxContext();
			string[] prov = { "" }, desc = { "" };
			bool[] nProv = { false }, nDesc = { false };
			int[] asiId = { 0 };
			long[] count = { 0 };
			// Cursor 0 reads a page of rows, cursor 1 the count; the same dynamic values feed
			// both.
			IDataStoreProvider pr = new DataStoreProvider(context, new gx0050__default(), new Object[][] { new Object[] { prov, nProv, desc, nDesc, asiId }, new Object[] { count } });
			// as the prompt passes them: the filters, the like patterns padded with %, the page bounds
			Func<string, string, int, string> page = ( cDesc, cProv, from ) =>
			{
				Object[] dyn = { new Object[] { cDesc, cProv, "", "", from }, new int[] { } };
				// Empty filters become patterns of only %: an empty description gives 40 of them
				// and an empty flag a single one.
				string lDesc = StringUtil.PadR(StringUtil.RTrim(cDesc), 40, "%"), lProv = StringUtil.PadR(StringUtil.RTrim(cProv), 1, "%");
				pr.dynParam(1, dyn);
				pr.execute(1, new Object[] { from, lDesc, lProv });
				string rows = count[0] + ":";
				pr.close(1);
				pr.dynParam(0, dyn);
				pr.execute(0, new Object[] { from, lDesc, lProv, 1, 2, 1, 2 });
				while ( pr.getStatus(0) != 101 ) { rows += " " + asiId[0] + ( nDesc[0] ? "(null)" : "" ); pr.readNext(0); }
				pr.close(0);
				return rows;
			};
			// From 0: four rows, page 1 2; from 3: two rows, 3 (null description) and 4. The
			// lowercase filter still finds both Sueldos rows, and flag S leaves only row 2.
			Assert.Equal("4: 1 2", page("", "", 0));
			Assert.Equal("2: 3(null) 4", page("", "", 3));
			Assert.Equal("2: 1 2", page("sueldos", "", 0));
			Assert.Equal("1: 2", page("Sueldos", "S", 0));
		}

		[Fact]
		public void BeforeConnectKeepsTheConnectionDataOfGenteIni( )
		{
			TestDatabase.Fresh();
			GxContext context = new GxContext();
			IDataStoreProvider pr = new DataStoreProvider(context, new tbancostr__default(), new Object[][] { new Object[] { new short[1] } });
			// An empty BancosTR gives 101; this run is what connects the Default store before the
			// checks that follow.
			pr.execute(3, new Object[] { (short)1 });
			Assert.Equal(101, pr.getStatus(3));
			SdtSDT_Datos_Conexion datos;
			new get_sdt_datos_conexion(context).execute(out datos);
			Assert.Equal("localhost", datos.gxTpr_Servidor);
			string user, password;
			new pdecryp64(context).execute(datos.gxTpr_Usuariobd, out user);
			new pdecryp64(context).execute(datos.gxTpr_Contraseniabd, out password);
			GxDataStore store = (GxDataStore)context.GetDataStore("Default");
			Assert.Equal("sa", user);
			Assert.Equal("gente2026", password);
			Assert.Equal(user, store.Connection.UserId);
			Assert.Equal(password, store.Connection.UserPassword);
			// The Data string carries an empty database name while DatabaseName still reads gente.
			Assert.Equal("Database=;Server=localhost;", store.Connection.Data);
			Assert.Equal("gente", store.Connection.DatabaseName);
			// called with no connection, it sets the Default one
			Assert.Same(store, new beforeconnectnet(context).executeUdp());
			Assert.Equal("Database=;Server=localhost;", store.Connection.Data);
			// the session's base names the Default store's database
			File.Copy(GxDataStore.DatabaseFile("gente"), GxDataStore.DatabaseFile("empresa2"), true);
			GxContext other = new GxContext();
			SdtsdtGlobal global = new SdtsdtGlobal(other);
			global.gxTpr_Base = "empresa2";
			other.GetSession().Set("global", global.ToXml(false, true, "", ""));
			pr = new DataStoreProvider(other, new tbancostr__default(), new Object[][] { });
			pr.execute(6, new Object[] { (short)9, "Banco", "" });
			other.CommitDataStores();
			// The row lands only in the database named by the session's base.
			Assert.Equal(1L, Scalar("empresa2", "SELECT COUNT(*) FROM [BancosTR]"));
			Assert.Equal(0L, Scalar("gente", "SELECT COUNT(*) FROM [BancosTR]"));
		}

		[Fact]
		public void PauditoriawAppendsItsLinesUnderTheNextCorrelative( )
		{
			TestDatabase.Fresh();
			// The last correlative is 41, so the new lines go under 42.
			Run("gente", "INSERT INTO [Auditori] ([AudCorrela], [AudLinea], [AudDescrip]) VALUES (41, 1, 'anterior')");
			GxContext context = new GxContext();
			short tarea = 7;
			// 150 a's, a blank and 100 b's make two lines, the second holding exactly the 100 b's.
			string linea = new string('a', 150) + " " + new string('b', 100);
			new pauditoriaw(context).execute(ref tarea, ref linea);
			Assert.Equal(2L, Scalar("gente", "SELECT COUNT(*) FROM [Auditori] WHERE [AudCorrela] = 42 AND [TarCodigo] = 7 AND [UsuNombre] = 'Autogestion'"));
			Assert.Equal(new string('b', 100), Scalar("gente", "SELECT [AudDescrip] FROM [Auditori] WHERE [AudCorrela] = 42 AND [AudLinea] = 2"));
			Assert.Equal(DateTime.Today, Convert.ToDateTime(Scalar("gente", "SELECT [AudFecha] FROM [Auditori] WHERE [AudCorrela] = 42 AND [AudLinea] = 1")));
			// an empty text has no line to write
			linea = "";
			new pauditoriaw(context).execute(ref tarea, ref linea);
			// Still three rows: the seeded one and the two lines above.
			Assert.Equal(3L, Scalar("gente", "SELECT COUNT(*) FROM [Auditori]"));
		}

		[Fact]
		public void PparlbWritesTheParameterBlobToAFile( )
		{
			TestDatabase.Fresh();
			byte[] data = { 37, 80, 68, 70, 0, 255 };
			// The blob is passed as a parameter and read back byte for byte below.
			Run("gente", "INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorCa], [ParBinario]) VALUES ('LOGO', 'EMPRESA', 0, 'pdf', @b)", new SqliteParameter("@b", data));
			string ruta, ext;
			short ret;
			new pparlb(new GxContext()).execute("LOGO", "EMPRESA", out ruta, out ext, out ret);
			Assert.Equal(0, ret);
			Assert.Equal("pdf", ext);
			Assert.EndsWith(".pdf", ruta);
			Assert.Equal(data, File.ReadAllBytes(ruta));
			// An unknown parameter gives return code 1 and an empty path.
			new pparlb(new GxContext()).execute("LOGO", "OTRO", out ruta, out ext, out ret);
			Assert.Equal(1, ret);
			Assert.Equal("", ruta);
		}

		[Fact]
		public void PdroptableDropsAWorkTable( )
		{
			TestDatabase.Fresh();
			Run("gente", "CREATE TABLE [TmpInforme] ([Id] INTEGER)");
			new pdroptable(new GxContext()).execute("TmpInforme");
			Assert.Equal(0L, Scalar("gente", "SELECT COUNT(*) FROM sqlite_master WHERE name = 'TmpInforme'"));
			// The text adds a second statement after the table name; the assertion checks that
			// Parametr still exists after the call.
			new pdroptable(new GxContext()).execute("Parametr; SELECT 1");
			Assert.Equal(1L, Scalar("gente", "SELECT COUNT(*) FROM sqlite_master WHERE name = 'Parametr'"));
		}
	}
}
