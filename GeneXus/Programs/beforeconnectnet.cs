/*
 * Sets a data store's user, password and connection string just before it is used. Saved
 * connection data comes first. A blank base is filled from the global session data. A blank server
 * makes the code read server, user and password from the ini file, decode the two credentials,
 * drop their first two characters, encode them again and save them. The saved credentials are then
 * decoded on every run and written onto the store, with a database name picked from the store's
 * id. execute changes the caller's store in place, executeUdp uses the context's Default store,
 * and executeSubmit hands the work to the thread pool.
 */
namespace GeneXus.Programs {
	using System;
	using System.Xml.Serialization;
	using GeneXus.Application;
	using GeneXus.Data.ADO;
	using GeneXus.Data.NTier;
	using GeneXus.Procedure;
	using GeneXus.Utils;

	public class beforeconnectnet : GXProcedure {
		public beforeconnectnet( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public beforeconnectnet( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref GxDataStore aP0_DBConnection )
		{
			// Assigned ahead of initialize, which leaves this field alone while resetting the
			// rest.
			this.AV11DBConnection = aP0_DBConnection;
			initialize();
			executePrivate();
			aP0_DBConnection=this.AV11DBConnection;
		}

		public GxDataStore executeUdp( )
		{
			// The returned store is the same Default store object taken from the context, now
			// carrying the credentials.
			aP0_DBConnection = (GxDataStore)context.GetDataStore("Default");
			execute(ref aP0_DBConnection);
			return AV11DBConnection ;
		}

		public void executeSubmit( ref GxDataStore aP0_DBConnection )
		{
			beforeconnectnet objbeforeconnectnet;
			objbeforeconnectnet = new beforeconnectnet();
			objbeforeconnectnet.AV11DBConnection = aP0_DBConnection;
			objbeforeconnectnet.context.SetSubmitInitialConfig(context);
			objbeforeconnectnet.initialize();
			// A new instance with a copied submit configuration does the work; the ref is set back
			// right after queueing, so the caller may see the store before it is filled.
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objbeforeconnectnet);
			aP0_DBConnection=objbeforeconnectnet.AV11DBConnection;
		}

