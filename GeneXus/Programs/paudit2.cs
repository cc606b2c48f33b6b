/*
 * Appends an audit entry to the Auditori table. The text argument is split into 200-character rows
 * that all share one new correlative number. executePrivate fetches the current user from the
 * global structure, reads the highest existing AudCorrela, and inserts one row per chunk, numbered
 * from 1 in AudLinea. Each row carries today's date, the current time, the task code and the FunId
 * argument. cleanup commits the inserts through CommitDataStores before any connection closes.
 * paudit2__default holds the select and insert statements and maps the select's single column.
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
   public class paudit2 : GXProcedure
   {
      public paudit2( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "GenteagCarmine") ;
      }

      public paudit2( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref short aP0_TarCodigo ,
                            ref int aP1_FunId ,
                            ref string aP2_Linea )
      {
         this.AV13TarCodigo = aP0_TarCodigo;
         this.AV14FunId = aP1_FunId;
         this.AV11Linea = aP2_Linea;
         initialize();
         executePrivate();
         aP0_TarCodigo=this.AV13TarCodigo;
         aP1_FunId=this.AV14FunId;
         aP2_Linea=this.AV11Linea;
      }

      public void executeSubmit( ref short aP0_TarCodigo ,
                                  ref int aP1_FunId ,
                                  ref string aP2_Linea )
      {
         paudit2 objpaudit2;
         objpaudit2 = new paudit2();
         objpaudit2.AV13TarCodigo = aP0_TarCodigo;
         objpaudit2.AV14FunId = aP1_FunId;
         objpaudit2.AV11Linea = aP2_Linea;
         objpaudit2.context.SetSubmitInitialConfig(context);
         objpaudit2.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpaudit2);
         aP0_TarCodigo=this.AV13TarCodigo;
         aP1_FunId=this.AV14FunId;
         aP2_Linea=this.AV11Linea;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((paudit2)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // The user name written to each row comes from this structure and is trimmed; the insert
         // parameter allows 20 characters.
         new get_sdtglobal(context ).execute( out  AV15SdtGlobal) ;
         // When Auditori is empty the select returns no row, the base stays 0, and the first entry
         // gets correlative 1.
         AV12AudCorrelativo = 0;
         /* Using cursor P00AU2 */
         pr_default.execute(0);
         if ( pr_default.getStatus(0) != 101 )
         {
            A75AudCorrela = P00AU2_A75AudCorrela[0];
            AV12AudCorrelativo = A75AudCorrela;
         }
         pr_default.close(0);
         // Integer rounding up of Len/200. A 450-character text gives (450+199)/200 = 3 rows,
         // covering characters 1-200, 201-400 and 401-450. An empty text gives 0 and inserts
         // nothing.
         AV9nLin = (short)((StringUtil.Len( AV11Linea)+199)/200);
         AV10i = 1;
         while ( AV10i <= AV9nLin )
         {
            // Every chunk of this call reuses the same AudCorrela, so the rows of one entry are
            // told apart only by AudLinea.
            A75AudCorrela = (long)(AV12AudCorrelativo+1);
            A76AudLinea = AV10i;
            A77AudFecha = DateTimeUtil.Today( context);
            // Date and time are read again for each row, so the rows of one long entry can carry
            // different times.
            A78AudHora = DateTimeUtil.Now( context).ToString("HH:mm:ss");
            A79UsuNombre = StringUtil.Trim( AV15SdtGlobal.gxTpr_Usuario);
            A80TarCodigo = AV13TarCodigo;
            // Chunk i starts at (i-1)*200+1, so i = 2 takes characters 201 to 400, matching the
            // 200-character AudDescrip parameter.
            A16AudDescrip = StringUtil.Substring( AV11Linea, (AV10i-1)*200+1, 200);
            A1228AudFunId = AV14FunId;
            /* Using cursor P00AU3 */
            pr_default.execute(1, new Object[] {A75AudCorrela, A76AudLinea, A77AudFecha, A78AudHora, A79UsuNombre, A80TarCodigo, A16AudDescrip, A1228AudFunId});
            pr_default.close(1);
            // Tells the smart cache that Auditori has changed.
            dsDefault.SmartCacheProvider.SetUpdated("Auditori");
            // A status of 1 from the insert becomes context.Gx_err = 1, and the loop still goes on
            // with the next chunk.
            if ( (pr_default.getStatus(1) == 1) )
            {
               context.Gx_err = 1;
            }
            AV10i = (short)(AV10i+1);
         }
         cleanup();
      }

      public override void cleanup( )
      {
         // Commits before the connections close. When IsMain is false, the shared context's
         // connections stay open for the caller.
         context.CommitDataStores("paudit2",pr_default);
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
         AV15SdtGlobal = new SdtsdtGlobal(context);
         A77AudFecha = DateTime.MinValue;
         A78AudHora = "";
         A79UsuNombre = "";
         A16AudDescrip = "";
         P00AU2_A75AudCorrela = new long[1] ;
         // The second cursor is an insert and so gets an empty buffer list; only the select's
         // AudCorrela array receives a value.
         pr_default = new DataStoreProvider(context, new paudit2__default(),
            new Object[][] {
            new Object[] {
               P00AU2_A75AudCorrela
            }
            , new Object[] {
            }
            }
         );
         context.Gx_err = 0;
      }

      private short AV13TarCodigo ;
      private int AV14FunId ;
      private string AV11Linea ;
      private short AV9nLin ;
      private short AV10i ;
      private short A76AudLinea ;
      private short A80TarCodigo ;
      private int A1228AudFunId ;
      private long AV12AudCorrelativo ;
      private long A75AudCorrela ;
      private string A78AudHora ;
      private string A79UsuNombre ;
      private string A16AudDescrip ;
      private DateTime A77AudFecha ;
      private SdtsdtGlobal AV15SdtGlobal ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P00AU2_A75AudCorrela ;
   }

   public class paudit2__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00AU2;
            prmP00AU2 = new Object[] {

            };
            Object[] prmP00AU3;
            prmP00AU3 = new Object[] {
            new ParDef("@AudCorrela",GXType.Decimal,18,0) ,
            new ParDef("@AudLinea",GXType.Int16,4,0) ,
            new ParDef("@AudFecha",GXType.Date,8,0) ,
            new ParDef("@AudHora",GXType.NVarChar,8,0) ,
            new ParDef("@UsuNombre",GXType.NVarChar,20,0) ,
            new ParDef("@TarCodigo",GXType.Int16,3,0) ,
            new ParDef("@AudDescrip",GXType.NVarChar,200,0) ,
            new ParDef("@AudFunId",GXType.Int32,9,0)
            };
            // P00AU2 takes no parameters and returns at most one row, the largest AudCorrela,
            // because of TOP 1 with descending order.
            def= new CursorDef[] {
                new CursorDef("P00AU2", "SELECT TOP 1 [AudCorrela] FROM [Auditori] WITH (NOLOCK) ORDER BY [AudCorrela] DESC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AU2,1, GxCacheFrequency.OFF ,false,true )
            ,new CursorDef("P00AU3", "INSERT INTO [Auditori]([AudCorrela], [AudLinea], [AudFecha], [AudHora], [UsuNombre], [TarCodigo], [AudDescrip], [AudFunId]) VALUES(@AudCorrela, @AudLinea, @AudFecha, @AudHora, @UsuNombre, @TarCodigo, @AudDescrip, @AudFunId)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00AU3)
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
               return;
         }
      }

   }

}
