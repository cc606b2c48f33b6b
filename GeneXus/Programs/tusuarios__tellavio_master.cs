/*
 * Defines a data-store helper named "TELLAVIO_MASTER" with no statements. getCursors returns an
 * empty array, the definitions are built once as an empty static array, and getResults copies
 * nothing.
 */
using GeneXus;
using System;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class tusuarios__tellavio_master : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      private static GeneXus.Data.NTier.ADO.CursorDef[] def;
      public GeneXus.Data.NTier.ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new GeneXus.Data.NTier.ADO.Cursor[]{
          };
      }

      private  void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new GeneXus.Data.NTier.ADO.CursorDef[] {
            };
         }
      }

      public  void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
      {
      }

      /// <summary>
      /// This fixed name is what the helper reports as its data store through the base override.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "TELLAVIO_MASTER";
      }

      public tusuarios__tellavio_master( )
      {
      }

      /// <summary>
      /// Passed to the base helper unchanged, since this helper defines no cursor with parameters.
      /// </summary>
      void IDataStoreHelper.setParameters(int cursor, IFieldSetter setter, Object[] parms)
      {
         base.setParameters(cursor, setter, parms);
      }

   }

}
