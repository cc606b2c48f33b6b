/*
 * Holds the SQL for two SQL Server cursors over the HorMarca table: one returns a page of rows,
 * the other counts the matching rows, and both use the same filter. getDynamicStatement picks the
 * builder by cursor number. Each builder returns the SQL text plus a flag array that matches its
 * parameter list in cursorDefinitions. getCursors wraps the lazily built definitions, and
 * getResults copies each fetched row into the caller's buffers. The filters are lower bounds on
 * the numeric columns, a LIKE on the description, and an optional equality test on HMInactivo.
 */
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using System;
using System.Text;
namespace GeneXus.Programs
{
/// <summary>
/// gx01c0
/// </summary>
public class gx01c0__default : DataStoreHelperBase, IDataStoreHelper
{
	/// <summary>
	/// Static, so the definitions built on the first getCursors call are reused by every instance.
	/// </summary>
	private static CursorDef[] def;

	protected object[] conditional_H000H2( IGxContext context ,
														short AV17hminactivo ,
														short A1321HMInactivo ,
														string A386HMDesc ,
														string AV7cHMDesc ,
														short A629HMFormula ,
														short AV8cHMFormula ,
														decimal A630HMCantHsDi ,
														decimal AV9cHMCantHsDiarias ,
														decimal A631HMHsExtras ,
														decimal AV10cHMHsExtrasAut ,
														decimal A632HMTolEntra ,
														decimal AV11cHMTolEntrada ,
														decimal A633HMTolSalid ,
														decimal AV12cHMTolSalida ,
														short AV6cHMId )
	{
		StringBuilder sWhereString = new StringBuilder();
		String scmdbuf;
		// One slot per entry of prmH000H2, in the same order; index 7 is @AV17hminactivo.
		short[] GXv_int3 = new short[12] ;
		Object[] GXv_Object4 = new Object [2] ;
		String sSelectReal;
		String sFromString;
		String sOrderString;
		sSelectReal = " [HMInactivo], [HMFormula], [HMCantHsDi], [HMHsExtras], [HMTolEntra], [HMTolSalid], [HMHSal2], [HMHIng2], [HMHSal1], [HMHIng1], [HMDesc], [HMId]";
		sFromString = " FROM [HorMarca] WITH (NOLOCK)";
		sOrderString = "";
		// All seven of these filters are always added; each is a >= lower bound except the LIKE on
		// HMDesc.
		AddWhere(sWhereString, "([HMId] >= @AV6cHMId)");
		AddWhere(sWhereString, "([HMDesc] like @lV7cHMDesc)");
		AddWhere(sWhereString, "([HMFormula] >= @AV8cHMFormula)");
		AddWhere(sWhereString, "([HMCantHsDi] >= @AV9cHMCantHsDiarias)");
		AddWhere(sWhereString, "([HMHsExtras] >= @AV10cHMHsExtrasAut)");
		AddWhere(sWhereString, "([HMTolEntra] >= @AV11cHMTolEntrada)");
		AddWhere(sWhereString, "([HMTolSalid] >= @AV12cHMTolSalida)");
		// A value of 2 means no HMInactivo filter: the condition is left out, and slot 7 is set to
		// 1 to flag that its parameter has no placeholder. Any other value, such as 0 or 1, must
		// match HMInactivo exactly.
		if ( ( AV17hminactivo == 2 ) )
		{
			GXv_int3[7] = 1;
		}
		else
		{
			AddWhere(sWhereString, "([HMInactivo] = @AV17hminactivo)");
		}
		// HMId order drives ROW_NUMBER, so page boundaries follow id order.
		sOrderString += " ORDER BY [HMId]";
		// Rows are numbered inside a subquery, and the outer query keeps those from From to To. A
		// To below From means no upper limit. For example, From 11 and To 20 give rows 11 to 20,
		// while From 11 and To 0 give row 11 onward. Each paging parameter appears twice in the
		// text, hence the two pairs at the end of prmH000H2.
		scmdbuf = "SELECT * FROM (SELECT " + sSelectReal + ", ROW_NUMBER() OVER (" + sOrderString + " ) AS GX_ROW_NUMBER" + sFromString + sWhereString + ") AS GX_CTE WHERE GX_ROW_NUMBER >= @GXPagingFrom2 AND GX_ROW_NUMBER <= (CASE WHEN (@GXPagingTo2 < @GXPagingFrom2) THEN CAST(0x7FFFFFFFFFFFFFFF AS bigint) ELSE @GXPagingTo2 END)";
		// The FAST 11 hint uses the same number that cursorDefinitions gives for H000H2.
		scmdbuf = scmdbuf + " OPTION (FAST 11)";
		GXv_Object4[0] = scmdbuf;
		GXv_Object4[1] = GXv_int3;
		return GXv_Object4 ;
	}

