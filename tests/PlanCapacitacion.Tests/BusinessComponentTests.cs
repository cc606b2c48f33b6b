/*
 * Tests the generated business-component SDTs for training plans, courses, an employee's link to a
 * training line, and mail batches. Each test starts from a fresh SQLite database and a new
 * GxContext, then saves, loads, updates or deletes through the SDT. It checks Success or Fail and
 * the Spanish text of a message picked by its id. A change is read back through a new SDT only
 * after CommitDataStores, and RollbackDataStores discards what failed inserts left in the context.
 * Rows for tables with no component are written by Seed on its own connection, and only after the
 * context has committed its plan and course.
 */
using System;
using System.Linq;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Programs;
using GeneXus.Utils;
using Mono.Data.Sqlite;
using Xunit;

namespace PlanCapacitacion.Tests
{
	// the business components through their SDTs: training plan header, courses, employees in a
	// training line and mail records, with the rules and messages of each component
	public class BusinessComponentTests
	{
		// rows of the tables that have no component of their own (employees, training lines)
		static void Seed( params string[] statements )
		{
			// Seed opens its own connection to the file that GxDataStore.DatabaseFile gives for
			// the gente store, so each statement is committed at once, outside the context's
			// transaction.
			using ( SqliteConnection db = new SqliteConnection("Data Source=" + GxDataStore.DatabaseFile("gente") + ";Version=3;") )
			{
				db.Open();
				foreach ( string sql in statements )
					using ( SqliteCommand c = new SqliteCommand(sql, db) ) c.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Returns the Description of the first message with the given Id, or null when there is
		/// none. Tests compare the exact wording, so any change to a message text breaks them.
		/// </summary>
		static string Message( GxSilentTrnSdt sdt, string id )
		{
			SdtMessages_Message m = sdt.GetMessages().Cast<SdtMessages_Message>().FirstOrDefault(i => i.gxTpr_Id == id);
			return m == null ? null : m.gxTpr_Description;
		}

		/// <summary>
		/// Saves a plan with fixed dates and origin but does not commit, so the caller decides
		/// between commit and rollback. The SDT is returned so the caller can check whether this
		/// Save succeeded.
		/// </summary>
		static SdtCapaCab NewPlan( GxContext context, long id, string nom )
		{
			SdtCapaCab cab = new SdtCapaCab(context);
			cab.gxTpr_Capacabid = id;
			cab.gxTpr_Capacabnom = nom;
			cab.gxTpr_Capafecini = new DateTime(2026, 3, 1);
			cab.gxTpr_Capafecfin = new DateTime(2026, 11, 30);
			cab.gxTpr_Caborigen = "RH";
			cab.Save();
			return cab;
		}

		/// <summary>
		/// Saves a course with fixed modality, hours, value and internal flag, again without
		/// committing.
		/// </summary>
		static SdtCapaCurso NewCourse( GxContext context, long id, string nom )
		{
			SdtCapaCurso cur = new SdtCapaCurso(context);
			cur.gxTpr_Curid = id;
			cur.gxTpr_Curnom = nom;
			cur.gxTpr_Curmodalidad = "PRES";
			cur.gxTpr_Curchoraria = 16;
			cur.gxTpr_Curvalor = 1500.50m;
			cur.gxTpr_Curinterno = true;
			cur.Save();
			return cur;
		}

		[Fact]
		public void CapaCabSavesLoadsUpdatesAndDeletes( )
		{
			TestDatabase.Fresh();
			GxContext context = new GxContext();
			SdtCapaCab cab = NewPlan(context, 10, "Plan anual");
			Assert.True(cab.Success());
			Assert.Equal("Los datos han sido agregados.", Message(cab, "SuccessfullyAdded"));
			// The commit comes before loading, so the new SDT reads stored data and not what is
			// pending in the context.
			context.CommitDataStores();

			SdtCapaCab leido = new SdtCapaCab(context);
			leido.Load(10);
			Assert.True(leido.Success());
			// Trim drops any trailing blanks on the stored plan name before the comparison.
			Assert.Equal("Plan anual", leido.gxTpr_Capacabnom.Trim());
			Assert.Equal(new DateTime(2026, 11, 30), leido.gxTpr_Capafecfin);
			// A successful Load leaves the SDT in mode "UPD", so the next Save updates the row
			// instead of inserting one.
			Assert.Equal("UPD", leido.gxTpr_Mode);
			leido.gxTpr_Capacabnom = "Plan revisado";
			leido.Save();
			Assert.True(leido.Success());
			context.CommitDataStores();
			SdtCapaCab otro = new SdtCapaCab(context);
			otro.Load(10);
			Assert.Equal("Plan revisado", otro.gxTpr_Capacabnom.Trim());

			otro.Delete();
			Assert.True(otro.Success());
			context.CommitDataStores();
			SdtCapaCab borrado = new SdtCapaCab(context);
			borrado.Load(10);
			// After Delete and a commit, loading the same key must fail.
			Assert.True(borrado.Fail());
		}

		[Fact]
		public void CapaCursoSavesLoadsUpdatesAndDeletes( )
		{
			TestDatabase.Fresh();
			GxContext context = new GxContext();
			Assert.True(NewCourse(context, 7, "Excel avanzado").Success());
			context.CommitDataStores();

			SdtCapaCurso cur = new SdtCapaCurso(context);
			cur.Load(7);
			Assert.True(cur.Success());
			Assert.Equal("Excel avanzado", cur.gxTpr_Curnom);
			Assert.Equal(1500.50m, cur.gxTpr_Curvalor);
			Assert.True(cur.gxTpr_Curinterno);
			cur.gxTpr_Curchoraria = 24;
			cur.Save();
			// A Save after Load reports SuccessfullyUpdated, not SuccessfullyAdded.
			Assert.Equal("Los datos han sido actualizados.", Message(cur, "SuccessfullyUpdated"));
			context.CommitDataStores();
			SdtCapaCurso leido = new SdtCapaCurso(context);
			leido.Load(7);
			Assert.Equal(24, leido.gxTpr_Curchoraria);

			leido.Delete();
			Assert.Equal("Los datos han sido eliminados.", Message(leido, "SuccessfullyDeleted"));
			context.CommitDataStores();
			SdtCapaCurso borrado = new SdtCapaCurso(context);
			borrado.Load(7);
			Assert.True(borrado.Fail());
		}

		[Fact]
		public void EdFunCapSavesLoadsWithItsPlanAndCourseThenDeletes( )
		{
			TestDatabase.Fresh();
			GxContext context = new GxContext();
			NewPlan(context, 1, "Plan anual");
			NewCourse(context, 5, "Primeros auxilios");
			context.CommitDataStores();
			// The link needs employee 42 in Funciona and training line (1, 1) of plan 1, pointing
			// at course 5.
			Seed("INSERT INTO Funciona (FunId) VALUES (42)", "INSERT INTO CapaLin (CapaCabId, CapaLinId, CurId) VALUES (1, 1, 5)");

			SdtEdFunCap ed = new SdtEdFunCap(context);
			ed.gxTpr_Funid = 42;
			ed.gxTpr_Capacabid = 1;
			ed.gxTpr_Capalinid = 1;
			ed.Save();
			Assert.True(ed.Success());
			context.CommitDataStores();

			SdtEdFunCap leido = new SdtEdFunCap(context);
			leido.Load(42, 1, 1);
			Assert.True(leido.Success());
			// Only the three keys were set on save. The course id comes from the training line,
			// and the plan name and course fields come from plan 1 and course 5.
			Assert.Equal(5, leido.gxTpr_Curid);
			Assert.Equal("Plan anual", leido.gxTpr_Capacabnom.Trim());
			Assert.Equal("Primeros auxilios", leido.gxTpr_Curnom);
			Assert.Equal("PRES", leido.gxTpr_Curmodalidad.Trim());
			// Saving a loaded link with no changes still goes through as an update.
			leido.Save();
			Assert.Equal("Los datos han sido actualizados.", Message(leido, "SuccessfullyUpdated"));

			leido.Delete();
			Assert.True(leido.Success());
			context.CommitDataStores();
			SdtEdFunCap borrado = new SdtEdFunCap(context);
			borrado.Load(42, 1, 1);
			Assert.True(borrado.Fail());
		}

		[Fact]
		public void EnvCorreoSavesItsMessagesUpdatesOneAndDeletesAll( )
		{
			TestDatabase.Fresh();
			GxContext context = new GxContext();
			SdtEnvCorreo lote = new SdtEnvCorreo(context);
			lote.gxTpr_Ecofec = new DateTime(2026, 12, 10, 9, 30, 0);
			lote.gxTpr_Ecoasunto = "Recibos de diciembre";
			for ( short i = 1; i <= 2; i++ )
			{
				SdtEnvCorreo_EnvCorreo1 msg = new SdtEnvCorreo_EnvCorreo1(context);
				msg.gxTpr_Ecoid1 = i;
				msg.gxTpr_Ecofec1 = new DateTime(2026, 12, 10, 9, 31, 0);
				msg.gxTpr_Ecocorreodest = "func" + i + "@empresa.test";
				msg.gxTpr_Econombredest = "Funcionario " + i;
				msg.gxTpr_Ecocuerpo = "Adjunto su recibo.";
				// Both lines are added to the header's collection, so one header Save writes the
				// header and its lines together.
				lote.gxTpr_Envcorreo1.Add(msg, 0);
			}
			lote.Save();
			Assert.True(lote.Success());
			context.CommitDataStores();
			// The test never set the header key, so Save assigns it and a positive id proves the
			// insert.
			int id = lote.gxTpr_Ecoid;
			Assert.True(id > 0);

			SdtEnvCorreo leido = new SdtEnvCorreo(context);
			leido.Load(id);
			Assert.Equal("Recibos de diciembre", leido.gxTpr_Ecoasunto);
			Assert.Equal(2, leido.gxTpr_Envcorreo1.Count);
			// Item is 1-based here: Item(2) is the second line saved.
			Assert.Equal("func2@empresa.test", leido.gxTpr_Envcorreo1.Item(2).gxTpr_Ecocorreodest);
			leido.gxTpr_Envcorreo1.Item(2).gxTpr_Ecoestado = 1;
			leido.Save();
			Assert.True(leido.Success());
			context.CommitDataStores();
			SdtEnvCorreo otro = new SdtEnvCorreo(context);
			otro.Load(id);
			Assert.Equal(1, otro.gxTpr_Envcorreo1.Item(2).gxTpr_Ecoestado);
			Assert.Equal(0, otro.gxTpr_Envcorreo1.Item(1).gxTpr_Ecoestado);

			otro.Delete();
			Assert.True(otro.Success());
			context.CommitDataStores();
			SdtEnvCorreo borrado = new SdtEnvCorreo(context);
			borrado.Load(id);
			Assert.True(borrado.Fail());
			// A failed Load leaves the line collection empty.
			Assert.Equal(0, borrado.gxTpr_Envcorreo1.Count);
		}

		[Fact]
		public void AKeyThatDoesNotExistAnswersNotFound( )
		{
			TestDatabase.Fresh();
			GxContext context = new GxContext();
			SdtCapaCab cab = new SdtCapaCab(context);
			cab.Load(99);
			SdtCapaCurso cur = new SdtCapaCurso(context);
			cur.Load(99);
			SdtEdFunCap ed = new SdtEdFunCap(context);
			ed.Load(1, 99, 99);
			SdtEnvCorreo env = new SdtEnvCorreo(context);
			env.Load(99);
			// All four components answer a missing key the same way, with Fail and the
			// PrimaryKeyNotFound text.
			foreach ( GxSilentTrnSdt sdt in new GxSilentTrnSdt[] { cab, cur, ed, env } )
			{
				Assert.True(sdt.Fail());
				Assert.Equal("No existe el registro", Message(sdt, "PrimaryKeyNotFound"));
			}
		}

		[Fact]
		public void ADuplicateInsertIsRefused( )
		{
			TestDatabase.Fresh();
			GxContext context = new GxContext();
			NewPlan(context, 3, "Plan A");
			NewCourse(context, 3, "Curso A");
			context.CommitDataStores();
			// The second plan with key 3 fails on Save. The course with key 3 is refused by Check
			// alone, with nothing written.
			SdtCapaCab cab = NewPlan(context, 3, "Plan B");
			Assert.True(cab.Fail());
			Assert.Equal("El registro ya existe", Message(cab, "DuplicatePrimaryKey"));
			SdtCapaCurso cur = new SdtCapaCurso(context);
			cur.gxTpr_Curid = 3;
			cur.gxTpr_Curnom = "Curso B";
			cur.Check();
			Assert.True(cur.Fail());
			Assert.Equal("El registro ya existe", Message(cur, "DuplicatePrimaryKey"));
			// The rollback discards whatever the failed attempts left, so the plan still carries
			// its first name.
			context.RollbackDataStores();
			SdtCapaCab leido = new SdtCapaCab(context);
			leido.Load(3);
			Assert.Equal("Plan A", leido.gxTpr_Capacabnom.Trim());
		}

		[Fact]
		public void EdFunCapRefusesAnEmployeeOrATrainingLineThatDoesNotExist( )
		{
			TestDatabase.Fresh();
			GxContext context = new GxContext();
			NewPlan(context, 1, "Plan anual");
			NewCourse(context, 5, "Primeros auxilios");
			context.CommitDataStores();
			Seed("INSERT INTO Funciona (FunId) VALUES (42)", "INSERT INTO CapaLin (CapaCabId, CapaLinId, CurId) VALUES (1, 1, 5)");

			SdtEdFunCap sinFuncionario = new SdtEdFunCap(context);
			sinFuncionario.gxTpr_Funid = 77;
			sinFuncionario.gxTpr_Capacabid = 1;
			sinFuncionario.gxTpr_Capalinid = 1;
			sinFuncionario.Save();
			Assert.True(sinFuncionario.Fail());
			Assert.Equal("No existe 'Funcionarios'.", Message(sinFuncionario, "ForeignKeyNotFound"));

			SdtEdFunCap sinLinea = new SdtEdFunCap(context);
			sinLinea.gxTpr_Funid = 42;
			sinLinea.gxTpr_Capacabid = 1;
			sinLinea.gxTpr_Capalinid = 9;
			sinLinea.Check();
			Assert.True(sinLinea.Fail());
			Assert.Equal("No existe 'CapaLin'.", Message(sinLinea, "ForeignKeyNotFound"));
			context.RollbackDataStores();
			SdtEdFunCap nada = new SdtEdFunCap(context);
			// Nothing was stored for employee 77.
			nada.Load(77, 1, 1);
			Assert.True(nada.Fail());
		}

		[Fact]
		public void APlanOrCourseUsedByATrainingLineIsNotDeletedAndItsAdvanceCountsLinesWithEmployees( )
		{
			TestDatabase.Fresh();
			GxContext context = new GxContext();
			NewPlan(context, 1, "Plan anual");
			NewCourse(context, 5, "Primeros auxilios");
			context.CommitDataStores();
			Seed("INSERT INTO Funciona (FunId) VALUES (42)",
				"INSERT INTO CapaLin (CapaCabId, CapaLinId, CurId) VALUES (1, 1, 5)",
				"INSERT INTO CapaLin (CapaCabId, CapaLinId, CurId) VALUES (1, 2, 5)");
			SdtEdFunCap ed = new SdtEdFunCap(context);
			ed.gxTpr_Funid = 42;
			ed.gxTpr_Capacabid = 1;
			ed.gxTpr_Capalinid = 2;
			ed.Save();
			context.CommitDataStores();

			SdtCapaCab cab = new SdtCapaCab(context);
			cab.Load(1);
			Assert.Equal(50m, cab.gxTpr_Capaavance);
			// The plan and the course are both referenced by CapaLin rows, so both deletes are
			// refused.
			cab.Delete();
			Assert.True(cab.Fail());
			Assert.Equal("Eliminación inválida, existe información relacionada en CapaLin", Message(cab, "CannotDeleteReferencedRecord"));
			SdtCapaCurso cur = new SdtCapaCurso(context);
			cur.Load(5);
			cur.Delete();
			Assert.True(cur.Fail());
			Assert.NotNull(Message(cur, "CannotDeleteReferencedRecord"));
		}
	}
}
