/*
 * Holds the result mapping and store names for the CapaCurso business component's three data store
 * helpers. The TELLAVIO_MASTER and MASTER helpers map no cursor. The default helper copies fetched
 * rows into the caller's buffers by cursor index, using the same index scheme as the CapaCab
 * helpers.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs.plancapacitacion {
public partial class capacurso_bc__tellavio_master : DataStoreHelperBase, IDataStoreHelper
{
   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      // There is no case to match, so any cursor index leaves the buffers untouched.
      switch ( cursor )
      {
      }
   }

   /// <summary>
   /// The returned name selects which configured data store the helper serves.
   /// </summary>
   public override string getDataStoreName( )
   {
      return "TELLAVIO_MASTER";
   }

}

public partial class capacurso_bc__master : DataStoreHelperBase, IDataStoreHelper
{
   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
      }
   }

   public override string getDataStoreName( )
   {
      return "MASTER";
   }

}

public partial class capacurso_bc__default : DataStoreHelperBase, IDataStoreHelper
{
   /// <summary>
   /// Cursor index chooses the buffer layout. Indices without a case, such as the write cursors,
   /// fill nothing.
   /// </summary>
   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            // Full-row layout, 20 slots for 12 columns. Columns 1, 2, 5 and 6 have no null flag,
            // and each other column is followed by one. For example, buf[8] holds column 7's int
            // and buf[9] says whether it was null. Column 6 is read as a fixed 6-character string.
            case 0 :
            case 1 :
            case 2 :
            case 8 :
               ((long[]) buf[0])[0] = rslt.getLong(1) ;
               ((String[]) buf[1])[0] = rslt.getVarchar(2) ;
               ((String[]) buf[2])[0] = rslt.getVarchar(3) ;
               ((bool[]) buf[3])[0] = rslt.wasNull(3);
               ((String[]) buf[4])[0] = rslt.getLongVarchar(4) ;
               ((bool[]) buf[5])[0] = rslt.wasNull(4);
               ((bool[]) buf[6])[0] = rslt.getBool(5) ;
               ((String[]) buf[7])[0] = rslt.getString(6, 6) ;
               ((int[]) buf[8])[0] = rslt.getInt(7) ;
               ((bool[]) buf[9])[0] = rslt.wasNull(7);
               ((decimal[]) buf[10])[0] = rslt.getDecimal(8) ;
               ((bool[]) buf[11])[0] = rslt.wasNull(8);
               ((short[]) buf[12])[0] = rslt.getShort(9) ;
               ((bool[]) buf[13])[0] = rslt.wasNull(9);
               ((String[]) buf[14])[0] = rslt.getVarchar(10) ;
               ((bool[]) buf[15])[0] = rslt.wasNull(10);
               ((DateTime[]) buf[16])[0] = rslt.getGXDateTime(11) ;
               ((bool[]) buf[17])[0] = rslt.wasNull(11);
               ((DateTime[]) buf[18])[0] = rslt.getGXDateTime(12) ;
               ((bool[]) buf[19])[0] = rslt.wasNull(12);
               return;
            // Index 3 fills only the id, as an existence check.
            case 3 :
               ((long[]) buf[0])[0] = rslt.getLong(1) ;
               return;
            // Index 7 fills two ids, read from columns 1 and 2.
            case 7 :
               ((long[]) buf[0])[0] = rslt.getLong(1) ;
               ((long[]) buf[1])[0] = rslt.getLong(2) ;
               return;
      }
   }

}

}
