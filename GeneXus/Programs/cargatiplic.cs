/*
 * Returns the leave types of TipoLice, ordered by description, as a collection of items with
 * trimmed id, description and kind. When supervisa is 'S' the query keeps only types whose
 * TLicPermSu is 'M', and in mode "INS" the loop drops types of kind 'LA'. execute stores the
 * inputs and initialize binds the P00CT2_ arrays to the data provider. executePrivate then walks
 * the cursor, fills the collection and calls cleanup, while cargatiplic__default holds the SQL and
 * copies each row into those arrays.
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
   public class cargatiplic : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds its own context and data stores and sets IsMain, so cleanup also
      /// closes the connections.
      /// </summary>
      public cargatiplic( )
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
      /// Runs inside the caller's context with IsMain false, so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public cargatiplic( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( string aP0_Gx_mode ,
                            string aP1_supervisa ,
                            out GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> aP2_SdtTipLicencia )
      {
         this.Gx_mode = aP0_Gx_mode;
         this.AV8supervisa = aP1_supervisa;
         this.AV9SdtTipLicencia = new GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem>( context, "SDTTipLicenciaItem", "GenteAGv2") ;
         initialize();
         executePrivate();
         aP2_SdtTipLicencia=this.AV9SdtTipLicencia;
      }

      /// <summary>
      /// Passes the field aP2_SdtTipLicencia as the out target and returns AV9SdtTipLicencia, which
      /// execute has just filled.
      /// </summary>
      public GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> executeUdp( string aP0_Gx_mode ,
                                                                                string aP1_supervisa )
      {
         execute(aP0_Gx_mode, aP1_supervisa, out aP2_SdtTipLicencia);
         return AV9SdtTipLicencia ;
      }

      /// <summary>
      /// Runs the work on a thread-pool thread with a new instance that gets its own inputs and
      /// collection, and returns without waiting for it.
      /// </summary>
      public void executeSubmit( string aP0_Gx_mode ,
                                  string aP1_supervisa ,
                                  out GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> aP2_SdtTipLicencia )
      {
         cargatiplic objcargatiplic;
         objcargatiplic = new cargatiplic();
         objcargatiplic.Gx_mode = aP0_Gx_mode;
         objcargatiplic.AV8supervisa = aP1_supervisa;
         objcargatiplic.AV9SdtTipLicencia = new GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem>( context, "SDTTipLicenciaItem", "GenteAGv2") ;
         objcargatiplic.context.SetSubmitInitialConfig(context);
         objcargatiplic.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objcargatiplic);
         aP2_SdtTipLicencia=this.AV9SdtTipLicencia;
      }

      /// <summary>
      /// Logs the exception under the text PlanCapacitacion, then rethrows it with its original
      /// stack trace.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((cargatiplic)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Clearing first keeps the result limited to the rows of this run.
         AV9SdtTipLicencia.Clear();
         /* Using cursor P00CT2 */
         pr_default.execute(0, new Object[] {AV8supervisa});
         // Reads until cursor 0 reports status 101; each pass takes the values that execute or
         // readNext left in the P00CT2_ arrays.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1300TLicId = P00CT2_A1300TLicId[0];
            A1309TLicDes = P00CT2_A1309TLicDes[0];
            A1310TLicTipo = P00CT2_A1310TLicTipo[0];
            A1315TLicPermSu = P00CT2_A1315TLicPermSu[0];
            /* al ingresar solo los tipos que no son la licencia anual: esa la genera el plan */
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( StringUtil.StrCmp(A1310TLicTipo, "LA") != 0 ) )
            {
               AV10SdtTipLicenciaItem = new SdtSDTTipLicencia_SDTTipLicenciaItem(context);
               AV10SdtTipLicenciaItem.gxTpr_Tlicid = StringUtil.Trim( A1300TLicId);
               AV10SdtTipLicenciaItem.gxTpr_Tlicdes = StringUtil.Trim( A1309TLicDes);
               AV10SdtTipLicenciaItem.gxTpr_Tlictipo = StringUtil.Trim( A1310TLicTipo);
               AV9SdtTipLicencia.Add(AV10SdtTipLicenciaItem, 0);
            }
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // cleanup runs at the end of every run, closing connections only for a standalone
         // instance and then calling ExitApp.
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
         A1300TLicId = "";
         A1309TLicDes = "";
         A1310TLicTipo = "";
         A1315TLicPermSu = "";
         P00CT2_A1300TLicId = new string[] {""} ;
         P00CT2_A1309TLicDes = new string[] {""} ;
         P00CT2_A1310TLicTipo = new string[] {""} ;
         P00CT2_A1315TLicPermSu = new string[] {""} ;
         // The buffer arrays are listed in the order getResults fills buf for cursor 0; changing
         // one order without the other puts columns in the wrong fields.
         pr_default = new DataStoreProvider(context, new cargatiplic__default(),
            new Object[][] {
            new Object[] {
               P00CT2_A1300TLicId, P00CT2_A1309TLicDes, P00CT2_A1310TLicTipo, P00CT2_A1315TLicPermSu
            }
            }
         );
         context.Gx_err = 0;
      }

      private string Gx_mode ;
      private string AV8supervisa ;
      private GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> AV9SdtTipLicencia ;
      private string A1300TLicId ;
      private string A1309TLicDes ;
      private string A1310TLicTipo ;
      private string A1315TLicPermSu ;
      private SdtSDTTipLicencia_SDTTipLicenciaItem AV10SdtTipLicenciaItem ;
      private GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> aP2_SdtTipLicencia ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00CT2_A1300TLicId ;
      private string[] P00CT2_A1309TLicDes ;
      private string[] P00CT2_A1310TLicTipo ;
      private string[] P00CT2_A1315TLicPermSu ;
   }

   public class cargatiplic__default : DataStoreHelperBase, IDataStoreHelper
   {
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
            Object[] prmP00CT2;
            prmP00CT2 = new Object[] {
            new ParDef("@AV8supervisa",GXType.NChar,1,0)
            };
            // With @AV8supervisa other than 'S' the first test is true for every row, so all types
            // come back; with 'S' only those with TLicPermSu 'M' remain.
            def= new CursorDef[] {
                new CursorDef("P00CT2", "SELECT [TLicId], [TLicDes], [TLicTipo], [TLicPermSu] FROM [TipoLice] WITH (NOLOCK) WHERE @AV8supervisa <> 'S' or [TLicPermSu] = 'M' ORDER BY [TLicDes] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CT2,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      /// <summary>
      /// Copies TLicId, TLicDes, TLicTipo and TLicPermSu with lengths 8, 40, 2 and 1, none of them
      /// checked for NULL.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            case 0 :
               ((string[]) buf[0])[0] = rslt.getString(1, 8);
               ((string[]) buf[1])[0] = rslt.getString(2, 40);
               ((string[]) buf[2])[0] = rslt.getString(3, 2);
               ((string[]) buf[3])[0] = rslt.getString(4, 1);
               return;
         }
      }

   }

}
