/*
 * Employee selection page and the helper that builds its SQL. The page reads four parameters,
 * lists rows of Funciona in name order ten per page, filtered by a name prefix and, when the
 * second parameter is "N", by status. Choosing a row returns the employee number and, as text, the
 * lowest FunAL found for it in CargosFu; Cancelar returns nothing. selfuncionario__default builds
 * the paged SELECT and the COUNT per call from the same filters, holds a fixed TOP 1 lookup, and
 * getResults copies each row into the one-slot buffers that initialize registers.
 */
using System;
using System.Text;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using System.Web.SessionState;
namespace GeneXus.Programs {
   public class selfuncionario : GXDataArea, IRequiresSessionState
   {
      public selfuncionario( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public selfuncionario( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public override void webExecute( )
      {
         initialize();
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         if ( ( StringUtil.StrCmp(context.GetRequestQueryString( ), "") != 0 ) && ( GxWebError == 0 ) )
         {
            GXDecQS = UriDecrypt64( context.GetRequestQueryString( ), GXKey);
            // The decrypted query string must end in a six-character checksum of the rest and
            // begin with the page name; otherwise the response is 403 and nothing else is written.
            if ( ( StringUtil.StrCmp(StringUtil.Right( GXDecQS, 6), Crypto.CheckSum( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), 6)) == 0 ) && ( StringUtil.StrCmp(StringUtil.Substring( GXDecQS, 1, StringUtil.Len( "selfuncionario.aspx")), "selfuncionario.aspx") == 0 ) )
            {
               SetQueryString( StringUtil.Right( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), (short)(StringUtil.Len( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)))-StringUtil.Len( "selfuncionario.aspx")))) ;
            }
            else
            {
               GxWebError = 1;
               context.HttpContext.Response.StatusCode = 403;
               context.WriteHtmlText( "<title>403 Forbidden</title>") ;
               context.WriteHtmlText( "<h1>403 Forbidden</h1>") ;
            }
         }
         // nGotPars stays zero in this class, so the four parameters are read on every request, in
         // this order; the employee number is parsed with '.' as decimal separator.
         if ( nGotPars == 0 )
         {
            AV5FunId = (int)(NumberUtil.Val( GetNextPar( ), "."));
            AV6Egresados = GetNextPar( );
            AV7FunApeNomF = GetNextPar( );
            AV8FunCarId = GetNextPar( );
         }
         if ( GxWebError == 0 )
         {
            EVT412( ) ;
            if ( ! GxWebStd.gx_redirect( context) )
            {
               WB410( ) ;
            }
         }
         cleanup();
      }

      /* The name filter and the page are posted; a row's button selects its employee, Cancel goes back */
      protected void EVT412( )
      {
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            sEvt = cgiGet( "_EventName");
            // Only the name filter is posted back; the second parameter keeps the value read from
            // the query string.
            AV7FunApeNomF = cgiGet( edtavFunapenomf_Internalname);
            GRID_nFirstRecordOnPage = (long)(NumberUtil.Val( cgiGet( "GRID_nFirstRecordOnPage"), "."));
            if ( StringUtil.StartsWith( sEvt, "E'SELECCIONAR'.") )
            {
               // The last four characters of the event, such as 0003 from E'SELECCIONAR'.0003,
               // name the row whose hidden FUNID_ field holds the employee number.
               sGXsfl_41_idx = StringUtil.Right( sEvt, 4);
               /* Execute user event: 'Seleccionar' */
               E11412 ();
            }
            else if ( StringUtil.StrCmp(sEvt, "ECANCEL.") == 0 )
            {
               /* Execute user event: Cancel */
               E12412 ();
            }
            else if ( StringUtil.StrCmp(sEvt, "EGRID_NEXTPAGE.") == 0 )
            {
               // One page forward: offset 10 becomes 20.
               GRID_nFirstRecordOnPage = (long)(GRID_nFirstRecordOnPage+subGrid_Rows);
            }
            else if ( StringUtil.StrCmp(sEvt, "EGRID_PREVPAGE.") == 0 )
            {
               // Moving back stops at zero: offset 20 becomes 10, offset 5 becomes 0.
               GRID_nFirstRecordOnPage = (long)(((GRID_nFirstRecordOnPage>=subGrid_Rows) ? GRID_nFirstRecordOnPage-subGrid_Rows : 0));
            }
            else
            {
               /* Refresh: the filter changed, the first page */
               GRID_nFirstRecordOnPage = 0;
            }
         }
      }

      protected void E11412( )
      {
         /* 'Seleccionar' Routine: the employee and the position of his first post */
         AV5FunId = (int)(NumberUtil.Val( cgiGet( "FUNID_"+sGXsfl_41_idx), "."));
         // Cleared first, so an employee without a row in CargosFu returns an empty string.
         AV8FunCarId = "";
         /* Using cursor H00414 */
         pr_default.execute(2, new Object[] {AV5FunId});
         // Cursor 2 reads at most one row, and its ORDER BY [FunId], [FunAL] makes that the lowest
         // FunAL for the employee.
         if ( pr_default.getStatus(2) != 101 )
         {
            A82FunAL = H00414_A82FunAL[0];
            // Formatted with four digits and no decimals, then trimmed: 12 becomes '12'.
            AV8FunCarId = StringUtil.Trim( StringUtil.Str( (decimal)(A82FunAL), 4, 0));
         }
         pr_default.close(2);
         // Values and names are paired by position: the employee number first, then the text just
         // built.
         context.setWebReturnParms(new Object[] {(int)AV5FunId,(string)AV8FunCarId});
         context.setWebReturnParmsMetadata(new Object[] {"AV5FunId","AV8FunCarId"});
         context.wjLocDisableFrm = 1;
         context.nUserReturn = 1;
      }

      protected void E12412( )
      {
         /* Cancel Routine */
         context.setWebReturnParms(new Object[] {});
         context.setWebReturnParmsMetadata(new Object[] {});
         context.wjLocDisableFrm = 1;
         context.nUserReturn = 1;
      }

      protected void WB410( )
      {
         GxWebStd.set_html_headers( context, 0, "", "");
         context.WriteHtmlText( "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Selección de funcionario</title></head><body>") ;
         context.WriteHtmlText( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" class=\"form-horizontal Form\">") ;
         GxWebStd.gx_label_ctrl( context, lblTitulo_Internalname, "Funcionarios", "TextBlock");
         context.WriteHtmlText( "<p>Apellido y nombre ") ;
         GxWebStd.gx_single_line_edit( context, edtavFunapenomf_Internalname, StringUtil.RTrim( AV7FunApeNomF), 35, 1, "Attribute", "");
         GxWebStd.gx_button_ctrl( context, bttBtn_refresh_Internalname, "Buscar", "EREFRESH.", 1, 1, "BtnRefresh");
         context.WriteHtmlText( "</p><table id=\"GRID\" class=\"Grid\"><tr><th>Número</th><th>Apellido y nombre</th><th></th></tr>") ;
         // Padding to 35 with '%' turns the filter into a prefix pattern that fills the
         // 35-character parameter: 'PEREZ' becomes 'PEREZ' followed by 30 '%'.
         lV7FunApeNomF = StringUtil.PadR( StringUtil.RTrim( AV7FunApeNomF), 35, "%");
         // Row numbers count from 1, so offset 10 asks for rows 11 to 20.
         GXPagingFrom2 = (int)(GRID_nFirstRecordOnPage+1);
         GXPagingTo2 = (int)(GRID_nFirstRecordOnPage+subGrid_Rows);
         // These four values arrive as dynConstraints 0 to 3 in
         // selfuncionario__default.getDynamicStatement, which uses the first two to choose the
         // conditions.
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV7FunApeNomF ,
                                              AV6Egresados ,
                                              A84FunApeNom ,
                                              A118FunActEgr } ,
                                              new int[]{
                                              }
         });
         /* Using cursor H00412 */
         pr_default.execute(0, new Object[] {lV7FunApeNomF, GXPagingFrom2, GXPagingTo2, GXPagingFrom2, GXPagingTo2});
         // Row numbers restart at 1 on every page, so a row suffix only applies to the page it was
         // written on.
         nGXsfl_41_idx = 0;
         while ( pr_default.getStatus(0) != 101 )
         {
            A81FunId = H00412_A81FunId[0];
            A84FunApeNom = H00412_A84FunApeNom[0];
            nGXsfl_41_idx = (int)(nGXsfl_41_idx+1);
            // Four digits, zero padded: row 7 gives 0007, used by both the hidden field and the
            // button event.
            sGXsfl_41_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_41_idx), 4, 0), 4, "0");
            // The employee number is stored per row so E11412 can read it back by row number on
            // the next POST.
            GxWebStd.gx_hidden_field( context, "FUNID_"+sGXsfl_41_idx, StringUtil.LTrimStr( (decimal)(A81FunId), 9, 0));
            context.WriteHtmlText( "<tr><td>"+StringUtil.LTrimStr( (decimal)(A81FunId), 9, 0)+"</td><td>"+System.Web.HttpUtility.HtmlEncode( StringUtil.RTrim( A84FunApeNom))+"</td><td>") ;
            GxWebStd.gx_button_ctrl( context, "BTNSELECCIONAR_"+sGXsfl_41_idx, "Seleccionar", "E'SELECCIONAR'."+sGXsfl_41_idx, 1, 1, "BtnSelect");
            context.WriteHtmlText( "</td></tr>") ;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         context.WriteHtmlText( "</table>") ;
         // The count uses the same conditions as the grid, so it matches the rows the pages are
         // cut from.
         pr_default.dynParam(1, new Object[]{ new Object[]{
                                              AV7FunApeNomF ,
                                              AV6Egresados ,
                                              A84FunApeNom ,
                                              A118FunActEgr } ,
                                              new int[]{
                                              }
         });
         /* Using cursor H00413 */
         pr_default.execute(1, new Object[] {lV7FunApeNomF});
         GRID_nRecordCount = H00413_AGRID_nRecordCount[0];
         pr_default.close(1);
         context.WriteHtmlText( "<p>") ;
         GxWebStd.gx_button_ctrl( context, bttBtn_prev_Internalname, "Anterior", "EGRID_PREVPAGE.", ((GRID_nFirstRecordOnPage>0) ? 1 : 0), 1, "BtnPrev");
         // Next is enabled while records remain beyond this page: offset 10, ten rows and 25
         // records gives 20 < 25, so it is on.
         GxWebStd.gx_button_ctrl( context, bttBtn_next_Internalname, "Siguiente", "EGRID_NEXTPAGE.", ((GRID_nFirstRecordOnPage+subGrid_Rows<GRID_nRecordCount) ? 1 : 0), 1, "BtnNext");
         GxWebStd.gx_button_ctrl( context, bttBtn_cancel_Internalname, "Cancelar", "ECANCEL.", 1, 1, "BtnCancel");
         context.WriteHtmlText( "</p>") ;
         // The offset goes into a hidden field so EVT412 can read it back on the next POST.
         GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrimStr( (decimal)(GRID_nFirstRecordOnPage), 15, 0));
         SendState();
         context.WriteHtmlText( "</form></body></html>") ;
      }

      public override void cleanup( )
      {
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
         AV6Egresados = "";
         AV7FunApeNomF = "";
         AV8FunCarId = "";
         lV7FunApeNomF = "";
         A84FunApeNom = "";
         A118FunActEgr = "";
         sGXsfl_41_idx = "0001";
         subGrid_Rows = 10;
         lblTitulo_Internalname = "TITULO";
         edtavFunapenomf_Internalname = "vFUNAPENOMF";
         bttBtn_refresh_Internalname = "BTN_REFRESH";
         bttBtn_prev_Internalname = "BTN_PREV";
         bttBtn_next_Internalname = "BTN_NEXT";
         bttBtn_cancel_Internalname = "BTN_CANCEL";
         // One slot per buffer; getResults writes element 0 of each, in the order they are listed
         // below.
         H00412_A81FunId = new int[1] ;
         H00412_A84FunApeNom = new string[] {""} ;
         H00413_AGRID_nRecordCount = new long[1] ;
         H00414_A82FunAL = new short[1] ;
         // Buffer groups are listed by cursor number: 0 for the grid, 1 for the count, 2 for the
         // FunAL lookup.
         pr_default = new DataStoreProvider(context, new selfuncionario__default(),
            new Object[][] {
                new Object[] {
               H00412_A81FunId, H00412_A84FunApeNom
               }
               , new Object[] {
               H00413_AGRID_nRecordCount
               }
               , new Object[] {
               H00414_A82FunAL
               }
            }
         );
      }

      private short GxWebError ;
      private short nGotPars ;
      private short A82FunAL ;
      private int AV5FunId ;
      private int A81FunId ;
      private int subGrid_Rows ;
      private int nGXsfl_41_idx ;
      private int GXPagingFrom2 ;
      private int GXPagingTo2 ;
      private long GRID_nFirstRecordOnPage ;
      private long GRID_nRecordCount ;
      private string GXKey ;
      private string GXDecQS ;
      private string sEvt ;
      private string sGXsfl_41_idx ;
      private string AV6Egresados ;
      private string AV7FunApeNomF ;
      private string AV8FunCarId ;
      private string lV7FunApeNomF ;
      private string A84FunApeNom ;
      private string A118FunActEgr ;
      private string lblTitulo_Internalname ;
      private string edtavFunapenomf_Internalname ;
      private string bttBtn_refresh_Internalname ;
      private string bttBtn_prev_Internalname ;
      private string bttBtn_next_Internalname ;
      private string bttBtn_cancel_Internalname ;
      private IDataStoreProvider pr_default ;
      private int[] H00412_A81FunId ;
      private string[] H00412_A84FunApeNom ;
      private long[] H00413_AGRID_nRecordCount ;
      private short[] H00414_A82FunAL ;
   }

   /// <summary>
   /// Supplies the SQL text, parameter definitions and result mapping for the page's three cursors;
   /// the cursor numbers here are the ones passed to pr_default.execute.
   /// </summary>
   public class selfuncionario__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         // The definitions are built once, then wrapped in one ForEachCursor each, in index order.
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
       };
      }

      public override Object[] getDynamicStatement( int cursor ,
                                                    IGxContext context ,
                                                    Object[] dynConstraints )
      {
         // Only cursors 0 and 1 have text built at run time; any other cursor falls through to the
         // base class.
         switch ( cursor )
         {
               case 0 :
                     return conditional_H00412(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] );
               case 1 :
                     return conditional_H00413(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      /// <summary>
      /// Builds the grid query: filters Funciona, numbers the rows in name order and keeps one page
      /// of them.
      /// </summary>
      protected Object[] conditional_H00412( IGxContext context ,
                                             string AV7FunApeNomF ,
                                             string AV6Egresados ,
                                             string A84FunApeNom ,
                                             string A118FunActEgr )
      {
         StringBuilder sWhereString = new StringBuilder();
         string scmdbuf;
         // One flag per parameter of prmH00412, five in all.
         short[] GXv_int1 = new short[5];
         Object[] GXv_Object2 = new Object[2];
         // ROW_NUMBER over name order numbers the filtered rows so the outer query can cut out one
         // page; WITH (NOLOCK) reads without waiting for row locks.
         scmdbuf = "SELECT * FROM (SELECT " + " [FunId], [FunApeNom]" + ", ROW_NUMBER() OVER (" + " ORDER BY [FunApeNom]" + " ) AS GX_ROW_NUMBER" + " FROM [Funciona] WITH (NOLOCK)";
         if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV7FunApeNomF))) )
         {
            // The '%'-padded value makes this a prefix match: 'PEREZ' matches every name starting
            // with PEREZ.
            AddWhere(sWhereString, "([FunApeNom] like @lV7FunApeNomF)");
         }
         else
         {
            // The flag for the first parameter is set exactly when its placeholder is left out of
            // the text.
            GXv_int1[0] = 1;
         }
         // Only the value "N" adds the status condition, keeping rows whose [FunActEgr] is 'A';
         // any other value, empty included, lists all rows.
         if ( StringUtil.StrCmp(AV6Egresados, "N") == 0 )
         {
            AddWhere(sWhereString, "([FunActEgr] = 'A')");
         }
         // Rows From to To are kept: From 11, To 20 gives the second page. A To below From lifts
         // the upper bound to the largest bigint, which the page never sends since it passes To =
         // From + 9.
         scmdbuf = scmdbuf + sWhereString + ") AS GX_CTE WHERE GX_ROW_NUMBER >= @GXPagingFrom2 AND GX_ROW_NUMBER <= (CASE WHEN (@GXPagingTo2 < @GXPagingFrom2) THEN CAST(0x7FFFFFFFFFFFFFFF AS bigint) ELSE @GXPagingTo2 END)";
         // FAST 10 is a SQL Server hint to favour returning the first ten rows quickly.
         scmdbuf = scmdbuf + " OPTION (FAST 10)";
         GXv_Object2[0] = scmdbuf;
         // The statement text and its flag array go back as a pair.
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2 ;
      }

      /// <summary>
      /// Counts the rows the grid query pages through: the same two conditions, with no row
      /// numbering or paging.
      /// </summary>
      protected Object[] conditional_H00413( IGxContext context ,
                                             string AV7FunApeNomF ,
                                             string AV6Egresados ,
                                             string A84FunApeNom ,
                                             string A118FunActEgr )
      {
         StringBuilder sWhereString = new StringBuilder();
         string scmdbuf;
         short[] GXv_int3 = new short[1];
         Object[] GXv_Object4 = new Object[2];
         scmdbuf = "SELECT COUNT(*) FROM [Funciona] WITH (NOLOCK)";
         if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV7FunApeNomF))) )
         {
            AddWhere(sWhereString, "([FunApeNom] like @lV7FunApeNomF)");
         }
         else
         {
            // Flagged exactly when the name placeholder is left out, as in the grid query.
            GXv_int3[0] = 1;
         }
         if ( StringUtil.StrCmp(AV6Egresados, "N") == 0 )
         {
            AddWhere(sWhereString, "([FunActEgr] = 'A')");
         }
         scmdbuf = scmdbuf + sWhereString;
         GXv_Object4[0] = scmdbuf;
         GXv_Object4[1] = GXv_int3;
         return GXv_Object4 ;
      }

      /// <summary>
      /// Static, so the definitions are shared by every instance once built.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // Built lazily on the first call to getCursors.
         if ( def == null )
         {
            Object[] prmH00414;
            prmH00414 = new Object[] {
            new ParDef("@AV5FunId",GXType.Int32,9,0)
            };
            Object[] prmH00412;
            // Parameters follow the order their placeholders appear in the grid text: the pattern,
            // then From and To twice, since each paging name occurs twice there.
            prmH00412 = new Object[] {
            new ParDef("@lV7FunApeNomF",GXType.NChar,35,0) ,
            new ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
            new ParDef("@GXPagingTo2",GXType.Int32,9,0) ,
            new ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
            new ParDef("@GXPagingTo2",GXType.Int32,9,0)
            };
            Object[] prmH00413;
            prmH00413 = new Object[] {
            new ParDef("@lV7FunApeNomF",GXType.NChar,35,0)
            };
            // The first two definitions hold scmdbuf in place of SQL, since their text comes from
            // getDynamicStatement; H00414 carries fixed SQL.
            def= new CursorDef[] {
                new CursorDef("H00412", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00412,10, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("H00413", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00413,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("H00414", "SELECT TOP 1 [FunAL] FROM [CargosFu] WITH (NOLOCK) WHERE [FunId] = @AV5FunId ORDER BY [FunId], [FunAL] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00414,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      /// <summary>
      /// Copies the current row into slot 0 of the buffers registered for that cursor in
      /// selfuncionario.initialize; column numbers are 1-based.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Employee number, then the name read at 35 characters, the same width as the name
               // filter parameter.
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 35);
                  return;
               // The single COUNT(*) value.
               case 1 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  return;
               // The FunAL value of the TOP 1 lookup.
               case 2 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  return;
         }
      }

   }

}
