/*
 * Drops a table on the Default data store by running DROP TABLE with the given name. The name is
 * used only when it is not null and consists solely of letters, digits, _, #, @, $, dots and
 * brackets; otherwise no statement runs. In either case the data stores are committed, and cleanup
 * ends the run. The three nested helper classes define no cursors and let initialize build one
 * provider per data store; only pr_default is used afterwards, for the commit.
 */
using System;
using System.Security.Cryptography;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using System.Text.RegularExpressions;
using System.Threading;
using GxClasses.Domain;
namespace GeneXus.Programs {
public class pdroptable : GXProcedure
{
   /// <summary>
   /// Standalone entry: own context, the three named data stores, and connections closed at
   /// cleanup.
   /// </summary>
   public pdroptable( )
   {
      context = new GxContext( ) ;
      DataStoreUtil.LoadDataStores( context);
      dsTELLAVIO_MASTER = this.context.GetDataStore("TELLAVIO_MASTER");
      dsMaster = this.context.GetDataStore("Master");
      dsDefault = this.context.GetDataStore("Default");
      IsMain = true;
      context.SetDefaultTheme("FennovanCarmine");
   }

   /// <summary>
   /// Shares the caller's context, so cleanup leaves its connections open.
   /// </summary>
   public pdroptable( IGxContext context )
   {
      this.context = context;
      IsMain = false;
      dsTELLAVIO_MASTER = this.context.GetDataStore("TELLAVIO_MASTER");
      dsMaster = this.context.GetDataStore("Master");
      dsDefault = this.context.GetDataStore("Default");
   }

   /// <summary>
   /// Takes only a table name and returns nothing.
   /// </summary>
   public void execute( string aP0_Tabla )
   {
      this.AV8Tabla = aP0_Tabla;
      initialize();
      executePrivate();
   }

   public void executeSubmit( string aP0_Tabla )
   {
      pdroptable objpdroptable;
      objpdroptable = new pdroptable();
      objpdroptable.AV8Tabla = aP0_Tabla;
      objpdroptable.context.SetSubmitInitialConfig(context);
      objpdroptable.initialize();
      // The worker copy commits and cleans up on its own thread; failures pass through
      // executePrivateCatch.
      ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpdroptable);
   }

   private void executePrivateCatch( object stateInfo )
   {
      try
      {
         ((pdroptable)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         GXUtil.SaveToEventLog("PlanCapacitacion", e);
         throw ;
      }
   }

   private void executePrivate( )
   {
      // The name is appended to the statement as given, so only this character check limits it:
      // dbo.Clientes and [Mi Tabla] pass, while Mi Tabla or a name with a semicolon does not.
      if ( ( AV8Tabla != null ) && Regex.IsMatch( AV8Tabla, @"^[A-Za-z0-9_#@$\.\[\]]+$") )
      {
         cmdBuffer=" DROP TABLE "+AV8Tabla;
         // The command runs directly on the Default store's connection, outside the cursor
         // providers.
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt();
         // Releases the command once the statement has run.
         RGZ.Drop();
      }
      // The commit runs whether or not a statement was executed.
      context.CommitDataStores( "pdroptable", pr_default);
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
      cmdBuffer = "";
      // Each provider gets an empty cursor list; its helper only ties it to a data store.
      pr_tellavio_master = new DataStoreProvider(context, new pdroptable__tellavio_master(), new Object[][]{
      }
      );
      pr_master = new DataStoreProvider(context, new pdroptable__master(), new Object[][]{
      }
      );
      pr_default = new DataStoreProvider(context, new pdroptable__default(), new Object[][]{
      }
      );
      /* GeneXus formulas. */
      context.Gx_err = 0;
   }

   private string AV8Tabla ;
   private string cmdBuffer ;
   private IGxDataStore dsTELLAVIO_MASTER ;
   private IGxDataStore dsMaster ;
   private IGxDataStore dsDefault ;
   private GxCommand RGZ ;
   private IDataStoreProvider pr_default ;
   private IDataStoreProvider pr_tellavio_master ;
   private IDataStoreProvider pr_master ;
}

public class pdroptable__tellavio_master : DataStoreHelperBase, IDataStoreHelper
{
   public ICursor[] getCursors( )
   {
      cursorDefinitions();
      // No cursors, so nothing is read through this provider.
      return new Cursor[] {};
   }

   private void cursorDefinitions( )
   {
      if ( def == null )
      {
       def = new CursorDef[] {};
      }
   }

   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
   }

   /// <summary>
   /// Name by which this helper's provider is tied to its data store.
   /// </summary>
   public override string getDataStoreName( )
   {
      return "TELLAVIO_MASTER";
   }

   static CursorDef[] def;
}

public class pdroptable__master : DataStoreHelperBase, IDataStoreHelper
{
   public ICursor[] getCursors( )
   {
      cursorDefinitions();
      return new Cursor[] {};
   }

   private void cursorDefinitions( )
   {
      if ( def == null )
      {
       def = new CursorDef[] {};
      }
   }

   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
   }

   public override string getDataStoreName( )
   {
      return "MASTER";
   }

   static CursorDef[] def;
}

/// <summary>
/// It does not override getDataStoreName, so its data store name comes from DataStoreHelperBase.
/// </summary>
public class pdroptable__default : DataStoreHelperBase, IDataStoreHelper
{
   public ICursor[] getCursors( )
   {
      cursorDefinitions();
      return new Cursor[] {};
   }

   private void cursorDefinitions( )
   {
      if ( def == null )
      {
       def = new CursorDef[] {};
      }
   }

   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
   }

   static CursorDef[] def;
}

}
