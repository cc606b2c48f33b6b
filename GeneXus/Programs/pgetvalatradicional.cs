/*
 * Reads the row of the FunAtrVa table identified by the three key values FunId, FunAL and FunAId,
 * and returns its value as a date, a decimal and a string at once. All three outputs start at
 * DateTime.MinValue, 0 and the empty string, and keep those values when no row matches. When a row
 * does match, the date and number are copied as read and the string is trimmed. initialize
 * prepares three one-element buffers and a DataStoreProvider over pgetvalatradicional__default,
 * and executePrivate runs cursor 0 with the key, copies the buffers, closes the cursor and calls
 * cleanup.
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
   public class pgetvalatradicional : GXProcedure
   {
      public pgetvalatradicional( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "GenteagCarmine") ;
      }

      public pgetvalatradicional( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( int aP0_FunId ,
                            short aP1_FunAL ,
                            short aP2_FunAId ,
                            out DateTime aP3_FunAValF ,
                            out decimal aP4_FunAValN ,
                            out string aP5_FunAValor )
      {
         this.A81FunId = aP0_FunId;
         this.A82FunAL = aP1_FunAL;
         this.A1289FunAId = aP2_FunAId;
         this.AV8FunAValF = DateTime.MinValue ;
         this.AV9FunAValN = 0 ;
         this.AV10FunAValor = "" ;
         initialize();
         executePrivate();
         aP3_FunAValF=this.AV8FunAValF;
         aP4_FunAValN=this.AV9FunAValN;
         aP5_FunAValor=this.AV10FunAValor;
      }

      /// <summary>
      /// Returns the string value and passes the date and number through out parameters; the
      /// string's out target is the aP5_FunAValor field.
      /// </summary>
      public string executeUdp( int aP0_FunId ,
                                short aP1_FunAL ,
                                short aP2_FunAId ,
                                out DateTime aP3_FunAValF ,
                                out decimal aP4_FunAValN )
      {
         execute(aP0_FunId, aP1_FunAL, aP2_FunAId, out aP3_FunAValF, out aP4_FunAValN, out aP5_FunAValor);
         return AV10FunAValor ;
      }

      public void executeSubmit( int aP0_FunId ,
                                  short aP1_FunAL ,
                                  short aP2_FunAId ,
                                  out DateTime aP3_FunAValF ,
                                  out decimal aP4_FunAValN ,
                                  out string aP5_FunAValor )
      {
         pgetvalatradicional objpgetvalatradicional;
         objpgetvalatradicional = new pgetvalatradicional();
         objpgetvalatradicional.A81FunId = aP0_FunId;
         objpgetvalatradicional.A82FunAL = aP1_FunAL;
         objpgetvalatradicional.A1289FunAId = aP2_FunAId;
         // The new instance gets the same defaults as in execute. initialize is called on it
         // before queuing so that its buffers and provider exist when executePrivate runs on the
         // pool thread.
         objpgetvalatradicional.AV8FunAValF = DateTime.MinValue ;
         objpgetvalatradicional.AV9FunAValN = 0 ;
         objpgetvalatradicional.AV10FunAValor = "" ;
         objpgetvalatradicional.context.SetSubmitInitialConfig(context);
         objpgetvalatradicional.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpgetvalatradicional);
         // These copy this instance's fields, which hold whatever they held before the call, not
         // the queued lookup's results.
         aP3_FunAValF=this.AV8FunAValF;
         aP4_FunAValN=this.AV9FunAValN;
         aP5_FunAValor=this.AV10FunAValor;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pgetvalatradicional)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* Using cursor P00VA2 */
         pr_default.execute(0, new Object[] {A81FunId, A82FunAL, A1289FunAId});
         // Status 101 is treated as no row, and the outputs then keep their defaults.
         if ( pr_default.getStatus(0) != 101 )
         {
            A1293FunAValF = P00VA2_A1293FunAValF[0];
            A1294FunAValN = P00VA2_A1294FunAValN[0];
            A1295FunAValor = P00VA2_A1295FunAValor[0];
            AV8FunAValF = A1293FunAValF;
            AV9FunAValN = A1294FunAValN;
            // Only the string is trimmed; the date and decimal are passed on unchanged.
            AV10FunAValor = StringUtil.Trim( A1295FunAValor);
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
         A1293FunAValF = DateTime.MinValue;
         A1295FunAValor = "";
         P00VA2_A1293FunAValF = new DateTime[] {DateTime.MinValue} ;
         P00VA2_A1294FunAValN = new decimal[1] ;
         P00VA2_A1295FunAValor = new string[] {""} ;
         // The buffer order matches the SELECT column order and the buf indexes in getResults:
         // date, decimal, string. The key columns are not selected, so there is no key buffer
         // here.
         pr_default = new DataStoreProvider(context, new pgetvalatradicional__default(),
            new Object[][] {
            new Object[] {
               P00VA2_A1293FunAValF, P00VA2_A1294FunAValN, P00VA2_A1295FunAValor
            }
            }
         );
         // Resets the context's error code for this run.
         context.Gx_err = 0;
      }

      private int A81FunId ;
      private short A82FunAL ;
      private short A1289FunAId ;
      private DateTime AV8FunAValF ;
      private decimal AV9FunAValN ;
      private string AV10FunAValor ;
      private decimal A1294FunAValN ;
      private string A1295FunAValor ;
      private DateTime A1293FunAValF ;
      private DateTime aP3_FunAValF ;
      private decimal aP4_FunAValN ;
      private string aP5_FunAValor ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private DateTime[] P00VA2_A1293FunAValF ;
      private decimal[] P00VA2_A1294FunAValN ;
      private string[] P00VA2_A1295FunAValor ;
   }

   public class pgetvalatradicional__default : DataStoreHelperBase, IDataStoreHelper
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
         // Built once into the static def and shared by all instances.
         if ( def == null )
         {
            Object[] prmP00VA2;
            // FunId is bound as a 32-bit integer and FunAL and FunAId as 16-bit integers, matching
            // the int and short fields passed in.
            prmP00VA2 = new Object[] {
            new ParDef("@FunId",GXType.Int32,9,0) ,
            new ParDef("@FunAL",GXType.Int16,4,0) ,
            new ParDef("@FunAId",GXType.Int16,4,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00VA2", "SELECT [FunAValF], [FunAValN], [FunAValor] FROM [FunAtrVa] WITH (NOLOCK) WHERE [FunId] = @FunId and [FunAL] = @FunAL and [FunAId] = @FunAId ORDER BY [FunId], [FunAL], [FunAId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00VA2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Column 1 is read with getGXDate into buf[0], column 2 as a decimal into buf[1], and
            // column 3 as a string of length 40 into buf[2].
            case 0 :
               ((DateTime[]) buf[0])[0] = rslt.getGXDate(1);
               ((decimal[]) buf[1])[0] = rslt.getDecimal(2);
               ((string[]) buf[2])[0] = rslt.getString(3, 40);
               return;
         }
      }

   }

}
