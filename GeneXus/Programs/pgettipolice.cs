/*
 * Fetches the TLicDes description of the TipoLice row whose TLicId equals the given code, trimmed,
 * or an empty string when nothing matches. execute stores the code, and initialize wires two
 * one-element buffers into a DataStoreProvider over pgettipolice__default. executePrivate then
 * runs cursor 0, reads the buffer, closes the cursor and calls cleanup. cleanup closes the
 * context's connections only when this instance created its own context through the parameterless
 * constructor.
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
   public class pgettipolice : GXProcedure
   {
      public pgettipolice( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "GenteagCarmine") ;
      }

      public pgettipolice( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( string aP0_TLicId ,
                            out string aP1_TLicDes )
      {
         this.A1300TLicId = aP0_TLicId;
         this.AV8TLicDes = "" ;
         initialize();
         executePrivate();
         aP1_TLicDes=this.AV8TLicDes;
      }

      /// <summary>
      /// Returns the description directly; the out target is the aP1_TLicDes field.
      /// </summary>
      public string executeUdp( string aP0_TLicId )
      {
         execute(aP0_TLicId, out aP1_TLicDes);
         return AV8TLicDes ;
      }

      public void executeSubmit( string aP0_TLicId ,
                                  out string aP1_TLicDes )
      {
         pgettipolice objpgettipolice;
         objpgettipolice = new pgettipolice();
         objpgettipolice.A1300TLicId = aP0_TLicId;
         objpgettipolice.AV8TLicDes = "" ;
         objpgettipolice.context.SetSubmitInitialConfig(context);
         objpgettipolice.initialize();
         // Work is queued on a new instance that owns its context, and the caller gets this
         // instance's AV8TLicDes, not the queued result.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpgettipolice);
         aP1_TLicDes=this.AV8TLicDes;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pgettipolice)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* Using cursor P00TL2 */
         pr_default.execute(0, new Object[] {A1300TLicId});
         // Status 101 is treated as no row, which leaves AV8TLicDes as the empty string set in
         // execute.
         if ( pr_default.getStatus(0) != 101 )
         {
            A1309TLicDes = P00TL2_A1309TLicDes[0];
            AV8TLicDes = StringUtil.Trim( A1309TLicDes);
         }
         // The cursor is closed on both paths before cleanup.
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
         A1309TLicDes = "";
         P00TL2_A1300TLicId = new string[] {""} ;
         P00TL2_A1309TLicDes = new string[] {""} ;
         // Slot 0 receives TLicId and slot 1 receives TLicDes, matching the buf indexes used in
         // getResults.
         pr_default = new DataStoreProvider(context, new pgettipolice__default(),
            new Object[][] {
            new Object[] {
               P00TL2_A1300TLicId, P00TL2_A1309TLicDes
            }
            }
         );
         // Clears the context's error code before executePrivate runs.
         context.Gx_err = 0;
      }

      private string A1300TLicId ;
      private string AV8TLicDes ;
      private string A1309TLicDes ;
      private string aP1_TLicDes ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00TL2_A1300TLicId ;
      private string[] P00TL2_A1309TLicDes ;
   }

   public class pgettipolice__default : DataStoreHelperBase, IDataStoreHelper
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
         // The static definition is created once and reused by every instance.
         if ( def == null )
         {
            Object[] prmP00TL2;
            // The code is bound as an NChar of length 8, the same length getResults uses when
            // reading TLicId back.
            prmP00TL2 = new Object[] {
            new ParDef("@TLicId",GXType.NChar,8,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00TL2", "SELECT [TLicId], [TLicDes] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicId] = @TLicId ORDER BY [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00TL2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // TLicId is read at length 8 and TLicDes at length 40.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getString(1, 8);
               ((string[]) buf[1])[0] = rslt.getString(2, 40);
               return;
         }
      }

   }

}
