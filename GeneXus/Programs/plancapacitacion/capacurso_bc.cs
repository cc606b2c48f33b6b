/*
 * Implements a silent business-component transaction for rows of the CapaCurs table, keyed by
 * CurId. It moves data between an SdtCapaCurso object and a set of working fields, then reads,
 * validates, inserts, updates or deletes the row through numbered cursors. Public methods such as
 * Save, Insert, Update, InsertOrUpdate and Check copy the SDT into the fields with RowToVars157,
 * run a shared pipeline of steps and copy the results back with VarsToRow157. While they run,
 * messages go to a local list swapped into the context. The A fields hold working values, the Z
 * fields hold the values last read for change detection, and the n fields are null flags; Gx_mode
 * and AnyError steer every step. The last of three helper classes supplies the SQL for each cursor
 * index; the other two define none.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Utils;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using GeneXus.Programs;
using GeneXus.Programs.plancapacitacion;
namespace GeneXus.Programs.plancapacitacion {
/// <summary>
/// All operations act on the single row held in these fields and on the SDT in
/// bcplancapacitacion_CapaCurso, so successive calls on one instance share that state.
/// </summary>
public class capacurso_bc : GeneXus.Http.GXHttpHandler, IGxSilentTrn
{
   /// <summary>
   /// Standalone constructor: it builds its own context, and IsMain = true makes cleanup close that
   /// context's connections.
   /// </summary>
   public capacurso_bc( )
   {
      context = new GeneXus.Application.GxContext();
      // The data stores are loaded before the three GetDataStore calls below look them up by name.
      GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
      dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
      dsMaster = context.GetDataStore("Master");
      dsDefault = context.GetDataStore("Default");
      IsMain = true;
      context.SetDefaultTheme("FennovanCarmine");
   }
   /// <summary>
   /// Constructor for use inside a caller's context. IsMain = false leaves closing the shared
   /// connections to whoever owns the context. It does not call LoadDataStores, unlike the
   /// standalone constructor.
   /// </summary>
   public capacurso_bc( IGxContext context )
   {
      this.context = context;
      IsMain = false;
      dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
      dsMaster = context.GetDataStore("Master");
      dsDefault = context.GetDataStore("Default");
   }

   protected void INITTRN( )
   {
   }

   /// <summary>
   /// Prepares the SDT for a new row: it reads the SDT into the fields, blanks all non-key fields
   /// and writes them back. Gx_mode becomes INS only after AddRow4A157 has copied the fields, so
   /// the mode stored in the SDT is the one it had on entry.
   /// </summary>
   public void GetInsDefault( )
   {
      ReadRow4A157( ) ;
      standaloneNotModal( ) ;
      InitializeNonKey4A157( ) ;
      standaloneModal( ) ;
      AddRow4A157( ) ;
      Gx_mode = "INS";
   }

   /// <summary>
   /// Runs after a write. When EndLevel4A157 has marked the transaction ended, it posts the success
   /// text set by Insert4A157, Update4A157 or delete and clears the flag. After an insert it also
   /// stores the key in Z1515CurId and switches to UPD through SetMode, which writes the mode into
   /// the SDT as well. A second Save on the same SDT therefore updates the new row instead of
   /// inserting it again.
   /// </summary>
   protected void AfterTrn( )
   {
      if ( ( trnEnded == 1 ) )
      {
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( endTrnMsgTxt)) )
         {
            GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
         }
         trnEnded = 0;
         standaloneNotModal( ) ;
         standaloneModal( ) ;
         if ( IsIns( ) )
         {
            Z1515CurId = A1515CurId;
            SetMode( "UPD");
         }
      }
      // Cleared on every call, so a repeated AfterTrn posts nothing.
      endTrnMsgTxt = "";
   }

   public override string ToString( )
   {
      return "" ;
   }

   public GeneXus.Utils.GxContentInfo GetContentInfo( )
   {
      return (GeneXus.Utils.GxContentInfo)(null) ;
   }

   public bool Reindex( )
   {
      return true ;
   }

   /// <summary>
   /// Validation without writing. A delete is checked only for referencing CapaLin rows; any other
   /// mode is checked only for the date ranges. IsConfirmed becomes 1 only when no error is
   /// pending.
   /// </summary>
   protected void CONFIRM_4A0( )
   {
      BeforeValidate4A157( ) ;
      if ( AnyError == 0 )
      {
         if ( IsDlt( ) )
         {
            OnDeleteControls4A157( ) ;
         }
         else
         {
            CheckExtendedTable4A157( ) ;
            CloseExtendedTableCursors4A157( ) ;
         }
      }
      if ( AnyError == 0 )
      {
         IsConfirmed = 1;
      }
   }

   /// <summary>
   /// Copies working A values into the Z snapshot that CheckOptimisticConcurrency4A157 compares
   /// against. Codes 4 and 0 copy the non-key columns except CurTemas. Code -4 copies every column,
   /// including CurId and CurTemas. Any other code copies nothing.
   /// </summary>
   protected void ZM4A157( short GX_JID )
   {
      if ( ( GX_JID == 4 ) || ( GX_JID == 0 ) )
      {
         Z1524CurNom = A1524CurNom;
         Z1525CurObjetiv = A1525CurObjetiv;
         Z1527CurInterno = A1527CurInterno;
         Z1528CurModalid = A1528CurModalid;
         Z1529CurCHorari = A1529CurCHorari;
         Z1530CurValor = A1530CurValor;
         Z1531CurAnotaci = A1531CurAnotaci;
         Z1532CurOrigen = A1532CurOrigen;
         Z1533CurFecCrea = A1533CurFecCrea;
         Z1534CurFecUltM = A1534CurFecUltM;
      }
      if ( GX_JID == -4 )
      {
         Z1515CurId = A1515CurId;
         Z1524CurNom = A1524CurNom;
         Z1525CurObjetiv = A1525CurObjetiv;
         Z1526CurTemas = A1526CurTemas;
         Z1527CurInterno = A1527CurInterno;
         Z1528CurModalid = A1528CurModalid;
         Z1529CurCHorari = A1529CurCHorari;
         Z1530CurValor = A1530CurValor;
         Z1531CurAnotaci = A1531CurAnotaci;
         Z1532CurOrigen = A1532CurOrigen;
         Z1533CurFecCrea = A1533CurFecCrea;
         Z1534CurFecUltM = A1534CurFecUltM;
      }
   }

   protected void standaloneNotModal( )
   {
      Gx_BScreen = 0;
   }

   protected void standaloneModal( )
   {
      if ( IsIns( )  && ( ! A1527CurInterno ) && ( Gx_BScreen == 0 ) )
      {
         A1527CurInterno = false;
      }
   }

   /// <summary>
   /// Reads the row for A1515CurId through cursor 2 (SQL BC004A4). On a hit, all non-key fields and
   /// null flags are replaced, and ZM4A157(-4) makes the Z snapshot match what was just read. On a
   /// miss the fields keep their values, and RcdFound157 is not touched here.
   /// </summary>
   protected void Load4A157( )
   {
      /* Using cursor BC004A4 */
      pr_default.execute(2, new Object[] {A1515CurId});
      // Every read in this class treats status 101 as "no row returned".
      if ( (pr_default.getStatus(2) != 101) )
      {
         RcdFound157 = 1;
         A1524CurNom = BC004A4_A1524CurNom[0];
         A1525CurObjetiv = BC004A4_A1525CurObjetiv[0];
         n1525CurObjetiv = BC004A4_n1525CurObjetiv[0];
         A1526CurTemas = BC004A4_A1526CurTemas[0];
         n1526CurTemas = BC004A4_n1526CurTemas[0];
         A1527CurInterno = BC004A4_A1527CurInterno[0];
         A1528CurModalid = BC004A4_A1528CurModalid[0];
         A1529CurCHorari = BC004A4_A1529CurCHorari[0];
         n1529CurCHorari = BC004A4_n1529CurCHorari[0];
         A1530CurValor = BC004A4_A1530CurValor[0];
         n1530CurValor = BC004A4_n1530CurValor[0];
         A1531CurAnotaci = BC004A4_A1531CurAnotaci[0];
         n1531CurAnotaci = BC004A4_n1531CurAnotaci[0];
         A1532CurOrigen = BC004A4_A1532CurOrigen[0];
         n1532CurOrigen = BC004A4_n1532CurOrigen[0];
         A1533CurFecCrea = BC004A4_A1533CurFecCrea[0];
         n1533CurFecCrea = BC004A4_n1533CurFecCrea[0];
         A1534CurFecUltM = BC004A4_A1534CurFecUltM[0];
         n1534CurFecUltM = BC004A4_n1534CurFecUltM[0];
         ZM4A157( -4) ;
      }
      // The cursor is closed whether or not a row was found, so each call runs the query afresh.
      pr_default.close(2);
      OnLoadActions4A157( ) ;
   }

   protected void OnLoadActions4A157( )
   {
   }

   /// <summary>
   /// Validates the two date columns. Each must be empty (DateTime.MinValue) or not earlier than
   /// 1753-01-01 00:00:00. For example, a creation date of 1700-06-15 adds an OutOfRange message
   /// and sets AnyError, while an unset date passes. Both dates are checked, so both messages can
   /// appear together.
   /// </summary>
   protected void CheckExtendedTable4A157( )
   {
      nIsDirty_157 = 0;
      standaloneModal( ) ;
      if ( ! ( (DateTime.MinValue==A1533CurFecCrea) || ( A1533CurFecCrea >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0)) ) )
      {
         GX_msglist.addItem("Campo Fecha creacion registro fuera de rango", "OutOfRange", 1, "");
         AnyError = 1;
      }
      if ( ! ( (DateTime.MinValue==A1534CurFecUltM) || ( A1534CurFecUltM >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0)) ) )
      {
         GX_msglist.addItem("Campo Fecha ultima modificacion registro fuera de rango", "OutOfRange", 1, "");
         AnyError = 1;
      }
   }

   protected void CloseExtendedTableCursors4A157( )
   {
   }

   protected void enableDisable( )
   {
   }

   /// <summary>
   /// Existence test only. Cursor 3 (SQL BC004A5) selects just CurId, so the working fields stay as
   /// they are and only RcdFound157 changes, to 1 or 0.
   /// </summary>
   protected void GetKey4A157( )
   {
      /* Using cursor BC004A5 */
      pr_default.execute(3, new Object[] {A1515CurId});
      if ( (pr_default.getStatus(3) != 101) )
      {
         RcdFound157 = 1;
      }
      else
      {
         RcdFound157 = 0;
      }
      pr_default.close(3);
   }

   /// <summary>
   /// Reloads the row for A1515CurId through cursor 1 (SQL BC004A3). On a hit, ZM4A157(4) first
   /// copies the current working values into Z. The fields are then overwritten from the row, and
   /// Load4A157 reads it again and resets the whole Z snapshot, so on return A and Z both match the
   /// stored row. On a miss the non-key fields are blanked.
   /// </summary>
   protected void getByPrimaryKey( )
   {
      /* Using cursor BC004A3 */
      pr_default.execute(1, new Object[] {A1515CurId});
      if ( (pr_default.getStatus(1) != 101) )
      {
         ZM4A157( 4) ;
         RcdFound157 = 1;
         A1515CurId = BC004A3_A1515CurId[0];
         A1524CurNom = BC004A3_A1524CurNom[0];
         A1525CurObjetiv = BC004A3_A1525CurObjetiv[0];
         n1525CurObjetiv = BC004A3_n1525CurObjetiv[0];
         A1526CurTemas = BC004A3_A1526CurTemas[0];
         n1526CurTemas = BC004A3_n1526CurTemas[0];
         A1527CurInterno = BC004A3_A1527CurInterno[0];
         A1528CurModalid = BC004A3_A1528CurModalid[0];
         A1529CurCHorari = BC004A3_A1529CurCHorari[0];
         n1529CurCHorari = BC004A3_n1529CurCHorari[0];
         A1530CurValor = BC004A3_A1530CurValor[0];
         n1530CurValor = BC004A3_n1530CurValor[0];
         A1531CurAnotaci = BC004A3_A1531CurAnotaci[0];
         n1531CurAnotaci = BC004A3_n1531CurAnotaci[0];
         A1532CurOrigen = BC004A3_A1532CurOrigen[0];
         n1532CurOrigen = BC004A3_n1532CurOrigen[0];
         A1533CurFecCrea = BC004A3_A1533CurFecCrea[0];
         n1533CurFecCrea = BC004A3_n1533CurFecCrea[0];
         A1534CurFecUltM = BC004A3_A1534CurFecUltM[0];
         n1534CurFecUltM = BC004A3_n1534CurFecUltM[0];
         Z1515CurId = A1515CurId;
         sMode157 = Gx_mode;
         // The inner steps run in DSP mode, and sMode157 puts the caller's mode back afterwards.
         Gx_mode = "DSP";
         standaloneModal( ) ;
         Load4A157( ) ;
         // If AnyError was already 1, the values just read are discarded and the row is treated as
         // not found.
         if ( AnyError == 1 )
         {
            RcdFound157 = 0;
            InitializeNonKey4A157( ) ;
         }
         Gx_mode = sMode157;
      }
      else
      {
         RcdFound157 = 0;
         InitializeNonKey4A157( ) ;
         sMode157 = Gx_mode;
         Gx_mode = "DSP";
         standaloneModal( ) ;
         Gx_mode = sMode157;
      }
      // Cursor 1 is closed on both paths; Check and CloseOpenCursors close it as well.
      pr_default.close(1);
   }

   /// <summary>
   /// Chooses UPD when a row with the key exists and INS otherwise, then loads it. On the INS path,
   /// getByPrimaryKey blanks the non-key fields.
   /// </summary>
   protected void getEqualNoModal( )
   {
      GetKey4A157( ) ;
      if ( RcdFound157 == 0 )
      {
         Gx_mode = "INS";
      }
      else
      {
         Gx_mode = "UPD";
      }
      getByPrimaryKey( ) ;
   }

   /// <summary>
   /// Runs CONFIRM_4A0 but then resets IsConfirmed to 0, so a check never leaves the transaction
   /// confirmed. update_Check and delete_Check use this same path; CONFIRM_4A0 picks the delete
   /// branch from Gx_mode.
   /// </summary>
   protected void insert_Check( )
   {
      CONFIRM_4A0( ) ;
      IsConfirmed = 0;
   }

   protected void update_Check( )
   {
      insert_Check( ) ;
   }

   protected void delete_Check( )
   {
      insert_Check( ) ;
   }

   /// <summary>
   /// Skipped on insert. Otherwise it reads the row through cursor 0 (SQL BC004A2, WITH (UPDLOCK))
   /// and compares it with the Z snapshot; EndLevel4A157 closes that cursor later. Status 103 gives
   /// RecordIsLocked, while a missing row or any differing compared column gives RecordWasChanged.
   /// For example, with Z1530CurValor at 100.00 and a stored CurValor of 120.00, the write is
   /// refused. CurTemas is not compared.
   /// </summary>
   protected void CheckOptimisticConcurrency4A157( )
   {
      if ( ! IsIns( ) )
      {
         /* Using cursor BC004A2 */
         pr_default.execute(0, new Object[] {A1515CurId});
         if ( (pr_default.getStatus(0) == 103) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"CapaCurs"}), "RecordIsLocked", 1, "");
            AnyError = 1;
         }
         else
         {
            // Gx_longc carries the result of the first group of comparisons into the second
            // condition; together the two conditions form one test.
            Gx_longc = false;
            if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z1524CurNom, BC004A2_A1524CurNom[0]) != 0 ) || ( StringUtil.StrCmp(Z1525CurObjetiv, BC004A2_A1525CurObjetiv[0]) != 0 ) || ( Z1527CurInterno != BC004A2_A1527CurInterno[0] ) || ( StringUtil.StrCmp(Z1528CurModalid, BC004A2_A1528CurModalid[0]) != 0 ) || ( Z1529CurCHorari != BC004A2_A1529CurCHorari[0] ) )
            {
               Gx_longc = true;
            }
            if ( Gx_longc || ( Z1530CurValor != BC004A2_A1530CurValor[0] ) || ( Z1531CurAnotaci != BC004A2_A1531CurAnotaci[0] ) || ( StringUtil.StrCmp(Z1532CurOrigen, BC004A2_A1532CurOrigen[0]) != 0 ) || ( Z1533CurFecCrea != BC004A2_A1533CurFecCrea[0] ) || ( Z1534CurFecUltM != BC004A2_A1534CurFecUltM[0] ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"CapaCurs"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
         }
      }
   }

   /// <summary>
   /// Insert pipeline: validate, check the dates, snapshot into Z, then write with cursor 4 (SQL
   /// BC004A7). Each step runs only while AnyError is 0, so the first failure stops the rest.
   /// EndLevel4A157 runs whenever the date checks passed.
   /// </summary>
   protected void Insert4A157( )
   {
      BeforeValidate4A157( ) ;
      if ( AnyError == 0 )
      {
         CheckExtendedTable4A157( ) ;
      }
      if ( AnyError == 0 )
      {
         // Puts the values being inserted into Z, so that once AfterTrn switches to UPD the
         // snapshot matches the stored row.
         ZM4A157( 0) ;
         CheckOptimisticConcurrency4A157( ) ;
         if ( AnyError == 0 )
         {
            AfterConfirm4A157( ) ;
            if ( AnyError == 0 )
            {
               BeforeInsert4A157( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC004A7 */
                  pr_default.execute(4, new Object[] {A1515CurId, A1524CurNom, n1525CurObjetiv, A1525CurObjetiv, n1526CurTemas, A1526CurTemas, A1527CurInterno, A1528CurModalid, n1529CurCHorari, A1529CurCHorari, n1530CurValor, A1530CurValor, n1531CurAnotaci, A1531CurAnotaci, n1532CurOrigen, A1532CurOrigen, n1533CurFecCrea, A1533CurFecCrea, n1534CurFecUltM, A1534CurFecUltM});
                  pr_default.close(4);
                  // Marks CapaCurs as changed in the smart cache. This happens before the status
                  // check, so it also runs when the insert reports a duplicate.
                  dsDefault.SmartCacheProvider.SetUpdated("CapaCurs");
                  // Status 1 from the insert is reported under the DuplicatePrimaryKey code, which
                  // InsertOrUpdate looks for when deciding to switch to an update.
                  if ( (pr_default.getStatus(4) == 1) )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
                  if ( AnyError == 0 )
                  {
                     if ( AnyError == 0 )
                     {
                        endTrnMsgTxt = context.GetMessage( "GXM_sucadded", "");
                        endTrnMsgCod = "SuccessfullyAdded";
                     }
                  }
               }
               else
               {
                  // Reached when BeforeInsert4A157 leaves an error; it is reported as an
                  // unexpected error.
                  GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                  AnyError = 1;
               }
            }
         }
         else
         {
            Load4A157( ) ;
         }
         EndLevel4A157( ) ;
      }
      CloseExtendedTableCursors4A157( ) ;
   }

   /// <summary>
   /// Update pipeline: validate, check the dates, then read and compare with
   /// CheckOptimisticConcurrency4A157. It then writes every non-key column with cursor 5 (SQL
   /// BC004A8), with CurId as the last parameter. On success, getByPrimaryKey reloads the row so
   /// the fields and Z snapshot reflect what is stored.
   /// </summary>
   protected void Update4A157( )
   {
      BeforeValidate4A157( ) ;
      if ( AnyError == 0 )
      {
         CheckExtendedTable4A157( ) ;
      }
      if ( AnyError == 0 )
      {
         CheckOptimisticConcurrency4A157( ) ;
         if ( AnyError == 0 )
         {
            AfterConfirm4A157( ) ;
            if ( AnyError == 0 )
            {
               BeforeUpdate4A157( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC004A8 */
                  pr_default.execute(5, new Object[] {A1524CurNom, n1525CurObjetiv, A1525CurObjetiv, n1526CurTemas, A1526CurTemas, A1527CurInterno, A1528CurModalid, n1529CurCHorari, A1529CurCHorari, n1530CurValor, A1530CurValor, n1531CurAnotaci, A1531CurAnotaci, n1532CurOrigen, A1532CurOrigen, n1533CurFecCrea, A1533CurFecCrea, n1534CurFecUltM, A1534CurFecUltM, A1515CurId});
                  pr_default.close(5);
                  dsDefault.SmartCacheProvider.SetUpdated("CapaCurs");
                  // Status 103 is reported as a locked record. DeferredUpdate4A157 still runs
                  // before AnyError is tested.
                  if ( (pr_default.getStatus(5) == 103) )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"CapaCurs"}), "RecordIsLocked", 1, "");
                     AnyError = 1;
                  }
                  DeferredUpdate4A157( ) ;
                  if ( AnyError == 0 )
                  {
                     if ( AnyError == 0 )
                     {
                        getByPrimaryKey( ) ;
                        endTrnMsgTxt = context.GetMessage( "GXM_sucupdated", "");
                        endTrnMsgCod = "SuccessfullyUpdated";
                     }
                  }
                  else
                  {
                     // This branch adds an unexpected-error message on top of any error already
                     // set, such as the lock message above.
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         EndLevel4A157( ) ;
      }
      CloseExtendedTableCursors4A157( ) ;
   }

   protected void DeferredUpdate4A157( )
   {
   }

   /// <summary>
   /// Delete pipeline: set DLT mode and check for concurrent changes. It refuses if any CapaLin row
   /// still references the CurId, and otherwise removes the row with cursor 6 (SQL BC004A9). Unlike
   /// insert and update, it does not run the date checks.
   /// </summary>
   protected void delete( )
   {
      Gx_mode = "DLT";
      BeforeValidate4A157( ) ;
      if ( AnyError == 0 )
      {
         CheckOptimisticConcurrency4A157( ) ;
      }
      if ( AnyError == 0 )
      {
         OnDeleteControls4A157( ) ;
         AfterConfirm4A157( ) ;
         if ( AnyError == 0 )
         {
            BeforeDelete4A157( ) ;
            if ( AnyError == 0 )
            {
               /* Using cursor BC004A9 */
               pr_default.execute(6, new Object[] {A1515CurId});
               pr_default.close(6);
               dsDefault.SmartCacheProvider.SetUpdated("CapaCurs");
               if ( AnyError == 0 )
               {
                  if ( AnyError == 0 )
                  {
                     endTrnMsgTxt = context.GetMessage( "GXM_sucdeleted", "");
                     endTrnMsgCod = "SuccessfullyDeleted";
                  }
               }
               else
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                  AnyError = 1;
               }
            }
         }
      }
      // EndLevel4A157 runs on every path, even after an error, in DLT mode, so cursor 0 opened by
      // the concurrency check is closed.
      sMode157 = Gx_mode;
      Gx_mode = "DLT";
      EndLevel4A157( ) ;
      Gx_mode = sMode157;
   }

   /// <summary>
   /// Referential check: cursor 7 (SQL BC004A10) looks for CapaLin rows with this CurId, and any
   /// hit blocks the delete with CannotDeleteReferencedRecord. Its output is registered as the
   /// BC004A9_ arrays; only the status is used here.
   /// </summary>
   protected void OnDeleteControls4A157( )
   {
      standaloneModal( ) ;
      if ( AnyError == 0 )
      {
         /* Using cursor BC004A10 */
         pr_default.execute(7, new Object[] {A1515CurId});
         if ( (pr_default.getStatus(7) != 101) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"CapaLin"}), "CannotDeleteReferencedRecord", 1, "");
            AnyError = 1;
         }
         pr_default.close(7);
      }
   }

   /// <summary>
   /// Finishes a write. Outside insert mode it closes cursor 0, left open by
   /// CheckOptimisticConcurrency4A157. With no error it runs BeforeComplete4A157 and sets trnEnded,
   /// so AfterTrn posts the success message. IsModified is cleared in every case, and on error
   /// context.wjLoc and context.nUserReturn are reset.
   /// </summary>
   protected void EndLevel4A157( )
   {
      if ( ! IsIns( ) )
      {
         pr_default.close(0);
      }
      if ( AnyError == 0 )
      {
         BeforeComplete4A157( ) ;
      }
      if ( AnyError == 0 )
      {
         trnEnded = 1;
      }
      IsModified = 0;
      if ( AnyError != 0 )
      {
         context.wjLoc = "";
         context.nUserReturn = 0;
      }
   }

   /// <summary>
   /// Opens cursor 8 (SQL BC004A11) for A1515CurId and copies the first row, if any, into the
   /// working fields. In initialize, this cursor's output was registered as the BC004A10_ arrays,
   /// which is why those arrays are read here. The cursor stays open until ScanKeyEnd4A157.
   /// </summary>
   public void ScanKeyStart4A157( )
   {
      /* Using cursor BC004A11 */
      pr_default.execute(8, new Object[] {A1515CurId});
      RcdFound157 = 0;
      if ( (pr_default.getStatus(8) != 101) )
      {
         RcdFound157 = 1;
         A1515CurId = BC004A10_A1515CurId[0];
         A1524CurNom = BC004A10_A1524CurNom[0];
         A1525CurObjetiv = BC004A10_A1525CurObjetiv[0];
         n1525CurObjetiv = BC004A10_n1525CurObjetiv[0];
         A1526CurTemas = BC004A10_A1526CurTemas[0];
         n1526CurTemas = BC004A10_n1526CurTemas[0];
         A1527CurInterno = BC004A10_A1527CurInterno[0];
         A1528CurModalid = BC004A10_A1528CurModalid[0];
         A1529CurCHorari = BC004A10_A1529CurCHorari[0];
         n1529CurCHorari = BC004A10_n1529CurCHorari[0];
         A1530CurValor = BC004A10_A1530CurValor[0];
         n1530CurValor = BC004A10_n1530CurValor[0];
         A1531CurAnotaci = BC004A10_A1531CurAnotaci[0];
         n1531CurAnotaci = BC004A10_n1531CurAnotaci[0];
         A1532CurOrigen = BC004A10_A1532CurOrigen[0];
         n1532CurOrigen = BC004A10_n1532CurOrigen[0];
         A1533CurFecCrea = BC004A10_A1533CurFecCrea[0];
         n1533CurFecCrea = BC004A10_n1533CurFecCrea[0];
         A1534CurFecUltM = BC004A10_A1534CurFecUltM[0];
         n1534CurFecUltM = BC004A10_n1534CurFecUltM[0];
      }
   }

   /// <summary>
   /// Advances cursor 8 and reloads the fields through ScanKeyLoad4A157. RcdFound157 is reset to 0
   /// and becomes 1 only if another row was read.
   /// </summary>
   protected void ScanKeyNext4A157( )
   {
      pr_default.readNext(8);
      RcdFound157 = 0;
      ScanKeyLoad4A157( ) ;
   }

   /// <summary>
   /// Performs the same copy as ScanKeyStart4A157, but with the mode switched to DSP while copying
   /// and restored afterwards.
   /// </summary>
   protected void ScanKeyLoad4A157( )
   {
      sMode157 = Gx_mode;
      Gx_mode = "DSP";
      if ( (pr_default.getStatus(8) != 101) )
      {
         RcdFound157 = 1;
         A1515CurId = BC004A10_A1515CurId[0];
         A1524CurNom = BC004A10_A1524CurNom[0];
         A1525CurObjetiv = BC004A10_A1525CurObjetiv[0];
         n1525CurObjetiv = BC004A10_n1525CurObjetiv[0];
         A1526CurTemas = BC004A10_A1526CurTemas[0];
         n1526CurTemas = BC004A10_n1526CurTemas[0];
         A1527CurInterno = BC004A10_A1527CurInterno[0];
         A1528CurModalid = BC004A10_A1528CurModalid[0];
         A1529CurCHorari = BC004A10_A1529CurCHorari[0];
         n1529CurCHorari = BC004A10_n1529CurCHorari[0];
         A1530CurValor = BC004A10_A1530CurValor[0];
         n1530CurValor = BC004A10_n1530CurValor[0];
         A1531CurAnotaci = BC004A10_A1531CurAnotaci[0];
         n1531CurAnotaci = BC004A10_n1531CurAnotaci[0];
         A1532CurOrigen = BC004A10_A1532CurOrigen[0];
         n1532CurOrigen = BC004A10_n1532CurOrigen[0];
         A1533CurFecCrea = BC004A10_A1533CurFecCrea[0];
         n1533CurFecCrea = BC004A10_n1533CurFecCrea[0];
         A1534CurFecUltM = BC004A10_A1534CurFecUltM[0];
         n1534CurFecUltM = BC004A10_n1534CurFecUltM[0];
      }
      Gx_mode = sMode157;
   }

   /// <summary>
   /// Closes cursor 8, which ScanKeyStart4A157 leaves open.
   /// </summary>
   protected void ScanKeyEnd4A157( )
   {
      pr_default.close(8);
   }

   protected void AfterConfirm4A157( )
   {
   }

   protected void BeforeInsert4A157( )
   {
   }

   protected void BeforeUpdate4A157( )
   {
   }

   protected void BeforeDelete4A157( )
   {
   }

   protected void BeforeComplete4A157( )
   {
   }

   protected void BeforeValidate4A157( )
   {
   }

   protected void DisableAttributes4A157( )
   {
   }

   protected void send_integrity_lvl_hashes4A157( )
   {
   }

   protected void AddRow4A157( )
   {
      VarsToRow157( bcplancapacitacion_CapaCurso) ;
   }

   protected void ReadRow4A157( )
   {
      RowToVars157( bcplancapacitacion_CapaCurso, 1) ;
   }

   /// <summary>
   /// Blanks every non-key working field and its null flag, plus the Z snapshot of the compared
   /// columns. A1515CurId and Z1515CurId are left as they are, so a key being looked up survives
   /// the reset.
   /// </summary>
   protected void InitializeNonKey4A157( )
   {
      A1524CurNom = "";
      A1525CurObjetiv = "";
      n1525CurObjetiv = false;
      A1526CurTemas = "";
      n1526CurTemas = false;
      A1528CurModalid = "";
      A1529CurCHorari = 0;
      n1529CurCHorari = false;
      A1530CurValor = 0;
      n1530CurValor = false;
      A1531CurAnotaci = 0;
      n1531CurAnotaci = false;
      A1532CurOrigen = "";
      n1532CurOrigen = false;
      // DateTime.MinValue is the empty date that CheckExtendedTable4A157 accepts.
      A1533CurFecCrea = (DateTime)(DateTime.MinValue);
      n1533CurFecCrea = false;
      A1534CurFecUltM = (DateTime)(DateTime.MinValue);
      n1534CurFecUltM = false;
      A1527CurInterno = false;
      Z1524CurNom = "";
      Z1525CurObjetiv = "";
      Z1527CurInterno = false;
      Z1528CurModalid = "";
      Z1529CurCHorari = 0;
      Z1530CurValor = 0;
      Z1531CurAnotaci = 0;
      Z1532CurOrigen = "";
      Z1533CurFecCrea = (DateTime)(DateTime.MinValue);
      Z1534CurFecUltM = (DateTime)(DateTime.MinValue);
   }

   /// <summary>
   /// Like InitializeNonKey4A157, but also zeroes the key.
   /// </summary>
   protected void InitAll4A157( )
   {
      A1515CurId = 0;
      InitializeNonKey4A157( ) ;
   }

   /// <summary>
   /// Copies the insert default for CurInterno from i1527CurInterno, which initialize sets to
   /// false.
   /// </summary>
   protected void StandaloneModalInsert( )
   {
      A1527CurInterno = i1527CurInterno;
   }

   /// <summary>
   /// The four mode tests compare Gx_mode with exact strings, so an empty mode matches none of
   /// them.
   /// </summary>
   protected bool IsIns( )
   {
      return ((StringUtil.StrCmp(Gx_mode, "INS")==0) ? true : false) ;
   }

   protected bool IsDlt( )
   {
      return ((StringUtil.StrCmp(Gx_mode, "DLT")==0) ? true : false) ;
   }

   protected bool IsUpd( )
   {
      return ((StringUtil.StrCmp(Gx_mode, "UPD")==0) ? true : false) ;
   }

   protected bool IsDsp( )
   {
      return ((StringUtil.StrCmp(Gx_mode, "DSP")==0) ? true : false) ;
   }

   /// <summary>
   /// Copies the component's state into the SDT: the mode, current values, Z snapshot and null
   /// flags. Each flag is written as 1 for true and 0 for false. The mode is written both first and
   /// last.
   /// </summary>
   public void VarsToRow157( SdtCapaCurso obj157 )
   {
      obj157.gxTpr_Mode = Gx_mode;
      obj157.gxTpr_Curnom = A1524CurNom;
      obj157.gxTpr_Curobjetivo = A1525CurObjetiv;
      obj157.gxTpr_Curtemas = A1526CurTemas;
      obj157.gxTpr_Curmodalidad = A1528CurModalid;
      obj157.gxTpr_Curchoraria = A1529CurCHorari;
      obj157.gxTpr_Curvalor = A1530CurValor;
      obj157.gxTpr_Curanotacion = A1531CurAnotaci;
      obj157.gxTpr_Curorigen = A1532CurOrigen;
      obj157.gxTpr_Curfeccreado = A1533CurFecCrea;
      obj157.gxTpr_Curfecultmodificado = A1534CurFecUltM;
      obj157.gxTpr_Curinterno = A1527CurInterno;
      obj157.gxTpr_Curid = A1515CurId;
      obj157.gxTpr_Curid_Z = Z1515CurId;
      obj157.gxTpr_Curnom_Z = Z1524CurNom;
      obj157.gxTpr_Curobjetivo_Z = Z1525CurObjetiv;
      obj157.gxTpr_Curinterno_Z = Z1527CurInterno;
      obj157.gxTpr_Curmodalidad_Z = Z1528CurModalid;
      obj157.gxTpr_Curchoraria_Z = Z1529CurCHorari;
      obj157.gxTpr_Curvalor_Z = Z1530CurValor;
      obj157.gxTpr_Curanotacion_Z = Z1531CurAnotaci;
      obj157.gxTpr_Curorigen_Z = Z1532CurOrigen;
      obj157.gxTpr_Curfeccreado_Z = Z1533CurFecCrea;
      obj157.gxTpr_Curfecultmodificado_Z = Z1534CurFecUltM;
      obj157.gxTpr_Curobjetivo_N = (short)(Convert.ToInt16(n1525CurObjetiv));
      obj157.gxTpr_Curtemas_N = (short)(Convert.ToInt16(n1526CurTemas));
      obj157.gxTpr_Curchoraria_N = (short)(Convert.ToInt16(n1529CurCHorari));
      obj157.gxTpr_Curvalor_N = (short)(Convert.ToInt16(n1530CurValor));
      obj157.gxTpr_Curanotacion_N = (short)(Convert.ToInt16(n1531CurAnotaci));
      obj157.gxTpr_Curorigen_N = (short)(Convert.ToInt16(n1532CurOrigen));
      obj157.gxTpr_Curfeccreado_N = (short)(Convert.ToInt16(n1533CurFecCrea));
      obj157.gxTpr_Curfecultmodificado_N = (short)(Convert.ToInt16(n1534CurFecUltM));
      obj157.gxTpr_Mode = Gx_mode;
   }

   /// <summary>
   /// Copies only the key into the SDT.
   /// </summary>
   public void KeyVarsToRow157( SdtCapaCurso obj157 )
   {
      obj157.gxTpr_Curid = A1515CurId;
   }

   /// <summary>
   /// Reverse of VarsToRow157: the SDT's values and Z snapshot replace the working fields. The null
   /// flags are first cleared and then set from the SDT's _N values, where any non-zero value gives
   /// true.
   /// </summary>
   public void RowToVars157( SdtCapaCurso obj157 ,
                             int forceLoad )
   {
      Gx_mode = obj157.gxTpr_Mode;
      A1524CurNom = obj157.gxTpr_Curnom;
      A1525CurObjetiv = obj157.gxTpr_Curobjetivo;
      n1525CurObjetiv = false;
      A1526CurTemas = obj157.gxTpr_Curtemas;
      n1526CurTemas = false;
      A1528CurModalid = obj157.gxTpr_Curmodalidad;
      A1529CurCHorari = obj157.gxTpr_Curchoraria;
      n1529CurCHorari = false;
      A1530CurValor = obj157.gxTpr_Curvalor;
      n1530CurValor = false;
      A1531CurAnotaci = obj157.gxTpr_Curanotacion;
      n1531CurAnotaci = false;
      A1532CurOrigen = obj157.gxTpr_Curorigen;
      n1532CurOrigen = false;
      A1533CurFecCrea = (DateTime)obj157.gxTpr_Curfeccreado;
      n1533CurFecCrea = false;
      A1534CurFecUltM = (DateTime)obj157.gxTpr_Curfecultmodificado;
      n1534CurFecUltM = false;
      A1527CurInterno = obj157.gxTpr_Curinterno;
      A1515CurId = obj157.gxTpr_Curid;
      Z1515CurId = obj157.gxTpr_Curid_Z;
      Z1524CurNom = obj157.gxTpr_Curnom_Z;
      Z1525CurObjetiv = obj157.gxTpr_Curobjetivo_Z;
      Z1527CurInterno = obj157.gxTpr_Curinterno_Z;
      Z1528CurModalid = obj157.gxTpr_Curmodalidad_Z;
      Z1529CurCHorari = obj157.gxTpr_Curchoraria_Z;
      Z1530CurValor = obj157.gxTpr_Curvalor_Z;
      Z1531CurAnotaci = obj157.gxTpr_Curanotacion_Z;
      Z1532CurOrigen = obj157.gxTpr_Curorigen_Z;
      Z1533CurFecCrea = (DateTime)obj157.gxTpr_Curfeccreado_Z;
      Z1534CurFecUltM = (DateTime)obj157.gxTpr_Curfecultmodificado_Z;
      // These assignments override the false values set above, so the SDT's _N values decide the
      // flags.
      n1525CurObjetiv = (bool)(Convert.ToBoolean(obj157.gxTpr_Curobjetivo_N));
      n1526CurTemas = (bool)(Convert.ToBoolean(obj157.gxTpr_Curtemas_N));
      n1529CurCHorari = (bool)(Convert.ToBoolean(obj157.gxTpr_Curchoraria_N));
      n1530CurValor = (bool)(Convert.ToBoolean(obj157.gxTpr_Curvalor_N));
      n1531CurAnotaci = (bool)(Convert.ToBoolean(obj157.gxTpr_Curanotacion_N));
      n1532CurOrigen = (bool)(Convert.ToBoolean(obj157.gxTpr_Curorigen_N));
      n1533CurFecCrea = (bool)(Convert.ToBoolean(obj157.gxTpr_Curfeccreado_N));
      n1534CurFecUltM = (bool)(Convert.ToBoolean(obj157.gxTpr_Curfecultmodificado_N));
      Gx_mode = obj157.gxTpr_Mode;
   }

   /// <summary>
   /// Loads into the SDT the row whose key is obj[0]. A found row puts the component in UPD with
   /// Z1515CurId set. A missing key leaves INS mode, blank fields and a PrimaryKeyNotFound error.
   /// Messages go to LclMsgLst while the context's list waits in BackMsgLst, and that list is
   /// restored at the end.
   /// </summary>
   public void LoadKey( Object[] obj )
   {
      BackMsgLst = context.GX_msglist;
      context.GX_msglist = LclMsgLst;
      // The requested key stays in A1515CurId even when no row is found, so it reaches the SDT.
      A1515CurId = (long)getParm(obj,0);
      AnyError = 0;
      context.GX_msglist.removeAllItems();
      InitializeNonKey4A157( ) ;
      ScanKeyStart4A157( ) ;
      if ( RcdFound157 == 0 )
      {
         Gx_mode = "INS";
      }
      else
      {
         Gx_mode = "UPD";
         Z1515CurId = A1515CurId;
      }
      // Snapshots into Z the values just read, or the blanks on a miss, so a following Save can
      // check for concurrent changes.
      ZM4A157( -4) ;
      OnLoadActions4A157( ) ;
      AddRow4A157( ) ;
      ScanKeyEnd4A157( ) ;
      if ( RcdFound157 == 0 )
      {
         GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
         AnyError = 1;
      }
      context.GX_msglist = BackMsgLst;
   }

   /// <summary>
   /// Same as LoadKey, but takes the key from the SDT through RowToVars157. Here the context's list
   /// is cleared before LclMsgLst is swapped in, so the list emptied is the one the caller had in
   /// place.
   /// </summary>
   public void Load( )
   {
      AnyError = 0;
      context.GX_msglist.removeAllItems();
      BackMsgLst = context.GX_msglist;
      context.GX_msglist = LclMsgLst;
      RowToVars157( bcplancapacitacion_CapaCurso, 0) ;
      ScanKeyStart4A157( ) ;
      if ( RcdFound157 == 0 )
      {
         Gx_mode = "INS";
      }
      else
      {
         Gx_mode = "UPD";
         Z1515CurId = A1515CurId;
      }
      ZM4A157( -4) ;
      OnLoadActions4A157( ) ;
      AddRow4A157( ) ;
      ScanKeyEnd4A157( ) ;
      if ( RcdFound157 == 0 )
      {
         GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
         AnyError = 1;
      }
      context.GX_msglist = BackMsgLst;
   }

   /// <summary>
   /// Chooses the write from three things: the mode, whether the key exists (GetKey4A157) and
   /// whether the key changed since it was read (A1515CurId against Z1515CurId). INS always
   /// inserts. For an existing row, a changed key is refused, DLT deletes and anything else
   /// updates. For a missing row, DLT and UPD are refused and other modes insert. Example: mode
   /// UPD, Z key 10, key 10, row gone gives GXM_recdeleted; with key 11 it gives
   /// DuplicatePrimaryKey.
   /// </summary>
   protected void SaveImpl( )
   {
      nKeyPressed = 1;
      GetKey4A157( ) ;
      if ( IsIns( ) )
      {
         Insert4A157( ) ;
      }
      else
      {
         if ( RcdFound157 == 1 )
         {
            if ( A1515CurId != Z1515CurId )
            {
               // The key is put back to the value it was read with before the error is reported,
               // so the SDT does not keep the changed key.
               A1515CurId = Z1515CurId;
               GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
               AnyError = 1;
            }
            else if ( IsDlt( ) )
            {
               delete( ) ;
               // AfterTrn runs here and again at the end. The second call finds trnEnded cleared
               // and endTrnMsgTxt empty, so it posts nothing more.
               AfterTrn( ) ;
            }
            else
            {
               Gx_mode = "UPD";
               Update4A157( ) ;
            }
         }
         else
         {
            if ( IsDlt( ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
               AnyError = 1;
            }
            else if ( A1515CurId != Z1515CurId )
            {
               if ( IsUpd( ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                  AnyError = 1;
               }
               else
               {
                  Gx_mode = "INS";
                  Insert4A157( ) ;
               }
            }
            else
            {
               // The row was read before (same key) but is gone now, so an update is reported as a
               // deleted record instead of turning into an insert.
               if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                  AnyError = 1;
               }
               else
               {
                  Gx_mode = "INS";
                  Insert4A157( ) ;
               }
            }
         }
      }
      AfterTrn( ) ;
   }

   /// <summary>
   /// Public save: swaps in LclMsgLst, clears it and AnyError, reads the SDT, runs SaveImpl, then
   /// writes the result back to the SDT, including the new mode and Z values. Errors and
   /// GetMessages report the outcome.
   /// </summary>
   public void Save( )
   {
      BackMsgLst = context.GX_msglist;
      context.GX_msglist = LclMsgLst;
      AnyError = 0;
      context.GX_msglist.removeAllItems();
      IsConfirmed = 1;
      RowToVars157( bcplancapacitacion_CapaCurso, 1) ;
      SaveImpl( ) ;
      VarsToRow157( bcplancapacitacion_CapaCurso) ;
      context.GX_msglist = BackMsgLst;
   }

   /// <summary>
   /// Forces INS whatever mode the SDT held, so an existing key fails with DuplicatePrimaryKey
   /// instead of being updated. Returns true when AnyError is 0.
   /// </summary>
   public bool Insert( )
   {
      BackMsgLst = context.GX_msglist;
      context.GX_msglist = LclMsgLst;
      AnyError = 0;
      context.GX_msglist.removeAllItems();
      IsConfirmed = 1;
      RowToVars157( bcplancapacitacion_CapaCurso, 1) ;
      Gx_mode = "INS";
      Insert4A157( ) ;
      AfterTrn( ) ;
      VarsToRow157( bcplancapacitacion_CapaCurso) ;
      context.GX_msglist = BackMsgLst;
      return (AnyError==0) ;
   }

   /// <summary>
   /// In UPD mode this is an ordinary SaveImpl. In any other mode it loads the stored row by key
   /// into a second SdtCapaCurso, applies this SDT's changed values with UpdateDirties and saves
   /// that object. It then adopts the second object's message list, its error count and, on
   /// success, its mode.
   /// </summary>
   protected void UpdateImpl( )
   {
      if ( IsUpd( ) )
      {
         SaveImpl( ) ;
      }
      else
      {
         SdtCapaCurso auxBC = new SdtCapaCurso(context);
         IGxSilentTrn trn;
         trn = auxBC.getTransaction();
         auxBC.Load(A1515CurId);
         if ( trn.Errors() == 0 )
         {
            // Only runs when the load by key succeeded, so a missing row is reported through the
            // second object's errors.
            auxBC.UpdateDirties(bcplancapacitacion_CapaCurso);
            auxBC.Save();
         }
         // LclMsgLst is replaced by the second object's list and put into the context; the public
         // caller later restores BackMsgLst.
         LclMsgLst = trn.GetMessages();
         AnyError = (short)(trn.Errors());
         context.GX_msglist = LclMsgLst;
         if ( trn.Errors() == 0 )
         {
            Gx_mode = trn.GetMode();
            AfterTrn( ) ;
         }
      }
   }

   public bool Update( )
   {
      BackMsgLst = context.GX_msglist;
      context.GX_msglist = LclMsgLst;
      AnyError = 0;
      context.GX_msglist.removeAllItems();
      IsConfirmed = 1;
      RowToVars157( bcplancapacitacion_CapaCurso, 1) ;
      UpdateImpl( ) ;
      VarsToRow157( bcplancapacitacion_CapaCurso) ;
      context.GX_msglist = BackMsgLst;
      return (AnyError==0) ;
   }

   /// <summary>
   /// Tries an insert first. When the message at index 1 of the list carries DuplicatePrimaryKey,
   /// the error and messages are cleared and UpdateImpl runs instead. Gx_mode is still INS at that
   /// point, so UpdateImpl takes the reload-and-merge path rather than SaveImpl. Any other insert
   /// error is returned unchanged.
   /// </summary>
   public bool InsertOrUpdate( )
   {
      BackMsgLst = context.GX_msglist;
      context.GX_msglist = LclMsgLst;
      AnyError = 0;
      context.GX_msglist.removeAllItems();
      IsConfirmed = 1;
      RowToVars157( bcplancapacitacion_CapaCurso, 1) ;
      Gx_mode = "INS";
      Insert4A157( ) ;
      if ( AnyError == 1 )
      {
         if ( StringUtil.StrCmp(context.GX_msglist.getItemValue(1), "DuplicatePrimaryKey") == 0 )
         {
            AnyError = 0;
            context.GX_msglist.removeAllItems();
            UpdateImpl( ) ;
         }
      }
      else
      {
         // Only a successful insert gets AfterTrn here; the update path calls it inside
         // UpdateImpl.
         AfterTrn( ) ;
      }
      VarsToRow157( bcplancapacitacion_CapaCurso) ;
      context.GX_msglist = BackMsgLst;
      return (AnyError==0) ;
   }

   /// <summary>
   /// Validates without writing. It makes the same key and mode decisions as SaveImpl, but the
   /// *_Check methods run only CONFIRM_4A0, and at the end cursor 1 is closed and the data stores
   /// are rolled back. Two differences: an existing row in INS mode is refused here at once, and a
   /// missing row with a changed key is validated as an insert even in UPD mode.
   /// </summary>
   public void Check( )
   {
      BackMsgLst = context.GX_msglist;
      context.GX_msglist = LclMsgLst;
      AnyError = 0;
      context.GX_msglist.removeAllItems();
      RowToVars157( bcplancapacitacion_CapaCurso, 0) ;
      nKeyPressed = 3;
      IsConfirmed = 0;
      GetKey4A157( ) ;
      if ( RcdFound157 == 1 )
      {
         if ( IsIns( ) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
            AnyError = 1;
         }
         else if ( A1515CurId != Z1515CurId )
         {
            A1515CurId = Z1515CurId;
            GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
            AnyError = 1;
         }
         else if ( IsDlt( ) )
         {
            delete_Check( ) ;
         }
         else
         {
            Gx_mode = "UPD";
            update_Check( ) ;
         }
      }
      else
      {
         if ( A1515CurId != Z1515CurId )
         {
            Gx_mode = "INS";
            insert_Check( ) ;
         }
         else
         {
            if ( IsUpd( ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
               AnyError = 1;
            }
            else
            {
               Gx_mode = "INS";
               insert_Check( ) ;
            }
         }
      }
      pr_default.close(1);
      context.RollbackDataStores("plancapacitacion.capacurso_bc",pr_default);
      VarsToRow157( bcplancapacitacion_CapaCurso) ;
      context.GX_msglist = BackMsgLst;
   }

   /// <summary>
   /// Collapses AnyError to 0 or 1.
   /// </summary>
   public int Errors( )
   {
      if ( AnyError == 0 )
      {
         return (0) ;
      }
      return (1) ;
   }

   public GeneXus.Application.msglist GetMessages( )
   {
      return LclMsgLst ;
   }

   /// <summary>
   /// Reads the mode from the SDT and also stores it in Gx_mode, so calling it moves the component
   /// to whatever mode the SDT holds.
   /// </summary>
   public string GetMode( )
   {
      Gx_mode = bcplancapacitacion_CapaCurso.gxTpr_Mode;
      return Gx_mode ;
   }

   /// <summary>
   /// Sets the mode in both the component and the SDT so the two agree.
   /// </summary>
   public void SetMode( string lMode )
   {
      Gx_mode = lMode;
      bcplancapacitacion_CapaCurso.gxTpr_Mode = Gx_mode;
   }

   /// <summary>
   /// Binds an SDT to this component. A new object is adopted and given INS when its mode is empty.
   /// Then, when sdtToBc is 1, the component's current fields are written into it; otherwise its
   /// values are read into the fields. Passing the SDT that is already bound only fills in an empty
   /// mode.
   /// </summary>
   public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                       short sdtToBc )
   {
      if ( sdt != bcplancapacitacion_CapaCurso )
      {
         bcplancapacitacion_CapaCurso = (SdtCapaCurso)(sdt);
         if ( StringUtil.StrCmp(bcplancapacitacion_CapaCurso.gxTpr_Mode, "") == 0 )
         {
            bcplancapacitacion_CapaCurso.gxTpr_Mode = "INS";
         }
         if ( sdtToBc == 1 )
         {
            VarsToRow157( bcplancapacitacion_CapaCurso) ;
         }
         else
         {
            RowToVars157( bcplancapacitacion_CapaCurso, 1) ;
         }
      }
      else
      {
         if ( StringUtil.StrCmp(bcplancapacitacion_CapaCurso.gxTpr_Mode, "") == 0 )
         {
            bcplancapacitacion_CapaCurso.gxTpr_Mode = "INS";
         }
      }
   }

   public void ReloadFromSDT( )
   {
      RowToVars157( bcplancapacitacion_CapaCurso, 1) ;
   }

   public void ForceCommitOnExit( )
   {
      mustCommit = true;
   }

   /// <summary>
   /// Returns the bound SDT itself, so changes made through it are picked up by the next
   /// RowToVars157.
   /// </summary>
   public SdtCapaCurso CapaCurso_BC
   {
      get {
         return bcplancapacitacion_CapaCurso ;
      }

   }

   /// <summary>
   /// Runs createObjects and then initialize, which creates pr_default and the cursor buffers that
   /// every database step here needs.
   /// </summary>
   public override void webExecute( )
   {
      createObjects();
      initialize();
   }

   protected override void createObjects( )
   {
   }

   protected  void Process( )
   {
   }

   /// <summary>
   /// Flushes output and closes cursor 1. The context's connections are closed only when this
   /// instance created that context (IsMain).
   /// </summary>
   public override void cleanup( )
   {
      base.flushBuffer();
      CloseOpenCursors();
      if ( IsMain )
      {
         context.CloseConnections() ;
      }
   }

   protected void CloseOpenCursors( )
   {
      pr_default.close(1);
   }

   /// <summary>
   /// Resets the string and date fields and allocates one-element arrays, one per selected column;
   /// each read cursor writes its current row into element 0 of its arrays.
   /// </summary>
   public override void initialize( )
   {
      scmdbuf = "";
      PreviousTooltip = "";
      PreviousCaption = "";
      Gx_mode = "";
      endTrnMsgTxt = "";
      endTrnMsgCod = "";
      Z1524CurNom = "";
      A1524CurNom = "";
      Z1525CurObjetiv = "";
      A1525CurObjetiv = "";
      Z1528CurModalid = "";
      A1528CurModalid = "";
      Z1532CurOrigen = "";
      A1532CurOrigen = "";
      Z1533CurFecCrea = DateTime.MinValue;
      A1533CurFecCrea = DateTime.MinValue;
      Z1534CurFecUltM = DateTime.MinValue;
      A1534CurFecUltM = DateTime.MinValue;
      Z1526CurTemas = "";
      A1526CurTemas = "";
      BC004A4_A1515CurId = new long[1] ;
      BC004A4_A1524CurNom = new string[] {""} ;
      BC004A4_A1525CurObjetiv = new string[] {""} ;
      BC004A4_n1525CurObjetiv = new bool[] {false} ;
      BC004A4_A1526CurTemas = new string[] {""} ;
      BC004A4_n1526CurTemas = new bool[] {false} ;
      BC004A4_A1527CurInterno = new bool[] {false} ;
      BC004A4_A1528CurModalid = new string[] {""} ;
      BC004A4_A1529CurCHorari = new int[1] ;
      BC004A4_n1529CurCHorari = new bool[] {false} ;
      BC004A4_A1530CurValor = new decimal[1] ;
      BC004A4_n1530CurValor = new bool[] {false} ;
      BC004A4_A1531CurAnotaci = new short[1] ;
      BC004A4_n1531CurAnotaci = new bool[] {false} ;
      BC004A4_A1532CurOrigen = new string[] {""} ;
      BC004A4_n1532CurOrigen = new bool[] {false} ;
      BC004A4_A1533CurFecCrea = new DateTime[] {DateTime.MinValue} ;
      BC004A4_n1533CurFecCrea = new bool[] {false} ;
      BC004A4_A1534CurFecUltM = new DateTime[] {DateTime.MinValue} ;
      BC004A4_n1534CurFecUltM = new bool[] {false} ;
      BC004A5_A1515CurId = new long[1] ;
      BC004A3_A1515CurId = new long[1] ;
      BC004A3_A1524CurNom = new string[] {""} ;
      BC004A3_A1525CurObjetiv = new string[] {""} ;
      BC004A3_n1525CurObjetiv = new bool[] {false} ;
      BC004A3_A1526CurTemas = new string[] {""} ;
      BC004A3_n1526CurTemas = new bool[] {false} ;
      BC004A3_A1527CurInterno = new bool[] {false} ;
      BC004A3_A1528CurModalid = new string[] {""} ;
      BC004A3_A1529CurCHorari = new int[1] ;
      BC004A3_n1529CurCHorari = new bool[] {false} ;
      BC004A3_A1530CurValor = new decimal[1] ;
      BC004A3_n1530CurValor = new bool[] {false} ;
      BC004A3_A1531CurAnotaci = new short[1] ;
      BC004A3_n1531CurAnotaci = new bool[] {false} ;
      BC004A3_A1532CurOrigen = new string[] {""} ;
      BC004A3_n1532CurOrigen = new bool[] {false} ;
      BC004A3_A1533CurFecCrea = new DateTime[] {DateTime.MinValue} ;
      BC004A3_n1533CurFecCrea = new bool[] {false} ;
      BC004A3_A1534CurFecUltM = new DateTime[] {DateTime.MinValue} ;
      BC004A3_n1534CurFecUltM = new bool[] {false} ;
      sMode157 = "";
      BC004A2_A1515CurId = new long[1] ;
      BC004A2_A1524CurNom = new string[] {""} ;
      BC004A2_A1525CurObjetiv = new string[] {""} ;
      BC004A2_n1525CurObjetiv = new bool[] {false} ;
      BC004A2_A1526CurTemas = new string[] {""} ;
      BC004A2_n1526CurTemas = new bool[] {false} ;
      BC004A2_A1527CurInterno = new bool[] {false} ;
      BC004A2_A1528CurModalid = new string[] {""} ;
      BC004A2_A1529CurCHorari = new int[1] ;
      BC004A2_n1529CurCHorari = new bool[] {false} ;
      BC004A2_A1530CurValor = new decimal[1] ;
      BC004A2_n1530CurValor = new bool[] {false} ;
      BC004A2_A1531CurAnotaci = new short[1] ;
      BC004A2_n1531CurAnotaci = new bool[] {false} ;
      BC004A2_A1532CurOrigen = new string[] {""} ;
      BC004A2_n1532CurOrigen = new bool[] {false} ;
      BC004A2_A1533CurFecCrea = new DateTime[] {DateTime.MinValue} ;
      BC004A2_n1533CurFecCrea = new bool[] {false} ;
      BC004A2_A1534CurFecUltM = new DateTime[] {DateTime.MinValue} ;
      BC004A2_n1534CurFecUltM = new bool[] {false} ;
      BC004A9_A1511CapaCabId = new long[1] ;
      BC004A9_A1512CapaLinId = new long[1] ;
      BC004A10_A1515CurId = new long[1] ;
      BC004A10_A1524CurNom = new string[] {""} ;
      BC004A10_A1525CurObjetiv = new string[] {""} ;
      BC004A10_n1525CurObjetiv = new bool[] {false} ;
      BC004A10_A1526CurTemas = new string[] {""} ;
      BC004A10_n1526CurTemas = new bool[] {false} ;
      BC004A10_A1527CurInterno = new bool[] {false} ;
      BC004A10_A1528CurModalid = new string[] {""} ;
      BC004A10_A1529CurCHorari = new int[1] ;
      BC004A10_n1529CurCHorari = new bool[] {false} ;
      BC004A10_A1530CurValor = new decimal[1] ;
      BC004A10_n1530CurValor = new bool[] {false} ;
      BC004A10_A1531CurAnotaci = new short[1] ;
      BC004A10_n1531CurAnotaci = new bool[] {false} ;
      BC004A10_A1532CurOrigen = new string[] {""} ;
      BC004A10_n1532CurOrigen = new bool[] {false} ;
      BC004A10_A1533CurFecCrea = new DateTime[] {DateTime.MinValue} ;
      BC004A10_n1533CurFecCrea = new bool[] {false} ;
      BC004A10_A1534CurFecUltM = new DateTime[] {DateTime.MinValue} ;
      BC004A10_n1534CurFecUltM = new bool[] {false} ;
      BackMsgLst = new msglist();
      LclMsgLst = new msglist();
      // These two providers get no cursors; their helper classes return empty cursor lists.
      pr_tellavio_master = new DataStoreProvider(context, new GeneXus.Programs.plancapacitacion.capacurso_bc__tellavio_master(),
         new Object[][] {}
      );
      pr_master = new DataStoreProvider(context, new GeneXus.Programs.plancapacitacion.capacurso_bc__master(),
         new Object[][] {}
      );
      // The buffer groups are listed in cursor index order: 0 BC004A2_, 1 BC004A3_, 2 BC004A4_, 3
      // BC004A5_, 4 to 6 none (insert, update, delete), 7 BC004A9_ and 8 BC004A10_. As a result,
      // the SQL named BC004A10 fills the BC004A9_ arrays and the SQL named BC004A11 fills the
      // BC004A10_ arrays.
      pr_default = new DataStoreProvider(context, new GeneXus.Programs.plancapacitacion.capacurso_bc__default(),
         new Object[][] {
             new Object[] {
            BC004A2_A1515CurId, BC004A2_A1524CurNom, BC004A2_A1525CurObjetiv, BC004A2_n1525CurObjetiv, BC004A2_A1526CurTemas, BC004A2_n1526CurTemas, BC004A2_A1527CurInterno, BC004A2_A1528CurModalid, BC004A2_A1529CurCHorari, BC004A2_n1529CurCHorari,
            BC004A2_A1530CurValor, BC004A2_n1530CurValor, BC004A2_A1531CurAnotaci, BC004A2_n1531CurAnotaci, BC004A2_A1532CurOrigen, BC004A2_n1532CurOrigen, BC004A2_A1533CurFecCrea, BC004A2_n1533CurFecCrea, BC004A2_A1534CurFecUltM, BC004A2_n1534CurFecUltM
            }
            , new Object[] {
            BC004A3_A1515CurId, BC004A3_A1524CurNom, BC004A3_A1525CurObjetiv, BC004A3_n1525CurObjetiv, BC004A3_A1526CurTemas, BC004A3_n1526CurTemas, BC004A3_A1527CurInterno, BC004A3_A1528CurModalid, BC004A3_A1529CurCHorari, BC004A3_n1529CurCHorari,
            BC004A3_A1530CurValor, BC004A3_n1530CurValor, BC004A3_A1531CurAnotaci, BC004A3_n1531CurAnotaci, BC004A3_A1532CurOrigen, BC004A3_n1532CurOrigen, BC004A3_A1533CurFecCrea, BC004A3_n1533CurFecCrea, BC004A3_A1534CurFecUltM, BC004A3_n1534CurFecUltM
            }
            , new Object[] {
            BC004A4_A1515CurId, BC004A4_A1524CurNom, BC004A4_A1525CurObjetiv, BC004A4_n1525CurObjetiv, BC004A4_A1526CurTemas, BC004A4_n1526CurTemas, BC004A4_A1527CurInterno, BC004A4_A1528CurModalid, BC004A4_A1529CurCHorari, BC004A4_n1529CurCHorari,
            BC004A4_A1530CurValor, BC004A4_n1530CurValor, BC004A4_A1531CurAnotaci, BC004A4_n1531CurAnotaci, BC004A4_A1532CurOrigen, BC004A4_n1532CurOrigen, BC004A4_A1533CurFecCrea, BC004A4_n1533CurFecCrea, BC004A4_A1534CurFecUltM, BC004A4_n1534CurFecUltM
            }
            , new Object[] {
            BC004A5_A1515CurId
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            BC004A9_A1511CapaCabId, BC004A9_A1512CapaLinId
            }
            , new Object[] {
            BC004A10_A1515CurId, BC004A10_A1524CurNom, BC004A10_A1525CurObjetiv, BC004A10_n1525CurObjetiv, BC004A10_A1526CurTemas, BC004A10_n1526CurTemas, BC004A10_A1527CurInterno, BC004A10_A1528CurModalid, BC004A10_A1529CurCHorari, BC004A10_n1529CurCHorari,
            BC004A10_A1530CurValor, BC004A10_n1530CurValor, BC004A10_A1531CurAnotaci, BC004A10_n1531CurAnotaci, BC004A10_A1532CurOrigen, BC004A10_n1532CurOrigen, BC004A10_A1533CurFecCrea, BC004A10_n1533CurFecCrea, BC004A10_A1534CurFecUltM, BC004A10_n1534CurFecUltM
            }
         }
      );
      // CurInterno starts false in the working value, the snapshot and the insert default.
      Z1527CurInterno = false;
      A1527CurInterno = false;
      i1527CurInterno = false;
      INITTRN();
      standaloneNotModal( ) ;
   }

   /// <summary>
   /// Set to 1 by the public write methods, and by CONFIRM_4A0 when it finds no error; the *_Check
   /// methods leave it at 0.
   /// </summary>
   private short IsConfirmed ;
   private short IsModified ;
   /// <summary>
   /// 0 or 1; each pipeline step tests it before doing its work, and Errors reports it.
   /// </summary>
   private short AnyError ;
   private short nKeyPressed ;
   private short GX_JID ;
   private short Z1531CurAnotaci ;
   private short A1531CurAnotaci ;
   private short Gx_BScreen ;
   /// <summary>
   /// 1 when the last key read found a row, 0 otherwise.
   /// </summary>
   private short RcdFound157 ;
   private short nIsDirty_157 ;
   /// <summary>
   /// Set by EndLevel4A157 after a successful write and consumed by AfterTrn.
   /// </summary>
   private int trnEnded ;
   private int Z1529CurCHorari ;
   private int A1529CurCHorari ;
   /// <summary>
   /// The key as last read or written; SaveImpl and Check compare it with A1515CurId to detect a
   /// changed key.
   /// </summary>
   private long Z1515CurId ;
   private long A1515CurId ;
   private decimal Z1530CurValor ;
   private decimal A1530CurValor ;
   private String scmdbuf ;
   private String PreviousTooltip ;
   private String PreviousCaption ;
   /// <summary>
   /// INS, UPD, DLT or DSP, and empty after initialize until a mode is read or set.
   /// </summary>
   private String Gx_mode ;
   /// <summary>
   /// Success text set by a write and posted by AfterTrn.
   /// </summary>
   private String endTrnMsgTxt ;
   private String endTrnMsgCod ;
   private String Z1524CurNom ;
   private String A1524CurNom ;
   private String Z1525CurObjetiv ;
   private String A1525CurObjetiv ;
   private String Z1528CurModalid ;
   private String A1528CurModalid ;
   private String Z1532CurOrigen ;
   private String A1532CurOrigen ;
   /// <summary>
   /// Holds Gx_mode while a step temporarily switches to DSP or DLT.
   /// </summary>
   private String sMode157 ;
   private DateTime Z1533CurFecCrea ;
   private DateTime A1533CurFecCrea ;
   private DateTime Z1534CurFecUltM ;
   private DateTime A1534CurFecUltM ;
   private bool Z1527CurInterno ;
   private bool A1527CurInterno ;
   /// <summary>
   /// Null flags for the nullable columns. They are passed to the insert and update cursors ahead
   /// of each value and stored in the SDT as the _N values.
   /// </summary>
   private bool n1525CurObjetiv ;
   private bool n1526CurTemas ;
   private bool n1529CurCHorari ;
   private bool n1530CurValor ;
   private bool n1531CurAnotaci ;
   private bool n1532CurOrigen ;
   private bool n1533CurFecCrea ;
   private bool n1534CurFecUltM ;
   private bool Gx_longc ;
   private bool i1527CurInterno ;
   private bool mustCommit ;
   private String Z1526CurTemas ;
   private String A1526CurTemas ;
   /// <summary>
   /// The bound SDT that the public load and write methods read from and write back to.
   /// </summary>
   private SdtCapaCurso bcplancapacitacion_CapaCurso ;
   private IGxDataStore dsTELLAVIO_MASTER ;
   private IGxDataStore dsMaster ;
   private IGxDataStore dsDefault ;
   /// <summary>
   /// Runs cursors 0 to 8 as defined by capacurso_bc__default; it is created in initialize.
   /// </summary>
   private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
   private long[] BC004A4_A1515CurId ;
   private String[] BC004A4_A1524CurNom ;
   private String[] BC004A4_A1525CurObjetiv ;
   private bool[] BC004A4_n1525CurObjetiv ;
   private String[] BC004A4_A1526CurTemas ;
   private bool[] BC004A4_n1526CurTemas ;
   private bool[] BC004A4_A1527CurInterno ;
   private String[] BC004A4_A1528CurModalid ;
   private int[] BC004A4_A1529CurCHorari ;
   private bool[] BC004A4_n1529CurCHorari ;
   private decimal[] BC004A4_A1530CurValor ;
   private bool[] BC004A4_n1530CurValor ;
   private short[] BC004A4_A1531CurAnotaci ;
   private bool[] BC004A4_n1531CurAnotaci ;
   private String[] BC004A4_A1532CurOrigen ;
   private bool[] BC004A4_n1532CurOrigen ;
   private DateTime[] BC004A4_A1533CurFecCrea ;
   private bool[] BC004A4_n1533CurFecCrea ;
   private DateTime[] BC004A4_A1534CurFecUltM ;
   private bool[] BC004A4_n1534CurFecUltM ;
   private long[] BC004A5_A1515CurId ;
   private long[] BC004A3_A1515CurId ;
   private String[] BC004A3_A1524CurNom ;
   private String[] BC004A3_A1525CurObjetiv ;
   private bool[] BC004A3_n1525CurObjetiv ;
   private String[] BC004A3_A1526CurTemas ;
   private bool[] BC004A3_n1526CurTemas ;
   private bool[] BC004A3_A1527CurInterno ;
   private String[] BC004A3_A1528CurModalid ;
   private int[] BC004A3_A1529CurCHorari ;
   private bool[] BC004A3_n1529CurCHorari ;
   private decimal[] BC004A3_A1530CurValor ;
   private bool[] BC004A3_n1530CurValor ;
   private short[] BC004A3_A1531CurAnotaci ;
   private bool[] BC004A3_n1531CurAnotaci ;
   private String[] BC004A3_A1532CurOrigen ;
   private bool[] BC004A3_n1532CurOrigen ;
   private DateTime[] BC004A3_A1533CurFecCrea ;
   private bool[] BC004A3_n1533CurFecCrea ;
   private DateTime[] BC004A3_A1534CurFecUltM ;
   private bool[] BC004A3_n1534CurFecUltM ;
   private long[] BC004A2_A1515CurId ;
   private String[] BC004A2_A1524CurNom ;
   private String[] BC004A2_A1525CurObjetiv ;
   private bool[] BC004A2_n1525CurObjetiv ;
   private String[] BC004A2_A1526CurTemas ;
   private bool[] BC004A2_n1526CurTemas ;
   private bool[] BC004A2_A1527CurInterno ;
   private String[] BC004A2_A1528CurModalid ;
   private int[] BC004A2_A1529CurCHorari ;
   private bool[] BC004A2_n1529CurCHorari ;
   private decimal[] BC004A2_A1530CurValor ;
   private bool[] BC004A2_n1530CurValor ;
   private short[] BC004A2_A1531CurAnotaci ;
   private bool[] BC004A2_n1531CurAnotaci ;
   private String[] BC004A2_A1532CurOrigen ;
   private bool[] BC004A2_n1532CurOrigen ;
   private DateTime[] BC004A2_A1533CurFecCrea ;
   private bool[] BC004A2_n1533CurFecCrea ;
   private DateTime[] BC004A2_A1534CurFecUltM ;
   private bool[] BC004A2_n1534CurFecUltM ;
   private long[] BC004A9_A1511CapaCabId ;
   private long[] BC004A9_A1512CapaLinId ;
   private long[] BC004A10_A1515CurId ;
   private String[] BC004A10_A1524CurNom ;
   private String[] BC004A10_A1525CurObjetiv ;
   private bool[] BC004A10_n1525CurObjetiv ;
   private String[] BC004A10_A1526CurTemas ;
   private bool[] BC004A10_n1526CurTemas ;
   private bool[] BC004A10_A1527CurInterno ;
   private String[] BC004A10_A1528CurModalid ;
   private int[] BC004A10_A1529CurCHorari ;
   private bool[] BC004A10_n1529CurCHorari ;
   private decimal[] BC004A10_A1530CurValor ;
   private bool[] BC004A10_n1530CurValor ;
   private short[] BC004A10_A1531CurAnotaci ;
   private bool[] BC004A10_n1531CurAnotaci ;
   private String[] BC004A10_A1532CurOrigen ;
   private bool[] BC004A10_n1532CurOrigen ;
   private DateTime[] BC004A10_A1533CurFecCrea ;
   private bool[] BC004A10_n1533CurFecCrea ;
   private DateTime[] BC004A10_A1534CurFecUltM ;
   private bool[] BC004A10_n1534CurFecUltM ;
   /// <summary>
   /// Holds the context's message list while LclMsgLst is in place during a public call.
   /// </summary>
   private msglist BackMsgLst ;
   /// <summary>
   /// Messages of the last public call, returned by GetMessages; UpdateImpl may replace it with the
   /// list of a second SDT's transaction.
   /// </summary>
   private msglist LclMsgLst ;
   private IDataStoreProvider pr_tellavio_master ;
   private IDataStoreProvider pr_master ;
}

