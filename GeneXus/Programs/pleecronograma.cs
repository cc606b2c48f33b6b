/*
 * Looks up the working-hours record for one employee, for the weekday of a given date and a given
 * shift number, and returns it as an SdtSDTCronograma plus a found flag. execute copies the inputs
 * into fields, initialize builds the result buffers and the data store provider, and
 * executePrivate runs one SELECT defined in pleecronograma__default, copies the first row into the
 * structure and ends through cleanup. The provider writes each row into the one-slot P00LC2 arrays
 * that executePrivate reads, so initialize must run before executePrivate. executeSubmit runs the
 * same work on a new instance queued to the thread pool.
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
   public class pleecronograma : GXProcedure
   {
      /// <summary>
      /// Standalone form: creates its own context and loads its data stores, so IsMain is true and
      /// cleanup closes the connections.
      /// </summary>
      public pleecronograma( )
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
      /// Nested form: reuses the caller's context, so IsMain is false and cleanup leaves the
      /// caller's connections open.
      /// </summary>
      public pleecronograma( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Synchronous entry point. The result structure starts empty. After executePrivate, Encontro
      /// is "S" when a row matched and "N" otherwise, and the structure is filled only in the first
      /// case.
      /// </summary>
      public void execute( int aP0_FunId ,
                            string aP1_CroGHId ,
                            DateTime aP2_Fecha ,
                            short aP3_Modo ,
                            short aP4_NroJorn ,
                            out SdtSDTCronograma aP5_SDTCronograma ,
                            out string aP6_Encontro )
      {
         this.AV8FunId = aP0_FunId;
         this.AV9CroGHId = aP1_CroGHId;
         this.AV10Fecha = aP2_Fecha;
         this.AV11Modo = aP3_Modo;
         this.AV12NroJorn = aP4_NroJorn;
         this.AV13SDTCronograma = new SdtSDTCronograma(context) ;
         this.AV14Encontro = "" ;
         initialize();
         executePrivate();
         aP5_SDTCronograma=this.AV13SDTCronograma;
         aP6_Encontro=this.AV14Encontro;
      }

      /// <summary>
      /// Same call with the found flag returned as the value instead of as an out parameter; the
      /// flag is read from AV14Encontro after execute has set it.
      /// </summary>
      public string executeUdp( int aP0_FunId ,
                                string aP1_CroGHId ,
                                DateTime aP2_Fecha ,
                                short aP3_Modo ,
                                short aP4_NroJorn ,
                                out SdtSDTCronograma aP5_SDTCronograma )
      {
         execute(aP0_FunId, aP1_CroGHId, aP2_Fecha, aP3_Modo, aP4_NroJorn, out aP5_SDTCronograma, out aP6_Encontro);
         return AV14Encontro ;
      }

      /// <summary>
      /// Queues the lookup on a fresh instance, with culture carried over and the submit
      /// configuration copied from this context. The call returns at once, and its out values are
      /// read from this instance's fields, which the queued instance never writes.
      /// </summary>
      public void executeSubmit( int aP0_FunId ,
                                  string aP1_CroGHId ,
                                  DateTime aP2_Fecha ,
                                  short aP3_Modo ,
                                  short aP4_NroJorn ,
                                  out SdtSDTCronograma aP5_SDTCronograma ,
                                  out string aP6_Encontro )
      {
         pleecronograma objpleecronograma;
         objpleecronograma = new pleecronograma();
         objpleecronograma.AV8FunId = aP0_FunId;
         objpleecronograma.AV9CroGHId = aP1_CroGHId;
         objpleecronograma.AV10Fecha = aP2_Fecha;
         objpleecronograma.AV11Modo = aP3_Modo;
         objpleecronograma.AV12NroJorn = aP4_NroJorn;
         objpleecronograma.AV13SDTCronograma = new SdtSDTCronograma(context) ;
         objpleecronograma.AV14Encontro = "" ;
         objpleecronograma.context.SetSubmitInitialConfig(context);
         objpleecronograma.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpleecronograma);
         aP5_SDTCronograma=this.AV13SDTCronograma;
         aP6_Encontro=this.AV14Encontro;
      }

      /// <summary>
      /// Thread-pool callback: runs the queued instance, writes any exception to the event log
      /// under the fixed source name, then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pleecronograma)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Default to not found, so a query that returns no row leaves "N".
         AV14Encontro = "N";
         // .NET numbers Sunday as 0 through Saturday as 6, so adding one gives 1 to 7, the value
         // matched against FHoDia. For example, a Wednesday (3) is sent as 4.
         AV15Dia = (short)(((int)AV10Fecha.DayOfWeek)+1);
         /* Using cursor P00LC2 */
         pr_default.execute(0, new Object[] {AV8FunId, AV15Dia, AV12NroJorn});
         // Status 101 is treated as no row; any other status means the first row is already in the
         // P00LC2 buffers. Only that first row is used.
         if ( pr_default.getStatus(0) != 101 )
         {
            A385HMId = P00LC2_A385HMId[0];
            // Null flag for HMId, taken from the same column by getResults.
            n385HMId = P00LC2_n385HMId[0];
            A386HMDesc = P00LC2_A386HMDesc[0];
            A631HMHsExtras = P00LC2_A631HMHsExtras[0];
            A636HMHIng1 = P00LC2_A636HMHIng1[0];
            A637HMHSal1 = P00LC2_A637HMHSal1[0];
            A638HMHIng2 = P00LC2_A638HMHIng2[0];
            A639HMHSal2 = P00LC2_A639HMHSal2[0];
            AV13SDTCronograma.gxTpr_Hmid = A385HMId;
            // Trim removes the padding from the description before it goes into the result.
            AV13SDTCronograma.gxTpr_Hmdesc = StringUtil.Trim( A386HMDesc);
            AV13SDTCronograma.gxTpr_Hmhsextrasaut = A631HMHsExtras;
            AV13SDTCronograma.gxTpr_Hmhing1 = A636HMHIng1;
            AV13SDTCronograma.gxTpr_Hmhsal1 = A637HMHSal1;
            AV13SDTCronograma.gxTpr_Hmhing2 = A638HMHIng2;
            AV13SDTCronograma.gxTpr_Hmhsal2 = A639HMHSal2;
            AV14Encontro = "S";
         }
         // Close the query cursor before cleanup releases the connections.
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Closes connections only when this instance created its own context, then calls ExitApp.
      /// Nothing is committed, because this procedure only reads.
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
      /// Allocates the one-element arrays that the provider fills for cursor 0. They are bound in
      /// the order getResults writes them: HMId, its null flag, the description, then the five
      /// decimal columns.
      /// </summary>
      public override void initialize( )
      {
         A386HMDesc = "";
         P00LC2_A385HMId = new short[1] ;
         P00LC2_n385HMId = new bool[] {false} ;
         P00LC2_A386HMDesc = new string[] {""} ;
         P00LC2_A631HMHsExtras = new decimal[1] ;
         P00LC2_A636HMHIng1 = new decimal[1] ;
         P00LC2_A637HMHSal1 = new decimal[1] ;
         P00LC2_A638HMHIng2 = new decimal[1] ;
         P00LC2_A639HMHSal2 = new decimal[1] ;
         pr_default = new DataStoreProvider(context, new pleecronograma__default(),
            new Object[][] {
            new Object[] {
               P00LC2_A385HMId, P00LC2_n385HMId, P00LC2_A386HMDesc, P00LC2_A631HMHsExtras, P00LC2_A636HMHIng1, P00LC2_A637HMHSal1, P00LC2_A638HMHIng2, P00LC2_A639HMHSal2
            }
            }
         );
         // Clear the context's error code before the run.
         context.Gx_err = 0;
      }

      private int AV8FunId ;
      private string AV9CroGHId ;
      private DateTime AV10Fecha ;
      private short AV11Modo ;
      private short AV12NroJorn ;
      private SdtSDTCronograma AV13SDTCronograma ;
      private string AV14Encontro ;
      private short AV15Dia ;
      private short A385HMId ;
      private bool n385HMId ;
      private decimal A631HMHsExtras ;
      private decimal A636HMHIng1 ;
      private decimal A637HMHSal1 ;
      private decimal A638HMHIng2 ;
      private decimal A639HMHSal2 ;
      private string A386HMDesc ;
      private SdtSDTCronograma aP5_SDTCronograma ;
      private string aP6_Encontro ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-slot buffers shared with the provider; getResults writes index 0 of each.
      /// </summary>
      private short[] P00LC2_A385HMId ;
      private bool[] P00LC2_n385HMId ;
      private string[] P00LC2_A386HMDesc ;
      private decimal[] P00LC2_A631HMHsExtras ;
      private decimal[] P00LC2_A636HMHIng1 ;
      private decimal[] P00LC2_A637HMHSal1 ;
      private decimal[] P00LC2_A638HMHIng2 ;
      private decimal[] P00LC2_A639HMHSal2 ;
   }

   /// <summary>
   /// Holds the single query used by pleecronograma and copies its columns into the caller's
   /// buffers.
   /// </summary>
   public class pleecronograma__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the definitions are built once, by the first call to cursorDefinitions, and
      /// shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00LC2;
            // The order of these parameters must match the order of the values passed to
            // pr_default.execute: employee, day number, shift number.
            prmP00LC2 = new Object[] {
            new ParDef("@AV8FunId",GXType.Int32,9,0) ,
            new ParDef("@AV15Dia",GXType.Int16,1,0) ,
            new ParDef("@AV12NroJorn",GXType.Int16,1,0)
            };
            // The LEFT JOIN keeps a FunHorar row even when no HorMarca row matches its HMId. Both
            // tables are read WITH (NOLOCK), so uncommitted rows can be seen.
            def= new CursorDef[] {
                new CursorDef("P00LC2", "SELECT T1.[HMId], T2.[HMDesc], T2.[HMHsExtras], T2.[HMHIng1], T2.[HMHSal1], T2.[HMHIng2], T2.[HMHSal2] FROM ([FunHorar] T1 WITH (NOLOCK) LEFT JOIN [HorMarca] T2 WITH (NOLOCK) ON T2.[HMId] = T1.[HMId]) WHERE T1.[FunId] = @AV8FunId and T1.[FHoDia] = @AV15Dia and T1.[FHoNroJorn] = @AV12NroJorn ORDER BY T1.[FunId], T1.[FHoDia], T1.[FHoNroJorn] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00LC2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Column 1 is read twice, once for its value and once for its null flag. Columns 2 to
            // 7 go to buffers 2 to 7, and the description is read at length 20.
            case 0 :
               ((short[]) buf[0])[0] = rslt.getShort(1);
               ((bool[]) buf[1])[0] = rslt.wasNull(1);
               ((string[]) buf[2])[0] = rslt.getString(2, 20);
               ((decimal[]) buf[3])[0] = rslt.getDecimal(3);
               ((decimal[]) buf[4])[0] = rslt.getDecimal(4);
               ((decimal[]) buf[5])[0] = rslt.getDecimal(5);
               ((decimal[]) buf[6])[0] = rslt.getDecimal(6);
               ((decimal[]) buf[7])[0] = rslt.getDecimal(7);
               return;
         }
      }

   }

}
