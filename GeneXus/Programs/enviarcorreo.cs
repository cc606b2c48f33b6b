/*
 * Sends one e-mail and reports a numeric error code, either by running a command script or through
 * a direct SMTP session. The caller passes the sender, recipient, credentials, server, port,
 * security flags, subject and bodies to execute, executeUdp or executeSubmit. These are copied
 * into fields, initialize creates the file and mail objects, and executePrivate does the work. If
 * a template named envio-correo-ag.cmd exists in the application folder, its placeholders are
 * filled in line by line to build a per-user script in the temp folder, and that script is run;
 * otherwise the GeneXus mail classes log in and send.
 */
using System;
using GeneXus.Utils;

namespace GeneXus.Programs
{
	/// <summary>
	/// enviarcorreo
	/// </summary>
	public class enviarcorreo : GeneXus.Procedure.GXProcedure
	{
		/// <summary>
		/// Standalone entry: builds its own context and data stores, and sets IsMain so that
		/// cleanup closes the connections this instance opened.
		/// </summary>
		public enviarcorreo( )
		{
			this.context = new GeneXus.Application.GxContext( ) ;
			GeneXus.Data.NTier . DataStoreUtil . LoadDataStores( this . context );
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		/// <summary>
		/// Nested call: shares the caller's context, and with IsMain false, cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public enviarcorreo( GeneXus.Application.IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Synchronous run; the out value is 0 when sending succeeded, otherwise the script's exit
		/// code, 100, or the SMTP error code.
		/// </summary>
		public void execute( string aP0_NombreRemitente ,
                           string aP1_destino ,
                           string aP2_direccion ,
                           string aP3_usuario ,
                           string aP4_pwd ,
                           string aP5_host ,
                           short aP6_autenticacion ,
                           string aP7_asunto ,
                           string aP8_cuerpo ,
                           string aP9_cuerpoHTML ,
                           short aP10_PuertoSMTP ,
                           short aP11_SSL_TLS ,
                           out long aP12_error )
		{
			this.AV33NombreRemitente = aP0_NombreRemitente;
			this.AV12destino = aP1_destino;
			this.AV18direccion = aP2_direccion;
			this.AV17usuario = aP3_usuario;
			this.AV19pwd = aP4_pwd;
			this.AV16host = aP5_host;
			this.AV20autenticacion = aP6_autenticacion;
			this.AV11asunto = aP7_asunto;
			this.AV13cuerpo = aP8_cuerpo;
			this.AV14cuerpoHTML = aP9_cuerpoHTML;
			this.AV21PuertoSMTP = aP10_PuertoSMTP;
			this.AV22SSL_TLS = aP11_SSL_TLS;
			// Reset before each run so that a success path that never assigns the code still
			// reports 0.
			this.AV15error = 0 ;
			initialize();
			executePrivate();
			aP12_error=this.AV15error;
		}

		/// <summary>
		/// Same run as execute, but the code comes back as the return value; the out argument goes
		/// into the aP12_error field.
		/// </summary>
		public long executeUdp( string aP0_NombreRemitente ,
                              string aP1_destino ,
                              string aP2_direccion ,
                              string aP3_usuario ,
                              string aP4_pwd ,
                              string aP5_host ,
                              short aP6_autenticacion ,
                              string aP7_asunto ,
                              string aP8_cuerpo ,
                              string aP9_cuerpoHTML ,
                              short aP10_PuertoSMTP ,
                              short aP11_SSL_TLS )
		{
			execute(aP0_NombreRemitente, aP1_destino, aP2_direccion, aP3_usuario, aP4_pwd, aP5_host, aP6_autenticacion, aP7_asunto, aP8_cuerpo, aP9_cuerpoHTML, aP10_PuertoSMTP, aP11_SSL_TLS, out aP12_error);
			return AV15error ;
		}

		/// <summary>
		/// Queues the send on a separate instance running on a thread-pool thread; the out value
		/// comes from this instance's AV15error, not from the queued run.
		/// </summary>
		public void executeSubmit( string aP0_NombreRemitente ,
                                 string aP1_destino ,
                                 string aP2_direccion ,
                                 string aP3_usuario ,
                                 string aP4_pwd ,
                                 string aP5_host ,
                                 short aP6_autenticacion ,
                                 string aP7_asunto ,
                                 string aP8_cuerpo ,
                                 string aP9_cuerpoHTML ,
                                 short aP10_PuertoSMTP ,
                                 short aP11_SSL_TLS ,
                                 out long aP12_error )
		{
			enviarcorreo objenviarcorreo;
			objenviarcorreo = new enviarcorreo();
			objenviarcorreo.AV33NombreRemitente = aP0_NombreRemitente;
			objenviarcorreo.AV12destino = aP1_destino;
			objenviarcorreo.AV18direccion = aP2_direccion;
			objenviarcorreo.AV17usuario = aP3_usuario;
			objenviarcorreo.AV19pwd = aP4_pwd;
			objenviarcorreo.AV16host = aP5_host;
			objenviarcorreo.AV20autenticacion = aP6_autenticacion;
			objenviarcorreo.AV11asunto = aP7_asunto;
			objenviarcorreo.AV13cuerpo = aP8_cuerpo;
			objenviarcorreo.AV14cuerpoHTML = aP9_cuerpoHTML;
			objenviarcorreo.AV21PuertoSMTP = aP10_PuertoSMTP;
			objenviarcorreo.AV22SSL_TLS = aP11_SSL_TLS;
			objenviarcorreo.AV15error = 0 ;
			// The new instance made its own context, so the caller's context settings are handed
			// over before initialize.
			objenviarcorreo.context.SetSubmitInitialConfig(context);
			objenviarcorreo.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objenviarcorreo);
			aP12_error=this.AV15error;
		}