public partial class capacurso_bc__tellavio_master : DataStoreHelperBase, IDataStoreHelper
{
   /// <summary>
   /// Defines no cursors for this data store.
   /// </summary>
   public ICursor[] getCursors( )
   {
      return new Cursor[] {
       };
   }

}

public partial class capacurso_bc__master : DataStoreHelperBase, IDataStoreHelper
{
   /// <summary>
   /// Defines no cursors for this data store.
   /// </summary>
   public ICursor[] getCursors( )
   {
      return new Cursor[] {
       };
   }

}

public partial class capacurso_bc__default : DataStoreHelperBase, IDataStoreHelper
{
   /// <summary>
   /// The positions here are the indexes passed to pr_default.execute. 0 to 3 read CapaCurs, 4 to 6
   /// insert, update and delete it, 7 reads CapaLin, and 8 reads CapaCurs again for the key scan.
   /// </summary>
   public ICursor[] getCursors( )
   {
      cursorDefinitions();
      return new Cursor[] {
       new ForEachCursor(def[0])
      ,new ForEachCursor(def[1])
      ,new ForEachCursor(def[2])
      ,new ForEachCursor(def[3])
      ,new UpdateCursor(def[4])
      ,new UpdateCursor(def[5])
      ,new UpdateCursor(def[6])
      ,new ForEachCursor(def[7])
      ,new ForEachCursor(def[8])
      };
   }

