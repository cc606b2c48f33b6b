/*
 * Applies an SdtxlsFormato description to one cell of an Excel document. execute stores the
 * document, the format, the row and the column. executePrivate checks each format member in turn,
 * writes only the set ones to the single-cell range get_Cells(row, col, 1, 1), and finally runs
 * cleanup. The document is passed by ref and written back after the work. executeSubmit hands the
 * same document to a new instance that formats it on a pool thread.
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
   public class xlsformatear : GXProcedure
   {
      public xlsformatear( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "GenteagCarmine") ;
      }

      public xlsformatear( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// aP1_xlsFormato must not be null: executePrivate reads its members without a check and
      /// would throw before reaching cleanup.
      /// </summary>
      public void execute( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
                            SdtxlsFormato aP1_xlsFormato ,
                            int aP2_row ,
                            int aP3_col )
      {
         this.AV8ExcelDocument = aP0_ExcelDocument;
         this.AV9xlsFormato = aP1_xlsFormato;
         this.AV10row = aP2_row;
         this.AV11col = aP3_col;
         initialize();
         executePrivate();
         aP0_ExcelDocument=this.AV8ExcelDocument;
      }

      public void executeSubmit( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
                                  SdtxlsFormato aP1_xlsFormato ,
                                  int aP2_row ,
                                  int aP3_col )
      {
         xlsformatear objxlsformatear;
         objxlsformatear = new xlsformatear();
         objxlsformatear.AV8ExcelDocument = aP0_ExcelDocument;
         objxlsformatear.AV9xlsFormato = aP1_xlsFormato;
         objxlsformatear.AV10row = aP2_row;
         objxlsformatear.AV11col = aP3_col;
         objxlsformatear.context.SetSubmitInitialConfig(context);
         objxlsformatear.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objxlsformatear);
         // The ref argument is read from the new instance, which holds the same reference that was
         // passed in. The caller and the pool thread therefore share one document while formatting
         // may still be running.
         aP0_ExcelDocument=objxlsformatear.AV8ExcelDocument;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((xlsformatear)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // The three styles can only be switched on here. False skips the assignment, so a cell
         // that is already bold stays bold.
         if ( AV9xlsFormato.gxTpr_Bold )
         {
            // Each attribute asks get_Cells again for the same one-by-one range at the given row
            // and column.
            AV8ExcelDocument.get_Cells(AV10row, AV11col, 1, 1).Bold = 1;
         }
         if ( AV9xlsFormato.gxTpr_Italic )
         {
            AV8ExcelDocument.get_Cells(AV10row, AV11col, 1, 1).Italic = 1;
         }
         if ( AV9xlsFormato.gxTpr_Underline )
         {
            AV8ExcelDocument.get_Cells(AV10row, AV11col, 1, 1).Underline = 1;
         }
         // Size 0, the starting value, means no change, and a negative size is skipped as well.
         if ( AV9xlsFormato.gxTpr_Size > 0 )
         {
            AV8ExcelDocument.get_Cells(AV10row, AV11col, 1, 1).Size = AV9xlsFormato.gxTpr_Size;
         }
         // Color is compared with 0, not with > 0, so any other value, negative included, is
         // written.
         if ( AV9xlsFormato.gxTpr_Color != 0 )
         {
            AV8ExcelDocument.get_Cells(AV10row, AV11col, 1, 1).Color = AV9xlsFormato.gxTpr_Color;
         }
         // RTrim decides whether the text is blank and Trim gives the value written. For example,
         // "  Arial " is written as "Arial", while "   " trims to empty and is skipped.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9xlsFormato.gxTpr_Font)) )
         {
            AV8ExcelDocument.get_Cells(AV10row, AV11col, 1, 1).Font = StringUtil.Trim( AV9xlsFormato.gxTpr_Font);
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9xlsFormato.gxTpr_Format)) )
         {
            AV8ExcelDocument.get_Cells(AV10row, AV11col, 1, 1).NumberFormat = StringUtil.Trim( AV9xlsFormato.gxTpr_Format);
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

      /// <summary>
      /// Only resets the error code. The inputs are already stored when this runs, so it must not
      /// clear them.
      /// </summary>
      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private GeneXus.Office.ExcelDocumentI AV8ExcelDocument ;
      private SdtxlsFormato AV9xlsFormato ;
      private int AV10row ;
      private int AV11col ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
   }

}
