/*
 * Builds a query description for a report definition: one SELECT over the report's columns and one
 * field entry per column. executePrivate names the data store, then S131 writes the SQL to the web
 * session and leaves only its id in the query info. After that, S141 looks up each column's type
 * in CAMPANIAS through cursor P009J2 and maps it to a field type and picture. Each subroutine
 * resets returnInSub, and executePrivate checks that flag after each call, ending through cleanup.
 * The nested getqueryinfo__default supplies the cursor's SQL and copies each row into the buffer
 * arrays that initialize registers with pr_default.
 */
using System;
using System.Security.Cryptography;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using System.Threading;
using System.Text.RegularExpressions;
using GxClasses.Domain;
namespace GeneXus.Programs {
public class getqueryinfo : GXProcedure
{
   /// <summary>
   /// Standalone entry: own context, the three named data stores, and connections closed at
   /// cleanup.
   /// </summary>
   public getqueryinfo( )
   {
      context = new GxContext( ) ;
      DataStoreUtil.LoadDataStores( context);
      dsTELLAVIO_MASTER = this.context.GetDataStore("TELLAVIO_MASTER");
      dsMaster = this.context.GetDataStore("Master");
      dsDefault = this.context.GetDataStore("Default");
      IsMain = true;
      context.SetDefaultTheme("FennovanCarmine");
   }

   /// <summary>
   /// Shares the caller's context; the same three data stores are looked up in it.
   /// </summary>
   public getqueryinfo( IGxContext context )
   {
      this.context = context;
      IsMain = false;
      dsTELLAVIO_MASTER = this.context.GetDataStore("TELLAVIO_MASTER");
      dsMaster = this.context.GetDataStore("Master");
      dsDefault = this.context.GetDataStore("Default");
   }

   /// <summary>
   /// The query info is created here and again in initialize; the instance from initialize is the
   /// one filled and returned.
   /// </summary>
   public void execute( SdtSDTEmiInformes aP0_SDTEmiInformes ,
                        out Sdtgxpl_QueryInfo aP1_QueryInfo )
   {
      this.AV14SDTEmiInformes = aP0_SDTEmiInformes;
      this.AV13QueryInfo = new Sdtgxpl_QueryInfo(context) ;
      initialize();
      executePrivate();
      aP1_QueryInfo=this.AV13QueryInfo;
   }

   public Sdtgxpl_QueryInfo executeUdp( SdtSDTEmiInformes aP0_SDTEmiInformes )
   {
      execute(aP0_SDTEmiInformes, out aP1_QueryInfo);
      return AV13QueryInfo ;
   }

   public void executeSubmit( SdtSDTEmiInformes aP0_SDTEmiInformes ,
                              out Sdtgxpl_QueryInfo aP1_QueryInfo )
   {
      getqueryinfo objgetqueryinfo;
      objgetqueryinfo = new getqueryinfo();
      objgetqueryinfo.AV14SDTEmiInformes = aP0_SDTEmiInformes;
      objgetqueryinfo.AV13QueryInfo = new Sdtgxpl_QueryInfo(context) ;
      objgetqueryinfo.context.SetSubmitInitialConfig(context);
      objgetqueryinfo.initialize();
      ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetqueryinfo);
      aP1_QueryInfo=this.AV13QueryInfo;
   }

