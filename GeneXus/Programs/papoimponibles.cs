/*
 * Fills three per-aporte tables from the database: each Aportes row is joined to its Concept, and
 * the concept's class decides which table records that aporte's percentage. Each table is indexed
 * by AporId minus one and has two columns, a presence flag and the AporPorGra value. execute takes
 * three caller-built jagged arrays by ref, executePrivate zeroes them and then walks cursor P00152
 * through pr_default, and papoimponibles__default supplies the SQL and copies each row into the
 * one-element P00152 buffers that initialize registers with the provider. The arrays are written
 * in place, so the caller's own arrays hold the result.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System.Web.Services;
using GeneXus.Programs;

namespace GeneXus.Programs {
   public class papoimponibles : GXProcedure
   {
      /// <summary>
      /// Standalone entry: creates its own context, loads the data stores and resolves the three
      /// named stores; IsMain true lets cleanup close the connections.
      /// </summary>
      public papoimponibles( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = (IGxDataStore)(context.GetDataStore("TELLAVIO_MASTER"));
         dsMaster = (IGxDataStore)(context.GetDataStore("Master"));
         dsDefault = (IGxDataStore)(context.GetDataStore("Default"));
         IsMain = true ;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Nested entry sharing the caller's context; IsMain false keeps cleanup from closing that
      /// context's connections.
      /// </summary>
      public papoimponibles( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = (IGxDataStore)(context.GetDataStore("TELLAVIO_MASTER"));
         dsMaster = (IGxDataStore)(context.GetDataStore("Master"));
         dsDefault = (IGxDataStore)(context.GetDataStore("Default"));
      }

      public void execute( ref decimal[][] aP0_ImponMontep ,
                           ref decimal[][] aP1_ImponIRPF ,
                           ref decimal[][] aP2_ImponIRNR )
      {
         this.AV8ImponMontep = aP0_ImponMontep;
         this.AV9ImponIRPF = aP1_ImponIRPF;
         this.AV10ImponIRNR = aP2_ImponIRNR;
         initialize();
         executePrivate();
         aP0_ImponMontep=this.AV8ImponMontep;
         aP1_ImponIRPF=this.AV9ImponIRPF;
         aP2_ImponIRNR=this.AV10ImponIRNR;
      }

      /// <summary>
      /// Passes the instance field aP2_ImponIRNR as the third table and returns AV10ImponIRNR once
      /// execute has filled it.
      /// </summary>
      public decimal[][] executeUdp( ref decimal[][] aP0_ImponMontep ,
                                     ref decimal[][] aP1_ImponIRPF )
      {
         execute(ref aP0_ImponMontep, ref aP1_ImponIRPF, ref aP2_ImponIRNR);
         return AV10ImponIRNR ;
      }

      /// <summary>
      /// Gives a new instance the same array references and queues it on the thread pool without
      /// waiting; because the arrays are shared, the worker's writes land in the caller's arrays
      /// whenever it runs.
      /// </summary>
      public void executeSubmit( ref decimal[][] aP0_ImponMontep ,
                                 ref decimal[][] aP1_ImponIRPF ,
                                 ref decimal[][] aP2_ImponIRNR )
      {
         papoimponibles objpapoimponibles;
         objpapoimponibles = new papoimponibles();
         objpapoimponibles.AV8ImponMontep = aP0_ImponMontep;
         objpapoimponibles.AV9ImponIRPF = aP1_ImponIRPF;
         objpapoimponibles.AV10ImponIRNR = aP2_ImponIRNR;
         objpapoimponibles.context.SetSubmitInitialConfig(context);
         objpapoimponibles.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpapoimponibles);
         aP0_ImponMontep=this.AV8ImponMontep;
         aP1_ImponIRPF=this.AV9ImponIRPF;
         aP2_ImponIRNR=this.AV10ImponIRNR;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((papoimponibles)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      /// <summary>
      /// Rows 1..99 and columns 1..2 of every table are cleared first, so each array needs at least
      /// 99 rows of at least 2 elements, and any aporte not matched below keeps flag 0 and value 0.
      /// </summary>
      void executePrivate( )
      {
         GX_I = 1 ;
         while ( ( GX_I <= 99 ) )
         {
            GX_J = 1 ;
            while ( ( GX_J <= 2 ) )
            {
               AV9ImponIRPF[GX_I-1][GX_J-1] = 0 ;
               GX_J = (int)(GX_J+1) ;
            }
            GX_I = (int)(GX_I+1) ;
         }
         GX_I = 1 ;
         while ( ( GX_I <= 99 ) )
         {
            GX_J = 1 ;
            while ( ( GX_J <= 2 ) )
            {
               AV8ImponMontep[GX_I-1][GX_J-1] = 0 ;
               GX_J = (int)(GX_J+1) ;
            }
            GX_I = (int)(GX_I+1) ;
         }
         GX_I = 1 ;
         while ( ( GX_I <= 99 ) )
         {
            GX_J = 1 ;
            while ( ( GX_J <= 2 ) )
            {
               AV10ImponIRNR[GX_I-1][GX_J-1] = 0 ;
               GX_J = (int)(GX_J+1) ;
            }
            GX_I = (int)(GX_I+1) ;
         }
         /* Using cursor P00152 */
         pr_default.execute(0);
         // Reads every Aportes row with its concept class, ordered by ConId then AporId, until the
         // cursor reports status 101.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Copies the current row out of the buffers that getResults filled; the n-prefixed
            // flags record SQL NULL for AporPorGra and for the class.
            A21AporConId = P00152_A21AporConId[0] ;
            A19AporId = P00152_A19AporId[0] ;
            A23AporPorGra = P00152_A23AporPorGra[0] ;
            n23AporPorGra = P00152_n23AporPorGra[0] ;
            A1118ApoConClas = P00152_A1118ApoConClas[0] ;
            n1118ApoConClas = P00152_n1118ApoConClas[0] ;
            A1118ApoConClas = P00152_A1118ApoConClas[0] ;
            n1118ApoConClas = P00152_n1118ApoConClas[0] ;
            if ( ( StringUtil.StrCmp(A1118ApoConClas, "M") == 0 ) || ( StringUtil.StrCmp(A1118ApoConClas, "N") == 0 ) )
            {
               AV8ImponMontep[A19AporId-1][0] = 1 ;
               AV8ImponMontep[A19AporId-1][1] = A23AporPorGra ;
            }
            else if ( StringUtil.StrCmp(A1118ApoConClas, "I") == 0 )
            {
               AV9ImponIRPF[A19AporId-1][0] = 1 ;
               AV9ImponIRPF[A19AporId-1][1] = A23AporPorGra ;
            }
            else if ( StringUtil.StrCmp(A1118ApoConClas, "K") == 0 )
            {
               AV10ImponIRNR[A19AporId-1][0] = 1 ;
               AV10ImponIRNR[A19AporId-1][1] = A23AporPorGra ;
            }
            // Moves to the next row; the cursor is closed after the loop, before cleanup.
            pr_default.readNext(0);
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

      /// <summary>
      /// Allocates the one-element arrays that receive each fetched column and hands them to the
      /// DataStoreProvider in the same order getResults writes buf[0..6], so the two lists must
      /// stay aligned.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P00152_A28ConId = new short[1] ;
         P00152_A21AporConId = new short[1] ;
         P00152_A19AporId = new short[1] ;
         P00152_A23AporPorGra = new decimal[1] ;
         P00152_n23AporPorGra = new bool[] {false} ;
         P00152_A1118ApoConClas = new string[] {""} ;
         P00152_n1118ApoConClas = new bool[] {false} ;
         A1118ApoConClas = "";
         pr_default = new DataStoreProvider(context, new papoimponibles__default(),
            new Object[][] {
                new Object[] {
               P00152_A28ConId, P00152_A21AporConId, P00152_A19AporId, P00152_A23AporPorGra, P00152_n23AporPorGra, P00152_A1118ApoConClas, P00152_n1118ApoConClas
               }
            }
         );
         context.Gx_err = 0;
      }

      private short A21AporConId ;
      private short A19AporId ;
      private int GX_I ;
      private int GX_J ;
      /// <summary>
      /// Caller-supplied 99×2 tables: column 0 is the presence flag, column 1 the AporPorGra value.
      /// </summary>
      private decimal[][] AV8ImponMontep ;
      private decimal[][] AV9ImponIRPF ;
      private decimal[][] AV10ImponIRNR ;
      private decimal A23AporPorGra ;
      private string scmdbuf ;
      private string A1118ApoConClas ;
      private bool n23AporPorGra ;
      private bool n1118ApoConClas ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private decimal[][] aP0_ImponMontep ;
      private decimal[][] aP1_ImponIRPF ;
      private decimal[][] aP2_ImponIRNR ;
      private IDataStoreProvider pr_default ;
      private short[] P00152_A28ConId ;
      private short[] P00152_A21AporConId ;
      private short[] P00152_A19AporId ;
      private decimal[] P00152_A23AporPorGra ;
      private bool[] P00152_n23AporPorGra ;
      private string[] P00152_A1118ApoConClas ;
      private bool[] P00152_n1118ApoConClas ;
   }

   /// <summary>
   /// Describes the single cursor used by papoimponibles: its SQL text and how each result column
   /// is copied into the registered buffers.
   /// </summary>
   public class papoimponibles__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so it is shared by all instances; it is built on the first getCursors call and
      /// reused after that.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // Joins Aportes to Concept on AporConId with NOLOCK table hints and takes no
            // parameters, which is why setParameters has no cases.
            def= new CursorDef[] {
                new CursorDef("P00152", "SELECT T1.[ConId], T1.[AporConId], T1.[AporId], T1.[AporPorGra], T2.[ConClase] AS ApoConClas FROM ([Aportes] T1 WITH (NOLOCK) INNER JOIN [Concept] T2 WITH (NOLOCK) ON T2.[ConId] = T1.[AporConId]) ORDER BY T1.[ConId], T1.[AporId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[]{}, 100,GxCacheFrequency.OFF,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Select columns 1..5 map to buffers 0..6; the class is read as a one-character
               // string, and wasNull fills the NULL flags for AporPorGra and the class.
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((short[]) buf[2])[0] = rslt.getShort(3);
                  ((decimal[]) buf[3])[0] = rslt.getDecimal(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((string[]) buf[5])[0] = rslt.getString(5, 1);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
         }
      }

   }

}
