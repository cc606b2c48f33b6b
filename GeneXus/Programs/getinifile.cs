/*
 * Reads one key from an INI-style file, matching section and key case-insensitively, and falls
 * back to a caller-supplied default. The names UMERCADO.INI and GENTE.INI are resolved under the
 * folder returned by getpathapplication, and any other name is used as the path itself on a GxFile
 * built with the context's physical path. executePrivate loads all lines with Windows-1252
 * encoding and tracks whether the scan has entered the requested section. It returns the first
 * line whose trimmed text before its first "=" equals the key.
 */
using System;
using System.Threading;

using GeneXus.Metadata;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;

using GeneXus.Http;
using GeneXus.Http.Server;
namespace GeneXus.Programs
{
	public class getinifile : GeneXus.Procedure.GXProcedure
	{
		short AV22posIgual ;
		int AV28GXV1 ;
		string AV23seccion ;
		string AV15clave ;
		string AV17default ;
		string AV9archIni ;
		string AV24valor ;
		string AV12auxSeccion ;
		string AV10auxClave ;
		string GXt_char1 ;
		string AV20linea ;
		string AV11auxLinea ;
		string AV16claveIni ;
		string AV25valorIni ;
		bool AV18dentroSeccion ;
		GeneXus.Utils.GxSimpleCollection<string> AV21lineas ;
		GxFile AV8file ;
		string aP4_valor ;

		public getinifile( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public getinifile( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_seccion ,
							string aP1_clave ,
							string aP2_default ,
							string aP3_archIni ,
							out string aP4_valor )
		{
			this.AV23seccion = aP0_seccion;
			this.AV15clave = aP1_clave;
			this.AV17default = aP2_default;
			this.AV9archIni = aP3_archIni;
			this.AV24valor = "" ;
			initialize();
			executePrivate();
			aP4_valor=this.AV24valor;
		}

		public string executeUdp( string aP0_seccion ,
								 string aP1_clave ,
								 string aP2_default ,
								 string aP3_archIni )
		{
			execute(aP0_seccion, aP1_clave, aP2_default, aP3_archIni, out aP4_valor);
			return AV24valor ;
		}

		public void executeSubmit( string aP0_seccion ,
								  string aP1_clave ,
								  string aP2_default ,
								  string aP3_archIni ,
								  out string aP4_valor )
		{
			getinifile objgetinifile;
			objgetinifile = new getinifile();
			objgetinifile.AV23seccion = aP0_seccion;
			objgetinifile.AV15clave = aP1_clave;
			objgetinifile.AV17default = aP2_default;
			objgetinifile.AV9archIni = aP3_archIni;
			objgetinifile.AV24valor = "" ;
			objgetinifile.context.SetSubmitInitialConfig(context);
			objgetinifile.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objgetinifile);
			aP4_valor=this.AV24valor;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((getinifile)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The default is set first, so a missing file, a read error, an absent section or an
			// absent key all return it unchanged.
			AV24valor = AV17default;
			// Example: section " datos " becomes "[DATOS]", which is compared with each trimmed,
			// uppercased line further down.
			AV12auxSeccion = "[" + StringUtil.Upper( StringUtil.Trim( AV23seccion)) + "]";
			AV18dentroSeccion = false;
			AV10auxClave = StringUtil.Upper( StringUtil.Trim( AV15clave));
			if ( StringUtil.StrCmp(StringUtil.Upper( AV9archIni), "UMERCADO.INI") == 0 )
			{
				GXt_char1 = "";
				new getpathapplication(context ).execute( out  GXt_char1) ;
				AV8file.Source = GXt_char1 + "\\umercado.ini";
			}
			else if ( StringUtil.StrCmp(StringUtil.Upper( AV9archIni), "GENTE.INI") == 0 )
			{
				GXt_char1 = "";
				new getpathapplication(context ).execute( out  GXt_char1) ;
				AV8file.Source = GXt_char1 + "\\gente.ini";
			}
			else
			{
				AV8file.Source = AV9archIni;
			}
			if ( AV8file.Exists() )
			{
				AV21lineas = AV8file.ReadAllLines("Windows-1252");
				if ( AV8file.ErrCode != 0 )
				{
					GX_msglist.addItem("Error al leer el archivo " + AV8file.Source + ".");
					cleanup();
					if (true) return;
				}
				// The collection is read with 1-based indexes, so the loop runs from 1 to Count.
				AV28GXV1 = 1;
				while ( AV28GXV1 <= AV21lineas.Count )
				{
					AV20linea = AV21lineas.GetString(AV28GXV1);
					AV20linea = StringUtil.Trim( AV20linea);
					if ( StringUtil.StrCmp(AV20linea, "") != 0 )
					{
						AV11auxLinea = StringUtil.Upper( StringUtil.Trim( AV20linea));
						// With an empty section the whole file is searched from the start, and
						// section headers are not treated as boundaries.
						if ( AV18dentroSeccion || String.IsNullOrEmpty(StringUtil.RTrim( AV23seccion)) )
						{
							// Once inside the section, any line holding both brackets ends the
							// search. The requested header sets the flag only after this test, so
							// it never ends its own section.
							if ( ( StringUtil.StringSearch( AV11auxLinea, "[", 1) > 0 ) && ( StringUtil.StringSearch( AV11auxLinea, "]", 1) > 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV23seccion)) )
							{
								if (true) break;
							}
							// The substring test is only a prefilter: "SERVIDOR2=x" passes for key
							// SERVIDOR but is rejected by the exact comparison below.
							if ( StringUtil.StringSearch( AV11auxLinea, AV10auxClave, 1) > 0 )
							{
								AV22posIgual = (short)(StringUtil.StringSearch( AV11auxLinea, "=", 1));
								if ( AV22posIgual > 0 )
								{
									// Example: "Server = db1" has "=" at 8, so 7 characters give
									// key "Server", and reading from 9 gives " db1", trimmed to
									// "db1". The length 9999 takes the rest of the line.
									AV22posIgual -= 1;
									AV16claveIni = StringUtil.Trim( StringUtil.Substring( AV20linea, 1, AV22posIgual));
									AV22posIgual += 2;
									AV25valorIni = StringUtil.Trim( StringUtil.Substring( AV20linea, AV22posIgual, 9999));
									if ( StringUtil.StrCmp(StringUtil.Upper( AV16claveIni), AV10auxClave) == 0 )
									{
										AV24valor = AV25valorIni;
										cleanup();
										if (true) return;
									}
								}
							}
						}
						// Header matching needs the whole trimmed line to equal the bracketed
						// name, so "[DATOS] ; note" does not open the section.
						if ( StringUtil.StrCmp(AV11auxLinea, AV12auxSeccion) == 0 )
						{
							AV18dentroSeccion = true;
						}
					}
					AV28GXV1 = (int)(AV28GXV1+1);
				}
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV24valor = "";
			AV12auxSeccion = "";
			AV10auxClave = "";
			AV8file = new GxFile(context.GetPhysicalPath());
			GXt_char1 = "";
			AV21lineas = new GeneXus.Utils.GxSimpleCollection<string>();
			AV20linea = "";
			AV11auxLinea = "";
			AV16claveIni = "";
			AV25valorIni = "";
			context.Gx_err = (short)(0);
		}

	}

}
