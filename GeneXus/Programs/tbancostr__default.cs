   /*
    * Defines three data-store helpers that the GeneXus data layer asks for the cursors of a named
    * store. The helpers for TELLAVIO_MASTER and MASTER expose no cursors. The default helper
    * builds ten SQL statements over the BancosTR table on first use and keeps them in a static
    * array. The statements cover locked and unlocked reads by key, a paged read, an existence
    * check, next and previous key lookup, insert, update, delete, and a scan of all keys.
    * getCursors wraps each definition in a cursor at the same index, and getResults copies a
    * fetched row into caller buffers by that index, so the order must agree across def, getCursors
    * and getResults.
    */
   using GeneXus;
   using System;
   using System.Web;
   using System.Web.UI;
   using System.Web.UI.HtmlControls;
   using System.Web.UI.WebControls;
   using System.Web.Services;
   using System.Web.SessionState;
   using System.Xml.Serialization;
   using GeneXus.Application;
   using GeneXus.Cryptography;
   using GeneXus.Data;
   using GeneXus.Data.ADO;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.HttpHandlerFactory;
   using GeneXus.Http;
   using GeneXus.Http.Client;
   using GeneXus.Http.Server;
   using GeneXus.Images;
   using GeneXus.Mail;
   using GeneXus.Metadata;
   using GeneXus.Printer;
   using GeneXus.Procedure;
   using GeneXus.Resources;
   using GeneXus.Services;
   using GeneXus.Storage;
   using GeneXus.Utils;
   using GeneXus.Web.Security;
   using GeneXus.WebControls;
   using GeneXus.WebPanel;
   using GeneXus.XML;
   using System.Threading;
   using GeneXus.Programs;
