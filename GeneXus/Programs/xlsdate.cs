/*
 * Writes a date into the next cell of a spreadsheet document and moves a row/column cursor, which
 * is passed back by ref so that calls can be chained. If a format string is given, it is read as
 * XML into a format structure and applied to the same cell through xlsformatear. initialize must
 * run first, because it creates the structure that executePrivate fills.
 */
namespace GeneXus.Programs {
	using System;
	using GeneXus.Application;
	using GeneXus.Utils;
	using GeneXus.Resources;
	using GeneXus.Data;
	using GeneXus.Data.ADO;
	using System.Xml.Serialization;
	using GeneXus.Data.NTier;
	using GeneXus.Data.NTier.ADO;
	using GeneXus.Procedure;
	using System.Threading;
	public class xlsdate : GXProcedure
	{
		public xlsdate( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public xlsdate( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
							 ref int aP1_row ,
							 ref int aP2_col ,
							 short aP3_newline ,
							 string aP4_formato ,
							 DateTime aP5_fecha )
		{
			this.AV8ExcelDocument = aP0_ExcelDocument;
			this.AV13row = aP1_row;
			this.AV9col = aP2_col;
			this.AV11newline = aP3_newline;
			this.AV14formato = aP4_formato;
			this.AV10fecha = aP5_fecha;
			initialize();
			executePrivate();
			// The moved row and column are returned so the next call writes to the following cell.
			aP0_ExcelDocument=this.AV8ExcelDocument;
			aP1_row=this.AV13row;
			aP2_col=this.AV9col;
		}

		public void executeSubmit( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
								   ref int aP1_row ,
								   ref int aP2_col ,
								   short aP3_newline ,
								   string aP4_formato ,
								   DateTime aP5_fecha )
		{
			xlsdate objxlsdate;
			objxlsdate = new xlsdate();
			objxlsdate.AV8ExcelDocument = aP0_ExcelDocument;
			objxlsdate.AV13row = aP1_row;
			objxlsdate.AV9col = aP2_col;
			objxlsdate.AV11newline = aP3_newline;
			objxlsdate.AV14formato = aP4_formato;
			objxlsdate.AV10fecha = aP5_fecha;
			objxlsdate.context.SetSubmitInitialConfig(context);
			objxlsdate.initialize();
			// The work runs on the worker thread, in the separately initialized instance.
			System.Threading.ThreadPool.QueueUserWorkItem(  GXProcedure.PropagateCulture( new System.Threading.WaitCallback( executePrivateCatch )), objxlsdate);
			aP0_ExcelDocument=objxlsdate.AV8ExcelDocument;
			aP1_row=this.AV13row;
			aP2_col=this.AV9col;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((xlsdate)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "PlanCapacitacion", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			// The column is reset to 0 so the increment below lands on column 1. For example, row
			// 3 / column 4 with newline 1 becomes row 4 / column 1; with any other value it
			// becomes row 3 / column 5.
			if ( AV11newline == 1 )
			{
				AV13row = (int)(AV13row+1) ;
				AV9col = 0 ;
			}
			AV9col = (int)(AV9col+1) ;
			// The document's date display settings are applied before the cell's Date value is
			// set.
			AV8ExcelDocument.SetDateFormat(context, 8, 5, 0, 3, "/", ":", " ");
			AV8ExcelDocument.get_Cells(AV13row, AV9col, 1, 1).Date = AV10fecha;
			// An empty or all-blank format string skips formatting.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14formato)) )
			{
				AV15xlsFormato.FromXml(AV14formato, null, "", "");
				// The formatting is applied to the cell just written, using the moved row and
				// column.
				new GeneXus.Programs.xlsformatear(context ).execute( ref  AV8ExcelDocument,  AV15xlsFormato,  AV13row,  AV9col) ;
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
			AV15xlsFormato = new SdtxlsFormato(context);
			context.Gx_err = 0;
		}

		private short AV11newline ;
		private int AV13row ;
		private int AV9col ;
		private string AV14formato ;
		private DateTime AV10fecha ;
		private GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ;
		private int aP1_row ;
		private int aP2_col ;
		private GeneXus.Office.ExcelDocumentI AV8ExcelDocument ;
		private SdtxlsFormato AV15xlsFormato ;
	}

}
