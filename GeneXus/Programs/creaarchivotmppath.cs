/*
 * Builds a full file path string: it asks gettemp for a folder and joins it with a name and
 * extension, using a new GUID when the name is blank. This code only composes the string and does
 * not touch the file system itself.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs {
	public class creaarchivotmppath : GXProcedure
	{
		public creaarchivotmppath( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public creaarchivotmppath( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_Nombre ,
							 string aP1_Extension ,
							 out string aP2_Ruta )
		{
			this.AV8Nombre = aP0_Nombre;
			this.AV9Extension = aP1_Extension;
			this.AV10Ruta = "" ;
			initialize();
			executePrivate();
			aP2_Ruta=this.AV10Ruta;
		}

		public string executeUdp( string aP0_Nombre ,
								  string aP1_Extension )
		{
			execute(aP0_Nombre, aP1_Extension, out aP2_Ruta);
			return AV10Ruta ;
		}

		private void executePrivate( )
		{
			GXt_char1 = AV11Carpeta;
			new gettemp(context ).execute( out  GXt_char1) ;
			AV11Carpeta = GXt_char1;
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8Nombre)) )
			{
				// The name is right-trimmed before the test, so a name of only spaces also gets a
				// GUID.
				AV8Nombre = Guid.NewGuid( ).ToString();
			}
			// For folder F, name "a" and extension "txt" the result is F\a.txt; a blank extension
			// leaves a trailing dot, as in F\a.
			AV10Ruta = AV11Carpeta + "\\" + StringUtil.Trim( AV8Nombre) + "." + StringUtil.Trim( AV9Extension);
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
			AV10Ruta = "";
			AV11Carpeta = "";
			GXt_char1 = "";
			context.Gx_err = 0;
		}

		private string AV8Nombre ;
		private string AV9Extension ;
		private string AV10Ruta ;
		private string AV11Carpeta ;
		private string GXt_char1 ;
		private string aP2_Ruta ;
	}

}
