/*
 * Supplies two SQL Server queries over table ScrEspec: H002G2 returns one page of rows ordered by
 * ScrEspId, and H002G3 counts the rows that match the same filters. getDynamicStatement picks the
 * builder by cursor index. Each builder appends a WHERE clause only for filters that are non-blank
 * or non-zero, and returns the SQL text together with a short array that flags parameters whose
 * clause was left out. getResults then copies each fetched row into the caller's typed buffers,
 * pairing nullable columns with a null flag.
 */
using System;
using System.Text;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class gx0250__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			this.cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
			};
		}

		private void cursorDefinitions()
		{
			// def is static, so the definitions are built on first use and shared by every
			// instance.
			if ( def == null )
			{
				// Parameter order must match the placeholders, which is why @GXPagingFrom2 and
				// @GXPagingTo2 each appear twice, once for every use in the paging clause.
				def = new CursorDef[] {
					new CursorDef("H002G2", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					new ParDef("@AV6cScrEspId",GXType.Int32,5,0)
					,new ParDef("@lV7cScrEspDesc",GXType.NVarChar,40,0)
					,new ParDef("@lV8cScrClasId",GXType.NVarChar,1,0)
					,new ParDef("@AV9cSCRAreaId",GXType.Int16,1,0)
					,new ParDef("@GXPagingFrom2",GXType.Int32,9,0)
					,new ParDef("@GXPagingTo2",GXType.Int32,9,0)
					,new ParDef("@GXPagingFrom2",GXType.Int32,9,0)
					,new ParDef("@GXPagingTo2",GXType.Int32,9,0)
					} ,11, GxCacheFrequency.OFF ,false,false ),
					new CursorDef("H002G3", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					new ParDef("@AV6cScrEspId",GXType.Int32,5,0)
					,new ParDef("@lV7cScrEspDesc",GXType.NVarChar,40,0)
					,new ParDef("@lV8cScrClasId",GXType.NVarChar,1,0)
					,new ParDef("@AV9cSCRAreaId",GXType.Int16,1,0)
					} ,1, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		private static CursorDef[] def;
		protected Object[] conditional_H002G2(IGxContext context ,
		                                      string AV7cScrEspDesc ,
		                                      string AV8cScrClasId ,
		                                      short AV9cSCRAreaId ,
		                                      string A218ScrEspDesc ,
		                                      string A946ScrClasId ,
		                                      short A944SCRAreaId ,
		                                      int AV6cScrEspId )
		{
			StringBuilder sWhereString = new StringBuilder();
			String scmdbuf;
			// Eight slots, one per H002G2 parameter. Slot 0 and the paging slots 4 to 7 are never
			// flagged because those parameters always appear in the SQL.
			short[] GXv_int5 = new short[8];
			Object[] GXv_Object6 = new Object[2];
			String sSelectString;
			String sFromString;
			String sOrderString;
			sSelectString = " [SCRAreaId], [ScrClasId], [ScrEspDesc], [ScrEspId]";
			sFromString = " FROM [ScrEspec] WITH (NOLOCK)";
			sOrderString = "";
			// The ScrEspId lower bound is always applied. The other filters are optional.
			AddWhere(sWhereString, "([ScrEspId] >= @AV6cScrEspId)");
			// RTrim makes a blank-only description count as empty. For example, "   " adds no LIKE
			// clause and flags slot 1.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV7cScrEspDesc)) )
			{
				AddWhere(sWhereString, "([ScrEspDesc] like @lV7cScrEspDesc)");
			}
			else
			{
				GXv_int5[1] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8cScrClasId)) )
			{
				AddWhere(sWhereString, "([ScrClasId] like @lV8cScrClasId)");
			}
			else
			{
				GXv_int5[2] = 1;
			}
			// An area of 0 means no area filter. Any other value becomes a lower bound, not an
			// exact match.
			if ( ! (0==AV9cSCRAreaId) )
			{
				AddWhere(sWhereString, "([SCRAreaId] >= @AV9cSCRAreaId)");
			}
			else
			{
				GXv_int5[3] = 1;
			}
			sOrderString += " ORDER BY [ScrEspId]";
			// ROW_NUMBER numbers the filtered rows by ScrEspId so a range can be cut out. With
			// From 11 and To 20, rows 11 to 20 come back. With To 0, which is less than From, the
			// upper bound becomes the largest bigint, so every row from From onward is returned.
			scmdbuf = "SELECT * FROM (SELECT " + sSelectString + ", ROW_NUMBER() OVER (" + sOrderString + " ) AS GX_ROW_NUMBER" + sFromString + sWhereString + ") AS GX_CTE WHERE GX_ROW_NUMBER >= @GXPagingFrom2 AND GX_ROW_NUMBER <= (CASE WHEN (@GXPagingTo2 < @GXPagingFrom2) THEN CAST(0x7FFFFFFFFFFFFFFF AS bigint) ELSE @GXPagingTo2 END)";
			scmdbuf = scmdbuf + " OPTION (FAST 11)";
			GXv_Object6[0] = scmdbuf;
			GXv_Object6[1] = GXv_int5;
			return GXv_Object6 ;
		}

		protected Object[] conditional_H002G3(IGxContext context ,
		                                      string AV7cScrEspDesc ,
		                                      string AV8cScrClasId ,
		                                      short AV9cSCRAreaId ,
		                                      string A218ScrEspDesc ,
		                                      string A946ScrClasId ,
		                                      short A944SCRAreaId ,
		                                      int AV6cScrEspId )
		{
			StringBuilder sWhereString = new StringBuilder();
			String scmdbuf;
			// Four slots match the four parameters of the count cursor, which has no paging.
			short[] GXv_int7 = new short[4];
			Object[] GXv_Object8 = new Object[2];
			scmdbuf = "SELECT COUNT(*) FROM [ScrEspec] WITH (NOLOCK)";
			AddWhere(sWhereString, "([ScrEspId] >= @AV6cScrEspId)");
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV7cScrEspDesc)) )
			{
				AddWhere(sWhereString, "([ScrEspDesc] like @lV7cScrEspDesc)");
			}
			else
			{
				GXv_int7[1] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8cScrClasId)) )
			{
				AddWhere(sWhereString, "([ScrClasId] like @lV8cScrClasId)");
			}
			else
			{
				GXv_int7[2] = 1;
			}
			if ( ! (0==AV9cSCRAreaId) )
			{
				AddWhere(sWhereString, "([SCRAreaId] >= @AV9cSCRAreaId)");
			}
			else
			{
				GXv_int7[3] = 1;
			}
			// The count uses the same optional filters as the paged query but no ordering or
			// paging, so it gives the total across all pages.
			scmdbuf = scmdbuf + sWhereString;
			GXv_Object8[0] = scmdbuf;
			GXv_Object8[1] = GXv_int7;
			return GXv_Object8 ;
		}

		public override Object [] getDynamicStatement( int cursor ,
		                                               IGxContext context ,
		                                               Object [] dynConstraints )
		{
			switch ( cursor )
			{
				case 0 :
					// dynConstraints must hold exactly these types in this order, or the casts
					// throw.
					return conditional_H002G2(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (short)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (short)dynConstraints[5] , (int)dynConstraints[6] );
				case 1 :
					return conditional_H002G3(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (short)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (short)dynConstraints[5] , (int)dynConstraints[6] );
			}
			// Any other cursor index falls back to the base class behaviour.
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		void IDataStoreHelper.setParameters( int cursor ,
		                                     IFieldSetter stmt ,
		                                     Object [] parms )
		{
			base.setParameters(cursor, stmt, parms);
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object [] buf )
		{
			switch ( cursor )
			{
				// Columns arrive in the select order SCRAreaId, ScrClasId, ScrEspDesc, ScrEspId.
				// The string lengths 1 and 40 match the parameter sizes. ScrEspId gets no null
				// flag.
				case 0 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((String[]) buf[2])[0] = rslt.getString(2, 1);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((String[]) buf[4])[0] = rslt.getString(3, 40);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((int[]) buf[6])[0] = rslt.getInt(4);
					return;
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					return;
			}
		}

	}

}
