/*
 * Checks an uploaded file against the rules in filtro_adjuntos.ini in the application folder and
 * reports the outcome as a code and a message: 0 and "OK" when it passes, 1 and a Spanish message
 * when it fails. The rules are a size limit in megabytes, an allowed-extension list and a content
 * check by the file type validator, applied in that order, and the first failure ends the run.
 * Most failures delete the upload; a missing ini file, or an upload that is gone before the
 * content check, leaves nothing deleted.
 */
namespace GeneXus.Programs {
	using System;
	using System.Data;
	using System.Xml.Serialization;
	using GeneXus.Application;
	using GeneXus.Data.ADO;
	using GeneXus.Data.NTier;
	using GeneXus.Procedure;
	using GeneXus.Utils;

	public class panalizararchivo : GXProcedure {
		public panalizararchivo( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public panalizararchivo( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( String aP0_ArchUpload ,
                         out short aP1_ret ,
                         out String aP2_mensaje )
		{
			this.AV10ArchUpload = aP0_ArchUpload;
			this.AV24ret = 0 ;
			this.AV19mensaje = "" ;
			initialize();
			executePrivate();
			aP1_ret=this.AV24ret;
			aP2_mensaje=this.AV19mensaje;
		}

		/// <summary>
		/// Returns the message and passes the status code out, so callers that test the code still
		/// need the out parameter.
		/// </summary>
		public String executeUdp( String aP0_ArchUpload ,
                                  out short aP1_ret )
		{
			execute(aP0_ArchUpload, out aP1_ret, out aP2_mensaje);
			return AV19mensaje ;
		}

		public void executeSubmit( String aP0_ArchUpload ,
                               out short aP1_ret ,
                               out String aP2_mensaje )
		{
			panalizararchivo objpanalizararchivo;
			objpanalizararchivo = new panalizararchivo();
			objpanalizararchivo.AV10ArchUpload = aP0_ArchUpload;
			objpanalizararchivo.AV24ret = 0 ;
			objpanalizararchivo.AV19mensaje = "" ;
			objpanalizararchivo.context.SetSubmitInitialConfig(context);
			objpanalizararchivo.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpanalizararchivo);
			aP1_ret=this.AV24ret;
			aP2_mensaje=this.AV19mensaje;
		}

		private void executePrivateCatch(Object stateInfo)
		{
			try
			{
				((panalizararchivo)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV24ret = 0 ;
			AV19mensaje = "OK" ;
			GXt_char1 = AV8ArchIni;
			new GeneXus.Programs.getpathapplication(context ).execute( out  GXt_char1) ;
			AV8ArchIni = GXt_char1 + "filtro_adjuntos.ini";
			AV16file.Source = AV8ArchIni;
			// Without the ini file nothing is checked and the upload is left in place.
			if ( ! AV16file.Exists() )
			{
				AV24ret = 1;
				AV19mensaje = "No existe el archivo de configuración de subida de archivos";
				// Each early exit calls cleanup before returning, since the shared cleanup at the
				// end is skipped.
				cleanup();
				if (true) return;
			}
			else
			{
				GXt_char1 = AV15ExtensionAdjunto;
				new GeneXus.Programs.getinifile(context ).execute( "", "extensionadjunto", "", AV8ArchIni, out GXt_char1) ;
				AV15ExtensionAdjunto = GXt_char1;
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV15ExtensionAdjunto)) )
				{
					// A blank setting falls back to this dash-separated default list.
					AV15ExtensionAdjunto = "png-jpg-jpeg-gif-bmp-docx-doc-xls-xlsx-pdf";
				}
				GXt_char1 = AV27TamanioAdjunto;
				new GeneXus.Programs.getinifile(context ).execute( "", "tamañoadjunto", "", AV8ArchIni, out GXt_char1) ;
				AV27TamanioAdjunto = GXt_char1;
				AV28TamanioAdjuntoNum = (short)(NumberUtil.Val( StringUtil.Trim( AV27TamanioAdjunto), ".")) ;
				// A zero limit is replaced by 5 MB.
				if ( 0 == AV28TamanioAdjuntoNum )
				{
					AV28TamanioAdjuntoNum = 5;
				}
				AV16file.Source = AV10ArchUpload;
				// The size test only runs when the upload exists; otherwise the checks go on using
				// the name alone.
				if ( AV16file.Exists() )
				{
					AV25size = AV16file.GetLength();
					// Megabytes become bytes here: a limit of 5 gives 5 * 1048576 = 5242880, so a
					// 6000000-byte file is rejected while a file of exactly 5242880 bytes passes.
					AV26sizeMB = (long)(AV28TamanioAdjuntoNum*1048576);
					if ( ! ( AV26sizeMB >= AV25size ) )
					{
						AV24ret = 1;
						AV19mensaje = "Archivo demasiado grande (mayor a " + StringUtil.Trim( StringUtil.Str( AV28TamanioAdjuntoNum, 4, 0)) + " MB)";
						AV16file.Delete();
						cleanup();
						if (true) return;
					}
				}
				AV20NombreArchivo = AV16file.GetName();
				// Only whether a dot exists is used; the loop below depends on it to find a dot
				// and stop.
				AV23PosPunto = (short)(StringUtil.StringSearch( StringUtil.Trim( AV20NombreArchivo), ".", 1)) ;
				if ( 0 == AV23PosPunto )
				{
					AV24ret = 1;
					AV19mensaje = "El archivo no tiene extensión";
					AV16file.Delete();
					cleanup();
					if (true) return;
				}
				AV18len = (short)(StringUtil.Len( StringUtil.Trim( AV20NombreArchivo))) ;
				AV17i = 1;
				// AV17i never changes, so the loop ends only at the break. Walking back from the
				// end and prepending characters collects the text after the last dot, so
				// "informe.final.PDF" yields "PDF".
				while ( AV17i > 0 )
				{
					if ( StringUtil.StrCmp(StringUtil.Substring( AV20NombreArchivo, AV18len, 1), ".") == 0 )
					{
						if (true) break;
					}
					AV14Extension = StringUtil.Substring( AV20NombreArchivo, AV18len, 1) + StringUtil.Trim( AV14Extension);
					AV18len = (short)(AV18len-1) ;
				}
				// An empty extension, as for a name ending in a dot, is rejected with the same
				// message as a name without a dot.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14Extension)) )
				{
					AV11col_Ext = GxRegex.Split(AV15ExtensionAdjunto, "-");
					AV21OkExt = false;
					AV31GXV1 = 1;
					// The collection is indexed from 1, and the comparison is trimmed and
					// case-insensitive, so "PDF" matches "pdf" in the list.
					while ( AV31GXV1 <= AV11col_Ext.Count )
					{
						AV13Ext = AV11col_Ext.GetString(AV31GXV1);
						if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( AV14Extension)), StringUtil.Lower( StringUtil.Trim( AV13Ext))) == 0 )
						{
							AV21OkExt = true;
							if (true) break;
						}
						AV31GXV1 = (int)(AV31GXV1+1) ;
					}
					if ( ! AV21OkExt )
					{
						AV24ret = 1;
						AV19mensaje = "Extensión de archivo no permitida";
						AV16file.Delete();
						cleanup();
						if (true) return;
					}
				}
				else
				{
					AV24ret = 1;
					AV19mensaje = "El archivo no tiene extensión";
					AV16file.Delete();
					cleanup();
					if (true) return;
				}
				// The validator receives the extension in lower case with a leading dot, such as
				// ".pdf".
				AV14Extension = "." + StringUtil.Lower( StringUtil.Trim( AV14Extension));
				AV16file.Source = StringUtil.Trim( AV10ArchUpload);
				if ( AV16file.Exists() )
				{
					AV22OKVerify = AV12EOTellavioFileTypeValidator.verifyfileextension(StringUtil.Trim( AV10ArchUpload), StringUtil.Trim( AV14Extension));
					if ( ! AV22OKVerify )
					{
						// On a mismatch the upload is deleted, but the flow still reaches the
						// single cleanup at the end.
						AV24ret = 1;
						AV19mensaje = "El contenido del archivo no se corresponde con su extensión";
						AV16file.Delete();
					}
				}
				else
				{
					// If the upload is gone by now, the run fails without deleting anything.
					AV24ret = 1;
					AV19mensaje = "Error al procesar el archivo";
				}
				cleanup();
			}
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

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV19mensaje = "" ;
			AV8ArchIni = "" ;
			AV16file = new GxFile(context.GetPhysicalPath( ));
			AV15ExtensionAdjunto = "" ;
			AV27TamanioAdjunto = "" ;
			GXt_char1 = "" ;
			AV20NombreArchivo = "" ;
			AV14Extension = "" ;
			AV11col_Ext = new GxSimpleCollection<string>();
			AV13Ext = "" ;
			AV12EOTellavioFileTypeValidator = new SdtEOTellavioFileTypeValidator(context);
			context.Gx_err = 0;
		}

		private short AV24ret ;
		private short AV28TamanioAdjuntoNum ;
		private short AV23PosPunto ;
		private short AV18len ;
		private short AV17i ;
		private int AV31GXV1 ;
		private long AV25size ;
		private long AV26sizeMB ;
		private String AV10ArchUpload ;
		private String AV19mensaje ;
		private String AV15ExtensionAdjunto ;
		private String AV27TamanioAdjunto ;
		private String GXt_char1 ;
		private String AV20NombreArchivo ;
		private String AV14Extension ;
		private String AV13Ext ;
		private bool AV21OkExt ;
		private bool AV22OKVerify ;
		private String AV8ArchIni ;
		private short aP1_ret ;
		private String aP2_mensaje ;
		private GeneXus.Utils.GxSimpleCollection<string> AV11col_Ext ;
		private GxFile AV16file ;
		private SdtEOTellavioFileTypeValidator AV12EOTellavioFileTypeValidator ;
	}

}