   private void executePrivateCatch( object stateInfo )
   {
      try
      {
         ((getqueryinfo)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         GXUtil.SaveToEventLog("PlanCapacitacion", e);
         throw ;
      }
   }

   private void executePrivate( )
   {
      // With the session flag set, S131 stores the SQL in the web session instead of in the query
      // info.
      AV18UseWebSession = true;
      AV15SetConnectionAtRuntime = false;
      if ( AV15SetConnectionAtRuntime )
      {
         /* Execute user subroutine: 'PREPARARUNTIMECONNECTION' */
         S121 ();
         if (returnInSub) { cleanup(); return; }
      }
      else
      {
         /* Execute user subroutine: 'PREPARECONNECTIONSENTENCE' */
         S111 ();
         if (returnInSub) { cleanup(); return; }
      }
      /* Execute user subroutine: 'PREPARESENTENCESQL' */
      S131 ();
      if (returnInSub) { cleanup(); return; }
      // The name is a fixed literal, so every result describes Query1.
      AV13QueryInfo.gxTpr_Name = "Query1";
      /* Execute user subroutine: 'PREPAREQUERYELEMENTS' */
      S141 ();
      if (returnInSub) { cleanup(); return; }
      cleanup();
   }

   protected void S111( )
   {
      /* 'PREPARECONNECTIONSENTENCE' Routine */
      returnInSub = false;
      // Names the Default data store for the query.
      AV13QueryInfo.gxTpr_Datastore = "Default";
   }

   protected void S121( )
   {
      /* 'PREPARERUNTIMECONNECTION' Routine */
      returnInSub = false;
      AV10GXqueryConnectionInfo.gxTpr_Datastore = "Default";
      AV10GXqueryConnectionInfo.gxTpr_Connectiondata = "Data Source=.\\sqlexpress;Database=demostracion;Integrated Security=yes";
      if ( ! AV18UseWebSession )
      {
         AV13QueryInfo.gxTpr_Connectioninfo = AV10GXqueryConnectionInfo;
      }
      else
      {
         AV9ConnectionInfoId = "1";
         AV19WebSession.Set("gxqryConnectionInfo_"+AV9ConnectionInfoId, AV10GXqueryConnectionInfo.ToJSonString(false, true));
         AV13QueryInfo.gxTpr_Connectioninfo.gxTpr_Name = AV9ConnectionInfoId;
      }
   }

   protected void S131( )
   {
      /* 'PREPARESENTENCESQL' Routine */
      returnInSub = false;
      AV16SQLSentence = "SELECT";
      AV23GXV1 = 1;
      while ( AV23GXV1 <= AV14SDTEmiInformes.gxTpr_Campos.Count )
      {
         AV8SDTEmiInformesCamposItem = ((SdtSDTEmiInformes_CamposItem)AV14SDTEmiInformes.gxTpr_Campos.Item(AV23GXV1));
         // Brackets quote each column description and any ] inside is doubled, so a]b becomes
         // [a]]b].
         AV16SQLSentence += " ["+StringUtil.StringReplace( AV8SDTEmiInformesCamposItem.gxTpr_Camdes, "]", "]]")+"],";
         AV23GXV1 = (int)(AV23GXV1+1);
      }
      // Drops the trailing comma with a 1-based Substring of length Len-1 and appends the table:
      // columns Nombre and Total on table Clientes give SELECT [Nombre], [Total] FROM Clientes.
      AV16SQLSentence = StringUtil.Substring( AV16SQLSentence, 1, StringUtil.Len( AV16SQLSentence)-1)+" FROM "+QuoteTableName( AV14SDTEmiInformes.gxTpr_Nombretabla);
      if ( ! AV18UseWebSession )
      {
         AV13QueryInfo.gxTpr_Sqlsentence = AV16SQLSentence;
      }
      else
      {
         // The fixed id 1 means each run overwrites the same session entry gxqrySQLSentence_1; the
         // query info carries only that id.
         AV17SQLSentenceId = "1";
         AV19WebSession.Set("gxqrySQLSentence_"+AV17SQLSentenceId, AV16SQLSentence);
         AV13QueryInfo.gxTpr_Sqlsentence = AV17SQLSentenceId;
      }
   }

   /// <summary>
   /// Names made only of letters, digits, _, #, @, $, dots and brackets pass unchanged, so
   /// dbo.Clientes or an already bracketed [Mi Tabla] stay as given. Anything else, e.g. Mi Tabla,
   /// becomes [Mi Tabla] with each ] doubled. Null and empty names are returned as they are.
   /// </summary>
   private static string QuoteTableName( string name )
   {
      if ( String.IsNullOrEmpty( name) || Regex.IsMatch( name, @"^[A-Za-z0-9_#@$\.\[\]]+$") )
      {
         return name;
      }
      return "["+StringUtil.StringReplace( name, "]", "]]")+"]";
   }

   protected void S141( )
   {
      /* 'PREPAREQUERYELEMENTS' Routine */
      returnInSub = false;
      // Positions count from 1 in the order of Campos.
      AV20position = 0;
      AV24GXV2 = 1;
      while ( AV24GXV2 <= AV14SDTEmiInformes.gxTpr_Campos.Count )
      {
         AV8SDTEmiInformesCamposItem = ((SdtSDTEmiInformes_CamposItem)AV14SDTEmiInformes.gxTpr_Campos.Item(AV24GXV2));
         AV11GXqueryElement = new Sdtgxpl_Field(context);
         // Camdes serves as name, caption and data field, matching the bracketed column name in
         // the SQL.
         AV11GXqueryElement.gxTpr_Name = AV8SDTEmiInformesCamposItem.gxTpr_Camdes;
         AV11GXqueryElement.gxTpr_Caption = AV8SDTEmiInformesCamposItem.gxTpr_Camdes;
         AV11GXqueryElement.gxTpr_Datafield = AV8SDTEmiInformesCamposItem.gxTpr_Camdes;
         /* Using cursor P009J2 */
         pr_default.execute(0, new Object[] {AV8SDTEmiInformesCamposItem.gxTpr_Camid});
         // Status 101 means no row; the break below keeps only the first row, as the TOP 1 in the
         // SQL does.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A106CamId = P009J2_A106CamId[0];
            A113CamTipo = P009J2_A113CamTipo[0];
            n113CamTipo = P009J2_n113CamTipo[0];
            A115CamPLEdici = P009J2_A115CamPLEdici[0];
            n115CamPLEdici = P009J2_n115CamPLEdici[0];
            // Numeric columns take their type from the edit picture in CamPLEdici; the checks run
            // in order, so the exact pictures win over the general 0.00 search.
            if ( StringUtil.StrCmp(A113CamTipo, "N") == 0 )
            {
               if ( StringUtil.StrCmp(A115CamPLEdici, "STANDARD") == 0 )
               {
                  AV11GXqueryElement.gxTpr_Gxtype = "R";
               }
               else if ( StringUtil.StrCmp(A115CamPLEdici, "####") == 0 )
               {
                  AV11GXqueryElement.gxTpr_Gxtype = "I";
                  AV11GXqueryElement.gxTpr_Picture = "ZZZZ";
               }
               else if ( StringUtil.StrCmp(A115CamPLEdici, "###,###,##0.00##") == 0 )
               {
                  AV11GXqueryElement.gxTpr_Gxtype = "R";
                  AV11GXqueryElement.gxTpr_Picture = "ZZZ,ZZZ,ZZ9.9999";
               }
               else if ( StringUtil.StringSearch( A115CamPLEdici, "0.00", 1) > 0 )
               {
                  AV11GXqueryElement.gxTpr_Gxtype = "R";
                  AV11GXqueryElement.gxTpr_Picture = StringUtil.StringReplace( StringUtil.StringReplace( A115CamPLEdici, "0", "9"), "#", "Z");
               }
               else
               {
                  // Numeric pictures without 0.00, e.g. ###, become integers with no picture set.
                  AV11GXqueryElement.gxTpr_Gxtype = "I";
               }
            }
            else if ( StringUtil.StrCmp(A113CamTipo, "F") == 0 )
            {
               // F columns become dates shown as 99/99/9999; every other type becomes character.
               AV11GXqueryElement.gxTpr_Gxtype = "D";
               AV11GXqueryElement.gxTpr_Picture = "99/99/9999";
            }
            else
            {
               AV11GXqueryElement.gxTpr_Gxtype = "C";
            }
            /* Exiting from a For First loop. */
            if (true) break;
         }
         // Closed for each column because the cursor is reopened with the next CamId.
         pr_default.close(0);
         AV11GXqueryElement.gxTpr_Style = "";
         // Every field is placed on the rows axis and made visible, with no style.
         AV11GXqueryElement.gxTpr_Axis = "Rows";
         AV11GXqueryElement.gxTpr_Visible = "Yes";
         AV20position = (short)(AV20position+1);
         AV11GXqueryElement.gxTpr_Position = AV20position;
         AV13QueryInfo.gxTpr_Fields.Add(AV11GXqueryElement, 0);
         AV24GXV2 = (int)(AV24GXV2+1);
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

   protected void CloseOpenCursors( )
   {
   }

   public override void initialize( )
   {
      AV13QueryInfo = new Sdtgxpl_QueryInfo(context);
      AV10GXqueryConnectionInfo = new Sdtgxpl_ConnectionInfo(context);
      AV9ConnectionInfoId = "";
      AV19WebSession = context.GetSession();
      AV16SQLSentence = "";
      AV8SDTEmiInformesCamposItem = new SdtSDTEmiInformes_CamposItem(context);
      AV17SQLSentenceId = "";
      AV11GXqueryElement = new Sdtgxpl_Field(context);
      scmdbuf = "";
      // One-element arrays receive the current cursor row; their order must match the buffer
      // indexes used in getResults.
      P009J2_A106CamId = new short[1] ;
      P009J2_A113CamTipo = new string[] {""} ;
      P009J2_n113CamTipo = new bool[] {false} ;
      P009J2_A115CamPLEdici = new string[] {""} ;
      P009J2_n115CamPLEdici = new bool[] {false} ;
      A113CamTipo = "";
      A115CamPLEdici = "";
      // Binds cursor 0 of getqueryinfo__default to these buffers.
      pr_default = new DataStoreProvider(context, new getqueryinfo__default(),
         new Object[][] {
             new Object[] {
            P009J2_A106CamId, P009J2_A113CamTipo, P009J2_n113CamTipo, P009J2_A115CamPLEdici, P009J2_n115CamPLEdici
            }
         }
      );
      /* GeneXus formulas. */
      context.Gx_err = 0;
   }

   private short AV20position ;
   private short A106CamId ;
   /// <summary>
   /// One-based loop counters over Campos for S131 and S141.
   /// </summary>
   private int AV23GXV1 ;
   private int AV24GXV2 ;
   private string AV9ConnectionInfoId ;
   private string AV16SQLSentence ;
   private string AV17SQLSentenceId ;
   private string scmdbuf ;
   private string A113CamTipo ;
   private string A115CamPLEdici ;
   private bool AV18UseWebSession ;
   private bool AV15SetConnectionAtRuntime ;
   private bool returnInSub ;
   private bool n113CamTipo ;
   private bool n115CamPLEdici ;
   private IGxSession AV19WebSession ;
   private IGxDataStore dsTELLAVIO_MASTER ;
   private IGxDataStore dsMaster ;
   private IGxDataStore dsDefault ;
   private SdtSDTEmiInformes AV14SDTEmiInformes ;
   private SdtSDTEmiInformes_CamposItem AV8SDTEmiInformesCamposItem ;
   private Sdtgxpl_ConnectionInfo AV10GXqueryConnectionInfo ;
   private Sdtgxpl_Field AV11GXqueryElement ;
   private Sdtgxpl_QueryInfo AV13QueryInfo ;
   private IDataStoreProvider pr_default ;
   private short[] P009J2_A106CamId ;
   private string[] P009J2_A113CamTipo ;
   private bool[] P009J2_n113CamTipo ;
   private string[] P009J2_A115CamPLEdici ;
   private bool[] P009J2_n115CamPLEdici ;
   private Sdtgxpl_QueryInfo aP1_QueryInfo ;
}

/// <summary>
/// Supplies cursor P009J2 and copies its single row into the buffers.
/// </summary>
public class getqueryinfo__default : DataStoreHelperBase, IDataStoreHelper
{
   public ICursor[] getCursors( )
   {
      cursorDefinitions();
      return new Cursor[] {
       new ForEachCursor(def[0])
      };
   }

   /// <summary>
   /// The definition is built once into the static def and shared by all instances.
   /// </summary>
   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         Object[] prmP009J2;
         prmP009J2 = new Object[] {
         new ParDef("@AV8SDTEmiInformesCamposItem__gxTpr_Camid",GXType.Int16,4,0)
         };
         def= new CursorDef[] {
             new CursorDef("P009J2", "SELECT TOP 1 [CamId], [CamTipo], [CamPLEdici] FROM [CAMPANIAS] WITH (NOLOCK) WHERE [CamId] = @AV8SDTEmiInformesCamposItem__gxTpr_Camid ORDER BY [CamId] ",true, GxErrorMask.GX_NOMASK, false, this,prmP009J2,1,0,true,true )
         };
      }
   }

   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            // Index 0 is CamId, 1 is CamTipo (1 character) with 2 as its null flag, and 3 is
            // CamPLEdici (20 characters) with 4 as its null flag.
            case 0 :
               ((short[]) buf[0])[0] = rslt.getShort(1);
               ((string[]) buf[1])[0] = rslt.getString(2, 1);
               ((bool[]) buf[2])[0] = rslt.wasNull(2);
               ((string[]) buf[3])[0] = rslt.getString(3, 20);
               ((bool[]) buf[4])[0] = rslt.wasNull(3);
               return;
      }
   }

   static CursorDef[] def;
}

}
