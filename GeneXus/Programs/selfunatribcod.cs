/*
 * Paged selection list of codes with their descriptions, read by cursors that take the A1205FunAId
 * passed as first parameter, ten rows per page, with filters on code and description. webExecute
 * checks the encrypted query string, reads two parameters, handles the posted event in EVT422 and,
 * unless that event redirects, writes the page in WB420. A row's Seleccionar button returns
 * A1205FunAId and that row's code to the caller, and Cancelar returns nothing. The filters and the
 * page offset travel through the posted form between requests.
 */
using System;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using System.Web.SessionState;
namespace GeneXus.Programs {
   public class selfunatribcod : GXDataArea, IRequiresSessionState
   {
      public selfunatribcod( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public selfunatribcod( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public override void webExecute( )
      {
         initialize();
         // The key from the session cookie decrypts the query string, which must end in a
         // six-character checksum and begin with the page name; otherwise the response is 403.
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         if ( ( StringUtil.StrCmp(context.GetRequestQueryString( ), "") != 0 ) && ( GxWebError == 0 ) )
         {
            GXDecQS = UriDecrypt64( context.GetRequestQueryString( ), GXKey);
            if ( ( StringUtil.StrCmp(StringUtil.Right( GXDecQS, 6), Crypto.CheckSum( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), 6)) == 0 ) && ( StringUtil.StrCmp(StringUtil.Substring( GXDecQS, 1, StringUtil.Len( "selfunatribcod.aspx")), "selfunatribcod.aspx") == 0 ) )
            {
               // Keeps only the text between the page name and the checksum as the parameters.
               SetQueryString( StringUtil.Right( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), (short)(StringUtil.Len( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)))-StringUtil.Len( "selfunatribcod.aspx")))) ;
            }
            else
            {
               GxWebError = 1;
               context.HttpContext.Response.StatusCode = 403;
               context.WriteHtmlText( "<title>403 Forbidden</title>") ;
               context.WriteHtmlText( "<h1>403 Forbidden</h1>") ;
            }
         }
         // nGotPars is never set here, so both parameters are read on each request; the id is
         // parsed with '.' as decimal separator and cast to short.
         if ( nGotPars == 0 )
         {
            A1205FunAId = (short)(NumberUtil.Val( GetNextPar( ), "."));
            AV6pAtrCCod = GetNextPar( );
         }
         if ( GxWebError == 0 )
         {
            EVT422( ) ;
            if ( ! GxWebStd.gx_redirect( context) )
            {
               WB420( ) ;
            }
         }
         cleanup();
      }

      /* The filters and the page are posted; a row's button selects its value, Cancel goes back */
      protected void EVT422( )
      {
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            sEvt = cgiGet( "_EventName");
            // Filters and offset are read back from the posted form before the event is handled,
            // so paging keeps the current filters.
            AV7AtrCCodF = cgiGet( edtavAtrccodf_Internalname);
            AV9AtrCDesF = cgiGet( edtavAtrcdesf_Internalname);
            GRID_nFirstRecordOnPage = (long)(NumberUtil.Val( cgiGet( "GRID_nFirstRecordOnPage"), "."));
            if ( StringUtil.StartsWith( sEvt, "E'SELECCIONAR'.") )
            {
               // Row buttons post E'SELECCIONAR'. plus the four-digit row number, as
               // E'SELECCIONAR'.0003, so the last four characters name the row.
               sGXsfl_42_idx = StringUtil.Right( sEvt, 4);
               /* Execute user event: 'Seleccionar' */
               E11422 ();
            }
            else if ( StringUtil.StrCmp(sEvt, "ECANCEL.") == 0 )
            {
               /* Execute user event: Cancel */
               E12422 ();
            }
            else if ( StringUtil.StrCmp(sEvt, "EGRID_NEXTPAGE.") == 0 )
            {
               // Moves one page forward: offset 0 becomes 10 with ten rows per page.
               GRID_nFirstRecordOnPage = (long)(GRID_nFirstRecordOnPage+subGrid_Rows);
            }
            else if ( StringUtil.StrCmp(sEvt, "EGRID_PREVPAGE.") == 0 )
            {
               // Moving back never goes below zero: offset 20 becomes 10, offset 5 becomes 0.
               GRID_nFirstRecordOnPage = (long)(((GRID_nFirstRecordOnPage>=subGrid_Rows) ? GRID_nFirstRecordOnPage-subGrid_Rows : 0));
            }
            else
            {
               /* Refresh: the filters changed, the first page */
               GRID_nFirstRecordOnPage = 0;
            }
         }
      }

      protected void E11422( )
      {
         /* 'Seleccionar' Routine */
         AV6pAtrCCod = cgiGet( "ATRCCOD_"+sGXsfl_42_idx);
         // Values and names are paired by position: A1205FunAId first, then the code read from the
         // hidden ATRCCOD_ field of the chosen row.
         context.setWebReturnParms(new Object[] {(short)A1205FunAId,(string)AV6pAtrCCod});
         context.setWebReturnParmsMetadata(new Object[] {"A1205FunAId","AV6pAtrCCod"});
         context.wjLocDisableFrm = 1;
         context.nUserReturn = 1;
      }

      protected void E12422( )
      {
         /* Cancel Routine */
         context.setWebReturnParms(new Object[] {});
         // Empty value and name arrays give the caller nothing back.
         context.setWebReturnParmsMetadata(new Object[] {});
         context.wjLocDisableFrm = 1;
         context.nUserReturn = 1;
      }

      protected void WB420( )
      {
         /* Using cursor H00424 */
         pr_default.execute(2, new Object[] {A1205FunAId});
         // The title comes from cursor 2; when no row is read, status 101, the description keeps
         // the empty value from initialize and the title is empty.
         if ( pr_default.getStatus(2) != 101 )
         {
            A1215FunADescri = H00424_A1215FunADescri[0];
         }
         pr_default.close(2);
         GxWebStd.set_html_headers( context, 0, "", "");
         context.WriteHtmlText( "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Selección de "+System.Web.HttpUtility.HtmlEncode( StringUtil.Trim( A1215FunADescri))+"</title></head><body>") ;
         context.WriteHtmlText( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" class=\"form-horizontal Form\">") ;
         GxWebStd.gx_label_ctrl( context, lblTitulo_Internalname, StringUtil.Trim( A1215FunADescri), "TextBlock");
         context.WriteHtmlText( "<p>Código ") ;
         GxWebStd.gx_single_line_edit( context, edtavAtrccodf_Internalname, StringUtil.RTrim( AV7AtrCCodF), 20, 1, "Attribute", "");
         context.WriteHtmlText( " Descripción ") ;
         GxWebStd.gx_single_line_edit( context, edtavAtrcdesf_Internalname, StringUtil.RTrim( AV9AtrCDesF), 30, 1, "Attribute", "");
         GxWebStd.gx_button_ctrl( context, bttBtn_refresh_Internalname, "Buscar", "EREFRESH.", 1, 1, "BtnRefresh");
         context.WriteHtmlText( "</p><table id=\"GRID\" class=\"Grid\"><tr><th>Código</th><th>Descripción</th><th></th></tr>") ;
         // The description filter becomes a contains pattern: 'rojo' gives '%rojo' here and
         // '%rojo%' in lV8AtrCDesB, the value the cursors receive.
         AV8AtrCDesB = "%" + StringUtil.Trim( AV9AtrCDesF);
         lV8AtrCDesB = StringUtil.RTrim( AV8AtrCDesB) + "%";
         // Cursor rows count from 1, so offset 20 with ten rows per page asks for rows 21 to 30.
         GXPagingFrom2 = (int)(GRID_nFirstRecordOnPage+1);
         GXPagingTo2 = (int)(GRID_nFirstRecordOnPage+subGrid_Rows);
         // These values are handed, in this order, to the statement builder for cursor 0 before it
         // runs.
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV7AtrCCodF ,
                                              AV9AtrCDesF ,
                                              A1293AtrCCod ,
                                              A1294AtrCDes ,
                                              AV8AtrCDesB ,
                                              A1205FunAId } ,
                                              new int[]{
                                              3
                                              }
         });
         /* Using cursor H00422 */
         pr_default.execute(0, new Object[] {A1205FunAId, AV7AtrCCodF, lV8AtrCDesB, GXPagingFrom2, GXPagingTo2, GXPagingFrom2, GXPagingTo2});
         // Row numbers restart at 1 on every page, so a row suffix only means something for the
         // page it was written on.
         nGXsfl_42_idx = 0;
         // Reads rows until the status is 101, which the code treats as no further row.
         while ( pr_default.getStatus(0) != 101 )
         {
            A1294AtrCDes = H00422_A1294AtrCDes[0];
            A1293AtrCCod = H00422_A1293AtrCCod[0];
            nGXsfl_42_idx = (int)(nGXsfl_42_idx+1);
            // Four digits, zero padded: row 3 gives 0003, the suffix both the hidden field and the
            // button event carry.
            sGXsfl_42_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_42_idx), 4, 0), 4, "0");
            // The code is stored per row so E11422 can read it back by row number on the next
            // POST.
            GxWebStd.gx_hidden_field( context, "ATRCCOD_"+sGXsfl_42_idx, StringUtil.RTrim( A1293AtrCCod));
            context.WriteHtmlText( "<tr><td>"+System.Web.HttpUtility.HtmlEncode( StringUtil.RTrim( A1293AtrCCod))+"</td><td>"+System.Web.HttpUtility.HtmlEncode( StringUtil.RTrim( A1294AtrCDes))+"</td><td>") ;
            GxWebStd.gx_button_ctrl( context, "BTNSELECCIONAR_"+sGXsfl_42_idx, "Seleccionar", "E'SELECCIONAR'."+sGXsfl_42_idx, 1, 1, "BtnSelect");
            context.WriteHtmlText( "</td></tr>") ;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         context.WriteHtmlText( "</table>") ;
         // The count runs with the same filters and parameters as the grid, without the paging
         // values, so it counts the rows the pages are cut from.
         pr_default.dynParam(1, new Object[]{ new Object[]{
                                              AV7AtrCCodF ,
                                              AV9AtrCDesF ,
                                              A1293AtrCCod ,
                                              A1294AtrCDes ,
                                              AV8AtrCDesB ,
                                              A1205FunAId } ,
                                              new int[]{
                                              3
                                              }
         });
         /* Using cursor H00423 */
         pr_default.execute(1, new Object[] {A1205FunAId, AV7AtrCCodF, lV8AtrCDesB});
         GRID_nRecordCount = H00423_AGRID_nRecordCount[0];
         pr_default.close(1);
         context.WriteHtmlText( "<p>") ;
         // Previous is enabled only past the first page, Next only while records remain: offset
         // 20, ten rows and 30 records gives 30 < 30, so Next is off.
         GxWebStd.gx_button_ctrl( context, bttBtn_prev_Internalname, "Anterior", "EGRID_PREVPAGE.", ((GRID_nFirstRecordOnPage>0) ? 1 : 0), 1, "BtnPrev");
         GxWebStd.gx_button_ctrl( context, bttBtn_next_Internalname, "Siguiente", "EGRID_NEXTPAGE.", ((GRID_nFirstRecordOnPage+subGrid_Rows<GRID_nRecordCount) ? 1 : 0), 1, "BtnNext");
         GxWebStd.gx_button_ctrl( context, bttBtn_cancel_Internalname, "Cancelar", "ECANCEL.", 1, 1, "BtnCancel");
         context.WriteHtmlText( "</p>") ;
         // The offset goes into a hidden field so EVT422 can read it back on the next POST.
         GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrimStr( (decimal)(GRID_nFirstRecordOnPage), 15, 0));
         SendState();
         context.WriteHtmlText( "</form></body></html>") ;
      }

      public override void cleanup( )
      {
         // Connections are closed only by an instance that created its own context.
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         GXKey = "";
         GXDecQS = "";
         sEvt = "";
         AV6pAtrCCod = "";
         AV7AtrCCodF = "";
         AV9AtrCDesF = "";
         AV8AtrCDesB = "";
         lV8AtrCDesB = "";
         A1293AtrCCod = "";
         A1294AtrCDes = "";
         A1215FunADescri = "";
         // The row suffix starts at 0001, and ten rows make a page.
         sGXsfl_42_idx = "0001";
         subGrid_Rows = 10;
         lblTitulo_Internalname = "TITULO";
         edtavAtrccodf_Internalname = "vATRCCODF";
         edtavAtrcdesf_Internalname = "vATRCDESF";
         bttBtn_refresh_Internalname = "BTN_REFRESH";
         bttBtn_prev_Internalname = "BTN_PREV";
         bttBtn_next_Internalname = "BTN_NEXT";
         bttBtn_cancel_Internalname = "BTN_CANCEL";
         // Each buffer has a single slot, and every cursor read overwrites element 0, so each row
         // is copied into fields before the next readNext.
         H00422_A1205FunAId = new short[1] ;
         H00422_A1215FunADescri = new string[] {""} ;
         H00422_A1294AtrCDes = new string[] {""} ;
         H00422_n1294AtrCDes = new bool[] {false} ;
         H00422_A1293AtrCCod = new string[] {""} ;
         H00423_AGRID_nRecordCount = new long[1] ;
         H00424_A1215FunADescri = new string[] {""} ;
         // Buffer groups are listed by cursor number, the same numbers passed to execute: 0 for
         // the grid, 1 for the count, 2 for the title.
         pr_default = new DataStoreProvider(context, new selfunatribcod__default(),
            new Object[][] {
                new Object[] {
               H00422_A1205FunAId, H00422_A1215FunADescri, H00422_A1294AtrCDes, H00422_n1294AtrCDes, H00422_A1293AtrCCod
               }
               , new Object[] {
               H00423_AGRID_nRecordCount
               }
               , new Object[] {
               H00424_A1215FunADescri
               }
            }
         );
      }

      private short GxWebError ;
      private short nGotPars ;
      private short A1205FunAId ;
      private int subGrid_Rows ;
      private int nGXsfl_42_idx ;
      private int GXPagingFrom2 ;
      private int GXPagingTo2 ;
      private long GRID_nFirstRecordOnPage ;
      private long GRID_nRecordCount ;
      private string GXKey ;
      private string GXDecQS ;
      private string sEvt ;
      private string sGXsfl_42_idx ;
      private string AV6pAtrCCod ;
      private string AV7AtrCCodF ;
      private string AV9AtrCDesF ;
      private string AV8AtrCDesB ;
      private string lV8AtrCDesB ;
      private string A1293AtrCCod ;
      private string A1294AtrCDes ;
      private string A1215FunADescri ;
      private string lblTitulo_Internalname ;
      private string edtavAtrccodf_Internalname ;
      private string edtavAtrcdesf_Internalname ;
      private string bttBtn_refresh_Internalname ;
      private string bttBtn_prev_Internalname ;
      private string bttBtn_next_Internalname ;
      private string bttBtn_cancel_Internalname ;
      private IDataStoreProvider pr_default ;
      private short[] H00422_A1205FunAId ;
      private string[] H00422_A1215FunADescri ;
      private string[] H00422_A1294AtrCDes ;
      private bool[] H00422_n1294AtrCDes ;
      private string[] H00422_A1293AtrCCod ;
      private long[] H00423_AGRID_nRecordCount ;
      private string[] H00424_A1215FunADescri ;
   }

}
