/*
 * Reads one posted row of the outer grid back into the row fields: each control's enabled flag,
 * its current value with range checks, and its Z-prefixed prior value and row status from hidden
 * fields. Every posted key ends in the row suffix sGXsfl_30_idx, so the index counters and suffix
 * strings are state shared by all these methods. Inner grid 92 rows take a suffix made of their
 * own index plus the outer row's suffix. AddRow067 advances that inner index, sets the control
 * names, then sends the row.
 */
using GeneXus.Http;
using GeneXus.Utils;
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
namespace GeneXus.Programs {
	public partial class tasient4 : GXDataArea, System.Web.SessionState.IRequiresSessionState {
		protected void ReadRow066( )
		{
			// The outer index is moved on before the suffix is built, so the first call reads row
			// 1.
			nGXsfl_30_idx = (int)(nGXsfl_30_idx+1) ;
			// Zero-padded four-digit suffix: an index of 7 becomes "0007", which is then added to
			// every posted key for this row.
			sGXsfl_30_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_30_idx), 4, 0), 4, "0") ;
			// Runs after the suffix is set, because the value reads below go through the
			// _Internalname fields and not through keys built here.
			SubsflControlProps_306( ) ;
			// Enabled flags come from hidden keys named prefix + suffix + "Enabled", parsed with
			// "," and "." as the separators that CToN is given.
			edtAsiLin_Enabled = (int)(context.localUtil.CToN( cgiGet( "ASILIN_"+sGXsfl_30_idx+"Enabled"), ",", ".")) ;
			radAsiDH.Enabled = (int)(context.localUtil.CToN( cgiGet( "ASIDH_"+sGXsfl_30_idx+"Enabled"), ",", ".")) ;
			edtRubId_Enabled = (int)(context.localUtil.CToN( cgiGet( "RUBID_"+sGXsfl_30_idx+"Enabled"), ",", ".")) ;
			edtRubDesc_Enabled = (int)(context.localUtil.CToN( cgiGet( "RUBDESC_"+sGXsfl_30_idx+"Enabled"), ",", ".")) ;
			radAsiApCC.Enabled = (int)(context.localUtil.CToN( cgiGet( "ASIAPCC_"+sGXsfl_30_idx+"Enabled"), ",", ".")) ;
			edtCCId_Enabled = (int)(context.localUtil.CToN( cgiGet( "CCID_"+sGXsfl_30_idx+"Enabled"), ",", ".")) ;
			edtCCDesc_Enabled = (int)(context.localUtil.CToN( cgiGet( "CCDESC_"+sGXsfl_30_idx+"Enabled"), ",", ".")) ;
			edtAsiMarA_Enabled = (int)(context.localUtil.CToN( cgiGet( "ASIMARA_"+sGXsfl_30_idx+"Enabled"), ",", ".")) ;
			edtAsiMarB_Enabled = (int)(context.localUtil.CToN( cgiGet( "ASIMARB_"+sGXsfl_30_idx+"Enabled"), ",", ".")) ;
			edtAsiDetalle_Enabled = (int)(context.localUtil.CToN( cgiGet( "ASIDETALLE_"+sGXsfl_30_idx+"Enabled"), ",", ".")) ;
			edtAsiUltCorL_Enabled = (int)(context.localUtil.CToN( cgiGet( "ASIULTCORL_"+sGXsfl_30_idx+"Enabled"), ",", ".")) ;
			// Values outside 0 to 999 are rejected. For example, "1000" adds a bad-number message
			// tied to "ASILIN_0007", sets AnyError and wbErr, moves focus to the field and stores
			// 0 in place of the posted value.
			if ( ( context.localUtil.CToN( cgiGet( edtAsiLin_Internalname), ",", ".") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtAsiLin_Internalname), ",", ".") > Convert.ToDecimal( 999 )) )
			{
				GXCCtl = "ASILIN_" + sGXsfl_30_idx ;
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, GXCCtl);
				AnyError = 1 ;
				GX_FocusControl = edtAsiLin_Internalname ;
				wbErr = true ;
				A33AsiLin = 0 ;
			}
			else
			{
				A33AsiLin = (short)(context.localUtil.CToN( cgiGet( edtAsiLin_Internalname), ",", ".")) ;
			}
			// Text fields are taken as posted, and each matching n-flag is cleared to mark the
			// value as present.
			A34AsiDH = cgiGet( radAsiDH_Internalname) ;
			n34AsiDH = false ;
			// The upper bound of 999999999999999 (15 digits) fits in the long that RubId is cast
			// to.
			if ( ( context.localUtil.CToN( cgiGet( edtRubId_Internalname), ",", ".") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtRubId_Internalname), ",", ".") > Convert.ToDecimal( 999999999999999L )) )
			{
				GXCCtl = "RUBID_" + sGXsfl_30_idx ;
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, GXCCtl);
				AnyError = 1 ;
				GX_FocusControl = edtRubId_Internalname ;
				wbErr = true ;
				// On a range error RubId still stores 0 and has its n-flag cleared, the same as
				// the valid branch.
				A35RubId = 0 ;
				n35RubId = false ;
			}
			else
			{
				A35RubId = (long)(context.localUtil.CToN( cgiGet( edtRubId_Internalname), ",", ".")) ;
				n35RubId = false ;
			}
			A36RubDesc = cgiGet( edtRubDesc_Internalname) ;
			n36RubDesc = false ;
			A37AsiApCC = cgiGet( radAsiApCC_Internalname) ;
			n37AsiApCC = false ;
			// CCId, AsiMarA and AsiMarB are upper-cased on read, but their Z counterparts below
			// are not.
			A38CCId = StringUtil.Upper( cgiGet( edtCCId_Internalname)) ;
			n38CCId = false ;
			A39CCDesc = cgiGet( edtCCDesc_Internalname) ;
			n39CCDesc = false ;
			A40AsiMarA = StringUtil.Upper( cgiGet( edtAsiMarA_Internalname)) ;
			n40AsiMarA = false ;
			A41AsiMarB = StringUtil.Upper( cgiGet( edtAsiMarB_Internalname)) ;
			n41AsiMarB = false ;
			A42AsiDetalle = cgiGet( edtAsiDetalle_Internalname) ;
			n42AsiDetalle = false ;
			if ( ( context.localUtil.CToN( cgiGet( edtAsiUltCorL_Internalname), ",", ".") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtAsiUltCorL_Internalname), ",", ".") > Convert.ToDecimal( 999 )) )
			{
				GXCCtl = "ASIULTCORL_" + sGXsfl_30_idx ;
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, GXCCtl);
				AnyError = 1 ;
				GX_FocusControl = edtAsiUltCorL_Internalname ;
				wbErr = true ;
				A50AsiUltCorL = 0 ;
				n50AsiUltCorL = false ;
			}
			else
			{
				A50AsiUltCorL = (short)(context.localUtil.CToN( cgiGet( edtAsiUltCorL_Internalname), ",", ".")) ;
				n50AsiUltCorL = false ;
			}
			// Prior values are read from hidden "Z<name>_<suffix>" keys with no range check. Each
			// key is put in GXCCtl first and then passed to cgiGet.
			GXCCtl = "Z33AsiLin_" + sGXsfl_30_idx ;
			Z33AsiLin = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", ".")) ;
			GXCCtl = "Z34AsiDH_" + sGXsfl_30_idx ;
			Z34AsiDH = cgiGet( GXCCtl) ;
			GXCCtl = "Z37AsiApCC_" + sGXsfl_30_idx ;
			Z37AsiApCC = cgiGet( GXCCtl) ;
			GXCCtl = "Z40AsiMarA_" + sGXsfl_30_idx ;
			Z40AsiMarA = cgiGet( GXCCtl) ;
			GXCCtl = "Z41AsiMarB_" + sGXsfl_30_idx ;
			Z41AsiMarB = cgiGet( GXCCtl) ;
			GXCCtl = "Z42AsiDetalle_" + sGXsfl_30_idx ;
			Z42AsiDetalle = cgiGet( GXCCtl) ;
			GXCCtl = "Z50AsiUltCorL_" + sGXsfl_30_idx ;
			Z50AsiUltCorL = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", ".")) ;
			GXCCtl = "Z35RubId_" + sGXsfl_30_idx ;
			Z35RubId = (long)(context.localUtil.CToN( cgiGet( GXCCtl), ",", ".")) ;
			GXCCtl = "Z38CCId_" + sGXsfl_30_idx ;
			Z38CCId = cgiGet( GXCCtl) ;
			// These hidden keys hold the inner grid 92 count and the deleted, exists and modified
			// counters for this outer row, each parsed as a number.
			GXCCtl = "nRC_GXsfl_92_" + sGXsfl_30_idx ;
			nRC_GXsfl_92 = (int)(context.localUtil.CToN( cgiGet( GXCCtl), ",", ".")) ;
			GXCCtl = "nRcdDeleted_6_" + sGXsfl_30_idx ;
			nRcdDeleted_6 = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", ".")) ;
			GXCCtl = "nRcdExists_6_" + sGXsfl_30_idx ;
			nRcdExists_6 = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", ".")) ;
			GXCCtl = "nIsMod_6_" + sGXsfl_30_idx ;
			nIsMod_6 = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", ".")) ;
			GXCCtl = "nRC_GXsfl_92_" + sGXsfl_30_idx ;
			nRC_GXsfl_92 = (int)(context.localUtil.CToN( cgiGet( GXCCtl), ",", ".")) ;
		}

		/// <summary>
		/// Builds inner grid control names from sGXsfl_92_idx. That suffix already holds the outer
		/// row suffix, so the names differ across outer rows.
		/// </summary>
		protected void SubsflControlProps_927( )
		{
			edtavnRcdDeleted_7_Internalname = "vNRCDDELETED_7_" + sGXsfl_92_idx ;
			edtAsiCorLin_Internalname = "ASICORLIN_" + sGXsfl_92_idx ;
			edtConId_Internalname = "CONID_" + sGXsfl_92_idx ;
			cmbAsiCalculo_Internalname = "ASICALCULO_" + sGXsfl_92_idx ;
			edtConDesc_Internalname = "CONDESC_" + sGXsfl_92_idx ;
			edtAsiConGrup_Internalname = "ASICONGRUP_" + sGXsfl_92_idx ;
			edtAsiParDesc_Internalname = "ASIPARDESC_" + sGXsfl_92_idx ;
			edtAsiMult_Internalname = "ASIMULT_" + sGXsfl_92_idx ;
			edtAsiDiv_Internalname = "ASIDIV_" + sGXsfl_92_idx ;
		}

		/// <summary>
		/// Builds the same names as SubsflControlProps_927 but from sGXsfl_92_fel_idx, so the two
		/// methods must list the same controls.
		/// </summary>
		protected void SubsflControlProps_fel_927( )
		{
			edtavnRcdDeleted_7_Internalname = "vNRCDDELETED_7_" + sGXsfl_92_fel_idx ;
			edtAsiCorLin_Internalname = "ASICORLIN_" + sGXsfl_92_fel_idx ;
			edtConId_Internalname = "CONID_" + sGXsfl_92_fel_idx ;
			cmbAsiCalculo_Internalname = "ASICALCULO_" + sGXsfl_92_fel_idx ;
			edtConDesc_Internalname = "CONDESC_" + sGXsfl_92_fel_idx ;
			edtAsiConGrup_Internalname = "ASICONGRUP_" + sGXsfl_92_fel_idx ;
			edtAsiParDesc_Internalname = "ASIPARDESC_" + sGXsfl_92_fel_idx ;
			edtAsiMult_Internalname = "ASIMULT_" + sGXsfl_92_fel_idx ;
			edtAsiDiv_Internalname = "ASIDIV_" + sGXsfl_92_fel_idx ;
		}

		protected void AddRow067( )
		{
			// The inner index is moved on first, so each call adds the next row.
			nGXsfl_92_idx = (int)(nGXsfl_92_idx+1) ;
			// The inner index is padded to four digits and the outer suffix is appended: inner row
			// 3 under outer row "0002" gives "00030002".
			sGXsfl_92_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_92_idx), 4, 0), 4, "0")+sGXsfl_30_idx ;
			// Names must be set before SendRow067 so that the row is written under its own suffix.
			SubsflControlProps_927( ) ;
			SendRow067( ) ;
		}

	}
}
