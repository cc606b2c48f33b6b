/*
 * Data store helper for the store named "TELLAVIO_MASTER" that holds no statements. getCursors
 * returns an empty array every time, def becomes an empty array on first use, getResults matches
 * no cursor and so writes nothing, and setParameters passes through to the base helper.
 */
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
namespace GeneXus.Programs {
   public class tw1tictot__tellavio_master : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0]  ;
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[0] ;
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
         }
      }
      /// <summary>
      /// The name that identifies this data store.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "TELLAVIO_MASTER";
      }

      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           object[] parms )
               {
         base.setParameters( cursor ,  stmt , parms );
      }

   }

}
