using System;
using System.Text;
using System.Threading;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using GeneXus.Printer;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class aplanlicenciaimpreso : GXWebReport, IRequiresSessionState
   {
      public override void webExecute( )
      {
         context.SetDefaultTheme("FennovanCarmine");
         initialize();
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            GxWebError = 1;
            context.HttpContext.Response.StatusDescription = 403.ToString();
            context.HttpContext.Response.StatusCode = 403;
            context.WriteHtmlText( "<title>403 Forbidden</title>") ;
            context.WriteHtmlText( "<h1>403 Forbidden</h1>") ;
            context.WriteHtmlText( "<p /><hr />") ;
            GXUtil.WriteLog("send_http_error_code " + 403.ToString());
         }
         if ( ( StringUtil.StrCmp(context.GetRequestQueryString( ), "") != 0 ) && ( GxWebError == 0 ) )
         {
            GXDecQS = UriDecrypt64( context.GetRequestQueryString( ), GXKey);
            if ( ( StringUtil.StrCmp(StringUtil.Right( GXDecQS, 6), Crypto.CheckSum( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), 6)) == 0 ) && ( StringUtil.StrCmp(StringUtil.Substring( GXDecQS, 1, StringUtil.Len( "aplanlicenciaimpreso.aspx")), "aplanlicenciaimpreso.aspx") == 0 ) )
            {
               SetQueryString( StringUtil.Right( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)), (short)(StringUtil.Len( StringUtil.Left( GXDecQS, (short)(StringUtil.Len( GXDecQS)-6)))-StringUtil.Len( "aplanlicenciaimpreso.aspx")))) ;
            }
            else
            {
               GxWebError = 1;
               context.HttpContext.Response.StatusDescription = 403.ToString();
               context.HttpContext.Response.StatusCode = 403;
               context.WriteHtmlText( "<title>403 Forbidden</title>") ;
               context.WriteHtmlText( "<h1>403 Forbidden</h1>") ;
               context.WriteHtmlText( "<p /><hr />") ;
               GXUtil.WriteLog("send_http_error_code " + 403.ToString());
            }
         }
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetFirstPar( "anio");
            if ( ! entryPointCalled )
            {
               AV2anio = (short)(NumberUtil.Val( gxfirstwebparm, "."));
               AV3grupoLicencia = GetPar( "grupoLicencia");
               AV4PLiFecInicioF = context.localUtil.ParseDateParm( GetPar( "PLiFecInicioF"));
               AV5PLiFecFinF = context.localUtil.ParseDateParm( GetPar( "PLiFecFinF"));
               AV6PLiAceptada = GetPar( "PLiAceptada");
               AV7TLicId = GetPar( "TLicId");
               AV8PLiEstado = GetPar( "PLiEstado");
            }
         }
         if ( GxWebError == 0 )
         {
            GxPrintReport( 2, executePrivate) ;
         }
         cleanup();
      }

      public aplanlicenciaimpreso( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public aplanlicenciaimpreso( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( short aP0_anio ,
                           string aP1_grupoLicencia ,
                           DateTime aP2_PLiFecInicioF ,
                           DateTime aP3_PLiFecFinF ,
                           string aP4_PLiAceptada ,
                           string aP5_TLicId ,
                           string aP6_PLiEstado )
      {
         this.AV2anio = aP0_anio;
         this.AV3grupoLicencia = aP1_grupoLicencia;
         this.AV4PLiFecInicioF = aP2_PLiFecInicioF;
         this.AV5PLiFecFinF = aP3_PLiFecFinF;
         this.AV6PLiAceptada = aP4_PLiAceptada;
         this.AV7TLicId = aP5_TLicId;
         this.AV8PLiEstado = aP6_PLiEstado;
         initialize();
         GxPrintReport( 2, executePrivate) ;
      }

      void executePrivate( )
      {
         AV9Cantidad = 0;
         AV10Dias = 0;
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV4PLiFecInicioF ,
                                              AV5PLiFecFinF ,
                                              AV6PLiAceptada ,
                                              AV7TLicId ,
                                              AV8PLiEstado ,
                                              A1302PLiFecInic ,
                                              A1303PLiFecFin ,
                                              A1306PLiAceptad ,
                                              A1300TLicId ,
                                              A1305PLiEstado ,
                                              AV2anio ,
                                              A1348PLiAnioGoz } ,
                                              new int[]{
                                              8, 8, 10, 10, 10, 8, 8, 10, 10, 10, 2, 2
                                              }
         });
         /* Using cursor P00A12 */
         pr_default.execute(0, new Object[] {AV2anio, AV4PLiFecInicioF, AV5PLiFecFinF, AV6PLiAceptada, AV7TLicId, AV8PLiEstado});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1299PLiCorrel = P00A12_A1299PLiCorrel[0];
            A81FunId = P00A12_A81FunId[0];
            A84FunApeNom = P00A12_A84FunApeNom[0];
            A1300TLicId = P00A12_A1300TLicId[0];
            A1309TLicDes = P00A12_A1309TLicDes[0];
            A1302PLiFecInic = P00A12_A1302PLiFecInic[0];
            A1303PLiFecFin = P00A12_A1303PLiFecFin[0];
            A1301PLiDias = P00A12_A1301PLiDias[0];
            A1305PLiEstado = P00A12_A1305PLiEstado[0];
            A1306PLiAceptad = P00A12_A1306PLiAceptad[0];
            A1348PLiAnioGoz = P00A12_A1348PLiAnioGoz[0];
            AV9Cantidad = (int)(AV9Cantidad+1);
            AV10Dias = (int)(AV10Dias+A1301PLiDias);
            H340( false, 16) ;
            getPrinter().GxAttris("Arial", 8, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
            getPrinter().GxDrawText(StringUtil.Trim( StringUtil.Str( (decimal)(A81FunId), 9, 0))+" "+StringUtil.RTrim( A84FunApeNom), 30, Gx_line+0, 330, Gx_line+15, 0, 0, 0, 0) ;
            getPrinter().GxDrawText(StringUtil.RTrim( A1300TLicId)+" "+StringUtil.RTrim( A1309TLicDes), 340, Gx_line+0, 600, Gx_line+15, 0, 0, 0, 0) ;
            getPrinter().GxDrawText(context.localUtil.DToC( A1302PLiFecInic, 2, "/"), 610, Gx_line+0, 690, Gx_line+15, 0, 0, 0, 0) ;
            getPrinter().GxDrawText(context.localUtil.DToC( A1303PLiFecFin, 2, "/"), 700, Gx_line+0, 780, Gx_line+15, 0, 0, 0, 0) ;
            getPrinter().GxDrawText(StringUtil.Trim( StringUtil.Str( (decimal)(A1301PLiDias), 4, 0)), 790, Gx_line+0, 840, Gx_line+15, 2, 0, 0, 0) ;
            getPrinter().GxDrawText(StringUtil.RTrim( A1305PLiEstado), 860, Gx_line+0, 920, Gx_line+15, 0, 0, 0, 0) ;
            getPrinter().GxDrawText(StringUtil.RTrim( A1306PLiAceptad), 930, Gx_line+0, 1000, Gx_line+15, 0, 0, 0, 0) ;
            Gx_OldLine = Gx_line;
            Gx_line = (int)(Gx_line+16);
            pr_default.readNext(0);
         }
         pr_default.close(0);
         H340( false, 30) ;
         getPrinter().GxDrawLine(30, Gx_line+2, 1020, Gx_line+2, 1, 0, 0, 0) ;
         getPrinter().GxAttris("Arial", 9, true, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
         getPrinter().GxDrawText("Licencias "+StringUtil.Trim( StringUtil.Str( (decimal)(AV9Cantidad), 6, 0))+"   Días "+StringUtil.Trim( StringUtil.Str( (decimal)(AV10Dias), 8, 0)), 30, Gx_line+8, 600, Gx_line+23, 0, 0, 0, 0) ;
         Gx_OldLine = Gx_line;
         Gx_line = (int)(Gx_line+30);
         /* Print footer for last page */
         ToSkip = (int)(P_lines+1);
         H340( true, 0) ;
      }

      protected void H340( bool bFoot ,
                           int Inc )
      {
         if ( GxSkipLines( bFoot, Inc) )
         {
            /* Print headers */
            getPrinter().GxAttris("Arial", 11, true, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
            getPrinter().GxDrawText("PLAN DE LICENCIAS "+StringUtil.Trim( StringUtil.Str( (decimal)(AV2anio), 4, 0)), 30, Gx_line+0, 1020, Gx_line+18, 1, 0, 0, 0) ;
            getPrinter().GxAttris("Arial", 8, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
            getPrinter().GxDrawText("Grupo "+StringUtil.RTrim( AV3grupoLicencia)+"  Licencia "+StringUtil.RTrim( AV7TLicId)+"  Estado "+StringUtil.RTrim( AV8PLiEstado)+"  Aceptada "+StringUtil.RTrim( AV6PLiAceptada)+"  Desde "+context.localUtil.DToC( AV4PLiFecInicioF, 2, "/")+"  Hasta "+context.localUtil.DToC( AV5PLiFecFinF, 2, "/")+"  Página "+StringUtil.Trim( StringUtil.Str( (decimal)(Gx_page), 6, 0)), 30, Gx_line+22, 1020, Gx_line+36, 0, 0, 0, 0) ;
            getPrinter().GxAttris("Arial", 8, true, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255) ;
            getPrinter().GxDrawText("Funcionario", 30, Gx_line+44, 330, Gx_line+59, 0, 0, 0, 0) ;
            getPrinter().GxDrawText("Licencia", 340, Gx_line+44, 600, Gx_line+59, 0, 0, 0, 0) ;
            getPrinter().GxDrawText("Inicio", 610, Gx_line+44, 690, Gx_line+59, 0, 0, 0, 0) ;
            getPrinter().GxDrawText("Fin", 700, Gx_line+44, 780, Gx_line+59, 0, 0, 0, 0) ;
            getPrinter().GxDrawText("Días", 790, Gx_line+44, 840, Gx_line+59, 2, 0, 0, 0) ;
            getPrinter().GxDrawText("Estado", 860, Gx_line+44, 920, Gx_line+59, 0, 0, 0, 0) ;
            getPrinter().GxDrawText("Aceptada", 930, Gx_line+44, 1000, Gx_line+59, 0, 0, 0, 0) ;
            getPrinter().GxDrawLine(30, Gx_line+62, 1020, Gx_line+62, 1, 0, 0, 0) ;
            Gx_line = (int)(Gx_line+66);
         }
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         base.cleanup();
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
         GXKey = "";
         GXDecQS = "";
         gxfirstwebparm = "";
         scmdbuf = "";
         A1302PLiFecInic = DateTime.MinValue;
         A1303PLiFecFin = DateTime.MinValue;
         A1306PLiAceptad = "";
         A1300TLicId = "";
         A1305PLiEstado = "";
         A84FunApeNom = "";
         A1309TLicDes = "";
         P00A12_A1299PLiCorrel = new long[1] ;
         P00A12_A81FunId = new int[1] ;
         P00A12_A84FunApeNom = new string[] {""} ;
         P00A12_A1300TLicId = new string[] {""} ;
         P00A12_A1309TLicDes = new string[] {""} ;
         P00A12_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
         P00A12_A1303PLiFecFin = new DateTime[] {DateTime.MinValue} ;
         P00A12_A1301PLiDias = new short[1] ;
         P00A12_A1305PLiEstado = new string[] {""} ;
         P00A12_A1306PLiAceptad = new string[] {""} ;
         P00A12_A1348PLiAnioGoz = new short[1] ;
         pr_default = new DataStoreProvider(context, new aplanlicenciaimpreso__default(),
            new Object[][] {
                new Object[] {
               P00A12_A1299PLiCorrel, P00A12_A81FunId, P00A12_A84FunApeNom, P00A12_A1300TLicId, P00A12_A1309TLicDes, P00A12_A1302PLiFecInic, P00A12_A1303PLiFecFin, P00A12_A1301PLiDias, P00A12_A1305PLiEstado, P00A12_A1306PLiAceptad,
               P00A12_A1348PLiAnioGoz
               }
            }
         );
         /* GeneXus formulas. */
         Gx_line = 0;
         context.Gx_err = 0;
      }

      private short GxWebError ;
      private short nGotPars ;
      private short AV2anio ;
      private short A1301PLiDias ;
      private short A1348PLiAnioGoz ;
      private int AV9Cantidad ;
      private int AV10Dias ;
      private int A81FunId ;
      private long A1299PLiCorrel ;
      private string GXKey ;
      private string GXDecQS ;
      private string gxfirstwebparm ;
      private string AV3grupoLicencia ;
      private string AV6PLiAceptada ;
      private string AV7TLicId ;
      private string AV8PLiEstado ;
      private string scmdbuf ;
      private string A1306PLiAceptad ;
      private string A1300TLicId ;
      private string A1305PLiEstado ;
      private string A84FunApeNom ;
      private string A1309TLicDes ;
      private DateTime AV4PLiFecInicioF ;
      private DateTime AV5PLiFecFinF ;
      private DateTime A1302PLiFecInic ;
      private DateTime A1303PLiFecFin ;
      private bool entryPointCalled ;
      private IDataStoreProvider pr_default ;
      private long[] P00A12_A1299PLiCorrel ;
      private int[] P00A12_A81FunId ;
      private string[] P00A12_A84FunApeNom ;
      private string[] P00A12_A1300TLicId ;
      private string[] P00A12_A1309TLicDes ;
      private DateTime[] P00A12_A1302PLiFecInic ;
      private DateTime[] P00A12_A1303PLiFecFin ;
      private short[] P00A12_A1301PLiDias ;
      private string[] P00A12_A1305PLiEstado ;
      private string[] P00A12_A1306PLiAceptad ;
      private short[] P00A12_A1348PLiAnioGoz ;
   }

   public class aplanlicenciaimpreso__default : DataStoreHelperBase, IDataStoreHelper
   {
      protected Object[] conditional_P00A12( IGxContext context ,
                                             DateTime AV4PLiFecInicioF ,
                                             DateTime AV5PLiFecFinF ,
                                             string AV6PLiAceptada ,
                                             string AV7TLicId ,
                                             string AV8PLiEstado ,
                                             DateTime A1302PLiFecInic ,
                                             DateTime A1303PLiFecFin ,
                                             string A1306PLiAceptad ,
                                             string A1300TLicId ,
                                             string A1305PLiEstado ,
                                             short AV2anio ,
                                             short A1348PLiAnioGoz )
      {
         StringBuilder sWhereString = new StringBuilder();
         string scmdbuf;
         short[] GXv_int1 = new short[6];
         Object[] GXv_Object2 = new Object[2];
         scmdbuf = "SELECT T1.[PLiCorrel], T1.[FunId], T2.[FunApeNom], T1.[TLicId], T3.[TLicDes], T1.[PLiFecInic], T1.[PLiFecFin], T1.[PLiDias], T1.[PLiEstado], T1.[PLiAceptad], T1.[PLiAnioGoz] FROM (([PlanLice] T1 WITH (NOLOCK) LEFT JOIN [Funciona] T2 WITH (NOLOCK) ON T2.[FunId] = T1.[FunId]) LEFT JOIN [TipoLice] T3 WITH (NOLOCK) ON T3.[TLicId] = T1.[TLicId])";
         AddWhere(sWhereString, "(T1.[PLiAnioGoz] = @AV2anio)");
         if ( ! (DateTime.MinValue==AV4PLiFecInicioF) )
         {
            AddWhere(sWhereString, "(T1.[PLiFecInic] >= @AV4PLiFecInicioF)");
         }
         else
         {
            GXv_int1[1] = 1;
         }
         if ( ! (DateTime.MinValue==AV5PLiFecFinF) )
         {
            AddWhere(sWhereString, "(T1.[PLiFecFin] <= @AV5PLiFecFinF)");
         }
         else
         {
            GXv_int1[2] = 1;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV6PLiAceptada)) )
         {
            AddWhere(sWhereString, "(T1.[PLiAceptad] = @AV6PLiAceptada)");
         }
         else
         {
            GXv_int1[3] = 1;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV7TLicId)) )
         {
            AddWhere(sWhereString, "(T1.[TLicId] = @AV7TLicId)");
         }
         else
         {
            GXv_int1[4] = 1;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8PLiEstado)) && ( StringUtil.StrCmp(AV8PLiEstado, "TO") != 0 ) )
         {
            AddWhere(sWhereString, "(T1.[PLiEstado] = @AV8PLiEstado)");
         }
         else
         {
            GXv_int1[5] = 1;
         }
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + " ORDER BY T2.[FunApeNom], T1.[FunId], T1.[PLiFecInic]";
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2 ;
      }

      public override Object [] getDynamicStatement( int cursor ,
                                                     IGxContext context ,
                                                     Object [] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     return conditional_P00A12(context, (DateTime)dynConstraints[0] , (DateTime)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (DateTime)dynConstraints[5] , (DateTime)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (string)dynConstraints[9] , (short)dynConstraints[10] , (short)dynConstraints[11] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
    }

    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP00A12;
          prmP00A12 = new Object[] {
          new ParDef("@AV2anio",GXType.Int16,4,0) ,
          new ParDef("@AV4PLiFecInicioF",GXType.Date,8,0) ,
          new ParDef("@AV5PLiFecFinF",GXType.Date,8,0) ,
          new ParDef("@AV6PLiAceptada",GXType.NChar,1,0) ,
          new ParDef("@AV7TLicId",GXType.Char,8,0) ,
          new ParDef("@AV8PLiEstado",GXType.NChar,2,0)
          };
          def= new CursorDef[] {
              new CursorDef("P00A12", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00A12, 100, GxCacheFrequency.OFF ,false,false )
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 35);
                ((string[]) buf[3])[0] = rslt.getString(4, 8);
                ((string[]) buf[4])[0] = rslt.getString(5, 30);
                ((DateTime[]) buf[5])[0] = rslt.getGXDate(6);
                ((DateTime[]) buf[6])[0] = rslt.getGXDate(7);
                ((short[]) buf[7])[0] = rslt.getShort(8);
                ((string[]) buf[8])[0] = rslt.getString(9, 2);
                ((string[]) buf[9])[0] = rslt.getString(10, 1);
                ((short[]) buf[10])[0] = rslt.getShort(11);
                return;
       }
    }

 }

}
