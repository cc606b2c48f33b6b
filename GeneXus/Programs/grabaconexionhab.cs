/*
 * Changes one connection setting, the user or the password, in an auth_conexion.ini file in the
 * application folder. The file path is derived from getpathapplication, the key is checked against
 * the two allowed names, and the file is rewritten with the matching line replaced or with a new
 * line appended. The outcome is a code in retN, with 0 for done, 1 for a missing file or a write
 * error, and 2 for a key not allowed, plus a message in errorMsg.
 */
using System.Threading;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Http;

namespace GeneXus.Programs {
	public class grabaconexionhab : GXProcedure {
		public grabaconexionhab( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public grabaconexionhab( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_clave ,
                             string aP1_valor ,
                             out short aP2_retN ,
                             out string aP3_errorMsg )
		{
			this.AV8clave = aP0_clave;
			this.AV9valor = aP1_valor;
			this.AV10retN = 0 ;
			this.AV11errorMsg = "" ;
			initialize();
			executePrivate();
			aP2_retN=this.AV10retN;
			aP3_errorMsg=this.AV11errorMsg;
		}

		public void executeSubmit( string aP0_clave ,
                                   string aP1_valor ,
                                   out short aP2_retN ,
                                   out string aP3_errorMsg )
		{
			grabaconexionhab objgrabaconexionhab;
			objgrabaconexionhab = new grabaconexionhab();
			objgrabaconexionhab.AV8clave = aP0_clave;
			objgrabaconexionhab.AV9valor = aP1_valor;
			objgrabaconexionhab.AV10retN = 0 ;
			objgrabaconexionhab.AV11errorMsg = "" ;
			objgrabaconexionhab.context.SetSubmitInitialConfig(context);
			objgrabaconexionhab.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgrabaconexionhab);
			aP2_retN=this.AV10retN;
			aP3_errorMsg=this.AV11errorMsg;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((grabaconexionhab)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV10retN = 0 ;
			AV11errorMsg = "" ;
			GXt_char1 = AV12ini;
			new getpathapplication(context ).execute( out  GXt_char1) ;
			AV12ini = GXt_char1 + "\\auth_conexion.ini" ;
			// When the application path contains 'bin', the relative path '..\auth_conexion.ini'
			// is used instead of the full one.
			if ( StringUtil.StringSearch( AV12ini, "bin", 1) > 0 )
			{
				AV12ini = "..\\auth_conexion.ini" ;
			}
			AV13file.Source = AV12ini;
			// A missing file ends the call with code 1; the file is not created.
			if ( ! AV13file.Exists() )
			{
				AV10retN = 1 ;
				AV11errorMsg = "No existe el archivo "+AV12ini ;
				cleanup();
				if (true) return;
			}
			// Keys are compared trimmed and lower-cased, so ' Usuario ' is accepted as 'usuario'.
			AV14claveAux = StringUtil.Lower( StringUtil.Trim( AV8clave)) ;
			if ( ! ( ( StringUtil.StrCmp(AV14claveAux, "usuario") == 0 ) || ( StringUtil.StrCmp(AV14claveAux, "contrasenia") == 0 ) ) )
			{
				AV10retN = 2 ;
				AV11errorMsg = "No existe la clave "+StringUtil.Trim( AV8clave) ;
				cleanup();
				if (true) return;
			}
			AV15lineas = AV13file.ReadAllLines("");
			AV16texto = "" ;
			AV17encontrada = false ;
			AV20GXV1 = 1;
			// Lines are counted from 1 and every line is copied through; a line whose text before
			// its first '=' matches the key is replaced, so 'Usuario = old' with value ' new '
			// becomes 'usuario=new', while lines without '=' stay as they are.
			while ( AV20GXV1 <= AV15lineas.Count )
			{
				AV18linea = AV15lineas.GetString(AV20GXV1);
				AV19posIgual = (short)(StringUtil.StringSearch( AV18linea, "=", 1)) ;
				if ( ( AV19posIgual > 0 ) && ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( StringUtil.Substring( AV18linea, 1, AV19posIgual-1))), AV14claveAux) == 0 ) )
				{
					AV18linea = AV14claveAux + "=" + StringUtil.Trim( AV9valor) ;
					// Every matching line is replaced, not only the first.
					AV17encontrada = true ;
				}
				AV16texto += AV18linea + StringUtil.NewLine( ) ;
				AV20GXV1 = (int)(AV20GXV1+1) ;
			}
			// If no line held the key, a new line for it is appended at the end.
			if ( ! AV17encontrada )
			{
				AV16texto += AV14claveAux + "=" + StringUtil.Trim( AV9valor) + StringUtil.NewLine( ) ;
			}
			// Each line, the last one included, ends with a newline in the written file.
			AV13file.WriteAllText(AV16texto, "");
			// A write failure is reported as code 1 with the file object's own error text.
			if ( AV13file.ErrCode != 0 )
			{
				AV10retN = 1 ;
				AV11errorMsg = AV13file.ErrDescription ;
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
			AV11errorMsg = "";
			AV12ini = "";
			GXt_char1 = "";
			AV13file = new GxFile(context.GetPhysicalPath());
			AV14claveAux = "";
			AV15lineas = new GxSimpleCollection<string>();
			AV16texto = "";
			AV18linea = "";
			context.Gx_err = 0;
		}

		private short AV10retN ;
		private short AV19posIgual ;
		private int AV20GXV1 ;
		private string AV8clave ;
		private string AV9valor ;
		private string AV11errorMsg ;
		private string AV12ini ;
		private string GXt_char1 ;
		private string AV14claveAux ;
		private string AV16texto ;
		private string AV18linea ;
		private bool AV17encontrada ;
		private GxSimpleCollection<string> AV15lineas ;
		private GxFile AV13file ;
		private short aP2_retN ;
		private string aP3_errorMsg ;
	}

}
