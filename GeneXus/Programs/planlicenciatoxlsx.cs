/*
 * Builds an .xlsx spreadsheet from a collection of leave-plan grid items and then sends the
 * browser to a download link for it. The execute or executeSubmit entry point stores the
 * collection, initialize creates the file, workbook and session objects, and executePrivate writes
 * a bold header row plus one row per item. After the workbook is saved, the absolute path is
 * stored in the web session and an encrypted apdownload.aspx link is built from the session-cookie
 * key. cleanup closes connections only when the instance owns its context.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs
{
   public class planlicenciatoxlsx : GXProcedure
   {
      /// <summary>
      /// Creates its own context and loads the data stores, and sets IsMain so that cleanup closes
      /// the connections this instance opened.
      /// </summary>
      public planlicenciatoxlsx( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "GenteagCarmine") ;
      }

      /// <summary>
      /// Reuses the caller's context, and IsMain stays false so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public planlicenciatoxlsx( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// initialize must run before executePrivate because it creates the GxFile, workbook and
      /// session objects that executePrivate uses.
      /// </summary>
      public void execute( GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> aP0_SDTPlanLicenciaGrid )
      {
         this.AV9SDTPlanLicenciaGrid = aP0_SDTPlanLicenciaGrid;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Runs on a thread-pool thread on a fresh instance that takes the caller's submit
      /// configuration, so this returns before the workbook is written.
      /// </summary>
      public void executeSubmit( GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> aP0_SDTPlanLicenciaGrid )
      {
         planlicenciatoxlsx objplanlicenciatoxlsx;
         objplanlicenciatoxlsx = new planlicenciatoxlsx();
         objplanlicenciatoxlsx.AV9SDTPlanLicenciaGrid = aP0_SDTPlanLicenciaGrid;
         objplanlicenciatoxlsx.context.SetSubmitInitialConfig(context);
         objplanlicenciatoxlsx.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objplanlicenciatoxlsx);
      }

      /// <summary>
      /// Any failure is logged under "PlanCapacitacion" and then rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((planlicenciatoxlsx)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // The id from idunico goes into the file name, so separate runs write separate files
         // under PublicTempStorage.
         GXt_char1 = "";
         new idunico(context ).execute( out  GXt_char1) ;
         AV10File.Source = "PublicTempStorage\\PlanLicencia" + GXt_char1 + ".xlsx";
         AV14Archivo = AV10File.GetAbsoluteName();
         AV8ExcelDocument.Open(AV14Archivo);
         // If the workbook cannot be opened, the error description goes to the message list and
         // the procedure stops without writing anything.
         if ( AV8ExcelDocument.ErrCode != 0 )
         {
            GX_msglist.addItem(AV8ExcelDocument.ErrDescription);
            cleanup();
            if (true) return;
         }
         AV8ExcelDocument.Clear();
         AV8ExcelDocument.get_Cells(1, 1, 1, 1).Text = "Funcionario";
         AV8ExcelDocument.get_Cells(1, 2, 1, 1).Text = "Calendario";
         AV8ExcelDocument.get_Cells(1, 3, 1, 1).Text = "Tipo de licencia";
         AV8ExcelDocument.get_Cells(1, 4, 1, 1).Text = "Total de dias";
         AV8ExcelDocument.get_Cells(1, 5, 1, 1).Text = "Dias";
         AV8ExcelDocument.get_Cells(1, 6, 1, 1).Text = "Fecha inicio";
         AV8ExcelDocument.get_Cells(1, 7, 1, 1).Text = "Fecha fin";
         AV8ExcelDocument.get_Cells(1, 8, 1, 1).Text = "Fecha reintegro";
         AV8ExcelDocument.get_Cells(1, 9, 1, 1).Text = "Estado";
         AV8ExcelDocument.get_Cells(1, 10, 1, 1).Text = "Aceptada";
         AV8ExcelDocument.get_Cells(1, 11, 1, 1).Text = "Obs. funcionario";
         AV8ExcelDocument.get_Cells(1, 12, 1, 1).Text = "Obs. supervisor";
         // A single range call starting at row 1, column 1 with width 12 makes all twelve header
         // cells bold.
         AV8ExcelDocument.get_Cells(1, 1, 1, 12).Bold = 1;
         // The row starts on the header and is incremented before each item is written, so the
         // first item lands on row 2. The index i is 1-based over the collection, so an empty
         // collection yields a header-only sheet.
         AV11row = 1;
         AV15i = 1;
         while ( AV15i <= AV9SDTPlanLicenciaGrid.Count )
         {
            AV13Item = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV9SDTPlanLicenciaGrid.Item(AV15i));
            AV11row = (int)(AV11row+1);
            // Only "CO" and "SO" are translated to readable text. Any other status code is written
            // to the sheet exactly as stored.
            if ( StringUtil.StrCmp(AV13Item.gxTpr_Pliestado, "CO") == 0 )
            {
               AV16EstadoDsc = "Confirmada";
            }
            else if ( StringUtil.StrCmp(AV13Item.gxTpr_Pliestado, "SO") == 0 )
            {
               AV16EstadoDsc = "Solicitada";
            }
            else
            {
               AV16EstadoDsc = AV13Item.gxTpr_Pliestado;
            }
            AV8ExcelDocument.get_Cells(AV11row, 1, 1, 1).Text = StringUtil.Trim( AV13Item.gxTpr_Funapenom);
            AV8ExcelDocument.get_Cells(AV11row, 2, 1, 1).Text = StringUtil.Trim( AV13Item.gxTpr_Calferdsc);
            AV8ExcelDocument.get_Cells(AV11row, 3, 1, 1).Text = StringUtil.Trim( AV13Item.gxTpr_Tlicdesgrid);
            // A zero total is left as an empty cell rather than shown as 0, and the same applies
            // to the day count below.
            if ( AV13Item.gxTpr_Totaldias != 0 )
            {
               AV8ExcelDocument.get_Cells(AV11row, 4, 1, 1).Number = AV13Item.gxTpr_Totaldias;
            }
            if ( AV13Item.gxTpr_Plidias != 0 )
            {
               AV8ExcelDocument.get_Cells(AV11row, 5, 1, 1).Number = AV13Item.gxTpr_Plidias;
            }
            // The column is reset before each xlsdate call because it is passed by reference along
            // with the row.
            AV12col = 5;
            new xlsdate(context ).execute( ref  AV8ExcelDocument, ref  AV11row, ref  AV12col,  0,  "",  AV13Item.gxTpr_Plifecinicio) ;
            AV12col = 6;
            new xlsdate(context ).execute( ref  AV8ExcelDocument, ref  AV11row, ref  AV12col,  0,  "",  AV13Item.gxTpr_Plifecfin) ;
            AV12col = 7;
            new xlsdate(context ).execute( ref  AV8ExcelDocument, ref  AV11row, ref  AV12col,  0,  "",  AV13Item.gxTpr_Plifecreintegro) ;
            AV8ExcelDocument.get_Cells(AV11row, 9, 1, 1).Text = StringUtil.Trim( AV16EstadoDsc);
            AV8ExcelDocument.get_Cells(AV11row, 10, 1, 1).Text = StringUtil.Trim( AV13Item.gxTpr_Pliaceptada);
            AV8ExcelDocument.get_Cells(AV11row, 11, 1, 1).Text = StringUtil.Trim( AV13Item.gxTpr_Pliobsfun);
            AV8ExcelDocument.get_Cells(AV11row, 12, 1, 1).Text = StringUtil.Trim( AV13Item.gxTpr_Pliobssuper);
            AV15i = (int)(AV15i+1);
         }
         // The file must be saved and closed before its path is published to the session and the
         // download link.
         AV8ExcelDocument.Save();
         AV8ExcelDocument.Close();
         AV17WebSession.Set("PlanLicenciaXlsx", AV14Archivo);
         AV18NomArch = "PlanLicencia.xlsx";
         // If no session cookie exists yet, one is created that holds the encryption key encrypted
         // with the server key. The key is then read back from that cookie, so both cases use the
         // same GXKey.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", DateTime.MinValue, "", (short)(context.GetHttpSecure( )));
         }
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
         // The link parameters are the suggested download name, the xlsx MIME type and the
         // absolute file path, each URL-encoded and comma-separated. A 6-character checksum is
         // appended to them before the whole string is encrypted with GXKey.
         GXEncryptionTmp = "apdownload.aspx"+GXUtil.UrlEncode(StringUtil.RTrim(AV18NomArch)) + "," + GXUtil.UrlEncode(StringUtil.RTrim("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet")) + "," + GXUtil.UrlEncode(StringUtil.RTrim(AV14Archivo));
         CallWebObject(formatLink("apdownload.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey));
         context.wjLocDisableFrm = 2;
         cleanup();
      }

      /// <summary>
      /// Connections are closed only when IsMain is true, meaning this instance created its own
      /// context.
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
      /// Resets every string field and creates a new workbook object for each run. Gx_err is
      /// cleared so that an earlier error code does not carry over.
      /// </summary>
      public override void initialize( )
      {
         GXt_char1 = "";
         AV10File = new GxFile(context.GetPhysicalPath());
         AV14Archivo = "";
         AV16EstadoDsc = "";
         AV18NomArch = "";
         GXKey = "";
         GXEncryptionTmp = "";
         AV8ExcelDocument = new GeneXus.Office.ExcelDocumentI();
         AV13Item = new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem(context);
         AV17WebSession = context.GetSession();
         context.Gx_err = 0;
      }

      private GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> AV9SDTPlanLicenciaGrid ;
      private short gxcookieaux ;
      /// <summary>
      /// AV11row is the sheet row currently being written, and AV15i is the 1-based position in the
      /// collection.
      /// </summary>
      private int AV11row ;
      private int AV12col ;
      private int AV15i ;
      private string GXt_char1 ;
      private string AV14Archivo ;
      private string AV16EstadoDsc ;
      private string AV18NomArch ;
      private string GXKey ;
      private string GXEncryptionTmp ;
      private GxFile AV10File ;
      private GeneXus.Office.ExcelDocumentI AV8ExcelDocument ;
      private SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem AV13Item ;
      private GeneXus.Http.IGxSession AV17WebSession ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
   }

}
