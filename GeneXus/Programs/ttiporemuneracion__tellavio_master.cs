/*
 * Declares a data store helper named "TELLAVIO_MASTER" that defines no SQL. def becomes an empty
 * array on the first call and is never replaced. getCursors therefore yields an empty list, and
 * getResults performs no reads for any cursor number.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http.Server;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Storage;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   public class ttiporemuneracion__tellavio_master : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[]{
       };
      }

      private void cursorDefinitions( )
      {
         // The null check makes the empty definition list a one-time assignment shared by all
         // instances.
         if ( def == null )
         {
            def = new CursorDef[] {
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      /// <summary>
      /// This name is what sets this helper apart from the MASTER helper above, which has the same
      /// empty structure.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "TELLAVIO_MASTER";
      }

   }

}
