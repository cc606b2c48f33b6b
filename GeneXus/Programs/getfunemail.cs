/*
 * Splits the e-mail field of one person into a list of separate addresses. The single FunEmail
 * value is read from Funciona by person id, commas are treated like semicolons, and each trimmed,
 * non-blank piece is added in order. execute and executeUdp return the list directly;
 * executeSubmit runs the same work on a thread pool thread using a new instance.
 * getfunemail__default holds the query and copies the column into the buffer that initialize
 * registers.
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
   public class getfunemail : GXProcedure
   {
      public getfunemail( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "GenteagCarmine") ;
      }

      public getfunemail( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( int aP0_FunId ,
                            out GxSimpleCollection<string> aP1_col_FunEmail )
      {
         // The person id goes into the key field used as the cursor parameter, and the list is
         // created before initialize so that executePrivate can clear and fill it.
         this.A81FunId = aP0_FunId;
         this.AV8col_FunEmail = new GxSimpleCollection<string>() ;
         initialize();
         executePrivate();
         aP1_col_FunEmail=this.AV8col_FunEmail;
      }

      public GxSimpleCollection<string> executeUdp( int aP0_FunId )
      {
         execute(aP0_FunId, out aP1_col_FunEmail);
         return AV8col_FunEmail ;
      }

      public void executeSubmit( int aP0_FunId ,
                                  out GxSimpleCollection<string> aP1_col_FunEmail )
      {
         // A fresh instance with a context configured from this one does the work on a thread pool
         // thread; the call does not wait.
         getfunemail objgetfunemail;
         objgetfunemail = new getfunemail();
         objgetfunemail.A81FunId = aP0_FunId;
         objgetfunemail.AV8col_FunEmail = new GxSimpleCollection<string>() ;
         objgetfunemail.context.SetSubmitInitialConfig(context);
         objgetfunemail.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetfunemail);
         aP1_col_FunEmail=this.AV8col_FunEmail;
      }

      /// <summary>
      /// Exceptions from the queued run are logged under PlanCapacitacion and rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getfunemail)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // A person with no row, or with a blank field, gets an empty list.
         AV8col_FunEmail.Clear();
         /* Using cursor P00FE2 */
         pr_default.execute(0, new Object[] {A81FunId});
         if ( pr_default.getStatus(0) != 101 )
         {
            A1297FunEmail = P00FE2_A1297FunEmail[0];
            // The trailing ';' makes the last address end in a separator like the others, so the
            // loop below picks it up.
            AV9Emails = StringUtil.StringReplace( StringUtil.Trim( A1297FunEmail), ",", ";") + ";";
            // Example: 'x, y;;' becomes 'x; y;;;'; the first ';' is at position 2, giving 'x' and
            // leaving ' y;;;', then 'y', then two empty pieces that are skipped, so the list is
            // [x, y].
            while ( StringUtil.StringSearch( AV9Emails, ";", 1) > 0 )
            {
               AV10i = StringUtil.StringSearch( AV9Emails, ";", 1);
               AV11Email = StringUtil.Trim( StringUtil.Substring( AV9Emails, 1, AV10i-1));
               // Drops the piece just read together with its separator; each pass shortens the
               // text, so the loop ends.
               AV9Emails = StringUtil.Substring( AV9Emails, AV10i+1, StringUtil.Len( AV9Emails));
               // Empty pieces from doubled separators or spaces are skipped, while repeated
               // addresses are all kept.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11Email)) )
               {
                  AV8col_FunEmail.Add(AV11Email, 0);
               }
            }
         }
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Only an instance that built its own context closes the connections.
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
         A1297FunEmail = "";
         AV9Emails = "";
         AV11Email = "";
         // The one-element array is the row buffer that getResults fills and executePrivate reads.
         P00FE2_A1297FunEmail = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new getfunemail__default(),
            new Object[][] {
            new Object[] {
               P00FE2_A1297FunEmail
            }
            }
         );
         context.Gx_err = 0;
      }

      private int A81FunId ;
      private GxSimpleCollection<string> AV8col_FunEmail ;
      private int AV10i ;
      private string A1297FunEmail ;
      private string AV9Emails ;
      private string AV11Email ;
      private GxSimpleCollection<string> aP1_col_FunEmail ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00FE2_A1297FunEmail ;
   }

   public class getfunemail__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP00FE2;
            prmP00FE2 = new Object[] {
            new ParDef("@FunId",GXType.Int32,9,0)
            };
            // Built once and shared by all instances; reads one row by person id without locks.
            def= new CursorDef[] {
                new CursorDef("P00FE2", "SELECT [FunEmail] FROM [Funciona] WITH (NOLOCK) WHERE [FunId] = @FunId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00FE2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // The e-mail column is read as variable-length text, not with a fixed width.
         switch ( cursor )
         {
            case 0 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               return;
         }
      }

   }

}