   /// <summary>
   /// Static, so the definitions built by the first instance are shared by all later ones.
   /// </summary>
   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
      // The definitions are built only while def is still null.
      if ( def == null )
      {
         Object[] prmBC004A2;
         // Each parameter entry gives a name, a type and two size numbers; for CurValor they are 9
         // and 2.
         prmBC004A2 = new Object[] {
         new Object[] {"CurId",GXType.Int64,15,0}
         };
         Object[] prmBC004A3;
         prmBC004A3 = new Object[] {
         new Object[] {"CurId",GXType.Int64,15,0}
         };
         Object[] prmBC004A4;
         prmBC004A4 = new Object[] {
         new Object[] {"CurId",GXType.Int64,15,0}
         };
         Object[] prmBC004A5;
         prmBC004A5 = new Object[] {
         new Object[] {"CurId",GXType.Int64,15,0}
         };
         Object[] prmBC004A7;
         prmBC004A7 = new Object[] {
         new Object[] {"CurId",GXType.Int64,15,0} ,
         new Object[] {"CurNom",GXType.NVarChar,30,0} ,
         new Object[] {"CurObjetivo",GXType.NVarChar,30,0} ,
         new Object[] {"CurTemas",GXType.NVarChar,2048,0} ,
         new Object[] {"CurInterno",GXType.Boolean,4,0} ,
         new Object[] {"CurModalidad",GXType.NChar,6,0} ,
         new Object[] {"CurChoraria",GXType.Int32,6,0} ,
         new Object[] {"CurValor",GXType.Decimal,9,2} ,
         new Object[] {"CurAnotacion",GXType.Int16,2,0} ,
         new Object[] {"CurOrigen",GXType.NVarChar,3,0} ,
         new Object[] {"CurFecCreado",GXType.DateTime,8,5} ,
         new Object[] {"CurFecUltModificado",GXType.DateTime,8,5}
         };
         Object[] prmBC004A8;
         prmBC004A8 = new Object[] {
         new Object[] {"CurNom",GXType.NVarChar,30,0} ,
         new Object[] {"CurObjetivo",GXType.NVarChar,30,0} ,
         new Object[] {"CurTemas",GXType.NVarChar,2048,0} ,
         new Object[] {"CurInterno",GXType.Boolean,4,0} ,
         new Object[] {"CurModalidad",GXType.NChar,6,0} ,
         new Object[] {"CurChoraria",GXType.Int32,6,0} ,
         new Object[] {"CurValor",GXType.Decimal,9,2} ,
         new Object[] {"CurAnotacion",GXType.Int16,2,0} ,
         new Object[] {"CurOrigen",GXType.NVarChar,3,0} ,
         new Object[] {"CurFecCreado",GXType.DateTime,8,5} ,
         new Object[] {"CurFecUltModificado",GXType.DateTime,8,5} ,
         new Object[] {"CurId",GXType.Int64,15,0}
         };
         Object[] prmBC004A9;
         prmBC004A9 = new Object[] {
         new Object[] {"CurId",GXType.Int64,15,0}
         };
         Object[] prmBC004A10;
         prmBC004A10 = new Object[] {
         new Object[] {"CurId",GXType.Int64,15,0}
         };
         Object[] prmBC004A11;
         prmBC004A11 = new Object[] {
         new Object[] {"CurId",GXType.Int64,15,0}
         };
         // Entries follow the same order as getCursors and as the buffer groups in
         // capacurso_bc.initialize. Only BC004A2 reads with WITH (UPDLOCK), and
         // CheckOptimisticConcurrency4A157 uses it before an update or delete.
         def= new CursorDef[] {
             new CursorDef("BC004A2", "SELECT CurId, CurNom, CurObjetivo, CurTemas, CurInterno, CurModalidad, CurChoraria, CurValor, CurAnotacion, CurOrigen, CurFecCreado, CurFecUltModificado FROM CapaCurs WITH (UPDLOCK) WHERE CurId = @CurId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC004A2,1, GxCacheFrequency.OFF ,true,false )
            ,new CursorDef("BC004A3", "SELECT CurId, CurNom, CurObjetivo, CurTemas, CurInterno, CurModalidad, CurChoraria, CurValor, CurAnotacion, CurOrigen, CurFecCreado, CurFecUltModificado FROM CapaCurs WHERE CurId = @CurId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC004A3,1, GxCacheFrequency.OFF ,true,false )
            ,new CursorDef("BC004A4", "SELECT TM1.CurId, TM1.CurNom, TM1.CurObjetivo, TM1.CurTemas, TM1.CurInterno, TM1.CurModalidad, TM1.CurChoraria, TM1.CurValor, TM1.CurAnotacion, TM1.CurOrigen, TM1.CurFecCreado, TM1.CurFecUltModificado FROM CapaCurs TM1 WHERE TM1.CurId = @CurId ORDER BY TM1.CurId  ",true, GxErrorMask.GX_NOMASK, false, this,prmBC004A4,100, GxCacheFrequency.OFF ,true,false )
            ,new CursorDef("BC004A5", "SELECT CurId FROM CapaCurs WHERE CurId = @CurId  ",true, GxErrorMask.GX_NOMASK, false, this,prmBC004A5,1, GxCacheFrequency.OFF ,true,false )
            ,new CursorDef("BC004A7", "INSERT INTO CapaCurs(CurId, CurNom, CurObjetivo, CurTemas, CurInterno, CurModalidad, CurChoraria, CurValor, CurAnotacion, CurOrigen, CurFecCreado, CurFecUltModificado) VALUES(@CurId, @CurNom, @CurObjetivo, @CurTemas, @CurInterno, @CurModalidad, @CurChoraria, @CurValor, @CurAnotacion, @CurOrigen, @CurFecCreado, @CurFecUltModificado)", GxErrorMask.GX_NOMASK,prmBC004A7)
            ,new CursorDef("BC004A8", "UPDATE CapaCurs SET CurNom=@CurNom, CurObjetivo=@CurObjetivo, CurTemas=@CurTemas, CurInterno=@CurInterno, CurModalidad=@CurModalidad, CurChoraria=@CurChoraria, CurValor=@CurValor, CurAnotacion=@CurAnotacion, CurOrigen=@CurOrigen, CurFecCreado=@CurFecCreado, CurFecUltModificado=@CurFecUltModificado  WHERE CurId = @CurId", GxErrorMask.GX_NOMASK,prmBC004A8)
            ,new CursorDef("BC004A9", "DELETE FROM CapaCurs  WHERE CurId = @CurId", GxErrorMask.GX_NOMASK,prmBC004A9)
            ,new CursorDef("BC004A10", "SELECT CapaCabId, CapaLinId FROM CapaLin WHERE CurId = @CurId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC004A10,1, GxCacheFrequency.OFF ,true,false )
            ,new CursorDef("BC004A11", "SELECT TM1.CurId, TM1.CurNom, TM1.CurObjetivo, TM1.CurTemas, TM1.CurInterno, TM1.CurModalidad, TM1.CurChoraria, TM1.CurValor, TM1.CurAnotacion, TM1.CurOrigen, TM1.CurFecCreado, TM1.CurFecUltModificado FROM CapaCurs TM1 WHERE TM1.CurId = @CurId ORDER BY TM1.CurId  ",true, GxErrorMask.GX_NOMASK, false, this,prmBC004A11,100, GxCacheFrequency.OFF ,true,false )
         };
      }
   }

}

}