	protected object[] conditional_H000H3( IGxContext context ,
														short AV17hminactivo ,
														short A1321HMInactivo ,
														string A386HMDesc ,
														string AV7cHMDesc ,
														short A629HMFormula ,
														short AV8cHMFormula ,
														decimal A630HMCantHsDi ,
														decimal AV9cHMCantHsDiarias ,
														decimal A631HMHsExtras ,
														decimal AV10cHMHsExtrasAut ,
														decimal A632HMTolEntra ,
														decimal AV11cHMTolEntrada ,
														decimal A633HMTolSalid ,
														decimal AV12cHMTolSalida ,
														short AV6cHMId )
	{
		StringBuilder sWhereString = new StringBuilder();
		String scmdbuf;
		// Eight slots because the count has no paging parameters; index 7 is again
		// @AV17hminactivo.
		short[] GXv_int5 = new short[8] ;
		Object[] GXv_Object6 = new Object [2] ;
		// Uses the same filters as H000H2 but no paging or ordering, so the count covers every
		// matching row.
		scmdbuf = "SELECT COUNT(*) FROM [HorMarca] WITH (NOLOCK)";
		AddWhere(sWhereString, "([HMId] >= @AV6cHMId)");
		AddWhere(sWhereString, "([HMDesc] like @lV7cHMDesc)");
		AddWhere(sWhereString, "([HMFormula] >= @AV8cHMFormula)");
		AddWhere(sWhereString, "([HMCantHsDi] >= @AV9cHMCantHsDiarias)");
		AddWhere(sWhereString, "([HMHsExtras] >= @AV10cHMHsExtrasAut)");
		AddWhere(sWhereString, "([HMTolEntra] >= @AV11cHMTolEntrada)");
		AddWhere(sWhereString, "([HMTolSalid] >= @AV12cHMTolSalida)");
		if ( ( AV17hminactivo == 2 ) )
		{
			GXv_int5[7] = 1;
		}
		else
		{
			AddWhere(sWhereString, "([HMInactivo] = @AV17hminactivo)");
		}
		scmdbuf += sWhereString;
		GXv_Object6[0] = scmdbuf;
		GXv_Object6[1] = GXv_int5;
		return GXv_Object6 ;
	}

	/// <summary>
	/// Cursor 0 is the page and cursor 1 the count. Both unpack the same 15 constraints in the same
	/// order, so callers must supply exactly these types at these positions or the unboxing casts
	/// throw. Other cursor numbers are passed to the base class.
	/// </summary>
	public override Object[] getDynamicStatement( int cursor ,
														  IGxContext context ,
														  Object[] dynConstraints )
	{
		switch ( cursor )
		{
			case 0 :
				return conditional_H000H2(context, (short)dynConstraints[0] , (short)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (short)dynConstraints[4] , (short)dynConstraints[5] , (decimal)dynConstraints[6] , (decimal)dynConstraints[7] , (decimal)dynConstraints[8] , (decimal)dynConstraints[9] , (decimal)dynConstraints[10] , (decimal)dynConstraints[11] , (decimal)dynConstraints[12] , (decimal)dynConstraints[13] , (short)dynConstraints[14] );
			case 1 :
				return conditional_H000H3(context, (short)dynConstraints[0] , (short)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (short)dynConstraints[4] , (short)dynConstraints[5] , (decimal)dynConstraints[6] , (decimal)dynConstraints[7] , (decimal)dynConstraints[8] , (decimal)dynConstraints[9] , (decimal)dynConstraints[10] , (decimal)dynConstraints[11] , (decimal)dynConstraints[12] , (decimal)dynConstraints[13] , (short)dynConstraints[14] );
		}
		return base.getDynamicStatement(cursor, context, dynConstraints);
	}

