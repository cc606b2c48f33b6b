/*
 * Holds the SQL for reading and updating password columns of one row of the Funciona table, keyed
 * by FunId. There are two locking SELECTs and three UPDATEs. getCursors wraps them in cursor
 * objects, and each object's array position becomes its cursor number. getResults copies a fetched
 * row into caller buffers for the two SELECT cursors. Callers, the def array and getResults must
 * all agree on the same index order.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;

namespace GeneXus.Programs
{
	public class grabapwd__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{

		/// <summary>
		/// Shared by every instance and filled on the first call to getCursors, so later instances
		/// reuse the same definitions.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;

		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Positions 0 and 2 are reading cursors over the SELECTs, and positions 1, 3 and 4 run
			// the UPDATEs. Reordering this list changes the cursor numbers that getResults
			// switches on.
			return new GeneXus.Data.NTier.ADO.Cursor[] {  new GeneXus.Data.NTier.ADO.ForEachCursor(def[0])
			,new GeneXus.Data.NTier.ADO.UpdateCursor(def[1])
			,new GeneXus.Data.NTier.ADO.ForEachCursor(def[2])
			,new GeneXus.Data.NTier.ADO.UpdateCursor(def[3])
			,new GeneXus.Data.NTier.ADO.UpdateCursor(def[4])
			};
		}

		private void cursorDefinitions( )
		{
			// The definitions are built only once; after that, calls skip straight to the existing
			// array.
			if ( def == null )
			{
				 Object[] prmP00242;
				 prmP00242 = new Object[] {
				 new GeneXus.Data.ADO.ParDef("@AV12FunId",GeneXus.Data.GXType.Int32,9,0)
				 } ;
				 Object[] prmP00243;
				 // These are listed in the same order as the placeholders in the P00243 UPDATE.
				 // The three password columns are nullable, and the key is not.
				 prmP00243 = new Object[] {
				 new GeneXus.Data.ADO.ParDef("@FunPwdAgAu",GeneXus.Data.GXType.VarChar,512,0){Nullable=true} ,
				 new GeneXus.Data.ADO.ParDef("@FunPwdAG",GeneXus.Data.GXType.VarChar,512,0){Nullable=true} ,
				 new GeneXus.Data.ADO.ParDef("@FunPwdFech",GeneXus.Data.GXType.Date,8,0){Nullable=true} ,
				 new GeneXus.Data.ADO.ParDef("@FunId",GeneXus.Data.GXType.Int32,9,0)
				 } ;
				 Object[] prmP00244;
				 prmP00244 = new Object[] {
				 new GeneXus.Data.ADO.ParDef("@AV12FunId",GeneXus.Data.GXType.Int32,9,0)
				 } ;
				 Object[] prmP00245;
				 prmP00245 = new Object[] {
				 new GeneXus.Data.ADO.ParDef("@FunPwdAgAu",GeneXus.Data.GXType.VarChar,512,0){Nullable=true} ,
				 new GeneXus.Data.ADO.ParDef("@FunId",GeneXus.Data.GXType.Int32,9,0)
				 } ;
				 Object[] prmP00246;
				 prmP00246 = new Object[] {
				 new GeneXus.Data.ADO.ParDef("@AV12FunId",GeneXus.Data.GXType.Int32,9,0)
				 } ;
				 // WITH (UPDLOCK) makes SQL Server hold an update lock on the selected row until
				 // the transaction ends, so a following UPDATE on the same FunId cannot be
				 // interleaved with another writer. P00246 blanks FunPwdAgAu to an empty string
				 // using only the key.
				 def= new GeneXus.Data.NTier.ADO.CursorDef[] {
					new GeneXus.Data.NTier.ADO.CursorDef("P00242", "SELECT [FunId], [FunPwdAgAu], [FunPwdAG], [FunPwdFech] FROM [Funciona] WITH (UPDLOCK) WHERE [FunId] = @AV12FunId ORDER BY [FunId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00242,1, GxCacheFrequency.OFF ,true,true )
					,new GeneXus.Data.NTier.ADO.CursorDef("P00243", "UPDATE [Funciona] SET [FunPwdAgAu]=@FunPwdAgAu, [FunPwdAG]=@FunPwdAG, [FunPwdFech]=@FunPwdFech  WHERE [FunId] = @FunId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00243)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00244", "SELECT [FunId], [FunPwdAgAu] FROM [Funciona] WITH (UPDLOCK) WHERE [FunId] = @AV12FunId ORDER BY [FunId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00244,1, GxCacheFrequency.OFF ,true,true )
					,new GeneXus.Data.NTier.ADO.CursorDef("P00245", "UPDATE [Funciona] SET [FunPwdAgAu]=@FunPwdAgAu  WHERE [FunId] = @FunId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00245)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00246", "UPDATE [Funciona] SET [FunPwdAgAu]=''  WHERE [FunId] = @AV12FunId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00246)
				};
			}
		}

		/// <summary>
		/// For cursor 0, buf receives FunId, then each nullable column as a value followed by its
		/// wasNull flag. For example, buf[1] gets FunPwdAgAu from column 2, and buf[2] is true if
		/// that column was NULL. Cursor 2 fills only the first three slots. The update cursors
		/// leave buf untouched.
		/// </summary>
		public void getResults( int cursor ,
                                              IFieldGetter rslt ,
                                              Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getVarchar(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((System.DateTime[]) buf[5])[0] = rslt.getGXDate(4);
					((bool[]) buf[6])[0] = rslt.wasNull(4);
					break;
				case 2 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					break;
			}
		}

		/// <summary>
		/// No per-cursor binding is done here; the base class binds the parameters.
		/// </summary>
		void IDataStoreHelper.setParameters( int cursor ,
                                                 IFieldSetter stmt ,
                                                 Object[] parms )
		{
			base.setParameters(cursor, stmt, parms);
		}

	}

}
