/*
 * Reads the text value of the Parametr row keyed by table, parameter and index. It hands the value
 * back trimmed through the fourth ref parameter, or as an empty string when no such row exists.
 * execute copies the inputs, initialize binds a single buffer to the query in pparlc__default, and
 * executePrivate runs the query, reads that buffer and ends through cleanup. No write or commit
 * takes place.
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
   public class pparlc : GXProcedure
   {
      /// <summary>
      /// Standalone form: owns its context, so cleanup closes the connections.
      /// </summary>
      public pparlc( )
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
      /// Nested form: shares the caller's context and leaves its connections open.
      /// </summary>
      public pparlc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Only the fourth ref parameter changes; the key parameters come back as they were passed.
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
      /// Queues the lookup on a fresh instance and returns at once. The value handed back comes
      /// from this instance's field, not from the queued read.
      /// </summary>
      public void executeSubmit( ref string aP0_ParTabla ,
                                  ref string aP1_ParParamet ,
                                  ref short aP2_ParIndice ,
                                  ref string aP3_Valor )
      {
         pparlc objpparlc;
         objpparlc = new pparlc();
         objpparlc.A309ParTabla = aP0_ParTabla;
         objpparlc.A310ParParamet = aP1_ParParamet;
         objpparlc.A311ParIndice = aP2_ParIndice;
         objpparlc.AV8Valor = aP3_Valor;
         objpparlc.context.SetSubmitInitialConfig(context);
         objpparlc.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpparlc);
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
            ((pparlc)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Cleared first, so when no row matches, whatever the caller passed in is replaced by an
         // empty string.
         AV8Valor = "";
         /* Using cursor P00LC2 */
         pr_default.execute(0, new Object[] {A309ParTabla, A310ParParamet, A311ParIndice});
         // Any status other than 101 means the first matching row is in the buffer.
         if ( pr_default.getStatus(0) != 101 )
         {
            A300ParValorCa = P00LC2_A300ParValorCa[0];
            // ParValorCa is a fixed-width NChar(100) column, so the stored text comes back
            // space-padded; Trim removes the padding, so "abc" is returned rather than 100
            // characters.
            AV8Valor = StringUtil.Trim( A300ParValorCa);
         }
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Read-only, so there is no commit; connections are closed only in the standalone form.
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
      /// One buffer, for the single column that getResults copies.
      /// </summary>
      public override void initialize( )
      {
         A300ParValorCa = "";
         P00LC2_A300ParValorCa = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new pparlc__default(),
            new Object[][] {
            new Object[] {
               P00LC2_A300ParValorCa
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
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00LC2_A300ParValorCa ;
   }

   /// <summary>
   /// Holds the single read query for pparlc.
   /// </summary>
   public class pparlc__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Built once, on the first call, and shared by all instances.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00LC2;
            prmP00LC2 = new Object[] {
            new ParDef("@ParTabla",GXType.NChar,10,0) ,
            new ParDef("@ParParamet",GXType.NChar,10,0) ,
            new ParDef("@ParIndice",GXType.Int16,4,0)
            };
            // The read uses NOLOCK, so it takes no shared locks and can see uncommitted changes.
            def= new CursorDef[] {
                new CursorDef("P00LC2", "SELECT [ParTabla], [ParParamet], [ParIndice], [ParValorCa] FROM [Parametr] WITH (NOLOCK) WHERE [ParTabla] = @ParTabla and [ParParamet] = @ParParamet and [ParIndice] = @ParIndice ORDER BY [ParTabla], [ParParamet], [ParIndice] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00LC2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Only column 4, ParValorCa, is copied, at length 100; the key columns in the SELECT
            // list are never read.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getString(4, 100);
               return;
         }
      }

   }

}
