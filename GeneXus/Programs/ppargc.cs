/*
 * Stores a text value in the Parametr row keyed by table, parameter and index, updating the row
 * when it exists and inserting it otherwise. execute copies the key and value into fields,
 * initialize builds the provider over the three statements in ppargc__default, and executePrivate
 * selects the row under an update lock, then runs either the UPDATE or the INSERT. cleanup commits
 * through the context before closing anything, so the write becomes permanent only at that point.
 * executeSubmit queues the same work on a new instance in the thread pool.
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
   public class ppargc : GXProcedure
   {
      /// <summary>
      /// Standalone form: owns its context, so IsMain is true and cleanup closes the connections
      /// after committing.
      /// </summary>
      public ppargc( )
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
      /// Nested form: the caller's context is used, and cleanup commits but leaves its connections
      /// open.
      /// </summary>
      public ppargc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// The parameters are passed by ref, but executePrivate never changes the key or value
      /// fields, so callers get back what they passed in.
      /// </summary>
      public void execute( ref string aP0_ParTabla ,
                            ref string aP1_ParParamet ,
                            ref short aP2_ParIndice ,
                            ref string aP3_Valor )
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
      /// Queues the write on a fresh instance and returns without waiting. The commit happens
      /// later, on the pool thread, in that instance's cleanup.
      /// </summary>
      public void executeSubmit( ref string aP0_ParTabla ,
                                  ref string aP1_ParParamet ,
                                  ref short aP2_ParIndice ,
                                  ref string aP3_Valor )
      {
         ppargc objppargc;
         objppargc = new ppargc();
         objppargc.A309ParTabla = aP0_ParTabla;
         objppargc.A310ParParamet = aP1_ParParamet;
         objppargc.A311ParIndice = aP2_ParIndice;
         objppargc.AV8Valor = aP3_Valor;
         objppargc.context.SetSubmitInitialConfig(context);
         objppargc.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objppargc);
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
            ((ppargc)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* Using cursor P00GC2 */
         pr_default.execute(0, new Object[] {A309ParTabla, A310ParParamet, A311ParIndice});
         // A found row (any status other than 101) is updated in place; otherwise a new row is
         // inserted with the same key. The UPDLOCK taken by the SELECT keeps other writers off
         // that row until the transaction ends.
         if ( pr_default.getStatus(0) != 101 )
         {
            A300ParValorCa = AV8Valor;
            // False means the value is sent as given rather than as NULL. In the argument list
            // this flag comes just before the nullable value it governs.
            n300ParValorCa = false;
            /* Using cursor P00GC3 */
            pr_default.execute(1, new Object[] {n300ParValorCa, A300ParValorCa, A309ParTabla, A310ParParamet, A311ParIndice});
            pr_default.close(1);
            // Mark the Parametr table as changed in the data store's smart cache after the write.
            dsDefault.SmartCacheProvider.SetUpdated("Parametr");
         }
         else
         {
            // Same value and null flag as the update branch, but passed in INSERT column order:
            // the key first, then the flag and the value.
            A300ParValorCa = AV8Valor;
            n300ParValorCa = false;
            /* Using cursor P00GC4 */
            pr_default.execute(2, new Object[] {A309ParTabla, A310ParParamet, A311ParIndice, n300ParValorCa, A300ParValorCa});
            pr_default.close(2);
            dsDefault.SmartCacheProvider.SetUpdated("Parametr");
         }
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Commits the writes under this procedure's name before closing connections. This happens in
      /// both the nested and the standalone form.
      /// </summary>
      public override void cleanup( )
      {
         context.CommitDataStores("ppargc",pr_default);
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
      /// Only cursor 0 returns data, so only it gets a buffer; the UPDATE and INSERT entries are
      /// empty.
      /// </summary>
      public override void initialize( )
      {
         A300ParValorCa = "";
         P00GC2_A309ParTabla = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new ppargc__default(),
            new Object[][] {
            new Object[] {
               P00GC2_A309ParTabla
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
      private string AV8Valor ;
      private string A300ParValorCa ;
      private bool n300ParValorCa ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00GC2_A309ParTabla ;
   }

   /// <summary>
   /// Holds the SELECT, UPDATE and INSERT used by ppargc, at indexes 0, 1 and 2 in the order
   /// executePrivate calls them.
   /// </summary>
   public class ppargc__default : DataStoreHelperBase, IDataStoreHelper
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
      /// Static, so the definitions are built once and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00GC2;
            // NChar(10) keys and an Int16 index; the same three fields make up the WHERE clause of
            // the SELECT and of the UPDATE.
            prmP00GC2 = new Object[] {
            new ParDef("@ParTabla",GXType.NChar,10,0) ,
            new ParDef("@ParParamet",GXType.NChar,10,0) ,
            new ParDef("@ParIndice",GXType.Int16,4,0)
            };
            Object[] prmP00GC3;
            // The nullable value comes first, matching the SET clause that precedes the WHERE key.
            prmP00GC3 = new Object[] {
            new ParDef("@ParValorCa",GXType.NChar,100,0){Nullable=true} ,
            new ParDef("@ParTabla",GXType.NChar,10,0) ,
            new ParDef("@ParParamet",GXType.NChar,10,0) ,
            new ParDef("@ParIndice",GXType.Int16,4,0)
            };
            Object[] prmP00GC4;
            // Key first and value last, matching the INSERT column list.
            prmP00GC4 = new Object[] {
            new ParDef("@ParTabla",GXType.NChar,10,0) ,
            new ParDef("@ParParamet",GXType.NChar,10,0) ,
            new ParDef("@ParIndice",GXType.Int16,4,0) ,
            new ParDef("@ParValorCa",GXType.NChar,100,0){Nullable=true}
            };
            def= new CursorDef[] {
                new CursorDef("P00GC2", "SELECT [ParTabla], [ParParamet], [ParIndice] FROM [Parametr] WITH (UPDLOCK) WHERE [ParTabla] = @ParTabla and [ParParamet] = @ParParamet and [ParIndice] = @ParIndice ORDER BY [ParTabla], [ParParamet], [ParIndice] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00GC2,1, GxCacheFrequency.OFF ,false,true )
            ,new CursorDef("P00GC3", "UPDATE [Parametr] SET [ParValorCa]=@ParValorCa  WHERE [ParTabla] = @ParTabla AND [ParParamet] = @ParParamet AND [ParIndice] = @ParIndice", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00GC3)
            ,new CursorDef("P00GC4", "INSERT INTO [Parametr]([ParTabla], [ParParamet], [ParIndice], [ParValorCa]) VALUES(@ParTabla, @ParParamet, @ParIndice, @ParValorCa)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00GC4)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Only ParTabla is read back, because the row's presence, not its contents, decides
            // between update and insert.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getString(1, 10);
               return;
         }
      }

   }

}
