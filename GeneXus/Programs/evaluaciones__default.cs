/*
 * Supplies the two SQL statements behind a listing of evaluation results. One reads rows from
 * EvResult joined to Evaluaci, and the other counts the same rows, so both share one filter. Each
 * statement is built at run time by getDynamicStatement. It always restricts rows to those whose
 * EvRFunId or EVCFunId equals @AV16sdtGlobal__Funid and to published evaluations, and it adds name
 * and date filters only when those values are given. getResults then copies each row's columns
 * into the caller's buffers by position.
 */
using System;
using System.Text;
using GeneXus;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Configuration;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.WebControls;
using GeneXus.WebControls.SilverParts;
using GeneXus.WebControls.DataViews;
using GeneXus.Http;
using System.Xml.Serialization;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.Services;
using System.Web.UI.WebControls;
using System.ServiceModel;
using System.Security.Cryptography;
using System.Data.Common;
using GeneXus.Programs;
namespace GeneXus.Programs {
	public class evaluaciones__default : DataStoreHelperBase, IDataStoreHelper {
		/// <summary>
		/// Definitions are built before the cursors. Cursor index 0 is the row query and index 1 is
		/// the count, matching the case numbers in getResults and getDynamicStatement.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
					  new ForEachCursor(def[0])
					 ,new ForEachCursor(def[1])
			};
		}

		/// <summary>
		/// Static, so all instances share one set of definitions, created on the first getCursors
		/// call.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmH00182;
				 // Five parameters in the order the SQL names them. @AV16sdtGlobal__Funid appears
				 // twice because the OR condition uses it twice. Indexes 2 to 4 match the skip
				 // flags set in the conditional builders.
				 prmH00182 = new Object[] {
				 new ParDef("@AV16sdtGlobal__Funid",GXType.Int32,9,0) ,
				 new ParDef("@AV16sdtGlobal__Funid",GXType.Int32,9,0) ,
				 new ParDef("@lV10EvNomB",GXType.NVarChar,40,0) ,
				 new ParDef("@AV8EvFecIni",GXType.Date,8,0) ,
				 new ParDef("@AV7EvFecFin",GXType.Date,8,0)
				 } ;
				Object[] prmH00183;
				 prmH00183 = new Object[] {
				 new ParDef("@AV16sdtGlobal__Funid",GXType.Int32,9,0) ,
				 new ParDef("@AV16sdtGlobal__Funid",GXType.Int32,9,0) ,
				 new ParDef("@lV10EvNomB",GXType.NVarChar,40,0) ,
				 new ParDef("@AV8EvFecIni",GXType.Date,8,0) ,
				 new ParDef("@AV7EvFecFin",GXType.Date,8,0)
				 } ;
				def= new CursorDef[] {
					new CursorDef("H00182", "scmdbuf", false,GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00182, 11,GxCacheFrequency.OFF ,true,false )
					,new CursorDef("H00183", "scmdbuf", false,GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00183, 1,GxCacheFrequency.OFF ,true,false )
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
						((int[]) buf[0])[0] = rslt.getInt(1) ;
						((short[]) buf[1])[0] = rslt.getShort(2) ;
						((bool[]) buf[2])[0] = rslt.getBool(3) ;
						((int[]) buf[3])[0] = rslt.getInt(4) ;
						((bool[]) buf[4])[0] = rslt.wasNull(4);
						((int[]) buf[5])[0] = rslt.getInt(5) ;
						((DateTime[]) buf[6])[0] = rslt.getGXDate(6) ;
						((DateTime[]) buf[7])[0] = rslt.getGXDate(7) ;
						((string[]) buf[8])[0] = rslt.getString(8, 40) ;
						((int[]) buf[9])[0] = rslt.getInt(9) ;
						break;
					case 1 :
						((long[]) buf[0])[0] = rslt.getLong(1) ;
						break;
			}
		}

		public override Object[] getDynamicStatement( int cursor ,
                                                      IGxContext context ,
                                                      Object[] dynConstraints )
		{
			switch ( cursor )
			{
					case 0 :
						// dynConstraints must hold eleven values in exactly this order and type,
						// or the casts throw. The statement text depends only on the first three
						// entries: the name and the two dates.
						return conditional_H00182(context, (string)dynConstraints[0] , (DateTime)dynConstraints[1] , (DateTime)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (DateTime)dynConstraints[5] , (DateTime)dynConstraints[6] , (int)dynConstraints[7] , (int)dynConstraints[8] , (int)dynConstraints[9] , (bool)dynConstraints[10] );
					case 1 :
						return conditional_H00183(context, (string)dynConstraints[0] , (DateTime)dynConstraints[1] , (DateTime)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (DateTime)dynConstraints[5] , (DateTime)dynConstraints[6] , (int)dynConstraints[7] , (int)dynConstraints[8] , (int)dynConstraints[9] , (bool)dynConstraints[10] );
			}
			// Any other cursor number falls back to the base class.
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		void IDataStoreHelper.setParameters( int cursor ,
                                             IFieldSetter stmt ,
                                             Object[] parms )
		{
			base.setParameters(cursor, stmt, parms);
		}

	protected Object[] conditional_H00182(IGxContext context, string AV9EvNom, DateTime AV8EvFecIni, DateTime AV7EvFecFin, string A1149EvNom, string AV10EvNomB, DateTime A1150EvFecIni, DateTime A1151EvFecFin, int A1157EvRFunId, int AV16sdtGlobal_gxTpr_Funid, int A1434EVCFunId, bool A1195EvPublicar)
	{
		StringBuilder sWhereString;
		string scmdbuf;
		short[] GXv_int3;
		GXv_int3 = new short [5];
		Object[] GXv_Object4;
		GXv_Object4 = new Object [2];
		sWhereString = new StringBuilder();
		scmdbuf = "SELECT T1.[EvOFunId], T1.[EvOCarId], T2.[EvPublicar], T1.[EVCFunId], T1.[EvRFunId], T2.[EvFecFin], T2.[EvFecIni]," +
		" T2.[EvNom], T1.[EvId] FROM ([EvResult] T1 WITH (NOLOCK) INNER JOIN [Evaluaci] T2 WITH (NOLOCK) ON T2.[EvId]" +
		" = T1.[EvId])";
		// This condition and the published check are always present, so the first two parameters
		// are always bound.
		AddWhere(sWhereString, "(T1.[EvRFunId] = @AV16sdtGlobal__Funid or T1.[EVCFunId] = @AV16sdtGlobal__Fu" +
		"nid)");
		AddWhere(sWhereString, "(T2.[EvPublicar] = 1)");
		// A name made only of blanks counts as empty, because it is right-trimmed before the test.
		// The test is on AV9EvNom, while the LIKE binds the separate @lV10EvNomB value.
		if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9EvNom)) )
		{
			AddWhere(sWhereString, "(T2.[EvNom] like @lV10EvNomB)");
		}
		else
		{
			// A 1 at a parameter's index marks that parameter as left out of the SQL; here it is
			// index 2, the name pattern.
			GXv_int3[2] = 1;
		}
		// DateTime.MinValue stands for no date, so that bound is dropped and flagged at index 3.
		if ( ! (DateTime.MinValue==AV8EvFecIni) )
		{
			AddWhere(sWhereString, "(T2.[EvFecIni] >= @AV8EvFecIni)");
		}
		else
		{
			GXv_int3[3] = 1;
		}
		if ( ! (DateTime.MinValue==AV7EvFecFin) )
		{
			AddWhere(sWhereString, "(T2.[EvFecFin] <= @AV7EvFecFin)");
		}
		else
		{
			GXv_int3[4] = 1;
		}
		// Example: with a name and no dates, the flags end as 0,0,0,1,1, and only
		// @AV16sdtGlobal__Funid and @lV10EvNomB appear in the WHERE.
		scmdbuf = scmdbuf + sWhereString;
		// Newest start dates come first.
		scmdbuf += " ORDER BY T2.[EvFecIni] DESC";
		scmdbuf += " OPTION (FAST 11)";
		GXv_Object4[0] = scmdbuf;
		GXv_Object4[1] = GXv_int3;
		return GXv_Object4;
	}

	protected Object[] conditional_H00183(IGxContext context, string AV9EvNom, DateTime AV8EvFecIni, DateTime AV7EvFecFin, string A1149EvNom, string AV10EvNomB, DateTime A1150EvFecIni, DateTime A1151EvFecFin, int A1157EvRFunId, int AV16sdtGlobal_gxTpr_Funid, int A1434EVCFunId, bool A1195EvPublicar)
	{
		StringBuilder sWhereString;
		string scmdbuf;
		short[] GXv_int5;
		GXv_int5 = new short [5];
		Object[] GXv_Object6;
		GXv_Object6 = new Object [2];
		sWhereString = new StringBuilder();
		// Same join and filters as conditional_H00182 but with no ordering, so the count matches
		// the rows that query returns.
		scmdbuf = "SELECT COUNT(*) FROM ([EvResult] T1 WITH (NOLOCK) INNER JOIN [Evaluaci] T2 WITH (NOLOCK) ON T2.[EvId]" +
		" = T1.[EvId])";
		AddWhere(sWhereString, "(T1.[EvRFunId] = @AV16sdtGlobal__Funid or T1.[EVCFunId] = @AV16sdtGlobal__Fu" +
		"nid)");
		AddWhere(sWhereString, "(T2.[EvPublicar] = 1)");
		if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9EvNom)) )
		{
			AddWhere(sWhereString, "(T2.[EvNom] like @lV10EvNomB)");
		}
		else
		{
			GXv_int5[2] = 1;
		}
		if ( ! (DateTime.MinValue==AV8EvFecIni) )
		{
			AddWhere(sWhereString, "(T2.[EvFecIni] >= @AV8EvFecIni)");
		}
		else
		{
			GXv_int5[3] = 1;
		}
		if ( ! (DateTime.MinValue==AV7EvFecFin) )
		{
			AddWhere(sWhereString, "(T2.[EvFecFin] <= @AV7EvFecFin)");
		}
		else
		{
			GXv_int5[4] = 1;
		}
		scmdbuf = scmdbuf + sWhereString;
		// The array holds the SQL text at index 0 and the skip flags at index 1, the same shape
		// conditional_H00182 returns.
		GXv_Object6[0] = scmdbuf;
		GXv_Object6[1] = GXv_int5;
		return GXv_Object6;
	}

}

}