	/// <summary>
	/// The order of this array fixes the cursor numbers used by getDynamicStatement and getResults.
	/// </summary>
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		Cursor[] cursors = new Cursor[2];
		cursors[0] = new ForEachCursor(def[0]);
		cursors[1] = new ForEachCursor(def[1]);
		return cursors;
	}

	private void cursorDefinitions( )
	{
		// Built on the first call and kept afterwards.
		if ( def == null )
		{
			Object[] prmH000H2;
			// Entries must stay in the order of the flag array built by conditional_H000H2.
			prmH000H2 = new Object[] {
			new ParDef("@AV6cHMId",GXType.Int16,4,0) ,
			new ParDef("@lV7cHMDesc",GXType.NVarChar,20,0) ,
			new ParDef("@AV8cHMFormula",GXType.Int16,3,0) ,
			new ParDef("@AV9cHMCantHsDiarias",GXType.Decimal,5,2) ,
			new ParDef("@AV10cHMHsExtrasAut",GXType.Decimal,5,2) ,
			new ParDef("@AV11cHMTolEntrada",GXType.Decimal,4,2) ,
			new ParDef("@AV12cHMTolSalida",GXType.Decimal,4,2) ,
			new ParDef("@AV17hminactivo",GXType.Int16,1,0) ,
			new ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
			new ParDef("@GXPagingTo2",GXType.Int32,9,0) ,
			new ParDef("@GXPagingFrom2",GXType.Int32,9,0) ,
			new ParDef("@GXPagingTo2",GXType.Int32,9,0)
			};
			Object[] prmH000H3;
			// Same first eight parameters as the page cursor, without paging.
			prmH000H3 = new Object[] {
			new ParDef("@AV6cHMId",GXType.Int16,4,0) ,
			new ParDef("@lV7cHMDesc",GXType.NVarChar,20,0) ,
			new ParDef("@AV8cHMFormula",GXType.Int16,3,0) ,
			new ParDef("@AV9cHMCantHsDiarias",GXType.Decimal,5,2) ,
			new ParDef("@AV10cHMHsExtrasAut",GXType.Decimal,5,2) ,
			new ParDef("@AV11cHMTolEntrada",GXType.Decimal,4,2) ,
			new ParDef("@AV12cHMTolSalida",GXType.Decimal,4,2) ,
			new ParDef("@AV17hminactivo",GXType.Int16,1,0)
			};
			def = new CursorDef[] {
					new CursorDef("H000H2", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmH000H2, 11,GxCacheFrequency.OFF ,false,false )
					,new CursorDef("H000H3", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmH000H3, 1,GxCacheFrequency.OFF ,false,false )
			 };
		}
	}

	public void getResults( int cursor ,
							 IFieldGetter rslt ,
							 Object[] buf )
	{
		switch ( cursor )
		{
			// Column numbers follow sSelectReal: HMInactivo and HMFormula as short, the eight hour
			// and tolerance columns as decimal, HMDesc up to 20 characters, and HMId last. Any
			// change to the select list must be mirrored here.
			case 0 :
				((short[]) buf[0])[0] = rslt.getShort(1);
				((short[]) buf[1])[0] = rslt.getShort(2);
				((decimal[]) buf[2])[0] = rslt.getDecimal(3);
				((decimal[]) buf[3])[0] = rslt.getDecimal(4);
				((decimal[]) buf[4])[0] = rslt.getDecimal(5);
				((decimal[]) buf[5])[0] = rslt.getDecimal(6);
				((decimal[]) buf[6])[0] = rslt.getDecimal(7);
				((decimal[]) buf[7])[0] = rslt.getDecimal(8);
				((decimal[]) buf[8])[0] = rslt.getDecimal(9);
				((decimal[]) buf[9])[0] = rslt.getDecimal(10);
				((string[]) buf[10])[0] = rslt.getString(11, 20);
				((short[]) buf[11])[0] = rslt.getShort(12);
				break;
			case 1 :
				((long[]) buf[0])[0] = rslt.getLong(1);
				break;
		}
	}

	void IDataStoreHelper.setParameters( int cursor ,
												 IFieldSetter stmt ,
												 Object[] buf )
	{
		// Parameter binding is left entirely to the base class.
		base.setParameters(cursor, stmt, buf);
	}

}

}
