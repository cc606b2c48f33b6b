/*
 * Prepares an approval email for a license request on the supervisor's plan grid, but does not
 * send it. S152 first loads the SMTP sender settings under the "AGSMTP" group and rebuilds the
 * password. It stops early if no host is configured. Otherwise it builds the body, either from a
 * stored template or as plain text from a grid item, then trims the connection fields and collects
 * the employee's email addresses. Callers must check returnInSub afterwards, because S152 and the
 * nested S162 use it to signal that processing stopped.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GeneXus.Http;
using GeneXus.Http.Server;
using System.Web.SessionState;
namespace GeneXus.Programs {
   public partial class planlicenciasupervis : GXDataArea, IRequiresSessionState
   {
      protected void S152( )
      {
         // Clearing returnInSub and both bodies first keeps a previous run's text from leaking
         // into this one when only one body kind gets rebuilt.
         returnInSub = false;
         AV100cuerpo = "";
         AssignAttri("", false, "AV100cuerpo", AV100cuerpo);
         AV101cuerpoHTML = "";
         AssignAttri("", false, "AV101cuerpoHTML", AV101cuerpoHTML);
         // Each lookup passes group, key and index by ref, so fresh GXt_ temporaries are loaded
         // before every call instead of passing literals. The temporaries are reused freely once a
         // call returns.
         GXt_char5 = "AGSMTP";
         GXt_char4 = "NomRemite";
         GXt_int6 = 0;
         new pparlc(context ).execute( ref  GXt_char5, ref  GXt_char4, ref  GXt_int6, ref  AV131NombreRemitente) ;
         AssignAttri("", false, "AV131NombreRemitente", AV131NombreRemitente);
         GXt_char2 = "AGSMTP";
         GXt_char1 = "direccion";
         GXt_int3 = 0;
         new pparlc(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  GXt_int3, ref  AV102direccion) ;
         AssignAttri("", false, "AV102direccion", AV102direccion);
         GXt_char8 = "AGSMTP";
         GXt_char9 = "usuario";
         GXt_int10 = 0;
         new pparlc(context ).execute( ref  GXt_char8, ref  GXt_char9, ref  GXt_int10, ref  AV120usuario) ;
         AssignAttri("", false, "AV120usuario", AV120usuario);
         GXt_char11 = "AGSMTP";
         GXt_char12 = "pwdEnc";
         GXt_int13 = 0;
         // The encoded password comes in two pieces, index 0 and index 1 of the same key. They are
         // joined before pdecryp64 runs, so the order of these two calls matters. The password is
         // never pushed to the client with AssignAttri.
         new pparlc(context ).execute( ref  GXt_char11, ref  GXt_char12, ref  GXt_int13, ref  AV116pwd) ;
         GXt_char14 = "AGSMTP";
         GXt_char15 = "pwdEnc";
         GXt_int16 = 1;
         new pparlc(context ).execute( ref  GXt_char14, ref  GXt_char15, ref  GXt_int16, ref  AV117pwd1) ;
         AV116pwd += AV117pwd1;
         GXt_char15 = AV116pwd;
         new pdecryp64(context ).execute(  AV116pwd, out  GXt_char15) ;
         AV116pwd = GXt_char15;
         GXt_char14 = "AGSMTP";
         GXt_char12 = "host";
         GXt_int16 = 0;
         new pparlc(context ).execute( ref  GXt_char14, ref  GXt_char12, ref  GXt_int16, ref  AV109host) ;
         AssignAttri("", false, "AV109host", AV109host);
         GXt_char11 = "AGSMTP";
         GXt_char9 = "autentica";
         GXt_int13 = 0;
         // Authentication, port and security come back as numbers through pparln40. They are shown
         // with StringUtil.Str or LTrimStr at fixed widths, for example port 587 with width 4
         // becomes "587".
         new pparln40(context ).execute( ref  GXt_char11, ref  GXt_char9, ref  GXt_int13, ref  AV99autentica) ;
         AssignAttri("", false, "AV99autentica", StringUtil.Str( (decimal)(AV99autentica), 1, 0));
         GXt_char8 = "AGSMTP";
         GXt_char5 = "PUERTOSMTP";
         GXt_int10 = 0;
         new pparln40(context ).execute( ref  GXt_char8, ref  GXt_char5, ref  GXt_int10, ref  AV115PuertoSMTP) ;
         AssignAttri("", false, "AV115PuertoSMTP", StringUtil.LTrimStr( (decimal)(AV115PuertoSMTP), 4, 0));
         GXt_char4 = "AGSMTP";
         GXt_char2 = "SEGURIDAD";
         GXt_int6 = 0;
         new pparln40(context ).execute( ref  GXt_char4, ref  GXt_char2, ref  GXt_int6, ref  AV119SSL_TLS) ;
         AssignAttri("", false, "AV119SSL_TLS", StringUtil.Str( (decimal)(AV119SSL_TLS), 1, 0));
         // A zero port, such as when the setting is unset, falls back to the standard SMTP port.
         // For example, 0 becomes 25 and is pushed to the client as "25".
         if ( AV115PuertoSMTP == 0 )
         {
            AV115PuertoSMTP = 25;
            AssignAttri("", false, "AV115PuertoSMTP", StringUtil.LTrimStr( (decimal)(AV115PuertoSMTP), 4, 0));
         }
         // A blank or all-space host ends the routine. The message is queued, the form is disabled
         // and returnInSub is set, so the caller skips sending.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV109host)) )
         {
            GX_msglist.addItem("Falta configurar el correo electrónico en Configuración|Remitente");
            context.setWebReturnParms(new Object[] {});
            context.setWebReturnParmsMetadata(new Object[] {});
            context.wjLocDisableFrm = 1;
            context.nUserReturn = (short)(1);
            returnInSub = true;
            if (true) return;
         }
         AV98asunto = "Solicitud de Licencia confirmada";
         AssignAttri("", false, "AV98asunto", AV98asunto);
         // The recipient's full name is looked up from AV60FunIdGrid. It is used both in the
         // plain-text greeting and by the template path.
         GXt_char15 = AV113Nombre;
         new pgetfunapenom(context ).execute(  AV60FunIdGrid, out  GXt_char15) ;
         AV113Nombre = GXt_char15;
         AssignAttri("", false, "AV113Nombre", AV113Nombre);
         // A stored template is fetched under "PlanEnvApr"/"PlantConfH". A non-empty result
         // selects the HTML path, and an empty one selects the plain-text body below.
         new pparlb(context ).execute(  "PlanEnvApr", "PlantConfH", out  AV97ArchBinario, out  AV104extBin, out  AV118ret) ;
         if ( StringUtil.StrCmp(AV97ArchBinario, "") != 0 )
         {
            AV105file.Source = AV97ArchBinario;
            AV112Lineas = AV105file.ReadAllLines("Windows-1252");
            AV112Lineas = AV105file.ReadAllLines("");
            // S162 runs before the line loop, and an early exit there is passed on to the caller
            // by returning at once with returnInSub still true.
            S162 ();
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
            // The list is walked with 1-based indexes up to Count. Empty lines are dropped. Each
            // remaining line has its placeholders replaced in place by psusticlaves, using
            // AV114Pal, AV121Val and AV110id, before being appended with a newline.
            AV165GXV18 = 1;
            while ( AV165GXV18 <= AV112Lineas.Count )
            {
               AV111Linea = AV112Lineas.GetString(AV165GXV18);
               if ( StringUtil.StrCmp(AV111Linea, "") != 0 )
               {
                  new psusticlaves(context ).execute( ref  AV111Linea, ref  AV114Pal, ref  AV121Val, ref  AV110id) ;
                  AV101cuerpoHTML = AV101cuerpoHTML + AV111Linea + StringUtil.NewLine();
                  AssignAttri("", false, "AV101cuerpoHTML", AV101cuerpoHTML);
               }
               AV165GXV18 = (int)(AV165GXV18+1);
            }
         }
         else
         {
            // "ConfirmaTodos" takes the data from AV22SDTPlanLicenciaGridItem. Any other flag
            // reads the grid's CurrentItem. The two texts differ slightly: only the first
            // upper-cases the license type and says "usted ha solicitado".
            if ( StringUtil.StrCmp(AV7flagRefresh, "ConfirmaTodos") == 0 )
            {
               GXt_char15 = AV124TipoLicencia;
               new pgettipolice(context ).execute(  AV22SDTPlanLicenciaGridItem.gxTpr_Tlicid, out  GXt_char15) ;
               AV124TipoLicencia = GXt_char15;
               AV100cuerpo = "Estimado/a " + AV113Nombre + "," + StringUtil.NewLine();
               AssignAttri("", false, "AV100cuerpo", AV100cuerpo);
               // Dates are rendered with DToC using "/" as separator. Start and end share one
               // sentence, and the return-to-work date gets its own line.
               AV100cuerpo = AV100cuerpo + StringUtil.NewLine() + "Se ha aprobado la licencia de tipo " + StringUtil.Upper( AV124TipoLicencia) + " que usted ha solicitado con comienzo el " + context.localUtil.DToC( AV22SDTPlanLicenciaGridItem.gxTpr_Plifecinicio, 2, "/");
               AssignAttri("", false, "AV100cuerpo", AV100cuerpo);
               AV100cuerpo = AV100cuerpo + " y finalizacion " + context.localUtil.DToC( AV22SDTPlanLicenciaGridItem.gxTpr_Plifecfin, 2, "/") + ".";
               AssignAttri("", false, "AV100cuerpo", AV100cuerpo);
               AV100cuerpo = AV100cuerpo + StringUtil.NewLine() + "Reintegrandose el " + context.localUtil.DToC( AV22SDTPlanLicenciaGridItem.gxTpr_Plifecreintegro, 2, "/") + "." + StringUtil.NewLine();
               AssignAttri("", false, "AV100cuerpo", AV100cuerpo);
               // Some concatenations skip AssignAttri. The client still gets the full text,
               // because the next AssignAttri pushes the combined value.
               AV100cuerpo = AV100cuerpo + StringUtil.NewLine() + "Observaciones: ";
               AV100cuerpo = AV100cuerpo + StringUtil.NewLine() + AV22SDTPlanLicenciaGridItem.gxTpr_Pliobssuper;
               AssignAttri("", false, "AV100cuerpo", AV100cuerpo);
               AV100cuerpo = AV100cuerpo + StringUtil.NewLine() + "Atentamente,";
               AV100cuerpo = AV100cuerpo + StringUtil.NewLine() + AV21SdtGlobal.gxTpr_Empresa;
               AssignAttri("", false, "AV100cuerpo", AV100cuerpo);
            }
            else
            {
               GXt_char15 = AV124TipoLicencia;
               new pgettipolice(context ).execute(  ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Tlicid, out  GXt_char15) ;
               AV124TipoLicencia = GXt_char15;
               AV100cuerpo = "Estimado/a " + AV113Nombre + "," + StringUtil.NewLine();
               AssignAttri("", false, "AV100cuerpo", AV100cuerpo);
               AV100cuerpo = AV100cuerpo + StringUtil.NewLine() + "Se ha aprobado la licencia de tipo " + AV124TipoLicencia + " que ha solicitado con comienzo el " + context.localUtil.DToC( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecinicio, 2, "/");
               AssignAttri("", false, "AV100cuerpo", AV100cuerpo);
               AV100cuerpo = AV100cuerpo + " y finalizacion " + context.localUtil.DToC( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecfin, 2, "/") + ".";
               AssignAttri("", false, "AV100cuerpo", AV100cuerpo);
               AV100cuerpo = AV100cuerpo + StringUtil.NewLine() + "Reintegrandose el " + context.localUtil.DToC( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecreintegro, 2, "/") + "." + StringUtil.NewLine();
               AssignAttri("", false, "AV100cuerpo", AV100cuerpo);
               AV100cuerpo = AV100cuerpo + StringUtil.NewLine() + "Observaciones: ";
               AV100cuerpo = AV100cuerpo + StringUtil.NewLine() + ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Pliobssuper;
               AssignAttri("", false, "AV100cuerpo", AV100cuerpo);
               AV100cuerpo = AV100cuerpo + StringUtil.NewLine() + "Atentamente,";
               AV100cuerpo = AV100cuerpo + StringUtil.NewLine() + AV21SdtGlobal.gxTpr_Empresa;
               AssignAttri("", false, "AV100cuerpo", AV100cuerpo);
            }
         }
         // Trimming happens after the body is built, so only the values kept for the connection
         // lose their padding. The name used in the greeting is unaffected.
         AV102direccion = StringUtil.Trim( AV102direccion);
         AssignAttri("", false, "AV102direccion", AV102direccion);
         AV120usuario = StringUtil.Trim( AV120usuario);
         AssignAttri("", false, "AV120usuario", AV120usuario);
         AV109host = StringUtil.Trim( AV109host);
         AssignAttri("", false, "AV109host", AV109host);
         // getfunemail returns a collection for the same employee id used for the name, so one
         // message can go to several addresses.
         GXt_objcol_svchar17 = AV129col_FunEmail;
         new getfunemail(context ).execute(  AV60FunIdGrid, out  GXt_objcol_svchar17) ;
         AV129col_FunEmail = GXt_objcol_svchar17;
         // AV106FunApeNomAnt is replaced only when the current item carries a non-empty name.
         // Otherwise the earlier value is kept and re-published.
         if ( StringUtil.StrCmp(AV22SDTPlanLicenciaGridItem.gxTpr_Funapenom, "") == 0 )
         {
            AssignAttri("", false, "AV106FunApeNomAnt", AV106FunApeNomAnt);
         }
         else
         {
            AV106FunApeNomAnt = AV22SDTPlanLicenciaGridItem.gxTpr_Funapenom;
            AssignAttri("", false, "AV106FunApeNomAnt", AV106FunApeNomAnt);
         }
      }

   }
}
