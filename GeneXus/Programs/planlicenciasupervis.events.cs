/*
 * Handles the supervisor license-plan grid's buttons: insert or edit, delete, confirm one row or
 * confirm all, accept form, pick employee, export and import. The row handlers first make the
 * clicked row the current item of AV87SDTPlanLicenciaGrid, check its permission flag or state, and
 * then either add a message or open a popup page. Popup parameters are joined with commas, given a
 * 6-character checksum and encrypted with a key taken from the GX_SESSION_ID cookie. Most handlers
 * then set AV36cargarGrid to true, send it to the client and request an Ajax form refresh so the
 * grid reloads with the popup's changes.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Programs;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Http;
namespace GeneXus.Programs {
   public partial class planlicenciasupervis : GXDataArea
   {
      /// <summary>
      /// Opens the license edit page for the clicked row, in insert mode when the row has no
      /// correlative yet and in update mode otherwise. The row's license type must allow supervisor
      /// edits, marked by "M".
      /// </summary>
      protected void E224S2( )
      {
         // Turns the row position on the page into an index in the whole collection. For example,
         // row 3 with the page's first record at 20 gives item 23. An index of zero or below, or
         // one past Count, leaves CurrentItem on whatever row it pointed to before.
         AV134GXV1 = (int)(nGXsfl_103_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
         if ( AV134GXV1 > 0 )
         {
            if ( AV87SDTPlanLicenciaGrid.Count >= AV134GXV1 )
            {
               AV87SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1));
            }
         }
         // Clears the flag that subroutines use to request an early exit, so a value left from an
         // earlier event cannot end this one.
         returnInSub = false;
         // Any permission value other than "M" only produces the denial message below, and the
         // grid is not refreshed.
         if ( ( StringUtil.StrCmp(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Tlicpermsuper, "M") == 0 ) )
         {
            // A correlative of 0 means the row is only a planned entry with no stored license. The
            // insert call passes the license type and total days. The update call passes the
            // correlative, with an empty type and zero days.
            if ( ( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel == 0 ) )
            {
               // If the session cookie is missing or blank, it is created holding the encryption
               // key encrypted with the server key. The next step decrypts it back, so the key is
               // always available when the URL is built.
               if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
               {
                  gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
               }
               GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
               // Parameters in order: employee id, Funal, placeholder 0 for the correlative,
               // license type id, total days, year, mode "INS", closing date, and "S". The update
               // branch keeps the same positions.
               GXEncryptionTmp = "tplanlicencia.aspx"+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funid, 9, 0))+","+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funal, 4, 0))+","+UrlEncode(StringUtil.LTrimStr((decimal)(0), 1, 0))+","+UrlEncode(StringUtil.RTrim(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Tlicid))+","+UrlEncode(StringUtil.LTrimStr((decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Totaldias), 4, 0))+","+UrlEncode(StringUtil.LTrimStr((decimal)(AV30anio), 4, 0))+","+UrlEncode(StringUtil.RTrim("INS"))+","+UrlEncode(DateTimeUtil.FormatDateParm( AV51FechaCierre))+","+UrlEncode(StringUtil.RTrim("S"));
               // The empty array means the popup returns no values into this page's variables.
               // Changes are picked up only through the grid reload set up below.
               context.PopUp(formatLink("tplanlicencia.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
            }
            else
            {
               if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
               {
                  gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
               }
               GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
               GXEncryptionTmp = "tplanlicencia.aspx"+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funid, 9, 0))+","+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funal, 4, 0))+","+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel, 10, 0))+","+UrlEncode(StringUtil.RTrim(""))+","+UrlEncode(StringUtil.LTrimStr((decimal)(0), 1, 0))+","+UrlEncode(StringUtil.LTrimStr((decimal)(AV30anio), 4, 0))+","+UrlEncode(StringUtil.RTrim("UPD"))+","+UrlEncode(DateTimeUtil.FormatDateParm( AV51FechaCierre))+","+UrlEncode(StringUtil.RTrim("S"));
               context.PopUp(formatLink("tplanlicencia.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
            }
            // Set after either popup, so the grid is rebuilt from its source on the refresh
            // instead of showing stale rows.
            AV36cargarGrid = true;
            AssignAttri("", false, "AV36cargarGrid", AV36cargarGrid);
            context.DoAjaxRefreshForm();
         }
         else
         {
            GX_msglist.addItem("No tiene permiso para este tipo de licencia");
         }
         /*  Sending Event outputs  */
      }

      /// <summary>
      /// Deletes the clicked row's license after the user confirms in a popup. Rows the supervisor
      /// may not modify, and licenses that are settled ("LI") or confirmed ("CO"), are refused with
      /// a message.
      /// </summary>
      protected void E234S2( )
      {
         AV134GXV1 = (int)(nGXsfl_103_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
         if ( AV134GXV1 > 0 )
         {
            if ( AV87SDTPlanLicenciaGrid.Count >= AV134GXV1 )
            {
               AV87SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1));
            }
         }
         returnInSub = false;
         if ( ( StringUtil.StrCmp(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Tlicpermsuper, "M") == 0 ) )
         {
            // State is checked in order: settled first, then confirmed. Any other state falls
            // through to the deletion prompt.
            if ( ( StringUtil.StrCmp(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Pliestado, "LI") == 0 ) )
            {
               GX_msglist.addItem("No puede eliminar una licencia liquidada.");
            }
            else
            {
               if ( ( StringUtil.StrCmp(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Pliestado, "CO") == 0 ) )
               {
                  GX_msglist.addItem("No puede eliminar una licencia confirmada.");
               }
               else
               {
                  // Only a stored license, with a nonzero correlative and a start date, can be
                  // deleted. A planned row fails this test and the click does nothing, with no
                  // message and no refresh.
                  if ( ( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel != 0 ) && ( DateTime.MinValue  != ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecinicio ) )
                  {
                     if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
                     {
                        gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
                     }
                     GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
                     // The prompt shows the license description and its start and end dates in
                     // 99/99/99 format. The confirmation page receives an empty first argument,
                     // that question, the correlative to delete, and "S".
                     GXEncryptionTmp = "confirmeliminalicencia.aspx"+UrlEncode(StringUtil.RTrim(""))+","+UrlEncode(StringUtil.RTrim("¿Elimina licencia "+((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Tlicdes+" "+context.localUtil.Format( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecinicio, "99/99/99")+" - "+context.localUtil.Format( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecfin, "99/99/99")+"?"))+","+UrlEncode(StringUtil.LTrimStr((decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel), 10, 0))+","+UrlEncode(StringUtil.RTrim("S"));
                     context.PopUp(formatLink("confirmeliminalicencia.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
                     AV36cargarGrid = true;
                     AssignAttri("", false, "AV36cargarGrid", AV36cargarGrid);
                     context.DoAjaxRefreshForm();
                  }
               }
            }
         }
         else
         {
            GX_msglist.addItem("No tiene permiso para este tipo de licencia");
         }
         /*  Sending Event outputs  */
      }

      /// <summary>
      /// Opens the employee picker with fixed arguments: 0, "N" and two empty strings. The chosen
      /// values come back into AV59FunIdF and AV14FunCarId. No grid refresh is requested here.
      /// </summary>
      protected void E124S2( )
      {
         returnInSub = false;
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
         }
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
         GXEncryptionTmp = "selfuncionario.aspx"+UrlEncode(StringUtil.LTrimStr((decimal)(0), 1, 0))+","+UrlEncode(StringUtil.RTrim("N"))+","+UrlEncode(StringUtil.RTrim(""))+","+UrlEncode(StringUtil.RTrim(""));
         context.PopUp(formatLink("selfuncionario.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {"AV59FunIdF","AV14FunCarId"});
      }

      /// <summary>
      /// Asks whether to confirm every license that has no state or is in the request state. The
      /// answer comes back into AV85respuesta.
      /// </summary>
      protected void E134S2( )
      {
         returnInSub = false;
         // Puts "ConfirmaHab" = "S" in the web session before the confirmation page opens. The
         // single-row confirm handler does the same.
         AV28WebSession.Set("ConfirmaHab", "S");
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
         }
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
         GXEncryptionTmp = "confirm.aspx"+UrlEncode(StringUtil.RTrim(""))+","+UrlEncode(StringUtil.RTrim("¿Desea confirmar licencias sin estado o en estado solicitud?"))+","+UrlEncode(StringUtil.RTrim(""));
         context.PopUp(formatLink("confirm.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {"AV85respuesta"});
         // AV7flagRefresh is "ConfirmaTodos" here and "Confirma" in the single-row handler, which
         // tells the two confirm paths apart on the refresh that follows.
         AV7flagRefresh = "ConfirmaTodos";
         AssignAttri("", false, "AV7flagRefresh", AV7flagRefresh);
         AV36cargarGrid = true;
         AssignAttri("", false, "AV36cargarGrid", AV36cargarGrid);
         context.DoAjaxRefreshForm();
      }

      /// <summary>
      /// Confirms one requested license after several checks, records the row's keys for the
      /// refresh, and can email the employees in AV129col_FunEmail.
      /// </summary>
      protected void E244S2( )
      {
         AV134GXV1 = (int)(nGXsfl_103_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
         if ( AV134GXV1 > 0 )
         {
            if ( AV87SDTPlanLicenciaGrid.Count >= AV134GXV1 )
            {
               AV87SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1));
            }
         }
         returnInSub = false;
         // Only rows in the request state "SO" can be confirmed, whatever their permission flag.
         if ( ( StringUtil.StrCmp(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Pliestado, "SO") == 0 ) )
         {
            // Days must be nonzero, and the start, end and return dates must all be set. A row
            // missing any of these gets "Faltan datos en la línea".
            if ( ( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plidias != 0 ) && ( DateTime.MinValue  != ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecinicio ) && ( DateTime.MinValue  != ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecfin ) && ( DateTime.MinValue  != ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecreintegro ) )
            {
               // controlafeciniciolic receives the row's correlative. A false result blocks
               // confirmation with the message about an already settled period.
               if ( new controlafeciniciolic(context).executeUdp( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel) )
               {
                  AV28WebSession.Set("ConfirmaHab", "S");
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
                  {
                     gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
                  }
                  GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
                  GXEncryptionTmp = "confirm.aspx"+UrlEncode(StringUtil.RTrim(""))+","+UrlEncode(StringUtil.RTrim("¿Desea confirmar la licencia?"))+","+UrlEncode(StringUtil.RTrim(""));
                  context.PopUp(formatLink("confirm.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {"AV85respuesta"});
                  AV7flagRefresh = "Confirma";
                  AssignAttri("", false, "AV7flagRefresh", AV7flagRefresh);
                  // The row's employee id, Funal and correlative are copied into page variables
                  // and sent to the client. The refresh after the confirm popup still knows which
                  // license was chosen even after the grid's current item changes.
                  AV60FunIdGrid = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funid;
                  AssignAttri("", false, "AV60FunIdGrid", StringUtil.LTrimStr( (decimal)(AV60FunIdGrid), 9, 0));
                  AV55FunALGrid = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funal;
                  AssignAttri("", false, "AV55FunALGrid", StringUtil.LTrimStr( (decimal)(AV55FunALGrid), 4, 0));
                  AV80PLiCorrelGrid = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel;
                  AssignAttri("", false, "AV80PLiCorrelGrid", StringUtil.LTrimStr( (decimal)(AV80PLiCorrelGrid), 10, 0));
                  AV36cargarGrid = true;
                  AssignAttri("", false, "AV36cargarGrid", AV36cargarGrid);
                  // Email is sent only when AV108HabilitaCorreo is exactly 1. S152 runs first, and
                  // a returnInSub set by it ends the handler at once. That early exit skips the
                  // form refresh and the sending of col_FunEmail at the end.
                  if ( AV108HabilitaCorreo == 1 )
                  {
                     S152 ();
                     if ( returnInSub )
                     {
                        return;
                     }
                     if ( AV129col_FunEmail.Count > 0 )
                     {
                        // The collection is walked from 1 to Count. Each address gets its own
                        // enviarcorreo submission with the same sender, server, credentials,
                        // subject and body. An empty collection sends nothing.
                        AV159GXV17 = 1;
                        while ( AV159GXV17 <= AV129col_FunEmail.Count )
                        {
                           AV130FunEmailAux = ((string)AV129col_FunEmail.Item(AV159GXV17));
                           GXt_int7 = AV103error;
                           new enviarcorreo(context ).executeSubmit(  AV131NombreRemitente,  AV130FunEmailAux,  AV102direccion,  AV120usuario,  AV116pwd,  AV109host,  AV99autentica,  AV98asunto,  AV100cuerpo,  AV101cuerpoHTML,  AV115PuertoSMTP,  AV119SSL_TLS, out  GXt_int7) ;
                           AV159GXV17 = (int)(AV159GXV17+1);
                        }
                     }
                  }
                  // The refresh is requested only on the success path. The three refusal branches
                  // below only add a message.
                  context.DoAjaxRefreshForm();
               }
               else
               {
                  GX_msglist.addItem("No puede confirmar la licencia porque la fecha de inicio es de un período ya liquidado");
               }
            }
            else
            {
               GX_msglist.addItem("Faltan datos en la línea");
            }
         }
         else
         {
            GX_msglist.addItem("No puede confirmar la licencia. Debe estar en estado de solicitud.");
         }
         // Runs after every branch that reaches the end, messages included, so the client copy of
         // col_FunEmail always matches the server copy.
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV129col_FunEmail", AV129col_FunEmail);
         /*  Sending Event outputs  */
      }

      /// <summary>
      /// For a row with complete data, this moves a requested license to confirmed and opens the
      /// acceptance-form page. A row in any other state opens the form without a state change.
      /// </summary>
      protected void E254S2( )
      {
         AV134GXV1 = (int)(nGXsfl_103_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
         if ( AV134GXV1 > 0 )
         {
            if ( AV87SDTPlanLicenciaGrid.Count >= AV134GXV1 )
            {
               AV87SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1));
            }
         }
         returnInSub = false;
         // Uses the same completeness test as the single-row confirm: nonzero days and start, end
         // and return dates. Failing it gives the same "missing data" message.
         if ( ( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plidias != 0 ) && ( DateTime.MinValue  != ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecinicio ) && ( DateTime.MinValue  != ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecfin ) && ( DateTime.MinValue  != ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecreintegro ) )
         {
            if ( StringUtil.StrCmp(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Pliestado, "SO") == 0 )
            {
               // cambiapliestado is called with the employee id, Funal, correlative and the new
               // state "CO". The state is written before the popup opens, so closing the form does
               // not undo the confirmation.
               new cambiapliestado(context ).execute(  ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funid,  ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funal,  ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel,  "CO") ;
            }
            // The extension filter and the caption "Seleccione formulario modelo" go to the form
            // page together with the correlative and employee id.
            AV49extension = "doc;*.txt;*.rtf";
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
            }
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
            GXEncryptionTmp = "formaceptacion.aspx"+UrlEncode(StringUtil.LTrimStr((decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel), 10, 0))+","+UrlEncode(StringUtil.LTrimStr((decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funid), 9, 0))+","+UrlEncode(StringUtil.RTrim(AV49extension))+","+UrlEncode(StringUtil.RTrim("Seleccione formulario modelo"));
            context.PopUp(formatLink("formaceptacion.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
            AV36cargarGrid = true;
            AssignAttri("", false, "AV36cargarGrid", AV36cargarGrid);
            context.DoAjaxRefreshForm();
         }
         else
         {
            GX_msglist.addItem("Faltan datos en la línea");
         }
      }

      /// <summary>
      /// Exports the whole grid collection to an XLSX file through planlicenciatoxlsx when it has
      /// at least one item. The current-row lookup above does not change what is exported.
      /// </summary>
      protected void E144S2( )
      {
         AV134GXV1 = (int)(nGXsfl_103_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
         if ( AV134GXV1 > 0 )
         {
            if ( AV87SDTPlanLicenciaGrid.Count >= AV134GXV1 )
            {
               AV87SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1));
            }
         }
         returnInSub = false;
         if ( AV87SDTPlanLicenciaGrid.Count > 0 )
         {
            new planlicenciatoxlsx(context ).execute(  AV87SDTPlanLicenciaGrid) ;
         }
         /*  Sending Event outputs  */
      }

      /// <summary>
      /// Opens the import page with the selected year and closing date. The grid is then marked for
      /// reload and refreshed, as after the other popups.
      /// </summary>
      protected void E264S2( )
      {
         returnInSub = false;
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
         }
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
         GXEncryptionTmp = "planlicenciaimportacion.aspx"+UrlEncode(StringUtil.LTrimStr((decimal)(AV30anio), 4, 0))+","+UrlEncode(DateTimeUtil.FormatDateParm( AV51FechaCierre));
         context.PopUp(formatLink("planlicenciaimportacion.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
         AV36cargarGrid = true;
         AssignAttri("", false, "AV36cargarGrid", AV36cargarGrid);
         context.DoAjaxRefreshForm();
      }

   }

}
