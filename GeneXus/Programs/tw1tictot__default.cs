/*
 * Defines ten SQL Server statements on table W1TicTot, keyed by W1Id, and copies the rows they
 * return into buffers that the caller supplies. getCursors wraps each definition by position.
 * Positions 0–5 and 9 are ForEachCursor reads, and 6–8 are UpdateCursor statements for insert,
 * update and delete. The definitions are built once into a static array shared by every instance.
 * getResults unpacks a fetched row by cursor position, and parameter binding is left to the base
 * helper.
 */
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
namespace GeneXus.Programs {
   public class tw1tictot__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Filled on the first getCursors call and reused afterwards; its index order is the cursor
      /// number that getCursors and getResults rely on.
      /// </summary>
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // Slots must line up with def and with the case numbers in getResults, or a cursor would
         // run one statement and be read with another's layout.
         Cursor[] cursors = new Cursor[10];
         cursors[0] = new ForEachCursor(def[0]);
         cursors[1] = new ForEachCursor(def[1]);
         cursors[2] = new ForEachCursor(def[2]);
         cursors[3] = new ForEachCursor(def[3]);
         cursors[4] = new ForEachCursor(def[4]);
         cursors[5] = new ForEachCursor(def[5]);
         // Slots 6, 7 and 8 run the INSERT, UPDATE and DELETE statements and return no rows, so
         // getResults has no case for them.
         cursors[6] = new UpdateCursor(def[6]);
         cursors[7] = new UpdateCursor(def[7]);
         cursors[8] = new UpdateCursor(def[8]);
         cursors[9] = new ForEachCursor(def[9]);
         return cursors ;
      }

      private void cursorDefinitions( )
      {
         // Only the first call builds the definitions; later calls keep the existing array.
         if ( def == null )
         {
            Object[] prmT002H2 ;
            prmT002H2 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@W1Id",GXType.Int32,5,0)
            } ;
            Object[] prmT002H3 ;
            prmT002H3 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@W1Id",GXType.Int32,5,0)
            } ;
            Object[] prmT002H4 ;
            prmT002H4 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@W1Id",GXType.Int32,5,0)
            } ;
            Object[] prmT002H5 ;
            prmT002H5 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@W1Id",GXType.Int32,5,0)
            } ;
            Object[] prmT002H6 ;
            prmT002H6 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@W1Id",GXType.Int32,5,0)
            } ;
            Object[] prmT002H7 ;
            prmT002H7 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@W1Id",GXType.Int32,5,0)
            } ;
            Object[] prmT002H8 ;
            // Order follows the INSERT column list; every column except the key W1Id accepts null.
            prmT002H8 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@W1Id",GXType.Int32,5,0) ,
            new GeneXus.Data.ADO.ParDef("@W1Lugar",GXType.Byte,3,0){Nullable=true} ,
            new GeneXus.Data.ADO.ParDef("@W1CR",GXType.NChar,1,0){Nullable=true} ,
            new GeneXus.Data.ADO.ParDef("@W1FunId",GXType.Int32,9,0){Nullable=true} ,
            new GeneXus.Data.ADO.ParDef("@W1Acumulad",GXType.Decimal,11,2){Nullable=true}
            } ;
            Object[] prmT002H9 ;
            // W1Id is last here because it is used in the WHERE clause, after the four SET values.
            prmT002H9 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@W1Lugar",GXType.Byte,3,0){Nullable=true} ,
            new GeneXus.Data.ADO.ParDef("@W1CR",GXType.NChar,1,0){Nullable=true} ,
            new GeneXus.Data.ADO.ParDef("@W1FunId",GXType.Int32,9,0){Nullable=true} ,
            new GeneXus.Data.ADO.ParDef("@W1Acumulad",GXType.Decimal,11,2){Nullable=true} ,
            new GeneXus.Data.ADO.ParDef("@W1Id",GXType.Int32,5,0)
            } ;
            Object[] prmT002H10 ;
            prmT002H10 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@W1Id",GXType.Int32,5,0)
            } ;
            // No parameters, because T002H11 lists every key in the table without a filter.
            Object[] prmT002H11 ;
            prmT002H11 = new Object[] {
            } ;
            // T002H2 reads a row WITH (UPDLOCK) to hold it for a later change, while the others
            // read WITH (NOLOCK). T002H5 checks that a key exists, and T002H6/T002H7 find the next
            // higher and next lower key with TOP 1.
            def= new CursorDef[] {
                new CursorDef("T002H2", "SELECT [W1Id], [W1Lugar], [W1CR], [W1FunId], [W1Acumulad] FROM [W1TicTot] WITH (UPDLOCK) WHERE [W1Id] = @W1Id ",true, GxErrorMask.GX_NOMASK, false, this,prmT002H2,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T002H3", "SELECT [W1Id], [W1Lugar], [W1CR], [W1FunId], [W1Acumulad] FROM [W1TicTot] WITH (NOLOCK) WHERE [W1Id] = @W1Id ",true, GxErrorMask.GX_NOMASK, false, this,prmT002H3,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T002H4", "SELECT TM1.[W1Id], TM1.[W1Lugar], TM1.[W1CR], TM1.[W1FunId], TM1.[W1Acumulad] FROM [W1TicTot] TM1 WITH (NOLOCK) WHERE TM1.[W1Id] = @W1Id ORDER BY TM1.[W1Id]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT002H4,100, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T002H5", "SELECT [W1Id] FROM [W1TicTot] WITH (NOLOCK) WHERE [W1Id] = @W1Id  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT002H5,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T002H6", "SELECT TOP 1 [W1Id] FROM [W1TicTot] WITH (NOLOCK) WHERE ( [W1Id] > @W1Id) ORDER BY [W1Id]  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT002H6,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("T002H7", "SELECT TOP 1 [W1Id] FROM [W1TicTot] WITH (NOLOCK) WHERE ( [W1Id] < @W1Id) ORDER BY [W1Id] DESC  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT002H7,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("T002H8", "INSERT INTO [W1TicTot]([W1Id], [W1Lugar], [W1CR], [W1FunId], [W1Acumulad]) VALUES(@W1Id, @W1Lugar, @W1CR, @W1FunId, @W1Acumulad)", GxErrorMask.GX_NOMASK,prmT002H8)
               ,new CursorDef("T002H9", "UPDATE [W1TicTot] SET [W1Lugar]=@W1Lugar, [W1CR]=@W1CR, [W1FunId]=@W1FunId, [W1Acumulad]=@W1Acumulad  WHERE [W1Id] = @W1Id", GxErrorMask.GX_NOMASK,prmT002H9)
               ,new CursorDef("T002H10", "DELETE FROM [W1TicTot]  WHERE [W1Id] = @W1Id", GxErrorMask.GX_NOMASK,prmT002H10)
               ,new CursorDef("T002H11", "SELECT [W1Id] FROM [W1TicTot] WITH (NOLOCK) ORDER BY [W1Id]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT002H11,100, GxCacheFrequency.OFF ,true,false )
            };
         }
      }

      /// <summary>
      /// Writes into element 0 of each typed array in buf. For full rows the layout is: buf[0]
      /// W1Id, then for each nullable column its value followed by a null flag. For example, a row
      /// whose W1FunId is NULL sets buf[6][0] to true, while buf[5][0] holds whatever getInt
      /// returned.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Cursors 0, 1 and 2 select the same five columns in the same order, so they share
               // one layout.
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((string[]) buf[3])[0] = rslt.getString(3, 1);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((int[]) buf[5])[0] = rslt.getInt(4);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((decimal[]) buf[7])[0] = rslt.getDecimal(5);
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  break;
               case 1 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((string[]) buf[3])[0] = rslt.getString(3, 1);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((int[]) buf[5])[0] = rslt.getInt(4);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((decimal[]) buf[7])[0] = rslt.getDecimal(5);
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  break;
               case 2 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((string[]) buf[3])[0] = rslt.getString(3, 1);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((int[]) buf[5])[0] = rslt.getInt(4);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((decimal[]) buf[7])[0] = rslt.getDecimal(5);
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  break;
               // Cursors 3, 4, 5 and 9 select only W1Id, so only buf[0] is filled.
               case 3 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  break;
               case 4 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  break;
               case 5 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  break;
               case 9 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  break;
         }
      }

      /// <summary>
      /// This helper adds nothing of its own to binding; values are bound in the order of the
      /// matching prmT002H array.
      /// </summary>
      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           object[] parms )
               {
         base.setParameters( cursor ,  stmt , parms );
      }

   }

}
