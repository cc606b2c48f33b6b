/*
 * Returns the trimmed description of one attribute id from FunAtrib, or an empty string when no
 * row has that id. execute and executeUdp run the single read synchronously, while executeSubmit
 * queues it on a thread pool thread using a new instance. The query and its result buffer are
 * defined in getfunadescripcion__default and bound in initialize.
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
   public class getfunadescripcion : GXProcedure
   {
      public getfunadescripcion( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "GenteagCarmine") ;
      }

      public getfunadescripcion( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( short aP0_FunAId ,
                            out string aP1_FunADescri )
      {
         // The input is stored straight in the key field that the cursor parameter is taken from.
         this.A1289FunAId = aP0_FunAId;
         this.AV8FunADescri = "" ;
         initialize();
         executePrivate();
         aP1_FunADescri=this.AV8FunADescri;
      }

      /// <summary>
      /// Returns the description directly instead of through an out argument.
      /// </summary>
      public string executeUdp( short aP0_FunAId )
      {
         execute(aP0_FunAId, out aP1_FunADescri);
         return AV8FunADescri ;
      }

      public void executeSubmit( short aP0_FunAId ,
                                  out string aP1_FunADescri )
      {
         // A fresh instance, with a context configured from this one, runs the read on a thread
         // pool thread; the call does not wait for it.
         getfunadescripcion objgetfunadescripcion;
         objgetfunadescripcion = new getfunadescripcion();
         objgetfunadescripcion.A1289FunAId = aP0_FunAId;
         objgetfunadescripcion.AV8FunADescri = "" ;
         objgetfunadescripcion.context.SetSubmitInitialConfig(context);
         objgetfunadescripcion.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetfunadescripcion);
         aP1_FunADescri=this.AV8FunADescri;
      }

      /// <summary>
      /// Exceptions from the queued run are logged under PlanCapacitacion and rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getfunadescripcion)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* Using cursor P00FD2 */
         pr_default.execute(0, new Object[] {A1289FunAId});
         // Only the first row is used; when none is found, the description stays the empty string
         // set in execute.
         if ( pr_default.getStatus(0) != 101 )
         {
            A1296FunADescri = P00FD2_A1296FunADescri[0];
            AV8FunADescri = StringUtil.Trim( A1296FunADescri);
         }
         pr_default.close(0);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that built its own context closes the connections.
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
         A1296FunADescri = "";
         // The one-element array is the row buffer: getResults fills it and executePrivate reads
         // slot 0.
         P00FD2_A1296FunADescri = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new getfunadescripcion__default(),
            new Object[][] {
            new Object[] {
               P00FD2_A1296FunADescri
            }
            }
         );
         context.Gx_err = 0;
      }

      private short A1289FunAId ;
      private string AV8FunADescri ;
      private string A1296FunADescri ;
      private string aP1_FunADescri ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00FD2_A1296FunADescri ;
   }

   public class getfunadescripcion__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP00FD2;
            prmP00FD2 = new Object[] {
            new ParDef("@FunAId",GXType.Int16,4,0)
            };
            // Built once for all instances; the read takes no locks and has a fetch size of 1.
            def= new CursorDef[] {
                new CursorDef("P00FD2", "SELECT [FunADescri] FROM [FunAtrib] WITH (NOLOCK) WHERE [FunAId] = @FunAId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00FD2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Copies the description, up to 40 characters, into the buffer.
         switch ( cursor )
         {
            case 0 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               return;
         }
      }

   }

}
