/*
 * Turns a date into Spanish words of the form "<day> de <month> de <year>". The day and year are
 * passed as numbers to pletras, its text output is cleaned by S111, and the month name is taken
 * from a twelve-name table. executeUdp and execute follow the same path: initialize allocates the
 * month table and clears the work strings, then executePrivate builds the text and calls cleanup.
 * S111 rewrites a result ending in the short "un"/"ún" form so it reads "uno".
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs
{
   public class pfectostr : GXProcedure
   {
      public pfectostr( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "FennovanCarmine") ;
      }

      public pfectostr( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( DateTime aP0_Fecha ,
                            out string aP1_Texto )
      {
         this.AV8Fecha = aP0_Fecha;
         this.AV9Texto = "" ;
         initialize();
         executePrivate();
         aP1_Texto=this.AV9Texto;
      }

      public string executeUdp( DateTime aP0_Fecha )
      {
         execute(aP0_Fecha, out aP1_Texto);
         return AV9Texto ;
      }

      public void executeSubmit( DateTime aP0_Fecha ,
                                  out string aP1_Texto )
      {
         pfectostr objpfectostr;
         objpfectostr = new pfectostr();
         objpfectostr.AV8Fecha = aP0_Fecha;
         objpfectostr.AV9Texto = "" ;
         objpfectostr.context.SetSubmitInitialConfig(context);
         objpfectostr.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpfectostr);
         aP1_Texto=this.AV9Texto;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pfectostr)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // The table is filled again on every run and must already have been allocated by
         // initialize, or these assignments throw.
         AV10Meses[0] = "enero";
         AV10Meses[1] = "febrero";
         AV10Meses[2] = "marzo";
         AV10Meses[3] = "abril";
         AV10Meses[4] = "mayo";
         AV10Meses[5] = "junio";
         AV10Meses[6] = "julio";
         AV10Meses[7] = "agosto";
         AV10Meses[8] = "setiembre";
         AV10Meses[9] = "octubre";
         AV10Meses[10] = "noviembre";
         AV10Meses[11] = "diciembre";
         AV9Texto = "";
         // The empty date yields an empty text, and cleanup still runs before the early return,
         // just as on the normal path.
         if ( (DateTime.MinValue==AV8Fecha) )
         {
            cleanup();
            if (true) return;
         }
         // The same decimal and char temporaries carry the day and then the year; the char one is
         // reset before each pletras call because it is passed by ref and would otherwise carry
         // the previous text in.
         GXt_decimal1 = (decimal)(DateTimeUtil.Day( AV8Fecha));
         GXt_char2 = "";
         new pletras(context ).execute( ref  GXt_decimal1, ref  GXt_char2) ;
         AV11Dia = S111( GXt_char2);
         GXt_decimal1 = (decimal)(DateTimeUtil.Year( AV8Fecha));
         GXt_char2 = "";
         new pletras(context ).execute( ref  GXt_decimal1, ref  GXt_char2) ;
         AV12Anio = S111( GXt_char2);
         // Month returns 1 to 12, so subtracting 1 maps it onto indexes 0 to 11; a date in March
         // picks "marzo".
         AV9Texto = AV11Dia + " de " + AV10Meses[DateTimeUtil.Month( AV8Fecha)-1] + " de " + AV12Anio;
         cleanup();
      }

      protected string S111( string letras )
      {
         /* 'SOLONUMERO' Routine: the words of the whole number, without the cents */
         letras = StringUtil.Trim( StringUtil.Lower( letras));
         // Keeps only the text before the first " con ", so "veintiún con 00/100" becomes
         // "veintiún".
         if ( StringUtil.StringSearch( letras, " con ", 1) > 0 )
         {
            letras = StringUtil.Substring( letras, 1, StringUtil.StringSearch( letras, " con ", 1)-1);
         }
         // A trailing period is dropped and the rest is trimmed again.
         if ( StringUtil.StrCmp(StringUtil.Right( letras, 1), ".") == 0 )
         {
            letras = StringUtil.Trim( StringUtil.Substring( letras, 1, StringUtil.Len( letras)-1));
         }
         // "veintiún" ends in "ún" and becomes "veintiuno"; "treinta y un" and a bare "un" take an
         // added "o" and become "treinta y uno" and "uno".
         if ( StringUtil.StrCmp(StringUtil.Right( letras, 2), "ún") == 0 )
         {
            letras = StringUtil.Substring( letras, 1, StringUtil.Len( letras)-2) + "uno";
         }
         else if ( StringUtil.StrCmp(StringUtil.Right( letras, 3), " un") == 0 || StringUtil.StrCmp(letras, "un") == 0 )
         {
            letras = letras + "o";
         }
         return StringUtil.Trim( letras) ;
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
         // Twelve slots, indexed by month minus one in executePrivate.
         AV10Meses = new string[12] ;
         GXt_char2 = "";
         AV11Dia = "";
         AV12Anio = "";
         context.Gx_err = 0;
      }

      private DateTime AV8Fecha ;
      private string AV9Texto ;
      private decimal GXt_decimal1 ;
      private string GXt_char2 ;
      private string AV11Dia ;
      private string AV12Anio ;
      private string[] AV10Meses ;
      private string aP1_Texto ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
   }

}
