/*
 * Event handlers for a page built around the grid bound to AV87SDTPlanLicenciaGrid, handling
 * refresh, opening a row for update, and opening a new entry. E194S2 is skipped while
 * gx_refresh_fired is set. Otherwise it runs INIT, stores the filters in the web session, sets the
 * images and visibility of the action columns, and checks the year and date filters. When
 * AV36cargarGrid is set it reloads the collection, then applies a pending confirmation, optionally
 * mailing and logging each change. E204S2 and E214S2 map the clicked row to its collection item
 * and open tplanlicencia.aspx in a popup with encrypted parameters.
 */
namespace GeneXus.Programs {
   using System;
   using System.Drawing;
   using System.Drawing.Imaging;
   using System.Web.UI;
   using System.Web.UI.WebControls;
   using System.Xml.Serialization;
   using GeneXus.Application;
   using GeneXus.Http;
   using GeneXus.Http.Client;
   using GeneXus.Procedure;
   using GeneXus.Search;
   using GeneXus.Utils;
   using GeneXus.Web;
   using GeneXus.Web.Security;
   using GeneXus.WebControls;
   using GeneXus.Mail;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Mail;
   using GeneXus.Reports;
   using System.Web;
   using System.Web.SessionState;
   using System.Web.Security;

   public partial class planlicenciasupervis : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// 'REFRESH' handler: it publishes filters and UI state, and it may load the grid and confirm
      /// items. Confirmations are driven by AV7flagRefresh and AV85respuesta, which must be set
      /// before this runs.
      /// </summary>
      protected void E194S2( )
      {
         // Once gx_refresh_fired is set, further calls return at once, so the body runs at most
         // once while the flag stays set.
         if ( gx_refresh_fired )
         {
            return  ;
         }
         gx_refresh_fired = true;
         /* 'REFRESH' Routine */
         returnInSub = false;
         // The label shown when the load reports too many rows starts hidden on every refresh. It
         // is shown again further down only if AV52flagMuchosRegistros comes back true.
         lblTbmasde400_Visible = 0;
         // AssignProp sends the property to the client as text; LTrimStr of 0 with 5 digits and no
         // decimals gives "0".
         AssignProp("", false, lblTbmasde400_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTbmasde400_Visible), 5, 0), true);
         /* Execute user subroutine: 'INIT' */
         S142 ();
         // If INIT sets returnInSub, nothing after this point runs: no session values, images,
         // checks or grid load.
         if (returnInSub) return;
         // An empty year falls back to the enabled year from INIT, but only when that enabled year
         // is itself set. If both are 0, AV30anio stays 0 and the "Debe indicar el año" message
         // fires below.
         if ( ( AV30anio == 0 ) && ( AV34anioHabilitado != 0 ) )
         {
            AV30anio = AV34anioHabilitado;
            AssignAttri("", false, "AV30anio", StringUtil.LTrimStr( (decimal)(AV30anio), 4, 0));
         }
         // Each filter is written under a fixed "Gente-PlanLicencia-" key with a fixed width, for
         // example the year as 4 digits and the employee id as 9, so any code reading these keys
         // must parse the same format.
         AV28WebSession.Set("Gente-PlanLicencia-Anio", StringUtil.Str( (decimal)(AV30anio), 4, 0));
         AV28WebSession.Set("Gente-PlanLicencia-GrupoLicencia", AV65grupoLicenciaF);
         AV28WebSession.Set("Gente-PlanLicencia-ModalidadBus", StringUtil.Str( (decimal)(AV76ModalidadBusqueda), 1, 0));
         AV28WebSession.Set("Gente-PlanLicencia-Funcionario", StringUtil.Str( (decimal)(AV59FunIdF), 9, 0));
         AV28WebSession.Set("Gente-PlanLicencia-TipoLicencia", AV90TLicIdF);
         GXt_char5 = "GENTEAG";
         GXt_char4 = "FltAnuSinP";
         GXt_int6 = 0;
         // Calls ppargc with the literals "GENTEAG" and "FltAnuSinP", a zero number and the flag
         // AV127RegLASinPer as text. All four arguments are passed by reference.
         GXt_char2 = StringUtil.BoolToStr( AV127RegLASinPer);
         new ppargc(context ).execute( ref  GXt_char5, ref  GXt_char4, ref  GXt_int6, ref  GXt_char2) ;
         // The boolean filter is stored as "S" or "N" rather than as a boolean string.
         if ( AV37conDiasPendientes )
         {
            AV28WebSession.Set("Gente-PlanLicencia-ConDiasPendientes", "S");
         }
         else
         {
            AV28WebSession.Set("Gente-PlanLicencia-ConDiasPendientes", "N");
         }
         AV28WebSession.Set("Gente-PlanLicencia-Estado", AV81PLiEstadoF);
         AV28WebSession.Set("Gente-PlanLicencia-Aceptada", AV79PLiAceptadaF);
         // Dates go to the session through DToC with "/" as separator. An empty date is stored as
         // whatever DToC returns for DateTime.MinValue.
         AV28WebSession.Set("Gente-PlanLicencia-Fecinicio", context.localUtil.DToC( AV83PLiFecInicioF, 2, "/"));
         AV28WebSession.Set("Gente-PlanLicencia-Fecfin", context.localUtil.DToC( AV82PLiFecFinF, 2, "/"));
         AV28WebSession.Set("Gente-PlanLicencia-Orden", StringUtil.Str( (decimal)(AV78orden), 1, 0));
         // Every action column follows the same pattern, built from the theme image with a fixed
         // id. The Bitmap shows the relative URL of the image path when that path is non-blank,
         // and falls back to the _GXI URL otherwise. The _GXI URL is then computed and Bitmap and
         // SrcSet are assigned again with it set. AssignProp's last argument is false while grid
         // 103 is refreshing.
         AV29agregar = context.GetImagePath( "5649fbb8-8ce0-4810-a5ce-bd649ea83c3a", "", context.GetTheme( ));
         AssignProp("", false, edtavAgregar_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV29agregar)) ? AV149Agregar_GXI : context.convertURL( context.PathToRelativeUrl( AV29agregar))), !bGXsfl_103_Refreshing);
         AssignProp("", false, edtavAgregar_Internalname, "SrcSet", context.GetImageSrcSet( AV29agregar), true);
         AV149Agregar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "5649fbb8-8ce0-4810-a5ce-bd649ea83c3a", "", context.GetTheme( )));
         AssignProp("", false, edtavAgregar_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV29agregar)) ? AV149Agregar_GXI : context.convertURL( context.PathToRelativeUrl( AV29agregar))), !bGXsfl_103_Refreshing);
         AssignProp("", false, edtavAgregar_Internalname, "SrcSet", context.GetImageSrcSet( AV29agregar), true);
         AV77modificar = context.GetImagePath( "7c63c2b9-483e-4035-b512-febf9186a274", "", context.GetTheme( ));
         AssignProp("", false, edtavModificar_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV77modificar)) ? AV150Modificar_GXI : context.convertURL( context.PathToRelativeUrl( AV77modificar))), !bGXsfl_103_Refreshing);
         AssignProp("", false, edtavModificar_Internalname, "SrcSet", context.GetImageSrcSet( AV77modificar), true);
         AV150Modificar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "7c63c2b9-483e-4035-b512-febf9186a274", "", context.GetTheme( )));
         AssignProp("", false, edtavModificar_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV77modificar)) ? AV150Modificar_GXI : context.convertURL( context.PathToRelativeUrl( AV77modificar))), !bGXsfl_103_Refreshing);
         AssignProp("", false, edtavModificar_Internalname, "SrcSet", context.GetImageSrcSet( AV77modificar), true);
         AV47eliminar = context.GetImagePath( "7695fe89-52c9-4b7e-871e-0e11548f823e", "", context.GetTheme( ));
         AssignProp("", false, edtavEliminar_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV47eliminar)) ? AV151Eliminar_GXI : context.convertURL( context.PathToRelativeUrl( AV47eliminar))), !bGXsfl_103_Refreshing);
         AssignProp("", false, edtavEliminar_Internalname, "SrcSet", context.GetImageSrcSet( AV47eliminar), true);
         AV151Eliminar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "7695fe89-52c9-4b7e-871e-0e11548f823e", "", context.GetTheme( )));
         AssignProp("", false, edtavEliminar_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV47eliminar)) ? AV151Eliminar_GXI : context.convertURL( context.PathToRelativeUrl( AV47eliminar))), !bGXsfl_103_Refreshing);
         AssignProp("", false, edtavEliminar_Internalname, "SrcSet", context.GetImageSrcSet( AV47eliminar), true);
         AV54formAceptacion = context.GetImagePath( "104f480e-c2c6-4d05-b2c2-926cee18dcc2", "", context.GetTheme( ));
         AssignProp("", false, edtavFormaceptacion_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV54formAceptacion)) ? AV152Formaceptacion_GXI : context.convertURL( context.PathToRelativeUrl( AV54formAceptacion))), !bGXsfl_103_Refreshing);
         AssignProp("", false, edtavFormaceptacion_Internalname, "SrcSet", context.GetImageSrcSet( AV54formAceptacion), true);
         AV152Formaceptacion_GXI = GXDbFile.PathToUrl( context.GetImagePath( "104f480e-c2c6-4d05-b2c2-926cee18dcc2", "", context.GetTheme( )));
         AssignProp("", false, edtavFormaceptacion_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV54formAceptacion)) ? AV152Formaceptacion_GXI : context.convertURL( context.PathToRelativeUrl( AV54formAceptacion))), !bGXsfl_103_Refreshing);
         AssignProp("", false, edtavFormaceptacion_Internalname, "SrcSet", context.GetImageSrcSet( AV54formAceptacion), true);
         AV38confirmada = context.GetImagePath( "efa7dbda-1f63-4285-9125-1d157eaf2e2e", "", context.GetTheme( ));
         AssignProp("", false, edtavConfirmada_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV38confirmada)) ? AV153Confirmada_GXI : context.convertURL( context.PathToRelativeUrl( AV38confirmada))), !bGXsfl_103_Refreshing);
         AssignProp("", false, edtavConfirmada_Internalname, "SrcSet", context.GetImageSrcSet( AV38confirmada), true);
         AV153Confirmada_GXI = GXDbFile.PathToUrl( context.GetImagePath( "efa7dbda-1f63-4285-9125-1d157eaf2e2e", "", context.GetTheme( )));
         AssignProp("", false, edtavConfirmada_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV38confirmada)) ? AV153Confirmada_GXI : context.convertURL( context.PathToRelativeUrl( AV38confirmada))), !bGXsfl_103_Refreshing);
         AssignProp("", false, edtavConfirmada_Internalname, "SrcSet", context.GetImageSrcSet( AV38confirmada), true);
         AV96ver = context.GetImagePath( "7d0a8fa5-5b11-465e-ba4e-ba7b0ff6b2c1", "", context.GetTheme( ));
         AssignProp("", false, edtavVer_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV96ver)) ? AV154Ver_GXI : context.convertURL( context.PathToRelativeUrl( AV96ver))), !bGXsfl_103_Refreshing);
         AssignProp("", false, edtavVer_Internalname, "SrcSet", context.GetImageSrcSet( AV96ver), true);
         AV154Ver_GXI = GXDbFile.PathToUrl( context.GetImagePath( "7d0a8fa5-5b11-465e-ba4e-ba7b0ff6b2c1", "", context.GetTheme( )));
         AssignProp("", false, edtavVer_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV96ver)) ? AV154Ver_GXI : context.convertURL( context.PathToRelativeUrl( AV96ver))), !bGXsfl_103_Refreshing);
         AssignProp("", false, edtavVer_Internalname, "SrcSet", context.GetImageSrcSet( AV96ver), true);
         // Add, modify, delete and acceptance-form columns are first shown. The view and confirmed
         // columns are not toggled here.
         edtavAgregar_Visible = 1;
         AssignProp("", false, edtavAgregar_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavAgregar_Visible), 5, 0), !bGXsfl_103_Refreshing);
         edtavModificar_Visible = 1;
         AssignProp("", false, edtavModificar_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavModificar_Visible), 5, 0), !bGXsfl_103_Refreshing);
         edtavEliminar_Visible = 1;
         AssignProp("", false, edtavEliminar_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavEliminar_Visible), 5, 0), !bGXsfl_103_Refreshing);
         edtavFormaceptacion_Visible = 1;
         AssignProp("", false, edtavFormaceptacion_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavFormaceptacion_Visible), 5, 0), !bGXsfl_103_Refreshing);
         // The comparison is inclusive, so a year equal to the closed year also hides all four
         // editing columns.
         if ( AV30anio <= AV32anioCerrado )
         {
            edtavAgregar_Visible = 0;
            AssignProp("", false, edtavAgregar_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavAgregar_Visible), 5, 0), !bGXsfl_103_Refreshing);
            edtavModificar_Visible = 0;
            AssignProp("", false, edtavModificar_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavModificar_Visible), 5, 0), !bGXsfl_103_Refreshing);
            edtavEliminar_Visible = 0;
            AssignProp("", false, edtavEliminar_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavEliminar_Visible), 5, 0), !bGXsfl_103_Refreshing);
            edtavFormaceptacion_Visible = 0;
            AssignProp("", false, edtavFormaceptacion_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavFormaceptacion_Visible), 5, 0), !bGXsfl_103_Refreshing);
         }
         // Only the first failing check adds a message. For example, with AV8FunAId at 0 and no
         // year, only the missing-attribute message appears. These messages do not stop the grid
         // load below, which applies its own conditions.
         if ( (0==AV8FunAId) )
         {
            GX_msglist.addItem("Falta indicar el Atributo adicional para relación supervisor de plan de licencia");
         }
         else if ( (0==AV34anioHabilitado) )
         {
            GX_msglist.addItem("Falta indicar el año habilitado en las preferencias");
         }
         else if ( (0==AV30anio) )
         {
            GX_msglist.addItem("Debe indicar el año");
         }
         else if ( AV30anio > AV34anioHabilitado )
         {
            GX_msglist.addItem("Se indicó un año posterior al Año habilitado");
         }
         else if ( ( ( AV30anio != DateTimeUtil.Year( AV83PLiFecInicioF) ) && ! (DateTime.MinValue==AV83PLiFecInicioF) ) || ( ( AV30anio != DateTimeUtil.Year( AV82PLiFecFinF) ) && ! (DateTime.MinValue==AV82PLiFecFinF) ) )
         {
            // A date set in a different year than AV30anio triggers this message; an empty
            // (MinValue) date is ignored. The grid still loads with those dates if the load
            // conditions hold.
            GX_msglist.addItem("La fechas Desde/Hasta deben ser del año "+StringUtil.Str( (decimal)(AV30anio), 4, 0));
         }
         // The collection is cleared before the load, so when the load conditions fail the grid
         // shows no rows rather than stale ones.
         if ( AV36cargarGrid )
         {
            AV87SDTPlanLicenciaGrid.Clear();
            gx_BV103 = true;
            // Repeats the first four validation checks as a guard: non-zero year, not later than a
            // non-zero enabled year, and a non-zero AV8FunAId. A date-year mismatch does not block
            // the load.
            if ( ( AV30anio != 0 ) && ( AV30anio <= AV34anioHabilitado ) && ( AV34anioHabilitado != 0 ) && ( AV8FunAId != 0 ) )
            {
               // Passes every filter plus the closing date, rounding mode and closed year. It
               // returns a new collection through an out parameter, together with the flag for too
               // many records.
               new cargasdtplanlicenciasupervis(context ).execute(  AV30anio,  AV59FunIdF,  AV76ModalidadBusqueda,  AV65grupoLicenciaF,  AV78orden,  AV37conDiasPendientes,  AV90TLicIdF,  AV27TLicTipo,  AV81PLiEstadoF,  AV79PLiAceptadaF,  AV83PLiFecInicioF,  AV82PLiFecFinF,  AV127RegLASinPer,  AV8FunAId,  AV51FechaCierre,  AV84RedondeoModo,  AV32anioCerrado, out  AV87SDTPlanLicenciaGrid, out  AV52flagMuchosRegistros) ;
               gx_BV103 = true;
               if ( AV52flagMuchosRegistros )
               {
                  lblTbmasde400_Visible = 1;
                  AssignProp("", false, lblTbmasde400_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTbmasde400_Visible), 5, 0), true);
               }
            }
            // The flag is reset and sent to the client, so the next refresh does not reload the
            // grid unless an event sets AV36cargarGrid again.
            AV36cargarGrid = false;
            AssignAttri("", false, "AV36cargarGrid", AV36cargarGrid);
         }
         // Bulk confirmation runs only when the flag is "ConfirmaTodos" and the answer is "S". It
         // walks the collection as loaded or kept in this refresh.
         if ( ( StringUtil.StrCmp(AV7flagRefresh, "ConfirmaTodos") == 0 ) && ( StringUtil.StrCmp(AV85respuesta, "S") == 0 ) )
         {
            // The collection is 1-based: the loop runs from 1 to Count inclusive.
            AV155GXV15 = 1;
            while ( AV155GXV15 <= AV87SDTPlanLicenciaGrid.Count )
            {
               AV22SDTPlanLicenciaGridItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV155GXV15));
               // An item qualifies only when its state is "N" or "SO", its day count is non-zero,
               // and its start, end and return dates are all set. Every other item is left
               // unchanged and nothing is logged for it.
               if ( ( ( StringUtil.StrCmp(AV22SDTPlanLicenciaGridItem.gxTpr_Pliestado, "N") == 0 ) || ( StringUtil.StrCmp(AV22SDTPlanLicenciaGridItem.gxTpr_Pliestado, "SO") == 0 ) ) && ( AV22SDTPlanLicenciaGridItem.gxTpr_Plidias != 0 ) && ! (DateTime.MinValue==AV22SDTPlanLicenciaGridItem.gxTpr_Plifecinicio) && ! (DateTime.MinValue==AV22SDTPlanLicenciaGridItem.gxTpr_Plifecfin) && ! (DateTime.MinValue==AV22SDTPlanLicenciaGridItem.gxTpr_Plifecreintegro) )
               {
                  // Sets the item's state to "CO", keyed by employee id, the Funal value and the
                  // correlative.
                  new cambiapliestado(context ).execute(  AV22SDTPlanLicenciaGridItem.gxTpr_Funid,  AV22SDTPlanLicenciaGridItem.gxTpr_Funal,  AV22SDTPlanLicenciaGridItem.gxTpr_Plicorrel, "CO") ;
                  // The item's key is copied into the grid-key variables and sent to the client
                  // before DATOSCORREO runs.
                  AV60FunIdGrid = AV22SDTPlanLicenciaGridItem.gxTpr_Funid;
                  AssignAttri("", false, "AV60FunIdGrid", StringUtil.LTrimStr( (decimal)(AV60FunIdGrid), 9, 0));
                  AV55FunALGrid = AV22SDTPlanLicenciaGridItem.gxTpr_Funal;
                  AssignAttri("", false, "AV55FunALGrid", StringUtil.LTrimStr( (decimal)(AV55FunALGrid), 4, 0));
                  AV80PLiCorrelGrid = AV22SDTPlanLicenciaGridItem.gxTpr_Plicorrel;
                  AssignAttri("", false, "AV80PLiCorrelGrid", StringUtil.LTrimStr( (decimal)(AV80PLiCorrelGrid), 10, 0));
                  // Mail is attempted only when AV108HabilitaCorreo equals 1; any other value logs
                  // a single line instead.
                  if ( AV108HabilitaCorreo == 1 )
                  {
                     /* Execute user subroutine: 'DATOSCORREO' */
                     S152 ();
                     // If DATOSCORREO sets returnInSub, the method returns mid-loop. The remaining
                     // items, the flag reset and the final AJAX assignments are then skipped.
                     if (returnInSub) return;
                     // Sends one message per address in AV129col_FunEmail, using the server,
                     // credentials and body loaded into the AV98–AV131 variables.
                     if ( AV129col_FunEmail.Count > 0 )
                     {
                        AV156GXV16 = 1;
                        while ( AV156GXV16 <= AV129col_FunEmail.Count )
                        {
                           AV130FunEmailAux = ((string)AV129col_FunEmail.Item(AV156GXV16));
                           // The timestamp is taken just before each send and goes into the log
                           // line as "99/99/99 99:99".
                           AV123FechaHora = DateTimeUtil.Now( context);
                           // The error code travels through GXt_int7 as the out argument and is
                           // stored back as a short. Zero means sent.
                           GXt_int7 = AV103error;
                           new enviarcorreo(context ).execute(  AV131NombreRemitente,  AV130FunEmailAux,  AV102direccion,  AV120usuario,  AV116pwd,  AV109host,  AV99autentica,  AV98asunto,  AV100cuerpo,  AV101cuerpoHTML,  AV115PuertoSMTP,  AV119SSL_TLS, out  GXt_int7) ;
                           AV103error = (short)(GXt_int7);
                           if ( AV103error == 0 )
                           {
                              Gx_msg = StringUtil.Trim( AV130FunEmailAux)+" - enviado "+context.localUtil.Format( AV123FechaHora, "99/99/99 99:99");
                              new vgrabatxt(context ).execute(  AV122ArchivoDetalleEnvio,  Gx_msg) ;
                              // AV158Mensajesenviados counts successful sends across all items and
                              // is not reset here. After three successful sends it has grown by 3.
                              AV158Mensajesenviados = (decimal)(AV158Mensajesenviados+1);
                              AssignAttri("", false, "AV158Mensajesenviados", StringUtil.LTrimStr( AV158Mensajesenviados, 10, 2));
                              // A signed token of the counter, formatted as "9999999.99", is
                              // written to a hidden field. The value and the token are refreshed
                              // together on each increment.
                              GxWebStd.gx_hidden_field( context, "gxhash_vMENSAJESENVIADOS", GetSecureSignedToken( "", context.localUtil.Format( AV158Mensajesenviados, "9999999.99"), context));
                           }
                           else
                           {
                              // The error code is formatted as a single digit with Str(…, 1, 0)
                              // before the timestamp.
                              Gx_msg = StringUtil.Trim( AV130FunEmailAux)+" - error al enviar: "+StringUtil.Str( (decimal)(AV103error), 1, 0)+" "+context.localUtil.Format( AV123FechaHora, "99/99/99 99:99");
                              new vgrabatxt(context ).execute(  AV122ArchivoDetalleEnvio,  Gx_msg) ;
                           }
                           AV156GXV16 = (int)(AV156GXV16+1);
                        }
                     }
                     else
                     {
                        // An item with no addresses still has its state changed; only this line is
                        // logged.
                        Gx_msg = "Correo no enviado por no tener correo";
                        new vgrabatxt(context ).execute(  AV122ArchivoDetalleEnvio,  Gx_msg) ;
                     }
                  }
                  else
                  {
                     // This line is logged once per qualifying item.
                     Gx_msg = "No tiene habilitado el envio de notificaciones";
                     new vgrabatxt(context ).execute(  AV122ArchivoDetalleEnvio,  Gx_msg) ;
                  }
               }
               AV155GXV15 = (int)(AV155GXV15+1);
            }
            // Clearing the flag and the answer keeps the next refresh from repeating the bulk
            // confirmation.
            AV7flagRefresh = "";
            AssignAttri("", false, "AV7flagRefresh", AV7flagRefresh);
            AV85respuesta = "";
            AssignAttri("", false, "AV85respuesta", AV85respuesta);
            // Setting AV36cargarGrid and forcing an AJAX form refresh makes the following refresh
            // reload the grid with the new states.
            AV36cargarGrid = true;
            AssignAttri("", false, "AV36cargarGrid", AV36cargarGrid);
            context.DoAjaxRefreshForm();
         }
         else if ( ( StringUtil.StrCmp(AV7flagRefresh, "Confirma") == 0 ) && ( StringUtil.StrCmp(AV85respuesta, "S") == 0 ) )
         {
            // Single confirmation uses the key already held in AV60FunIdGrid, AV55FunALGrid and
            // AV80PLiCorrelGrid, not the current grid row. Unlike the bulk path, it does not check
            // the item's state, days or dates.
            new cambiapliestado(context ).execute(  AV60FunIdGrid,  AV55FunALGrid,  AV80PLiCorrelGrid, "CO") ;
            AV7flagRefresh = "";
            AssignAttri("", false, "AV7flagRefresh", AV7flagRefresh);
            AV85respuesta = "";
            AssignAttri("", false, "AV85respuesta", AV85respuesta);
            AV36cargarGrid = true;
            AssignAttri("", false, "AV36cargarGrid", AV36cargarGrid);
            context.DoAjaxRefreshForm();
         }
         // Only the exact value "S" hides the return-date column. The column is not shown again
         // here for other values.
         if ( StringUtil.StrCmp(AV126OcultaFechaReintegro, "S") == 0 )
         {
            edtavCtlplifecreintegro_Visible = 0;
            AssignProp("", false, edtavCtlplifecreintegro_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavCtlplifecreintegro_Visible), 5, 0), !bGXsfl_103_Refreshing);
         }
         // The combo's current value is the trimmed 4-digit year, so a year of 0 selects "0".
         cmbavAnio.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV30anio), 4, 0));
         AssignProp("", false, cmbavAnio_Internalname, "Values", cmbavAnio.ToJavascriptSource(), true);
         // Sends the grid collection, the last item processed and the address list to the client
         // in the AJAX response.
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV87SDTPlanLicenciaGrid", AV87SDTPlanLicenciaGrid);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV22SDTPlanLicenciaGridItem", AV22SDTPlanLicenciaGridItem);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV129col_FunEmail", AV129col_FunEmail);
      }

      /// <summary>
      /// Row update event: it opens tplanlicencia.aspx in "UPD" mode for the clicked row, but only
      /// for rows with a non-zero correlative.
      /// </summary>
      protected void E204S2( )
      {
         // The row's position in the collection is its index on the page plus the first record of
         // the page. For example, page row 3 with first record 10 gives item 13.
         AV134GXV1 = (int)(nGXsfl_103_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
         // Outside 1..Count, CurrentItem is left as it was, so the following lines read whatever
         // item was current before.
         if ( ( AV134GXV1 > 0 ) && ( AV87SDTPlanLicenciaGrid.Count >= AV134GXV1 ) )
         {
            AV87SDTPlanLicenciaGrid.CurrentItem = (SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1));
         }
         returnInSub = false;
         // A correlative of 0 opens nothing.
         if ( ! (0==((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel) )
         {
            // When no GX_SESSION_ID cookie exists, one is created holding the encryption key
            // encrypted with the server key. This must happen before the decrypt below reads it
            // back.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
            }
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
            // The parameter string is comma-separated: employee id, Funal, correlative, an empty
            // license type, 0, the year, "UPD", the closing date and "S".
            GXEncryptionTmp = "tplanlicencia.aspx"+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funid,9,0))+","+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funal,4,0))+","+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel,10,0))+","+UrlEncode(StringUtil.RTrim(""))+","+UrlEncode(StringUtil.LTrimStr(0,1,0))+","+UrlEncode(StringUtil.LTrimStr(AV30anio,4,0))+","+UrlEncode(StringUtil.RTrim("UPD"))+"," + UrlEncode(DateTimeUtil.FormatDateParm(AV51FechaCierre)) + "," + UrlEncode(StringUtil.RTrim("S"));
            // A checksum of length 6 is appended to the parameter string before it is encrypted
            // with the session key into the query string.
            context.PopUp(formatLink("tplanlicencia.aspx") + "?" + UriEncrypt64( GXEncryptionTmp + GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
         }
      }

      /// <summary>
      /// Insert event: it opens tplanlicencia.aspx in "INS" mode for the clicked row's employee and
      /// license type, with correlative 0. The event only proceeds if some license type is
      /// permitted.
      /// </summary>
      protected void E214S2( )
      {
         /* 'E_INS' Routine */
         AV134GXV1 = (int)(nGXsfl_103_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
         if ( ( AV134GXV1 > 0 ) && ( AV87SDTPlanLicenciaGrid.Count >= AV134GXV1 ) )
         {
            AV87SDTPlanLicenciaGrid.CurrentItem = (SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.Item(AV134GXV1));
         }
         returnInSub = false;
         // Loads the license types available for "INS". An empty result means the user may not
         // insert any type.
         new cargatiplic(context ).execute( "INS", "S", out  AV23SdtTipLicencia) ;
         // The popup opens only when at least one type is returned. Otherwise only the message
         // below is added.
         if ( AV23SdtTipLicencia.Count > 0 )
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
            }
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
            // Uses the same parameter order as the update path, with correlative 0, the row's
            // license type and "INS".
            GXEncryptionTmp = "tplanlicencia.aspx"+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funid,9,0))+","+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funal,4,0))+","+UrlEncode(StringUtil.LTrimStr(0,1,0))+","+UrlEncode(StringUtil.RTrim(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Tlicid))+","+UrlEncode(StringUtil.LTrimStr(0,1,0))+","+UrlEncode(StringUtil.LTrimStr(AV30anio,4,0))+","+UrlEncode(StringUtil.RTrim("INS"))+"," + UrlEncode(DateTimeUtil.FormatDateParm(AV51FechaCierre)) + "," + UrlEncode(StringUtil.RTrim("S"));
            context.PopUp(formatLink("tplanlicencia.aspx") + "?" + UriEncrypt64( GXEncryptionTmp + GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
            // Setting AV36cargarGrid and refreshing the form makes the next refresh reload the
            // grid.
            AV36cargarGrid = true;
            AssignAttri("", false, "AV36cargarGrid", AV36cargarGrid);
            context.DoAjaxRefreshForm();
         }
         else
         {
            // The permission message is added to the message list when no license type came back
            // for "INS".
            GX_msglist.addItem("No tiene permiso para ingresar ningún tipo de licencia");
         }
      }
   }

}
