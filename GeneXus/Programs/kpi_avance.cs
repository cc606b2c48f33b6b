/*
 * Computes a completion percentage for one header id: the share of its CapaLin lines that have at
 * least one matching row in EdFunCap. execute copies the ref arguments into fields, initialize
 * builds the data store provider with the result buffers, and executePrivate walks the line cursor
 * while probing the second cursor for each line. kpi_avance__default supplies the SQL text, the
 * parameters and the column-to-buffer mapping that the provider uses for both cursors.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class kpi_avance : GXProcedure
	{
		public kpi_avance( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public kpi_avance( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( ref long aP0_CapaCabId ,
							 ref decimal aP1_CapaAvance )
		{
			this.AV8CapaCabId = aP0_CapaCabId;
			this.AV9CapaAvance = aP1_CapaAvance;
			initialize();
			executePrivate();
			aP0_CapaCabId=this.AV8CapaCabId;
			aP1_CapaAvance=this.AV9CapaAvance;
		}

		void executePrivate( )
		{
			AV10CantLin = 0;
			AV11CantCon = 0;
			/* Using cursor P004C2 */
			pr_default.execute(0, new Object[] {AV8CapaCabId});
			// Status 101 from the provider marks that the cursor has no current row. The loop
			// therefore ends after the last line, and never runs when the header has no lines.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1511CapaCabId = P004C2_A1511CapaCabId[0];
				A1512CapaLinId = P004C2_A1512CapaLinId[0];
				AV10CantLin = (int)(AV10CantLin+1);
				/* Using cursor P004C3 */
				pr_default.execute(1, new Object[] {A1511CapaCabId, A1512CapaLinId});
				// The probe uses TOP 1, so a line counts once no matter how many EdFunCap rows
				// match it.
				if ( (pr_default.getStatus(1) != 101) )
				{
					AV11CantCon = (int)(AV11CantCon+1);
				}
				pr_default.close(1);
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// The incoming aP1 value is discarded here. With no lines the result stays 0 instead
			// of dividing by zero. Otherwise 3 matched lines out of 4 give 3*100/4 = 75, and
			// decimal division keeps fractions, so 1 of 3 gives 33.33…
			AV9CapaAvance = 0;
			if ( AV10CantLin > 0 )
			{
				AV9CapaAvance = (decimal)((decimal)(AV11CantCon*100)/ (decimal)(AV10CantLin));
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			scmdbuf = "";
			P004C2_A1511CapaCabId = new long[1] ;
			P004C2_A1512CapaLinId = new long[1] ;
			P004C3_A81FunId = new int[1] ;
			// Each inner array lists the buffers for one cursor, in cursor order. getResults
			// writes the fetched columns into these same arrays, and executePrivate then reads
			// them at index 0.
			pr_default = new DataStoreProvider(context, new kpi_avance__default(),
				new Object[][] {
					new Object[] {
					P004C2_A1511CapaCabId, P004C2_A1512CapaLinId
					}
					, new Object[] {
					P004C3_A81FunId
					}
				}
			);
		}

		private int AV10CantLin ;
		private int AV11CantCon ;
		private long AV8CapaCabId ;
		private long A1511CapaCabId ;
		private long A1512CapaLinId ;
		private decimal AV9CapaAvance ;
		private string scmdbuf ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P004C2_A1511CapaCabId ;
		private long[] P004C2_A1512CapaLinId ;
		private int[] P004C3_A81FunId ;
	}

	public class kpi_avance__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
		  };
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The definitions are static and built only on the first call, so every instance
			// shares them. The order in def must match the cursor numbers 0 and 1 passed to
			// execute.
			if ( def == null )
			{
				Object[] prmP004C2;
				prmP004C2 = new Object[] {
				new ParDef("@AV8CapaCabId",GXType.Decimal,10,0)
				};
				Object[] prmP004C3;
				prmP004C3 = new Object[] {
				new ParDef("@CapaCabId",GXType.Decimal,10,0) ,
				new ParDef("@CapaLinId",GXType.Decimal,10,0)
				};
				def= new CursorDef[] {
					new CursorDef("P004C2", "SELECT [CapaCabId], [CapaLinId] FROM [CapaLin] WITH (NOLOCK) WHERE [CapaCabId] = @AV8CapaCabId ORDER BY [CapaCabId], [CapaLinId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004C2,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P004C3", "SELECT TOP 1 [FunId] FROM [EdFunCap] WITH (NOLOCK) WHERE [CapaCabId] = @CapaCabId and [CapaLinId] = @CapaLinId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004C3,1, GxCacheFrequency.OFF ,false,true )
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
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					return;
					case 1 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
			}
		}

	}

}
