/*
 * Looks up one row of the Funciona table by FunId and returns its FunApeNom column trimmed, or an
 * empty string when no row matches. initialize builds the result buffers and a DataStoreProvider
 * around pgetfunapenom__default. executePrivate opens cursor 0 with the id, copies the buffer into
 * the output if a row came back, closes the cursor and calls cleanup. The helper class holds the
 * SQL and moves each fetched column into the buffer slot of the same position.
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
   public class pgetfunapenom : GXProcedure
   {
      public pgetfunapenom( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "GenteagCarmine") ;
      }

      public pgetfunapenom( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( int aP0_FunId ,
                            out string aP1_FunApeNom )
      {
         this.A81FunId = aP0_FunId;
         this.AV8FunApeNom = "" ;
         initialize();
         executePrivate();
         aP1_FunApeNom=this.AV8FunApeNom;
      }

      /// <summary>
      /// Returns the name as a value; the out argument goes to the aP1_FunApeNom field, which
      /// serves only as a target.
      /// </summary>
      public string executeUdp( int aP0_FunId )
      {
         execute(aP0_FunId, out aP1_FunApeNom);
         return AV8FunApeNom ;
      }

      public void executeSubmit( int aP0_FunId ,
                                  out string aP1_FunApeNom )
      {
         pgetfunapenom objpgetfunapenom;
         objpgetfunapenom = new pgetfunapenom();
         objpgetfunapenom.A81FunId = aP0_FunId;
         objpgetfunapenom.AV8FunApeNom = "" ;
         objpgetfunapenom.context.SetSubmitInitialConfig(context);
         objpgetfunapenom.initialize();
         // The queued instance runs on its own, and the out value below is this instance's field,
         // not the queued lookup's result.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpgetfunapenom);
         aP1_FunApeNom=this.AV8FunApeNom;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pgetfunapenom)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* Using cursor P00FA2 */
         pr_default.execute(0, new Object[] {A81FunId});
         // A status of 101 is taken to mean no row was fetched; AV8FunApeNom then keeps the empty
         // string set in execute.
         if ( pr_default.getStatus(0) != 101 )
         {
            A84FunApeNom = P00FA2_A84FunApeNom[0];
            AV8FunApeNom = StringUtil.Trim( A84FunApeNom);
         }
         pr_default.close(0);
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
         A84FunApeNom = "";
         P00FA2_A81FunId = new int[1] ;
         P00FA2_A84FunApeNom = new string[] {""} ;
         // The buffer order here must match the buf indexes filled in getResults: slot 0 for
         // FunId, slot 1 for FunApeNom.
         pr_default = new DataStoreProvider(context, new pgetfunapenom__default(),
            new Object[][] {
            new Object[] {
               P00FA2_A81FunId, P00FA2_A84FunApeNom
            }
            }
         );
         context.Gx_err = 0;
      }

      private int A81FunId ;
      private string AV8FunApeNom ;
      private string A84FunApeNom ;
      private string aP1_FunApeNom ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P00FA2_A81FunId ;
      private string[] P00FA2_A84FunApeNom ;
   }

   public class pgetfunapenom__default : DataStoreHelperBase, IDataStoreHelper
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
         // def is static, so the cursor definition is built by the first instance and shared by
         // all later ones.
         if ( def == null )
         {
            Object[] prmP00FA2;
            prmP00FA2 = new Object[] {
            new ParDef("@FunId",GXType.Int32,9,0)
            };
            // The query filters on the single key value and reads with NOLOCK, so it takes no
            // shared locks.
            def= new CursorDef[] {
                new CursorDef("P00FA2", "SELECT [FunId], [FunApeNom] FROM [Funciona] WITH (NOLOCK) WHERE [FunId] = @FunId ORDER BY [FunId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00FA2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Column 1 goes to buf[0] as an int and column 2 to buf[1] as a string of length 50.
            case 0 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               ((string[]) buf[1])[0] = rslt.getString(2, 50);
               return;
         }
      }

   }

}
