/*
 * Fills a text template file with one PlanLice record and then sends the browser to
 * apdownload.aspx to download it. executePrivate reads the PlanLice row that matches the given
 * correlative, left-joined to Funciona and TipoLice through the cursor defined in
 * creaformaceptacion__default, and keeps only the first row. It then rewrites the file at
 * AV13ArchDocumento in place, replacing fixed-width placeholders with padded values. Next it
 * builds a download name from the stored name and the file's extension, and redirects with an
 * encrypted query string. initialize must run first, because it creates the data store provider,
 * the file object and the fetch buffers that executePrivate uses.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Windows;
using GeneXus.Http.Client;
using GeneXus.Mail;
using System.Threading;
using System.Web.Services.Protocols;
using GeneXus.Programs;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Programs;
using GeneXus.Programs;
using GeneXus.Programs;
namespace GeneXus.Programs {
   public class creaformaceptacion : GXProcedure
   {
      /// <summary>
      /// Creates its own context and loads the named data stores. IsMain true makes cleanup close
      /// the connections.
      /// </summary>
      public creaformaceptacion( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Reuses the caller's context, so cleanup leaves its connections open.
      /// </summary>
      public creaformaceptacion( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Runs synchronously. The record is chosen by aP0_PLiCorrel, and aP2_ArchDocumento is both
      /// the template that is read and the file that is overwritten.
      /// </summary>
      public void execute( long aP0_PLiCorrel ,
                           int aP1_FunId ,
                           string aP2_ArchDocumento )
      {
         this.AV9PLiCorrel = aP0_PLiCorrel;
         this.AV16FunId = aP1_FunId;
         this.AV13ArchDocumento = aP2_ArchDocumento;
         initialize();
         executePrivate();
      }

      public void executeSubmit( long aP0_PLiCorrel ,
                                 int aP1_FunId ,
                                 string aP2_ArchDocumento )
      {
         creaformaceptacion objcreaformaceptacion;
         objcreaformaceptacion = new creaformaceptacion();
         objcreaformaceptacion.AV9PLiCorrel = aP0_PLiCorrel;
         objcreaformaceptacion.AV16FunId = aP1_FunId;
         objcreaformaceptacion.AV13ArchDocumento = aP2_ArchDocumento;
         objcreaformaceptacion.context.SetSubmitInitialConfig(context);
         objcreaformaceptacion.initialize();
         // The new instance copies the caller's submit configuration into its own context and runs
         // executePrivate on a pool thread. Nothing is returned to the caller.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objcreaformaceptacion);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((creaformaceptacion)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Logs the exception and then rethrows it on the pool thread.
            GXUtil.SaveToEventLog( "PlanCapacitacion", e);
            throw ;
         }
      }

      private void executePrivate( )
      {
         // The server date is fetched through pr_default, so initialize must already have created
         // the provider. This date is later written out as text.
         AV11serverDate = DateTimeUtil.ServerDate( context, pr_default);
         /* Using cursor P007D2 */
         pr_default.execute(0, new Object[] {AV9PLiCorrel});
         // The loop stops on status 101 or at the break below, so at most the first matching row
         // is used. When no row matches, every AV value keeps the default set in initialize.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Copies the buffer slots filled by getResults into the A attributes. The n flags
            // record a SQL NULL, which the left joins can produce.
            A81FunId = P007D2_A81FunId[0];
            n81FunId = P007D2_n81FunId[0];
            A1300TLicId = P007D2_A1300TLicId[0];
            n1300TLicId = P007D2_n1300TLicId[0];
            A1299PLiCorrel = P007D2_A1299PLiCorrel[0];
            A119FunNomApe = P007D2_A119FunNomApe[0];
            A84FunApeNom = P007D2_A84FunApeNom[0];
            A1302PLiFecInic = P007D2_A1302PLiFecInic[0];
            n1302PLiFecInic = P007D2_n1302PLiFecInic[0];
            A1301PLiDias = P007D2_A1301PLiDias[0];
            n1301PLiDias = P007D2_n1301PLiDias[0];
            A1303PLiFecFin = P007D2_A1303PLiFecFin[0];
            n1303PLiFecFin = P007D2_n1303PLiFecFin[0];
            A1304PLiFecRein = P007D2_A1304PLiFecRein[0];
            n1304PLiFecRein = P007D2_n1304PLiFecRein[0];
            A1310TLicTipo = P007D2_A1310TLicTipo[0];
            n1310TLicTipo = P007D2_n1310TLicTipo[0];
            A119FunNomApe = P007D2_A119FunNomApe[0];
            A84FunApeNom = P007D2_A84FunApeNom[0];
            A1310TLicTipo = P007D2_A1310TLicTipo[0];
            n1310TLicTipo = P007D2_n1310TLicTipo[0];
            // Trimmed so that only the name text, and no surrounding blanks, goes into the padded
            // placeholder.
            AV17FunNomApe = StringUtil.Trim( A119FunNomApe);
            AV15FunApeNom = StringUtil.Trim( A84FunApeNom);
            // Year of the start date, later printed right-aligned in the six-character <<AA>>
            // slot.
            AV12Anio = (short)(DateTimeUtil.Year( A1302PLiFecInic));
            AV10PLiDias = A1301PLiDias;
            AV21PLiFecInicio = A1302PLiFecInic;
            AV22PLiFecFin = A1303PLiFecFin;
            AV23PLiFecReintegro = A1304PLiFecRein;
            // Only the type codes "LA" and "N" map to a label. Any other code, or a NULL type,
            // leaves AV20TipoLicencia empty, so <<TIPOLIC--------->> becomes 20 dashes.
            if ( StringUtil.StrCmp(A1310TLicTipo, "LA") == 0 )
            {
               AV20TipoLicencia = "Licencia anual";
            }
            else if ( StringUtil.StrCmp(A1310TLicTipo, "N") == 0 )
            {
               AV20TipoLicencia = "Otras";
            }
            // Leaves the loop after the first row, even if the query returns more.
            break;
         }
         // Closes cursor 0 before the file work, whether or not a row was read.
         pr_default.close(0);
         AV8File.Source = AV13ArchDocumento;
         // The template is read here and written back below with the same Windows-1252 encoding,
         // so accented characters keep the same bytes.
         AV18lineas = AV8File.ReadAllText("Windows-1252");
         // pfectostr turns the server date into text and returns it in AV19TextoAux.
         new pfectostr(context ).execute(  AV11serverDate, out  AV19TextoAux) ;
         // Each value is padded to the full width of its placeholder so the document keeps its
         // layout. For example, <<NOMBRE_APELLIDO_FUN------------>> is 35 characters and gets the
         // name padded with dashes to 35, and <<TIPOLIC--------->> is 20 characters and gets 20.
         AV19TextoAux = StringUtil.PadR( AV19TextoAux, 70, "-");
         AV18lineas = StringUtil.StringReplace( AV18lineas, "<<FECCON_LETRAS----------------------------------------------------->>", AV19TextoAux);
         AV19TextoAux = StringUtil.PadR( AV17FunNomApe, 35, "-");
         AV18lineas = StringUtil.StringReplace( AV18lineas, "<<NOMBRE_APELLIDO_FUN------------>>", AV19TextoAux);
         AV19TextoAux = StringUtil.PadR( AV20TipoLicencia, 20, "-");
         AV18lineas = StringUtil.StringReplace( AV18lineas, "<<TIPOLIC--------->>", AV19TextoAux);
         // Str with 4,0 gives four digits, then PadL adds two spaces to fill the six-character
         // <<AA>>, so a start year of 2024 becomes "  2024".
         AV19TextoAux = StringUtil.PadL( StringUtil.Str( (decimal)(AV12Anio), 4, 0), 6, " ");
         AV18lineas = StringUtil.StringReplace( AV18lineas, "<<AA>>", AV19TextoAux);
         // Days fill all six characters of <<DI>>, so 15 becomes "    15".
         AV19TextoAux = StringUtil.PadL( StringUtil.Str( (decimal)(AV10PLiDias), 6, 0), 6, " ");
         AV18lineas = StringUtil.StringReplace( AV18lineas, "<<DI>>", AV19TextoAux);
         // Each date is formatted by DToC with a slash separator and padded with spaces to 8,
         // which is the width of <<FINI>>, <<FFIN>> and <<FREI>>.
         AV19TextoAux = StringUtil.PadR( context.localUtil.DToC( AV21PLiFecInicio, 2, "/"), 8, " ");
         AV18lineas = StringUtil.StringReplace( AV18lineas, "<<FINI>>", AV19TextoAux);
         AV19TextoAux = StringUtil.PadR( context.localUtil.DToC( AV22PLiFecFin, 2, "/"), 8, " ");
         AV18lineas = StringUtil.StringReplace( AV18lineas, "<<FFIN>>", AV19TextoAux);
         AV19TextoAux = StringUtil.PadR( context.localUtil.DToC( AV23PLiFecReintegro, 2, "/"), 8, " ");
         AV18lineas = StringUtil.StringReplace( AV18lineas, "<<FREI>>", AV19TextoAux);
         // The filled text replaces the contents of the file at AV13ArchDocumento. No separate
         // copy is written.
         AV8File.WriteAllText(AV18lineas, "Windows-1252");
         GXt_char1 = AV14Ext;
         // pextension returns the extension of the document path through GXt_char1.
         new pextension(context ).execute(  AV13ArchDocumento, out  GXt_char1) ;
         AV14Ext = GXt_char1;
         // Spaces become underscores before commas become spaces; in the reverse order the new
         // spaces would also turn into underscores. For example, "Abc Déf, Ghí" becomes
         // "Abc_Déf,_Ghí", then "Abc_Déf _Ghí", then "Abc_Def _Ghi" after the accent steps, and
         // finally "Abc_Def _Ghi." plus the extension.
         AV19TextoAux = StringUtil.StringReplace( AV15FunApeNom, " ", "_");
         AV19TextoAux = StringUtil.StringReplace( AV19TextoAux, ",", " ");
         // Only lowercase á, é, í, ó and ú are replaced; uppercase accented letters and ñ pass
         // through unchanged.
         AV19TextoAux = StringUtil.StringReplace( AV19TextoAux, "á", "a");
         AV19TextoAux = StringUtil.StringReplace( AV19TextoAux, "é", "e");
         AV19TextoAux = StringUtil.StringReplace( AV19TextoAux, "í", "i");
         AV19TextoAux = StringUtil.StringReplace( AV19TextoAux, "ó", "o");
         AV19TextoAux = StringUtil.StringReplace( AV19TextoAux, "ú", "u");
         AV19TextoAux = AV19TextoAux + "." + StringUtil.Trim( AV14Ext);
         // Creates the GX_SESSION_ID cookie when it is missing, storing the encryption key
         // encrypted with the server key, so the decrypt below has a value to read.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", DateTime.MinValue, "", (short)(context.GetHttpSecure( )));
         }
         // GXKey is recovered from the cookie and becomes the key used to encrypt the URL
         // parameters.
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
         // The plain string is "apdownload.aspx" followed by the URL-encoded download name,
         // extension and file path, separated by commas. The checksum below is computed over this
         // whole string.
         GXEncryptionTmp = "apdownload.aspx"+GXUtil.UrlEncode(StringUtil.RTrim(AV19TextoAux)) + "," + GXUtil.UrlEncode(StringUtil.RTrim(AV14Ext)) + "," + GXUtil.UrlEncode(StringUtil.RTrim(AV13ArchDocumento));
         // The CheckSum result, computed with argument 6, is appended before UriEncrypt64 with
         // GXKey, and the encrypted text becomes the query string of the apdownload.aspx redirect.
         CallWebObject(formatLink("apdownload.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey));
         context.wjLocDisableFrm = 2;
         // cleanup closes connections only when IsMain is true and ends with ExitApp.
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
         AV11serverDate = DateTime.MinValue;
         scmdbuf = "";
         // One-element buffers: the cursor writes each fetched row into index 0, so these arrays
         // must exist before pr_default is built.
         P007D2_A81FunId = new int[1] ;
         P007D2_n81FunId = new bool[] {false} ;
         P007D2_A1300TLicId = new string[] {""} ;
         P007D2_n1300TLicId = new bool[] {false} ;
         P007D2_A1299PLiCorrel = new long[1] ;
         P007D2_A119FunNomApe = new string[] {""} ;
         P007D2_A84FunApeNom = new string[] {""} ;
         P007D2_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
         P007D2_n1302PLiFecInic = new bool[] {false} ;
         P007D2_A1301PLiDias = new int[1] ;
         P007D2_n1301PLiDias = new bool[] {false} ;
         P007D2_A1303PLiFecFin = new DateTime[] {DateTime.MinValue} ;
         P007D2_n1303PLiFecFin = new bool[] {false} ;
         P007D2_A1304PLiFecRein = new DateTime[] {DateTime.MinValue} ;
         P007D2_n1304PLiFecRein = new bool[] {false} ;
         P007D2_A1310TLicTipo = new string[] {""} ;
         P007D2_n1310TLicTipo = new bool[] {false} ;
         A1300TLicId = "";
         A119FunNomApe = "";
         A84FunApeNom = "";
         A1302PLiFecInic = DateTime.MinValue;
         A1303PLiFecFin = DateTime.MinValue;
         A1304PLiFecRein = DateTime.MinValue;
         A1310TLicTipo = "";
         AV17FunNomApe = "";
         AV15FunApeNom = "";
         AV21PLiFecInicio = DateTime.MinValue;
         AV22PLiFecFin = DateTime.MinValue;
         AV23PLiFecReintegro = DateTime.MinValue;
         AV20TipoLicencia = "";
         // The file object is created with the application's physical path. The Source set in
         // executePrivate decides which file is read and written.
         AV8File = new GxFile(context.GetPhysicalPath());
         AV18lineas = "";
         AV19TextoAux = "";
         AV14Ext = "";
         GXt_char1 = "";
         GXKey = "";
         GXEncryptionTmp = "";
         // The buffer order here must match the slot indexes used by getResults, from slot 0 for
         // FunId through slot 16 for the TipoLice NULL flag.
         pr_default = new DataStoreProvider(context, new creaformaceptacion__default(),
            new Object[][] {
                new Object[] {
               P007D2_A81FunId, P007D2_n81FunId, P007D2_A1300TLicId, P007D2_n1300TLicId, P007D2_A1299PLiCorrel, P007D2_A119FunNomApe, P007D2_A84FunApeNom, P007D2_A1302PLiFecInic, P007D2_n1302PLiFecInic, P007D2_A1301PLiDias,
               P007D2_n1301PLiDias, P007D2_A1303PLiFecFin, P007D2_n1303PLiFecFin, P007D2_A1304PLiFecRein, P007D2_n1304PLiFecRein, P007D2_A1310TLicTipo, P007D2_n1310TLicTipo
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV12Anio ;
      private short gxcookieaux ;
      private int AV16FunId ;
      private int A81FunId ;
      private int A1301PLiDias ;
      private int AV10PLiDias ;
      private long AV9PLiCorrel ;
      private long A1299PLiCorrel ;
      private string AV13ArchDocumento ;
      private string scmdbuf ;
      private string A1300TLicId ;
      private string A119FunNomApe ;
      private string A84FunApeNom ;
      private string A1310TLicTipo ;
      private string AV17FunNomApe ;
      private string AV15FunApeNom ;
      private string AV20TipoLicencia ;
      private string AV18lineas ;
      private string AV19TextoAux ;
      private string AV14Ext ;
      private string GXt_char1 ;
      private string GXKey ;
      private string GXEncryptionTmp ;
      private DateTime AV11serverDate ;
      private DateTime A1302PLiFecInic ;
      private DateTime A1303PLiFecFin ;
      private DateTime A1304PLiFecRein ;
      private DateTime AV21PLiFecInicio ;
      private DateTime AV22PLiFecFin ;
      private DateTime AV23PLiFecReintegro ;
      private bool n81FunId ;
      private bool n1300TLicId ;
      private bool n1302PLiFecInic ;
      private bool n1301PLiDias ;
      private bool n1303PLiFecFin ;
      private bool n1304PLiFecRein ;
      private bool n1310TLicTipo ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P007D2_A81FunId ;
      private bool[] P007D2_n81FunId ;
      private string[] P007D2_A1300TLicId ;
      private bool[] P007D2_n1300TLicId ;
      private long[] P007D2_A1299PLiCorrel ;
      private string[] P007D2_A119FunNomApe ;
      private string[] P007D2_A84FunApeNom ;
      private DateTime[] P007D2_A1302PLiFecInic ;
      private bool[] P007D2_n1302PLiFecInic ;
      private int[] P007D2_A1301PLiDias ;
      private bool[] P007D2_n1301PLiDias ;
      private DateTime[] P007D2_A1303PLiFecFin ;
      private bool[] P007D2_n1303PLiFecFin ;
      private DateTime[] P007D2_A1304PLiFecRein ;
      private bool[] P007D2_n1304PLiFecRein ;
      private string[] P007D2_A1310TLicTipo ;
      private bool[] P007D2_n1310TLicTipo ;
      private GxFile AV8File ;
   }

   /// <summary>
   /// Supplies cursor 0 for creaformaceptacion and copies its result columns into the procedure's
   /// buffers.
   /// </summary>
   public class creaformaceptacion__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static and built on first use, so all instances share the same definitions.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP007D2;
            // The single parameter is declared as a 10-digit decimal with no scale and is bound to
            // the long correlative.
            prmP007D2 = new Object[] {
            new ParDef("@AV9PLiCorrel",GXType.Decimal,10,0)
            };
            // The LEFT JOINs return a PlanLice row even when it has no matching Funciona or
            // TipoLice row; the names and the type then come back NULL. The query reads WITH
            // (NOLOCK).
            def = new CursorDef[] {
                new CursorDef("P007D2", "SELECT T1.[FunId], T1.[TLicId], T1.[PLiCorrel], T2.[FunNomApe], T2.[FunApeNom], T1.[PLiFecInic], T1.[PLiDias], T1.[PLiFecFin], T1.[PLiFecRein], T3.[TLicTipo] FROM (([PlanLice] T1 WITH (NOLOCK) LEFT JOIN [Funciona] T2 WITH (NOLOCK) ON T2.[FunId] = T1.[FunId]) LEFT JOIN [TipoLice] T3 WITH (NOLOCK) ON T3.[TLicId] = T1.[TLicId]) WHERE T1.[PLiCorrel] = @AV9PLiCorrel ORDER BY T1.[PLiCorrel] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007D2,1, GxCacheFrequency.OFF ,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Only cursor 0 exists. Each column ordinal fills one slot, with a wasNull slot after
         // each nullable column, and 8, 35, 35 and 2 are the read lengths of the string columns.
         switch ( cursor )
         {
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2, 8);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((long[]) buf[4])[0] = rslt.getLong(3);
                  ((string[]) buf[5])[0] = rslt.getString(4, 35);
                  ((string[]) buf[6])[0] = rslt.getString(5, 35);
                  ((DateTime[]) buf[7])[0] = rslt.getGXDate(6);
                  ((bool[]) buf[8])[0] = rslt.wasNull(6);
                  ((int[]) buf[9])[0] = rslt.getInt(7);
                  ((bool[]) buf[10])[0] = rslt.wasNull(7);
                  ((DateTime[]) buf[11])[0] = rslt.getGXDate(8);
                  ((bool[]) buf[12])[0] = rslt.wasNull(8);
                  ((DateTime[]) buf[13])[0] = rslt.getGXDate(9);
                  ((bool[]) buf[14])[0] = rslt.wasNull(9);
                  ((string[]) buf[15])[0] = rslt.getString(10, 2);
                  ((bool[]) buf[16])[0] = rslt.wasNull(10);
                  break;
         }
      }

      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         // Binding is left to the base helper, which uses the ParDef list of the cursor.
         base.setParameters(cursor, stmt, parms);
      }

   }

}
