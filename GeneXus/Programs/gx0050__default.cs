/*
 * Supplies SQL Server statements and result mapping for two cursors over the Asiento table: cursor
 * 0 returns one page of rows ordered by AsiId, and cursor 1 counts rows matching the same filters.
 * getDynamicStatement builds each statement at run time from the filter values. cursorDefinitions
 * declares the parameters once in a static array that getCursors wraps. getResults copies each
 * fetched row into caller-supplied typed buffers. Both builders apply identical WHERE logic, so
 * the count agrees with the paged list.
 */
using GeneXus.Utils;
using System;
using System.Text;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   public class gx0050__default : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      /// <summary>
      /// Returns the paged query text plus a flag array with one slot per parameter in prmH002U2.
      /// The AsiId lower bound is always applied, and each LIKE filter is added only when its value
      /// is non-blank after right-trimming.
      /// </summary>
      protected Object[] conditional_H002U2( IGxContext context ,
                                             string AV7cAsiDesc ,
                                             string AV8cAsiProvisiones ,
                                             string A31AsiDesc ,
                                             string A32AsiProvisi ,
                                             int AV6cAsiId )
      {
         StringBuilder sWhereString = new StringBuilder();
         String scmdbuf ;
         String SelectClause ;
         String FromClause ;
         String OrderByClause = "" ;
         short[] GXv_int1 = new short[7] ;
         Object[] GXv_Object2 = new Object[2] ;
         SelectClause = " [AsiProvisi], [AsiDesc], [AsiId]";
         FromClause = " FROM [Asiento] WITH (NOLOCK)";
         OrderByClause += " ORDER BY [AsiId]";
         AddWhere(sWhereString, "([AsiId] >= @AV6cAsiId)");
         if ( StringUtil.StrCmp(StringUtil.RTrim( AV7cAsiDesc), "") != 0 )
         {
            AddWhere(sWhereString, "([AsiDesc] like @lV7cAsiDesc)");
         }
         else
         {
            // With a blank description filter, slot 1 (@lV7cAsiDesc in prmH002U2) is flagged
            // because its clause was left out.
            GXv_int1[1] = 1 ;
         }
         if ( StringUtil.StrCmp(StringUtil.RTrim( AV8cAsiProvisiones), "") != 0 )
         {
            AddWhere(sWhereString, "([AsiProvisi] like @lV8cAsiProvisiones)");
         }
         else
         {
            // Same for the provision filter, slot 2.
            GXv_int1[2] = 1 ;
         }
         // Rows are numbered by AsiId and kept from GXPagingFrom2 to GXPagingTo2 inclusive. When
         // To is below From, the upper limit becomes the largest bigint. For example, From 11 and
         // To 0 return every row from the eleventh on, while From 1 and To 10 return the first
         // ten.
         scmdbuf = "SELECT * FROM (SELECT " + SelectClause + ", ROW_NUMBER() OVER (" + OrderByClause + " ) AS GX_ROW_NUMBER" + FromClause + sWhereString + ") AS GX_CTE WHERE GX_ROW_NUMBER >= @GXPagingFrom2 AND GX_ROW_NUMBER <= (CASE WHEN (@GXPagingTo2 < @GXPagingFrom2) THEN CAST(0x7FFFFFFFFFFFFFFF AS bigint) ELSE @GXPagingTo2 END)";
         // Asks SQL Server to favour returning the first 11 rows quickly, the same 11 given to the
         // H002U2 cursor definition.
         scmdbuf += " OPTION (FAST 11)";
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2 ;
      }

      /// <summary>
      /// Same filter rules as conditional_H002U2 but without paging, so the count covers every
      /// matching row; its three flags line up with prmH002U3.
      /// </summary>
      protected Object[] conditional_H002U3( IGxContext context ,
                                             string AV7cAsiDesc ,
                                             string AV8cAsiProvisiones ,
                                             string A31AsiDesc ,
                                             string A32AsiProvisi ,
                                             int AV6cAsiId )
      {
         StringBuilder sWhereString = new StringBuilder();
         String scmdbuf ;
         short[] GXv_int3 = new short[3] ;
         Object[] GXv_Object4 = new Object[2] ;
         AddWhere(sWhereString, "([AsiId] >= @AV6cAsiId)");
         if ( StringUtil.StrCmp(StringUtil.RTrim( AV7cAsiDesc), "") != 0 )
         {
            AddWhere(sWhereString, "([AsiDesc] like @lV7cAsiDesc)");
         }
         else
         {
            GXv_int3[1] = 1 ;
         }
         if ( StringUtil.StrCmp(StringUtil.RTrim( AV8cAsiProvisiones), "") != 0 )
         {
            AddWhere(sWhereString, "([AsiProvisi] like @lV8cAsiProvisiones)");
         }
         else
         {
            GXv_int3[2] = 1 ;
         }
         scmdbuf = "SELECT COUNT(*) FROM [Asiento] WITH (NOLOCK)" + sWhereString;
         GXv_Object4[0] = scmdbuf;
         GXv_Object4[1] = GXv_int3;
         return GXv_Object4 ;
      }

      public override Object [] getDynamicStatement( int cursor ,
                                                     IGxContext context ,
                                                     Object [] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     // dynConstraints are read by position: both filters, two column values, then
                     // the AsiId lower bound. Any other cursor index falls through to the base
                     // class.
                     return conditional_H002U2(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (int)dynConstraints[4] );
               case 1 :
                     return conditional_H002U3(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (int)dynConstraints[4] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      public ICursor[] getCursors( )
      {
         // Ensures the static definitions exist; array positions must match the cursor numbers
         // used in getDynamicStatement and getResults.
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
       };
    }

    private void cursorDefinitions( )
    {
       // def is static, so it is built once and later calls reuse the same definitions.
       if ( def == null )
       {
          Object[] prmH002U2;
          // The paging markers appear twice, following the order From, To, From, To in the paged
          // statement text. The Char lengths 40 and 1 match the widths read back in getResults.
          prmH002U2 = new Object[] {
          new ParDef("@AV6cAsiId",GXType.Int32,5,0) ,
          new ParDef("@lV7cAsiDesc",GXType.Char,40,0) ,
          new ParDef("@lV8cAsiProvisiones",GXType.Char,1,0) ,
          new ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
          new ParDef("@GXPagingTo2",GXType.Int32,9,0) ,
          new ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
          new ParDef("@GXPagingTo2",GXType.Int32,9,0)
          } ;
          Object[] prmH002U3;
          prmH002U3 = new Object[] {
          new ParDef("@AV6cAsiId",GXType.Int32,5,0) ,
          new ParDef("@lV7cAsiDesc",GXType.Char,40,0) ,
          new ParDef("@lV8cAsiProvisiones",GXType.Char,1,0)
          } ;
          def= new CursorDef[] {
              new CursorDef("H002U2", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmH002U2, 11,GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("H002U3", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmH002U3, 1,GxCacheFrequency.OFF ,false,false )
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 1);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((string[]) buf[2])[0] = rslt.getString(2, 40);
                ((bool[]) buf[3])[0] = rslt.wasNull(2);
                ((int[]) buf[4])[0] = rslt.getInt(3);
                return;
             case 1 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                return;
       }
    }
 }

}
