using System;
using System.IO;
using GeneXus.Data;
using GeneXus.Data.ADO;

namespace PlanCapacitacion.Tests
{
	// a fresh set of databases from web/schema.sql in the test folder's testdata/
	public static class TestDatabase
	{
		public static void Fresh( )
		{
			// rebuilt so no rows carry over from an earlier test
			GxDataStore.CreateDatabases(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"), true);
		}
	}
}