namespace GeneXus.Programs {
   public class tbancostr__tellavio_master : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Static, so every instance shares it; it only ever holds an empty array, because this store
      /// defines no statements.
      /// </summary>
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // An empty array, so callers get no cursors for this store and getResults is never given
         // a row to copy.
         Cursor[] cursors = new Cursor[0];
         return cursors ;
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[0] ;
         }
      }

      /// <summary>
      /// Empty body, since no cursor of this store returns rows.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public override string getDataStoreName( )
      {
         return "TELLAVIO_MASTER";
      }

   }

   public class tbancostr__master : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Static and empty, as in the TELLAVIO_MASTER helper; only the store name returned below
      /// differs.
      /// </summary>
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         Cursor[] cursors = new Cursor[0];
         return cursors ;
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
      }

      public override string getDataStoreName( )
      {
         return "MASTER";
      }

   }

   public class tbancostr__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Static cache of the ten statement definitions; each array position is the cursor number
      /// that getCursors and getResults use.
      /// </summary>
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // Positions 6 to 8 hold the insert, update and delete statements, so they get
         // UpdateCursor; every other position returns rows and gets ForEachCursor.
         Cursor[] cursors = new Cursor[10];
         cursors[0] = new ForEachCursor(def[0]);
         cursors[1] = new ForEachCursor(def[1]);
         cursors[2] = new ForEachCursor(def[2]);
         cursors[3] = new ForEachCursor(def[3]);
         cursors[4] = new ForEachCursor(def[4]);
         cursors[5] = new ForEachCursor(def[5]);
         cursors[6] = new UpdateCursor(def[6]);
         cursors[7] = new UpdateCursor(def[7]);
         cursors[8] = new UpdateCursor(def[8]);
         cursors[9] = new ForEachCursor(def[9]);
         return cursors ;
      }

      private void cursorDefinitions( )
      {
         // The definitions are built only while def is null, so later calls reuse the same static
         // array.
         if ( def == null )
         {
            // Each prm array lists the parameters of the statement with the matching suffix, for
            // example prmT003D2 for T003D2.
            Object[] prmT003D2 ;
            prmT003D2 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@BanIdTR",GeneXus.Data.GXType.Int16,3,0)
            } ;
            Object[] prmT003D3 ;
            prmT003D3 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@BanIdTR",GeneXus.Data.GXType.Int16,3,0)
            } ;
            Object[] prmT003D4 ;
            prmT003D4 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@BanIdTR",GeneXus.Data.GXType.Int16,3,0)
            } ;
            Object[] prmT003D5 ;
            prmT003D5 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@BanIdTR",GeneXus.Data.GXType.Int16,3,0)
            } ;
            Object[] prmT003D6 ;
            prmT003D6 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@BanIdTR",GeneXus.Data.GXType.Int16,3,0)
            } ;
            Object[] prmT003D7 ;
            prmT003D7 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@BanIdTR",GeneXus.Data.GXType.Int16,3,0)
            } ;
            // Insert parameters follow the column order of the INSERT: key, description, BIC.
            Object[] prmT003D8 ;
            prmT003D8 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@BanIdTR",GeneXus.Data.GXType.Int16,3,0) ,
            new GeneXus.Data.ADO.ParDef("@BanDscTR",GeneXus.Data.GXType.Char,30,0) ,
            new GeneXus.Data.ADO.ParDef("@BanBIC",GeneXus.Data.GXType.Char,11,0)
            } ;
            // For the update the key comes last, following its place in the WHERE clause after the
            // two SET values.
            Object[] prmT003D9 ;
            prmT003D9 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@BanDscTR",GeneXus.Data.GXType.Char,30,0) ,
            new GeneXus.Data.ADO.ParDef("@BanBIC",GeneXus.Data.GXType.Char,11,0) ,
            new GeneXus.Data.ADO.ParDef("@BanIdTR",GeneXus.Data.GXType.Int16,3,0)
            } ;
            Object[] prmT003D10 ;
            prmT003D10 = new Object[] {
            new GeneXus.Data.ADO.ParDef("@BanIdTR",GeneXus.Data.GXType.Int16,3,0)
            } ;
            // The full key scan has no WHERE clause, so its parameter list is empty.
            Object[] prmT003D11 ;
            prmT003D11 = new Object[] {
            } ;
            // T003D2 reads with UPDLOCK so the row stays locked for a later update or delete,
            // while T003D3 reads the same row without locking. T003D6 and T003D7 find the
            // neighbouring keys: with keys 5, 8 and 12 and @BanIdTR = 8, they return 12 and 5.
            def= new CursorDef[] {
                new CursorDef("T003D2", "SELECT [BanIdTR], [BanDscTR], [BanBIC] FROM [BancosTR] WITH (UPDLOCK) WHERE [BanIdTR] = @BanIdTR ",true, GxErrorMask.GX_NOMASK, false, this,prmT003D2,1, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("T003D3", "SELECT [BanIdTR], [BanDscTR], [BanBIC] FROM [BancosTR] WITH (NOLOCK) WHERE [BanIdTR] = @BanIdTR ",true, GxErrorMask.GX_NOMASK, false, this,prmT003D3,1, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("T003D4", "SELECT TM1.[BanIdTR], TM1.[BanDscTR], TM1.[BanBIC] FROM [BancosTR] TM1 WITH (NOLOCK) WHERE TM1.[BanIdTR] = @BanIdTR ORDER BY TM1.[BanIdTR]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT003D4,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("T003D5", "SELECT [BanIdTR] FROM [BancosTR] WITH (NOLOCK) WHERE [BanIdTR] = @BanIdTR  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT003D5,1, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("T003D6", "SELECT TOP 1 [BanIdTR] FROM [BancosTR] WITH (NOLOCK) WHERE ( [BanIdTR] > @BanIdTR) ORDER BY [BanIdTR]  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT003D6,1, GxCacheFrequency.OFF ,true,true )
             ,new CursorDef("T003D7", "SELECT TOP 1 [BanIdTR] FROM [BancosTR] WITH (NOLOCK) WHERE ( [BanIdTR] < @BanIdTR) ORDER BY [BanIdTR] DESC  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT003D7,1, GxCacheFrequency.OFF ,true,true )
             ,new CursorDef("T003D8", "INSERT INTO [BancosTR]([BanIdTR], [BanDscTR], [BanBIC]) VALUES(@BanIdTR, @BanDscTR, @BanBIC)", GxErrorMask.GX_NOMASK,prmT003D8)
             ,new CursorDef("T003D9", "UPDATE [BancosTR] SET [BanDscTR]=@BanDscTR, [BanBIC]=@BanBIC  WHERE [BanIdTR] = @BanIdTR", GxErrorMask.GX_NOMASK,prmT003D9)
             ,new CursorDef("T003D10", "DELETE FROM [BancosTR]  WHERE [BanIdTR] = @BanIdTR", GxErrorMask.GX_NOMASK,prmT003D10)
             ,new CursorDef("T003D11", "SELECT [BanIdTR] FROM [BancosTR] WITH (NOLOCK) ORDER BY [BanIdTR]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT003D11,100, GxCacheFrequency.OFF ,true,false )
             } ;
         }
      }

      /// <summary>
      /// Copies the current row of a cursor into the one-element arrays inside buf; field positions
      /// in rslt start at 1. Strings are read at widths 30 and 11, the same sizes as BanDscTR and
      /// BanBIC in the parameter definitions.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Cursors 0 to 2 select the full row, so key, description and BIC go into buf[0],
               // buf[1] and buf[2].
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 30) ;
                  ((string[]) buf[2])[0] = rslt.getString(3, 11) ;
                  break;
               case 1 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 30) ;
                  ((string[]) buf[2])[0] = rslt.getString(3, 11) ;
                  break;
               case 2 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 30) ;
                  ((string[]) buf[2])[0] = rslt.getString(3, 11) ;
                  break;
               // Cursors 3, 4, 5 and 9 select only the key, so only buf[0] is filled.
               case 3 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  break;
               case 4 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  break;
               case 5 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  break;
               // There are no cases for 6 to 8 because the write statements return no rows; any
               // other index leaves buf unchanged.
               case 9 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  break;
         }
      }

   }



}