		/// <summary>
		/// Thread-pool callback; logs the exception under "PlanCapacitacion" and then rethrows it
		/// on that pool thread.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((enviarcorreo)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GeneXus.Utils.GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
         GXt_char1 = AV29arch_cmd_original;
         new getpathapplication(context ).execute( out  GXt_char1) ;
         // The template's presence chooses the path: script when it exists, SMTP session
         // otherwise.
         AV29arch_cmd_original = GXt_char1 + "\\envio-correo-ag.cmd";
         AV24File.Source = AV29arch_cmd_original;
         if ( AV24File.Exists() )
         {
            new get_sdtglobal(context ).execute( out  AV23sdtGlobal) ;
            GXt_char1 = AV32arch_cmd;
            new gettemp(context ).execute( out  GXt_char1) ;
            // The trimmed user name from the global SDT prefixes the temp files, so different
            // users get separate scripts and body files.
            AV32arch_cmd = GXt_char1 + "\\" + StringUtil.Trim( AV23sdtGlobal.gxTpr_Usuario) + "-envio-correo-ag.cmd";
            GXt_char1 = AV31arch_cuerpo;
            new gettemp(context ).execute( out  GXt_char1) ;
            AV31arch_cuerpo = GXt_char1 + "\\" + StringUtil.Trim( AV23sdtGlobal.gxTpr_Usuario) + "-cuerpo.txt";
            // The error marker is the script path plus ".err". It is deleted before the run, so a
            // marker found after a zero exit belongs to this run.
            AV30arch_err = AV32arch_cmd + ".err";
            AV28File3.Source = AV30arch_err;
            if ( AV28File3.Exists() )
            {
               AV28File3.Delete();
            }
            AV27File2.Source = AV31arch_cuerpo;
            if ( AV27File2.Exists() )
            {
               AV27File2.Delete();
            }
            AV27File2.OpenWrite("");
            // The HTML body wins whenever it holds anything other than trailing blanks; the plain
            // body is used only when the HTML one is blank.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14cuerpoHTML)) )
            {
               AV27File2.WriteLine(AV13cuerpo);
            }
            else
            {
               AV27File2.WriteLine(AV14cuerpoHTML);
            }
            AV27File2.Close();
            AV24File.OpenRead("");
            AV27File2.Source = AV32arch_cmd;
            if ( AV27File2.Exists() )
            {
               AV27File2.Delete();
            }
            AV27File2.OpenWrite("");
            // Copies the template one line at a time, replacing each placeholder in order;
            // %cuerpo% becomes the body file path, not the text itself.
            while ( ! AV24File.Eof )
            {
               AV25Linea = "";
               AV25Linea = AV24File.ReadLine();
               GXt_char1 = Gx_msg;
               new getpathapplication(context ).execute( out  GXt_char1) ;
               Gx_msg = GXt_char1;
               AV25Linea = StringUtil.StringReplace( AV25Linea, "%carpeta_webapp%", StringUtil.Trim( Gx_msg));
               AV25Linea = StringUtil.StringReplace( AV25Linea, "%remitente%", StringUtil.Trim( AV18direccion));
               AV25Linea = StringUtil.StringReplace( AV25Linea, "%usuario%", StringUtil.Trim( AV17usuario));
               AV25Linea = StringUtil.StringReplace( AV25Linea, "%contrasenia%", StringUtil.Trim( AV19pwd));
               AV25Linea = StringUtil.StringReplace( AV25Linea, "%servidor%", StringUtil.Trim( AV16host));
               // Port is formatted four wide with no decimals, then trimmed, e.g. 587 becomes
               // "587".
               AV25Linea = StringUtil.StringReplace( AV25Linea, "%puerto%", StringUtil.Trim( StringUtil.Str( (decimal)(AV21PuertoSMTP), 4, 0)));
               // Formatted one character wide and not trimmed, e.g. 1 becomes "1".
               AV25Linea = StringUtil.StringReplace( AV25Linea, "%autenticacion%", StringUtil.Str( (decimal)(AV20autenticacion), 1, 0));
               AV25Linea = StringUtil.StringReplace( AV25Linea, "%ssl/tls%", StringUtil.Str( (decimal)(AV22SSL_TLS), 1, 0));
               // Recipient and subject are typed by the user, so they go through ReplaceCmdValue
               // and not through a plain replace.
               AV25Linea = ReplaceCmdValue( AV25Linea, "%destinatario%", StringUtil.Trim( AV12destino));
               AV25Linea = ReplaceCmdValue( AV25Linea, "%asunto%", StringUtil.Trim( AV11asunto));
               AV25Linea = StringUtil.StringReplace( AV25Linea, "%cuerpo%", AV31arch_cuerpo);
               AV27File2.WriteLine(AV25Linea);
            }
            AV24File.Close();
            AV27File2.Close();
            // Runs the generated script quoted, so a temp path with spaces stays one argument; the
            // result is narrowed to short.
            AV26retN = (short)(GeneXus.Utils.GXUtil.Shell( "\""+AV32arch_cmd+"\"", 1, 0)) ;
            // A zero exit still counts as failure (100) when the script left the .err marker; the
            // marker is then removed. A nonzero exit code is returned unchanged.
            if ( AV26retN == 0 )
            {
               AV27File2.Source = AV30arch_err;
               if ( AV27File2.Exists() )
               {
                  AV15error = 100;
                  AV27File2.Delete();
               }
            }
            else
            {
               AV15error = AV26retN;
            }
         }
         else
         {
            // Only one recipient: To is cleared first, so a reused message never keeps an earlier
            // address.
            AV8destinatario.Address = AV12destino;
            AV9mensaje.To.Clear();
            AV9mensaje.To.Add(AV8destinatario);
            AV9mensaje.Subject = AV11asunto;
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14cuerpoHTML)) )
            {
               AV9mensaje.Text = AV13cuerpo;
            }
            else
            {
               AV9mensaje.HTMLText = AV14cuerpoHTML;
            }
            AV10smtp.Host = StringUtil.Trim( AV16host);
            // A blank display name falls back to the sender address, so the Sender header always
            // has a name part.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV33NombreRemitente)) )
            {
               AV33NombreRemitente = AV18direccion;
            }
            AV10smtp.Sender.Name = StringUtil.Trim( AV33NombreRemitente);
            AV10smtp.Sender.Address = "\"" + StringUtil.Trim( AV33NombreRemitente) + "\" <" + StringUtil.Trim( AV18direccion) + ">";
            AV10smtp.Authentication = AV20autenticacion;
            AV10smtp.ErrDisplay = 1;
            AV10smtp.UserName = StringUtil.Trim( AV17usuario);
            AV10smtp.Password = StringUtil.Trim( AV19pwd);
            AV10smtp.Port = (int)(AV21PuertoSMTP);
            AV10smtp.Secure = AV22SSL_TLS;
            // SMTP timeout; the unit is whatever GXSMTPSession uses.
            AV10smtp.Timeout = 110;
            AV10smtp.Login();
            // Send and Logout run only after a clean login; on a failed login, ErrCode from Login
            // becomes the result.
            if ( AV10smtp.ErrCode == 0 )
            {
               AV10smtp.Send(AV9mensaje);
               AV10smtp.Logout();
            }
            AV15error = AV10smtp.ErrCode;
            if ( AV15error != 0 )
            {
               // A nonzero code also puts the session's description into the message list for the
               // caller to show.
               GX_msglist.addItem(AV10smtp.ErrDescription);
            }
         }
         cleanup();
      }

		/* The value in the script's line as cmd reads it: % doubled, no line break; outside quotes cmd's special characters escaped with ^, inside them a quote dropped */
		private static string ReplaceCmdValue( string line, string mark, string value )
		{
			// Ordinal search, so the marker matches exactly regardless of culture.
			int pos = line.IndexOf(mark, StringComparison.Ordinal);
			while ( pos >= 0 )
			{
				// Split gives quote count plus one parts, so an even length means an odd number of
				// quotes before the marker. For example, the prefix set a=" splits into 2 parts,
				// so the marker is inside quotes.
				bool quoted = line.Substring(0, pos).Split('"').Length % 2 == 0;
				// For example, "50% off" becomes "50%% off"; inside quotes, a value such as a"b
				// becomes ab.
				string text = System.Text.RegularExpressions.Regex.Replace(value.Replace("%", "%%"), quoted ? "[\r\n\"]" : "[\r\n]", "");
				// Outside quotes, "A&B" becomes "A^&B" and "(x)" becomes "^(x^)".
				if ( ! quoted ) text = System.Text.RegularExpressions.Regex.Replace(text, "[\\^&|<>()\"]", "^$0");
				line = line.Substring(0, pos) + text + line.Substring(pos + mark.Length);
				// The search resumes after the inserted text, so a marker that occurs inside the
				// value is never expanded again.
				pos = line.IndexOf(mark, pos + text.Length, StringComparison.Ordinal);
			}
			return line;
		}

		/// <summary>
		/// Runs at the end of executePrivate on both paths; ExitApp ends the run after connections
		/// are handled.
		/// </summary>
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

		/// <summary>
		/// Must run before executePrivate, which dereferences every file and mail object created
		/// here; each call starts with fresh objects.
		/// </summary>
		public override void initialize( )
		{
         AV29arch_cmd_original = "";
         AV24File = new GxFile(context.GetPhysicalPath());
         AV23sdtGlobal = new SdtsdtGlobal(context);
         AV32arch_cmd = "";
         AV31arch_cuerpo = "";
         AV30arch_err = "";
         AV28File3 = new GxFile(context.GetPhysicalPath());
         AV27File2 = new GxFile(context.GetPhysicalPath());
         AV25Linea = "";
         Gx_msg = "";
         GXt_char1 = "";
         AV8destinatario = new GeneXus.Mail.GXMailRecipient();
         AV9mensaje = new GeneXus.Mail.GXMailMessage();
         AV10smtp = new GeneXus.Mail.GXSMTPSession(context.GetPhysicalPath());
			 /* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV20autenticacion ;
		private short AV21PuertoSMTP ;
		private short AV22SSL_TLS ;
		private short AV26retN ;
		private long AV15error ;
		private long aP12_error ;
		private string AV33NombreRemitente ;
		private string AV12destino ;
		private string AV18direccion ;
		private string AV17usuario ;
		private string AV19pwd ;
		private string AV16host ;
		private string AV11asunto ;
		private string AV13cuerpo ;
		private string AV14cuerpoHTML ;
		private string AV29arch_cmd_original ;
		private string AV32arch_cmd ;
		private string AV31arch_cuerpo ;
		private string AV30arch_err ;
		private string AV25Linea ;
		private string Gx_msg ;
		private string GXt_char1 ;
		private GeneXus.Mail.GXMailMessage AV9mensaje ;
		private GeneXus.Mail.GXMailRecipient AV8destinatario ;
		private GeneXus.Mail.GXSMTPSession AV10smtp ;
		private GxFile AV24File ;
		private GxFile AV28File3 ;
		private GxFile AV27File2 ;
		private SdtsdtGlobal AV23sdtGlobal ;
	}

}
