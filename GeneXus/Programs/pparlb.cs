/*
 * Looks up one row of the Parametr table by table code and parameter code with index 0. It then
 * renames the file whose path the cursor returns for ParBinario so that the name carries the
 * extension stored in ParValorCa. execute seeds the outputs, and initialize wires the cursor to
 * the P00542 buffers. executePrivate reads at most one row, sets the path, the extension and a
 * return code, and runs cleanup. The return code is 0 after a successful rename or when no
 * extension is stored. It is 1 when no row matched, which also clears the path, and 2 when the
 * rename reports an error.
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
   public class pparlb : GXProcedure
   {
      public pparlb( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "FennovanCarmine") ;
      }

      public pparlb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( string aP0_ParTabla ,
                           string aP1_ParParamet ,
                           out string aP2_rutaE ,
                           out string aP3_ext ,
                           out short aP4_ret )
      {
         this.A309ParTabla = aP0_ParTabla;
         this.A310ParParamet = aP1_ParParamet;
         this.AV8rutaE = "" ;
         this.AV11ext = "" ;
         // ret starts at 0, so a successful rename leaves 0 without any further assignment.
         this.AV9ret = 0 ;
         initialize();
         executePrivate();
         aP2_rutaE=this.AV8rutaE;
         aP3_ext=this.AV11ext;
         aP4_ret=this.AV9ret;
      }

      public short executeUdp( string aP0_ParTabla ,
                               string aP1_ParParamet ,
                               out string aP2_rutaE ,
                               out string aP3_ext )
      {
         execute(aP0_ParTabla, aP1_ParParamet, out aP2_rutaE, out aP3_ext, out aP4_ret);
         return AV9ret ;
      }

      public void executeSubmit( string aP0_ParTabla ,
                                 string aP1_ParParamet ,
                                 out string aP2_rutaE ,
                                 out string aP3_ext ,
                                 out short aP4_ret )
      {
         pparlb objpparlb;
         objpparlb = new pparlb();
         objpparlb.A309ParTabla = aP0_ParTabla;
         objpparlb.A310ParParamet = aP1_ParParamet;
         objpparlb.AV8rutaE = "" ;
         objpparlb.AV11ext = "" ;
         objpparlb.AV9ret = 0 ;
         objpparlb.context.SetSubmitInitialConfig(context);
         objpparlb.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpparlb);
         // These outputs come from this instance, whose fields the queued run on objpparlb does
         // not touch.
         aP2_rutaE=this.AV8rutaE;
         aP3_ext=this.AV11ext;
         aP4_ret=this.AV9ret;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pparlb)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // The flag is set to 1 only when the cursor yields a row, and it is checked after the
         // close to detect the no-row case.
         AV15GXLvl13 = 0;
         pr_default.execute(0, new Object[] {A309ParTabla, A310ParParamet});
         // Status 101 is treated here as no row returned; any other status reads the first
         // buffered row.
         if ( pr_default.getStatus(0) != 101 )
         {
            A311ParIndice = P00542_A311ParIndice[0];
            A300ParValorCa = P00542_A300ParValorCa[0];
            A1204ParBinario = P00542_A1204ParBinario[0];
            AV15GXLvl13 = 1;
            // Trim removes padding from the returned path. For example, the path "C:\tmp\f1" with
            // ParValorCa "pdf" gives rutaE "C:\tmp\f1.pdf".
            AV10ruta = StringUtil.Trim( A1204ParBinario);
            AV11ext = A300ParValorCa;
            AV8rutaE = AV10ruta + "." + AV11ext;
            // With an empty extension nothing is renamed and ret is 0, but rutaE still ends in a
            // dot, e.g. "C:\tmp\f1.".
            if ( StringUtil.StrCmp(A300ParValorCa, "") != 0 )
            {
               // Any file already at the target name is deleted first, so the target name is free
               // before the rename.
               AV12File.Source = AV8rutaE;
               if ( AV12File.Exists() )
               {
                  AV12File.Delete();
               }
               AV12File.Source = AV10ruta;
               AV12File.Rename(AV8rutaE);
               // Only the rename's ErrCode is checked. A value other than 0 sets ret to 2, while
               // rutaE still holds the intended name.
               if ( AV12File.ErrCode != 0 )
               {
                  AV9ret = 2;
               }
            }
            else
            {
               AV9ret = 0;
            }
         }
         pr_default.close(0);
         if ( AV15GXLvl13 == 0 )
         {
            // No matching row gives code 1 and an empty path; ext keeps its initial empty value.
            AV9ret = 1;
            AV8rutaE = "";
         }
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
         AV8rutaE = "";
         AV11ext = "";
         scmdbuf = "";
         // These one-element arrays receive the single row. Their order must match the buffer list
         // given to the provider below and the indexes that getResults writes.
         P00542_A309ParTabla = new string[] {""} ;
         P00542_A310ParParamet = new string[] {""} ;
         P00542_A311ParIndice = new short[1] ;
         P00542_A300ParValorCa = new string[] {""} ;
         P00542_A1204ParBinario = new string[] {""} ;
         A300ParValorCa = "";
         A1204ParBinario = "";
         AV10ruta = "";
         // The file helper is built on the context's physical path. executePrivate switches its
         // Source between the target name and the source name.
         AV12File = new GxFile(context.GetPhysicalPath());
         pr_default = new DataStoreProvider(context, new pparlb__default(),
            new Object[][] {
                new Object[] {
               P00542_A309ParTabla, P00542_A310ParParamet, P00542_A311ParIndice, P00542_A300ParValorCa, P00542_A1204ParBinario
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV9ret ;
      private short AV15GXLvl13 ;
      private short A311ParIndice ;
      private string A309ParTabla ;
      private string A310ParParamet ;
      private string AV8rutaE ;
      private string AV11ext ;
      private string scmdbuf ;
      private string A300ParValorCa ;
      private string A1204ParBinario ;
      private string AV10ruta ;
      private string aP2_rutaE ;
      private string aP3_ext ;
      private short aP4_ret ;
      private GeneXus.Data.IGxDataStore dsTELLAVIO_MASTER ;
      private GeneXus.Data.IGxDataStore dsMaster ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00542_A309ParTabla ;
      private string[] P00542_A310ParParamet ;
      private short[] P00542_A311ParIndice ;
      private string[] P00542_A300ParValorCa ;
      private string[] P00542_A1204ParBinario ;
      private GxFile AV12File ;
   }

   public class pparlb__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// def is static and built lazily on the first getCursors call, then shared by every
      /// instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00542;
            prmP00542 = new Object[] {
            new ParDef("@ParTabla",GXType.Char,10,0) ,
            new ParDef("@ParParamet",GXType.Char,10,0)
            };
            // The query filters on ParIndice = 0 and reads WITH (NOLOCK), and both parameters are
            // 10-character Char values. pparlb consumes only the first row returned.
            def= new CursorDef[] {
                new CursorDef("P00542", "SELECT [ParTabla], [ParParamet], [ParIndice], [ParValorCa], [ParBinario] FROM [Parametr] WITH (NOLOCK) WHERE [ParTabla] = @ParTabla and [ParParamet] = @ParParamet and [ParIndice] = 0 ORDER BY [ParTabla], [ParParamet], [ParIndice] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00542,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // The column order follows the SELECT. The fifth column is read with getBLOBFile
               // using "tmp" and an empty name, and the string it returns is what pparlb treats as
               // the source path.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 10);
                  ((string[]) buf[1])[0] = rslt.getString(2, 10);
                  ((short[]) buf[2])[0] = rslt.getShort(3);
                  ((string[]) buf[3])[0] = rslt.getString(4, 100);
                  ((string[]) buf[4])[0] = rslt.getBLOBFile(5, "tmp", "");
                  break;
         }
      }

   }

}