		private void executePrivateCatch(Object stateInfo)
		{
			try
			{
				((beforeconnectnet)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Logged, then rethrown on the worker thread.
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			new get_sdt_datos_conexion(context ).execute( out  AV16SDT_Datos_Conexion) ;
			// Both trims make a base of blanks count as missing.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV16SDT_Datos_Conexion.gxTpr_Base))) )
			{
				new get_sdtglobal(context ).execute( out  AV15sdtGlobal) ;
				AV16SDT_Datos_Conexion.gxTpr_Base = AV15sdtGlobal.gxTpr_Base;
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV16SDT_Datos_Conexion.gxTpr_Servidor))) )
			{
				new leegenteini(context ).execute( "servidor", out AV14valor, out AV13retN) ;
				// Any non-zero status from the ini read skips the whole block and only adds the
				// error message; the code after the block still runs.
				if ( AV13retN == 0 )
				{
					// Colons become commas, so srv:1433 is kept as srv,1433.
					AV16SDT_Datos_Conexion.gxTpr_Servidor = StringUtil.StringReplace( AV14valor, ":", ",");
					new leegenteini(context ).execute( "usuario", out AV14valor, out AV13retN) ;
					GXt_char1 = AV14valor;
					new GeneXus.Programs.pdecryp64(context ).execute(  AV14valor, out  GXt_char1) ;
					AV14valor = GXt_char1;
					// With 1-based positions, from 3 removes the first two characters: abcdef
					// leaves cdef, and at most 100 remain.
					AV14valor = StringUtil.Substring( AV14valor, 3, 100);
					AV16SDT_Datos_Conexion.gxTpr_Usuariobd = AV14valor;
					new leegenteini(context ).execute( "contraseña", out AV14valor, out AV13retN) ;
					if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14valor)) )
					{
						// The second key is tried only when the first one gives an empty value.
						new leegenteini(context ).execute( "contrasenia", out AV14valor, out AV13retN) ;
					}
					GXt_char1 = AV14valor;
					new GeneXus.Programs.pdecryp64(context ).execute(  AV14valor, out  GXt_char1) ;
					AV14valor = GXt_char1;
					AV14valor = StringUtil.Substring( AV14valor, 3, 100);
					AV16SDT_Datos_Conexion.gxTpr_Contraseniabd = AV14valor;
					GXt_char1 = "";
					// Saving the encoded form keeps the saved data in the same state whether it
					// came from the ini file or from an earlier save.
					new GeneXus.Programs.pencryp64(context ).execute(  AV16SDT_Datos_Conexion.gxTpr_Usuariobd, out  GXt_char1) ;
					AV16SDT_Datos_Conexion.gxTpr_Usuariobd = GXt_char1;
					GXt_char1 = "";
					new GeneXus.Programs.pencryp64(context ).execute(  AV16SDT_Datos_Conexion.gxTpr_Contraseniabd, out  GXt_char1) ;
					AV16SDT_Datos_Conexion.gxTpr_Contraseniabd = GXt_char1;
					new set_sdt_datos_conexion(context ).execute(  AV16SDT_Datos_Conexion) ;
				}
				else
				{
					Gx_msg = "Error: No existe el archivo gente.ini o no se puede acceder.";
					GX_msglist.addItem(Gx_msg);
				}
			}
			GXt_char1 = "";
			// Every run decodes here, since the saved user and password are held encoded.
			new GeneXus.Programs.pdecryp64(context ).execute(  AV16SDT_Datos_Conexion.gxTpr_Usuariobd, out  GXt_char1) ;
			AV16SDT_Datos_Conexion.gxTpr_Usuariobd = GXt_char1;
			GXt_char1 = "";
			new GeneXus.Programs.pdecryp64(context ).execute(  AV16SDT_Datos_Conexion.gxTpr_Contraseniabd, out  GXt_char1) ;
			AV16SDT_Datos_Conexion.gxTpr_Contraseniabd = GXt_char1;
			// Case-insensitive match on the store id; other ids keep the empty base set by
			// initialize.
			if ( StringUtil.StrCmp(StringUtil.Upper( AV11DBConnection.Id), "DEFAULT") == 0 )
			{
				AV9base = AV16SDT_Datos_Conexion.gxTpr_Base;
			}
			else if ( StringUtil.StrCmp(StringUtil.Upper( AV11DBConnection.Id), "MASTER") == 0 )
			{
				AV9base = "master";
			}
			else if ( StringUtil.StrCmp(StringUtil.Upper( AV11DBConnection.Id), "TELLAVIO_MASTER") == 0 )
			{
				AV9base = "TELLAVIO_MASTER";
			}
			AV11DBConnection.Connection.UserId = AV16SDT_Datos_Conexion.gxTpr_Usuariobd;
			AV11DBConnection.Connection.UserPassword = AV16SDT_Datos_Conexion.gxTpr_Contraseniabd;
			// Example: base gente and server srv:1433 build Database=gente;Server=srv,1433;; the
			// replace also catches a colon in data saved earlier.
			AV11DBConnection.Connection.Data = "Database=" + AV9base + ";Server=" + StringUtil.StringReplace( AV16SDT_Datos_Conexion.gxTpr_Servidor, ":", ",") + ";";
			AV11DBConnection.Connection.ShowPrompt = 2;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only a self-made context has its connections closed.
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
			// The connection data object made here is overwritten by the first call's out value.
			AV16SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context);
			AV15sdtGlobal = new SdtsdtGlobal(context);
			AV14valor = "" ;
			Gx_msg = "" ;
			GXt_char1 = "" ;
			AV9base = "" ;
			context.Gx_err = 0;
		}

		/// <summary>
		/// 0 when the last ini key was read.
		/// </summary>
		private short AV13retN ;
		private String AV14valor ;
		private String Gx_msg ;
		/// <summary>
		/// Holds each encrypt or decrypt result before it is copied to its target.
		/// </summary>
		private String GXt_char1 ;
		private String AV9base ;
		private GxDataStore aP0_DBConnection ;
		private GxDataStore AV11DBConnection ;
		private SdtsdtGlobal AV15sdtGlobal ;
		private SdtSDT_Datos_Conexion AV16SDT_Datos_Conexion ;
	}

}
