/*
 * Stores a short number in the ParValorNu column of the Parametr row keyed by table, parameter and
 * index, updating the row when it exists and inserting it otherwise. execute copies the inputs,
 * initialize builds the provider over the three statements in ppargn40__default, and
 * executePrivate locks and checks the row with a SELECT, then runs either the UPDATE or the
 * INSERT. cleanup commits through the context, then closes connections only in the standalone
 * form. executeSubmit queues the same steps on a new instance.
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
   public class ppargn40 : GXProcedure
   {
      /// <summary>
      /// Standalone form: owns its context, so IsMain is true and cleanup closes the connections
      /// after committing.
      /// </summary>
      public ppargn40( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "FennovanCarmine") ;
      }

      /// <summary>
      /// Nested form: uses the caller's context, and cleanup commits but does not close its
      /// connections.
      /// </summary>
      public ppargn40( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// The ref parameters come back unchanged, because executePrivate writes nothing back into
      /// the key or value fields.
      /// </summary>
      public void execute( ref string aP0_ParTabla ,
                            ref string aP1_ParParamet ,
                            ref short aP2_ParIndice ,
                            ref short aP3_Valor )
      {
         this.A309ParTabla = aP0_ParTabla;
         this.A310ParParamet = aP1_ParParamet;
         this.A311ParIndice = aP2_ParIndice;
         this.AV8Valor = aP3_Valor;
         initialize();
         executePrivate();
         aP0_ParTabla=this.A309ParTabla;
         aP1_ParParamet=this.A310ParParamet;
         aP2_ParIndice=this.A311ParIndice;
         aP3_Valor=this.AV8Valor;
      }

      /// <summary>
      /// Queues the write on a fresh instance and returns at once; that instance commits in its own
      /// cleanup on the pool thread.
      /// </summary>
      public void executeSubmit( ref string aP0_ParTabla ,
                                  ref string aP1_ParParamet ,
                                  ref short aP2_ParIndice ,
                                  ref short aP3_Valor )
      {
         ppargn40 objppargn40;
         objppargn40 = new ppargn40();
         objppargn40.A309ParTabla = aP0_ParTabla;
         objppargn40.A310ParParamet = aP1_ParParamet;
         objppargn40.A311ParIndice = aP2_ParIndice;
         objppargn40.AV8Valor = aP3_Valor;
         objppargn40.context.SetSubmitInitialConfig(context);
         objppargn40.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objppargn40);
         aP0_ParTabla=this.A309ParTabla;
         aP1_ParParamet=this.A310ParParamet;
         aP2_ParIndice=this.A311ParIndice;
         aP3_Valor=this.AV8Valor;
      }

      /// <summary>
      /// Thread-pool callback: logs any exception under the fixed source name and rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((ppargn40)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* Using cursor P00GN2 */
         pr_default.execute(0, new Object[] {A309ParTabla, A310ParParamet, A311ParIndice});
         // A found row (any status other than 101) is updated; otherwise a row with the same key
         // is inserted. The SELECT's UPDLOCK holds the found row for the rest of the transaction.
         if ( pr_default.getStatus(0) != 101 )
         {
            // Converting a short to decimal is exact, and every short fits Decimal(18,4); for
            // example, 40 is stored as 40.0000.
            A301ParValorNu = (decimal)(AV8Valor);
            // False sends the value rather than NULL; the flag precedes the nullable value in the
            // argument list.
            n301ParValorNu = false;
            /* Using cursor P00GN3 */
            pr_default.execute(1, new Object[] {n301ParValorNu, A301ParValorNu, A309ParTabla, A310ParParamet, A311ParIndice});
            pr_default.close(1);
            // Mark the Parametr table as changed in the smart cache once the write has run.
            dsDefault.SmartCacheProvider.SetUpdated("Parametr");
         }
         else
         {
            // Same conversion as the update branch; the arguments follow the INSERT column order,
            // with the key first and the flag and value last.
            A301ParValorNu = (decimal)(AV8Valor);
            n301ParValorNu = false;
            /* Using cursor P00GN4 */
            pr_default.execute(2, new Object[] {A309ParTabla, A310ParParamet, A311ParIndice, n301ParValorNu, A301ParValorNu});
            pr_default.close(2);
            dsDefault.SmartCacheProvider.SetUpdated("Parametr");
         }
         pr_default.close(0);
         cleanup();
      }

      public override void cleanup( )
      {
         // Commit under this procedure's name before the connections are released.
         context.CommitDataStores("ppargn40",pr_default);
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
         // Only cursor 0 returns data and gets a buffer; the UPDATE and INSERT need none.
         A301ParValorNu = 0;
         P00GN2_A309ParTabla = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new ppargn40__default(),
            new Object[][] {
            new Object[] {
               P00GN2_A309ParTabla
            }
            , new Object[] {
            }
            , new Object[] {
            }
            }
         );
         context.Gx_err = 0;
      }

      private string A309ParTabla ;
      private string A310ParParamet ;
      private short A311ParIndice ;
      private short AV8Valor ;
      private decimal A301ParValorNu ;
      private bool n301ParValorNu ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00GN2_A309ParTabla ;
   }

   /// <summary>
   /// Holds the SELECT, UPDATE and INSERT used by ppargn40, at the indexes executePrivate uses.
   /// </summary>
   public class ppargn40__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[2])
         };
      }

      /// <summary>
      /// Static, so the definitions are built on the first call and then reused by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00GN2;
            prmP00GN2 = new Object[] {
            new ParDef("@ParTabla",GXType.NChar,10,0) ,
            new ParDef("@ParParamet",GXType.NChar,10,0) ,
            new ParDef("@ParIndice",GXType.Int16,4,0)
            };
            Object[] prmP00GN3;
            // The value parameter is Decimal with precision 18 and scale 4, and it is nullable. It
            // comes before the key, matching SET before WHERE.
            prmP00GN3 = new Object[] {
            new ParDef("@ParValorNu",GXType.Decimal,18,4){Nullable=true} ,
            new ParDef("@ParTabla",GXType.NChar,10,0) ,
            new ParDef("@ParParamet",GXType.NChar,10,0) ,
            new ParDef("@ParIndice",GXType.Int16,4,0)
            };
            Object[] prmP00GN4;
            // Key first and value last, matching the INSERT column list.
            prmP00GN4 = new Object[] {
            new ParDef("@ParTabla",GXType.NChar,10,0) ,
            new ParDef("@ParParamet",GXType.NChar,10,0) ,
            new ParDef("@ParIndice",GXType.Int16,4,0) ,
            new ParDef("@ParValorNu",GXType.Decimal,18,4){Nullable=true}
            };
            def= new CursorDef[] {
                new CursorDef("P00GN2", "SELECT [ParTabla], [ParParamet], [ParIndice] FROM [Parametr] WITH (UPDLOCK) WHERE [ParTabla] = @ParTabla and [ParParamet] = @ParParamet and [ParIndice] = @ParIndice ORDER BY [ParTabla], [ParParamet], [ParIndice] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00GN2,1, GxCacheFrequency.OFF ,false,true )
            ,new CursorDef("P00GN3", "UPDATE [Parametr] SET [ParValorNu]=@ParValorNu  WHERE [ParTabla] = @ParTabla AND [ParParamet] = @ParParamet AND [ParIndice] = @ParIndice", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00GN3)
            ,new CursorDef("P00GN4", "INSERT INTO [Parametr]([ParTabla], [ParParamet], [ParIndice], [ParValorNu]) VALUES(@ParTabla, @ParParamet, @ParIndice, @ParValorNu)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00GN4)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Only ParTabla is read; the existence of the row is all the caller checks.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getString(1, 10);
               return;
         }
      }

   }

}
