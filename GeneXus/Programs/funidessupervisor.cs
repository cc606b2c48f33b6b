/*
 * Decides whether a person acts as supervisor in a given module and lists the people under them.
 * The module code selects the attribute id that pparln40 returns, and that id drives two nested
 * queries. The first gets the supervisor's groups from Supervis. The second runs once per group
 * and gets everyone whose value for that attribute equals the group name, ignoring case and
 * leaving out the supervisor. execute runs this synchronously and hands back an S/N flag and the
 * collection, while executeSubmit queues the same work on a thread pool thread; the SQL and the
 * row buffers are defined in funidessupervisor__default and bound in initialize.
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
   public class funidessupervisor : GXProcedure
   {
      public funidessupervisor( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "GenteagCarmine") ;
      }

      public funidessupervisor( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( int aP0_FunId ,
                            string aP1_Modulo ,
                            out string aP2_EsSupervisor ,
                            out GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> aP3_SDTFuncSupervisados )
      {
         // Inputs and outputs are placed on fields before initialize, and the outputs are copied
         // back after executePrivate, which reads and fills only those fields.
         this.AV8FunId = aP0_FunId;
         this.AV9Modulo = aP1_Modulo;
         this.AV10EsSupervisor = "" ;
         this.AV11SDTFuncSupervisados = new GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem>( context, "SDTFuncSupervisadosItem", "GenteAGv2") ;
         initialize();
         executePrivate();
         aP2_EsSupervisor=this.AV10EsSupervisor;
         aP3_SDTFuncSupervisados=this.AV11SDTFuncSupervisados;
      }

      /// <summary>
      /// Same work as execute, but the collection is the return value; the out argument lands in a
      /// field used only for this call.
      /// </summary>
      public GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> executeUdp( int aP0_FunId ,
                                                                                          string aP1_Modulo ,
                                                                                          out string aP2_EsSupervisor )
      {
         execute(aP0_FunId, aP1_Modulo, out aP2_EsSupervisor, out aP3_SDTFuncSupervisados);
         return AV11SDTFuncSupervisados ;
      }

      public void executeSubmit( int aP0_FunId ,
                                  string aP1_Modulo ,
                                  out string aP2_EsSupervisor ,
                                  out GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> aP3_SDTFuncSupervisados )
      {
         // A fresh instance with its own context, configured from this one, does the work, so the
         // queued run shares no fields with the caller; the call returns without waiting for it.
         funidessupervisor objfunidessupervisor;
         objfunidessupervisor = new funidessupervisor();
         objfunidessupervisor.AV8FunId = aP0_FunId;
         objfunidessupervisor.AV9Modulo = aP1_Modulo;
         objfunidessupervisor.AV10EsSupervisor = "" ;
         objfunidessupervisor.AV11SDTFuncSupervisados = new GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem>( context, "SDTFuncSupervisadosItem", "GenteAGv2") ;
         objfunidessupervisor.context.SetSubmitInitialConfig(context);
         objfunidessupervisor.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objfunidessupervisor);
         aP2_EsSupervisor=this.AV10EsSupervisor;
         aP3_SDTFuncSupervisados=this.AV11SDTFuncSupervisados;
      }

      /// <summary>
      /// A failure on the worker thread is written to the event log under PlanCapacitacion and then
      /// rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((funidessupervisor)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // These defaults mean a person with no supervisor rows gets 'N' and an empty list.
         AV10EsSupervisor = "N";
         AV11SDTFuncSupervisados.Clear();
         // Module PL is looked up as PLANLICEN; any other code is used trimmed, so ' RH ' is
         // passed as 'RH'.
         GXt_char1 = "PLANLICEN";
         if ( StringUtil.StrCmp(AV9Modulo, "PL") != 0 )
         {
            GXt_char1 = StringUtil.Trim( AV9Modulo);
         }
         GXt_char2 = "FunAId";
         GXt_int3 = 0;
         AV12FunAId = 0;
         // The attribute id comes back through the last ref argument and stays 0 unless pparln40
         // sets it; both cursors below filter on it.
         new pparln40(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  AV12FunAId) ;
         /* Using cursor P00FS2 */
         pr_default.execute(0, new Object[] {AV8FunId, AV12FunAId});
         // Status 101 marks the end of the rows, so this loop runs once for each group the person
         // supervises.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1292SupA = P00FS2_A1292SupA[0];
            // One group row is enough to flag the person as supervisor, even when the group has no
            // members.
            AV10EsSupervisor = "S";
            /* Using cursor P00FS3 */
            pr_default.execute(1, new Object[] {AV12FunAId, A1292SupA, AV8FunId});
            while ( (pr_default.getStatus(1) != 101) )
            {
               A81FunId = P00FS3_A81FunId[0];
               A84FunApeNom = P00FS3_A84FunApeNom[0];
               AV13Item = new SdtSDTFuncSupervisados_SDTFuncSupervisadosItem(context);
               // Each item records the member id, the trimmed name and the group that produced the
               // match.
               AV13Item.gxTpr_Funid = A81FunId;
               AV13Item.gxTpr_Funapenom = StringUtil.Trim( A84FunApeNom);
               AV13Item.gxTpr_Grupo = StringUtil.Trim( A1292SupA);
               AV11SDTFuncSupervisados.Add(AV13Item, 0);
               pr_default.readNext(1);
            }
            pr_default.close(1);
            pr_default.readNext(0);
         }
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Connections are closed only by an instance that built its own context; one given a context
      /// by its caller leaves them open for that caller.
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

      public override void initialize( )
      {
         GXt_char1 = "";
         GXt_char2 = "";
         A1292SupA = "";
         A84FunApeNom = "";
         // The single-slot arrays are the row buffers: they are registered with the provider in
         // cursor order, and getResults writes each fetched row into slot 0, where the loops read
         // it.
         P00FS2_A1292SupA = new string[] {""} ;
         P00FS3_A81FunId = new int[1] ;
         P00FS3_A84FunApeNom = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new funidessupervisor__default(),
            new Object[][] {
            new Object[] {
               P00FS2_A1292SupA
            }
            , new Object[] {
               P00FS3_A81FunId, P00FS3_A84FunApeNom
            }
            }
         );
         context.Gx_err = 0;
      }

      private int AV8FunId ;
      private string AV9Modulo ;
      private string AV10EsSupervisor ;
      private GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> AV11SDTFuncSupervisados ;
      private short GXt_int3 ;
      private short AV12FunAId ;
      private int A81FunId ;
      private string GXt_char1 ;
      private string GXt_char2 ;
      private string A1292SupA ;
      private string A84FunApeNom ;
      private SdtSDTFuncSupervisados_SDTFuncSupervisadosItem AV13Item ;
      private string aP2_EsSupervisor ;
      private GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> aP3_SDTFuncSupervisados ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00FS2_A1292SupA ;
      private int[] P00FS3_A81FunId ;
      private string[] P00FS3_A84FunApeNom ;
   }

   public class funidessupervisor__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         };
      }

      /// <summary>
      /// The definitions are built on first use and held statically, so every instance shares them.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00FS2;
            // Parameter order here must match the value arrays passed to pr_default.execute.
            prmP00FS2 = new Object[] {
            new ParDef("@AV8FunId",GXType.Int32,9,0) ,
            new ParDef("@AV12FunAId",GXType.Int16,4,0)
            };
            Object[] prmP00FS3;
            prmP00FS3 = new Object[] {
            new ParDef("@AV12FunAId",GXType.Int16,4,0) ,
            new ParDef("@SupA",GXType.NChar,40,0) ,
            new ParDef("@AV8FunId",GXType.Int32,9,0)
            };
            // Both reads use NOLOCK and fetch in blocks of 100; the member query applies UPPER on
            // both sides for a case-insensitive comparison and orders members by name.
            def= new CursorDef[] {
                new CursorDef("P00FS2", "SELECT [SupA] FROM [Supervis] WITH (NOLOCK) WHERE [SupFunId] = @AV8FunId and [SupFunAId] = @AV12FunAId ORDER BY [SupFunId], [SupFunAId], [SupA] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00FS2,100, GxCacheFrequency.OFF ,false,false )
            ,new CursorDef("P00FS3", "SELECT DISTINCT T1.[FunId], T2.[FunApeNom] FROM ([FunAtrVa] T1 WITH (NOLOCK) INNER JOIN [Funciona] T2 WITH (NOLOCK) ON T2.[FunId] = T1.[FunId]) WHERE T1.[FunAId] = @AV12FunAId and UPPER(T1.[FunAValor]) = UPPER(@SupA) and T1.[FunId] <> @AV8FunId ORDER BY T2.[FunApeNom] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00FS3,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // The cursor index selects which buffers are filled: 0 writes the group name (40
         // characters), and 1 writes the member id and name (50 characters).
         switch ( cursor )
         {
            case 0 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               return;
            case 1 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               ((string[]) buf[1])[0] = rslt.getString(2, 50);
               return;
         }
      }

   }

}
