/*
 * Runs the small helper procedures, each on a new GxContext, and checks what they return: an
 * encrypt and decrypt round trip, lookups of keys in ini files, connection data kept per context,
 * an amount written in words, a count of months worked, and a few text conversions.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Programs;
using Xunit;

namespace PlanCapacitacion.Tests
{
	// settings, session values, encryption and the small text and date procedures
	public class SettingsTests
	{
		[Fact]
		public void Encrypt64ThenDecrypt64GivesTheTextBack( )
		{
			GxContext context = new GxContext();
			string enc, dec;
			new pencryp64(context).execute("clave secreta", out enc);
			new pdecryp64(context).execute(enc, out dec);
			// The encrypted text must differ from the input, and decrypting it must give the input
			// back.
			Assert.NotEqual("clave secreta", enc);
			Assert.Equal("clave secreta", dec);
		}

		[Fact]
		public void LeegenteiniReadsAKeyAndReportsAMissingOne( )
		{
			GxContext context = new GxContext();
			string valor;
			short ret;
			new leegenteini(context).execute("SERVIDOR", out valor, out ret);
			Assert.Equal(0, ret);
			Assert.Equal("localhost", valor);
			// A missing key gives return code 2 and an empty value, where a found key gives 0.
			new leegenteini(context).execute("noexiste", out valor, out ret);
			Assert.Equal(2, ret);
			Assert.Equal("", valor);
		}

		[Fact]
		public void GetinifileReadsTheKeyOfItsSection( )
		{
			string ini = Path.Combine(Path.GetTempPath(), "getinifile-test.ini");
			File.WriteAllText(ini, "[A]\r\nclave=uno\r\n[B]\r\nclave = dos\r\n");
			string valor;
			// Section "b" finds "[B]", key "CLAVE" finds "clave", and the spaces around "=" are
			// trimmed.
			new getinifile(new GxContext()).execute("b", "CLAVE", "nada", ini, out valor);
			Assert.Equal("dos", valor);
			// With no section C, the default "nada" is returned.
			new getinifile(new GxContext()).execute("C", "clave", "nada", ini, out valor);
			Assert.Equal("nada", valor);
		}

		[Fact]
		public void ConnectionDataSetThenGetInOneSession( )
		{
			GxContext context = new GxContext();
			SdtSDT_Datos_Conexion datos = new SdtSDT_Datos_Conexion(context);
			datos.gxTpr_Servidor = "srv";
			datos.gxTpr_Base = "gente";
			new set_sdt_datos_conexion(context).execute(datos);
			SdtSDT_Datos_Conexion leidos;
			new get_sdt_datos_conexion(context).execute(out leidos);
			Assert.Equal("srv", leidos.gxTpr_Servidor);
			Assert.Equal("gente", leidos.gxTpr_Base);
			// A new context does not see the values set in the earlier one, so Base comes back
			// empty.
			new get_sdt_datos_conexion(new GxContext()).execute(out leidos);
			Assert.Equal("", leidos.gxTpr_Base);
		}

		[Fact]
		public void PletrasWritesTheAmountInWords( )
		{
			decimal importe = 1250.50m;
			string letras = "";
			new pletras(new GxContext()).execute(ref importe, ref letras);
			Assert.Contains("MIL DOSCIENTOS CINCUENTA", letras.ToUpper());
		}

		[Fact]
		public void PmestrabajadosCountsMonthsAndDays( )
		{
			short meses, dias;
			// 15 January to 30 April 2026 counts as 3 months and 17 days; all of March counts as 1
			// month and 0 days.
			new pmestrabajados(new GxContext()).execute(new DateTime(2026, 1, 15), new DateTime(2026, 4, 30), out meses, out dias);
			Assert.Equal(3, meses);
			Assert.Equal(17, dias);
			new pmestrabajados(new GxContext()).execute(new DateTime(2026, 3, 1), new DateTime(2026, 3, 31), out meses, out dias);
			Assert.Equal(1, meses);
			Assert.Equal(0, dias);
		}

		[Fact]
		public void TextProceduresGiveExtensionPatternAndConceptName( )
		{
			GxContext context = new GxContext();
			string s;
			// The extension comes back uppercase and without its dot.
			new pextension(context).execute("c:\\recibos\\r1.Pdf", out s);
			Assert.Equal("PDF", s);
			new pbusquizar(context).execute("ana perez", out s);
			// Letters are uppercased, each a or e becomes a bracket class that also matches its
			// accented forms, and the space becomes %.
			Assert.Equal("[AÁÀ]N[AÁÀ]%P[EÉÈ]R[EÉÈ]Z", s);
			new pconchldesc(context).execute("2", out s);
			Assert.Equal("2-Aguinaldo", s);
		}
	}
}
