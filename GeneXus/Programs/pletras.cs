/*
 * Turns a decimal amount into Spanish words ending in a period, for example 1234567.89 becomes "un
 * millón doscientos treinta y cuatro mil quinientos sesenta y siete con 89/100.". executePrivate
 * fills four word tables and cuts the formatted amount into four three-digit groups. For each
 * nonzero group it puts the value in AV18tresillo and calls S111, which appends that group's words
 * to AV20letras; the caller then appends the scale word. The entries for 1 and 21 switch to
 * "un"/"veintiún" for the groups before "mil"/"millón" and switch back for the last group.
 */
using GeneXus.Utils;
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.XMLSerialize;
namespace GeneXus.Programs {
   public class pletras : GXProcedure
   {
      /// <summary>
      /// Creates its own context. IsMain makes cleanup close that context's connections.
      /// </summary>
      public pletras( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Shares the caller's context, so cleanup leaves its connections open.
      /// </summary>
      public pletras( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// aP0_Importe is passed back unchanged. aP1_letras comes back as the full sentence.
      /// </summary>
      public void execute( ref decimal aP0_Importe ,
                           ref string aP1_letras )
      {
         this.AV12Importe = aP0_Importe;
         this.AV20letras = aP1_letras;
         initialize();
         executePrivate();
         aP0_Importe=this.AV12Importe;
         aP1_letras=this.AV20letras;
      }

      public string executeUdp( ref decimal aP0_Importe )
      {
         execute(ref aP0_Importe, ref aP1_letras);
         return AV20letras ;
      }

      /// <summary>
      /// Works on a queued copy. The ref values come from this instance, so aP1_letras does not
      /// receive the background result.
      /// </summary>
      public void executeSubmit( ref decimal aP0_Importe ,
                                 ref string aP1_letras )
      {
         pletras objpletras;
         objpletras = new pletras();
         objpletras.AV12Importe = aP0_Importe;
         objpletras.AV20letras = aP1_letras;
         objpletras.context.SetSubmitInitialConfig(context);
         objpletras.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpletras);
         aP0_Importe=this.AV12Importe;
         aP1_letras=this.AV20letras;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
             ((pletras)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
             GXUtil.SaveToEventLog("PlanCapacitacion", e);
             throw;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         AV8Centenas[0] = "";
         AV8Centenas[1] = "";
         AV8Centenas[2] = "";
         AV8Centenas[3] = "";
         AV8Centenas[4] = "";
         AV8Centenas[5] = "";
         AV8Centenas[6] = "";
         AV8Centenas[7] = "";
         AV8Centenas[8] = "";
         AV9DecenasA[0] = "";
         AV9DecenasA[1] = "";
         AV9DecenasA[2] = "";
         AV9DecenasA[3] = "";
         AV9DecenasA[4] = "";
         AV9DecenasA[5] = "";
         AV9DecenasA[6] = "";
         AV9DecenasA[7] = "";
         AV9DecenasA[8] = "";
         AV9DecenasA[9] = "";
         AV9DecenasA[10] = "";
         AV9DecenasA[11] = "";
         AV9DecenasA[12] = "";
         AV9DecenasA[13] = "";
         AV9DecenasA[14] = "";
         AV9DecenasA[15] = "";
         AV9DecenasA[16] = "";
         AV9DecenasA[17] = "";
         AV9DecenasA[18] = "";
         AV9DecenasA[19] = "";
         AV10DecenasB[0] = "";
         AV10DecenasB[1] = "";
         AV10DecenasB[2] = "";
         AV10DecenasB[3] = "";
         AV10DecenasB[4] = "";
         AV10DecenasB[5] = "";
         AV10DecenasB[6] = "";
         AV11Unidades[0] = "";
         AV11Unidades[1] = "";
         AV11Unidades[2] = "";
         AV11Unidades[3] = "";
         AV11Unidades[4] = "";
         AV11Unidades[5] = "";
         AV11Unidades[6] = "";
         AV11Unidades[7] = "";
         AV11Unidades[8] = "";
         AV20letras = "";
         // Every table is zero-based, and callers subtract 1 from the digit: hundreds digit 3 maps
         // to Centenas[2].
         AV8Centenas[0] = "ciento ";
         AV8Centenas[1] = "doscientos ";
         AV8Centenas[2] = "trescientos ";
         AV8Centenas[3] = "cuatrocientos ";
         AV8Centenas[4] = "quinientos ";
         AV8Centenas[5] = "seiscientos ";
         AV8Centenas[6] = "setecientos ";
         AV8Centenas[7] = "ochocientos ";
         AV8Centenas[8] = "novecientos ";
         // Covers 10 to 29, indexed by value minus 10, because these numbers are written as single
         // words.
         AV9DecenasA[0] = "diez ";
         AV9DecenasA[1] = "once ";
         AV9DecenasA[2] = "doce ";
         AV9DecenasA[3] = "trece ";
         AV9DecenasA[4] = "catorce ";
         AV9DecenasA[5] = "quince ";
         AV9DecenasA[6] = "dieciséis ";
         AV9DecenasA[7] = "diecisiete ";
         AV9DecenasA[8] = "dieciocho ";
         AV9DecenasA[9] = "diecinueve ";
         AV9DecenasA[10] = "veinte ";
         AV9DecenasA[11] = "veintiuno ";
         AV9DecenasA[12] = "veintidós ";
         AV9DecenasA[13] = "veintitrés ";
         AV9DecenasA[14] = "veinticuatro ";
         AV9DecenasA[15] = "veinticinco ";
         AV9DecenasA[16] = "veintiséis ";
         AV9DecenasA[17] = "veintisiete ";
         AV9DecenasA[18] = "veintiocho ";
         AV9DecenasA[19] = "veintinueve ";
         // Covers tens 30 to 90, indexed by tens digit minus 3.
         AV10DecenasB[0] = "treinta ";
         AV10DecenasB[1] = "cuarenta ";
         AV10DecenasB[2] = "cincuenta ";
         AV10DecenasB[3] = "sesenta ";
         AV10DecenasB[4] = "setenta ";
         AV10DecenasB[5] = "ochenta ";
         AV10DecenasB[6] = "noventa ";
         AV11Unidades[0] = "uno ";
         AV11Unidades[1] = "dos ";
         AV11Unidades[2] = "tres ";
         AV11Unidades[3] = "cuatro ";
         AV11Unidades[4] = "cinco ";
         AV11Unidades[5] = "seis ";
         AV11Unidades[6] = "siete ";
         AV11Unidades[7] = "ocho ";
         AV11Unidades[8] = "nueve ";
         // Str(AV12Importe, 15, 2) gives 15 right-aligned characters: integer positions 1-12, the
         // point at 13, cents at 14-15. For 1234567.89 the slices 1-3, 4-6, 7-9 and 10-12 give 0,
         // 1, 234 and 567, and slice 14-15 gives 89.
         AV13ImpMilMill = (short)(NumberUtil.Val( StringUtil.Substring( StringUtil.Str( AV12Importe, 15, 2), 1, 3), "."));
         AV14ImpMillon = (short)(NumberUtil.Val( StringUtil.Substring( StringUtil.Str( AV12Importe, 15, 2), 4, 3), "."));
         AV15ImpMiles = (short)(NumberUtil.Val( StringUtil.Substring( StringUtil.Str( AV12Importe, 15, 2), 7, 3), "."));
         AV16ImpUnidad = (short)(NumberUtil.Val( StringUtil.Substring( StringUtil.Str( AV12Importe, 15, 2), 10, 3), "."));
         AV17ImpCente = (short)(NumberUtil.Val( StringUtil.Substring( StringUtil.Str( AV12Importe, 15, 2), 14, 2), "."));
         // Short forms are used in front of "mil" and "millón": 21 million reads "veintiún
         // millones".
         AV9DecenasA[11] = "veintiún ";
         AV11Unidades[0] = "un ";
         if ( AV13ImpMilMill > 0 )
         {
            // A group equal to 1 writes only "mil", so 1000000000 gives "mil millones" rather than
            // "un mil".
            if ( AV13ImpMilMill > 1 )
            {
               AV18tresillo = AV13ImpMilMill;
               S111( ) ;
               if (returnInSub)
               {
                  cleanup();
                  return;
               }
            }
            AV20letras += "mil ";
         }
         if ( AV14ImpMillon > 0 )
         {
            AV18tresillo = AV14ImpMillon;
            S111( ) ;
            if (returnInSub)
            {
               cleanup();
               return;
            }
         }
         // The singular form is used only for exactly one million with no thousand-millions group.
         // Any other nonzero combination takes "millones", so 1000000000 gives "mil millones".
         if ( AV14ImpMillon == 1 && AV13ImpMilMill == 0 )
         {
            AV20letras += "millón ";
         }
         else
         {
            if ( ( AV14ImpMillon > 0 ) || ( AV13ImpMilMill > 0 ) )
            {
               AV20letras += "millones ";
            }
         }
         // As with the first group, 1000 reads "mil" and 2000 reads "dos mil".
         if ( AV15ImpMiles > 0 )
         {
            if ( AV15ImpMiles > 1 )
            {
               AV18tresillo = AV15ImpMiles;
               S111( ) ;
               if (returnInSub)
               {
                  cleanup();
                  return;
               }
            }
            AV20letras += "mil ";
         }
         // The long forms are restored before the last group, so 21 ends as "veintiuno" and 1 as
         // "uno".
         AV9DecenasA[11] = "veintiuno ";
         AV11Unidades[0] = "uno ";
         if ( AV16ImpUnidad > 0 )
         {
            AV18tresillo = AV16ImpUnidad;
            S111( ) ;
            if (returnInSub)
            {
               cleanup();
               return;
            }
         }
         // An empty text means the integer part is zero, so 0.50 becomes "cero con 50/100.".
         if ( StringUtil.StrCmp(StringUtil.RTrim( AV20letras), "") == 0 )
         {
            AV20letras += "cero";
         }
         if ( AV17ImpCente > 0 )
         {
            // Cents stay as digits, formatted to two positions by Str.
            AV20letras += "con "+StringUtil.Str( (decimal)(AV17ImpCente), 2, 0)+"/100";
         }
         // Trim drops the trailing space that every table word carries.
         AV20letras = StringUtil.Trim( AV20letras) + ".";
         cleanup();
      }

      /// <summary>
      /// Appends the words for AV18tresillo (1 to 999) to AV20letras, using the tables as
      /// executePrivate last set them. The digits come from the three-character Str(AV18tresillo,
      /// 3, 0): 234 becomes "doscientos treinta y cuatro ".
      /// </summary>
      protected void S111( )
      {
         /* 'ESCRIBE_TRESILLO' Routine */
         returnInSub = false;
         // Exactly 100 reads "cien". Values from 101 to 199 take "ciento " from Centenas[0] in the
         // next branch.
         if ( AV18tresillo == 100 )
         {
            AV20letras += "cien ";
         }
         if ( AV18tresillo > 100 )
         {
            // The hundreds digit picks the word: for 234 the digit 2 gives Centenas[1] "doscientos
            // ".
            AV19indice = (short)(NumberUtil.Val( StringUtil.Substring( StringUtil.Str( (decimal)(AV18tresillo), 3, 0), 1, 1), "."));
            AV20letras += AV8Centenas[AV19indice-1];
         }
         if ( AV18tresillo != 100 )
         {
            // When the last two digits fall in 10 to 29, a single DecenasA word covers them and
            // the units step is skipped. For 21: 21-9=12, then index 11 gives "veintiuno ".
            if ( (Convert.ToDecimal(10)<=NumberUtil.Val( StringUtil.Substring( StringUtil.Str( (decimal)(AV18tresillo), 3, 0), 2, 2), ".")) && (Convert.ToDecimal(29)>=NumberUtil.Val( StringUtil.Substring( StringUtil.Str( (decimal)(AV18tresillo), 3, 0), 2, 2), ".")) )
            {
               AV19indice = (short)(NumberUtil.Val( StringUtil.Substring( StringUtil.Str( (decimal)(AV18tresillo), 3, 0), 2, 2), ".")-9);
               AV20letras += AV9DecenasA[AV19indice-1];
            }
            else
            {
               if ( Convert.ToDecimal(30)<=NumberUtil.Val( StringUtil.Substring( StringUtil.Str( (decimal)(AV18tresillo), 3, 0), 2, 2), "."))
               {
                  // The tens digit minus 2, less 1 for the zero-based table: for 34, 3-2=1 gives
                  // DecenasB[0] "treinta ".
                  AV19indice = (short)(NumberUtil.Val( StringUtil.Substring( StringUtil.Str( (decimal)(AV18tresillo), 3, 0), 2, 1), ".")-2);
                  AV20letras += AV10DecenasB[AV19indice-1];
               }
               // "y" joins tens and units only when both are nonzero: 234 gives "treinta y
               // cuatro", while 205 gives "doscientos cinco".
               if ( NumberUtil.Val( StringUtil.Substring( StringUtil.Str( (decimal)(AV18tresillo), 3, 0), 3, 1), ".")>Convert.ToDecimal(0) && NumberUtil.Val( StringUtil.Substring( StringUtil.Str( (decimal)(AV18tresillo), 3, 0), 2, 1), ".")!=Convert.ToDecimal(0) )
               {
                  AV20letras += "y ";
               }
               if ( NumberUtil.Val( StringUtil.Substring( StringUtil.Str( (decimal)(AV18tresillo), 3, 0), 3, 1), ".")>Convert.ToDecimal(0) )
               {
                  // The units digit selects from Unidades, so 1 gives "un " or "uno " depending on
                  // the current group.
                  AV19indice = (short)(NumberUtil.Val( StringUtil.Substring( StringUtil.Str( (decimal)(AV18tresillo), 3, 0), 3, 1), "."));
                  AV20letras += AV11Unidades[AV19indice-1];
               }
            }
         }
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
         // Allocates the tables that executePrivate fills: 9 hundreds, 20 words for 10 to 29, 7
         // tens and 9 units.
         AV8Centenas = new string [9] ;
         GX_I = 1;
         while ( GX_I <= 9 )
         {
            AV8Centenas[GX_I-1] = "";
            GX_I = (int)(GX_I+1);
         }
         AV9DecenasA = new string [20] ;
         GX_I = 1;
         while ( GX_I <= 20 )
         {
            AV9DecenasA[GX_I-1] = "";
            GX_I = (int)(GX_I+1);
         }
         AV10DecenasB = new string [7] ;
         GX_I = 1;
         while ( GX_I <= 7 )
         {
            AV10DecenasB[GX_I-1] = "";
            GX_I = (int)(GX_I+1);
         }
         AV11Unidades = new string [9] ;
         GX_I = 1;
         while ( GX_I <= 9 )
         {
            AV11Unidades[GX_I-1] = "";
            GX_I = (int)(GX_I+1);
         }
         context.Gx_err = 0;
      }

      /// <summary>
      /// Values of the thousand-millions, millions, thousands and units groups, plus the cents.
      /// </summary>
      private short AV13ImpMilMill ;
      private short AV14ImpMillon ;
      private short AV15ImpMiles ;
      private short AV16ImpUnidad ;
      private short AV17ImpCente ;
      /// <summary>
      /// S111 reads its input group from this field. The field is set before each call.
      /// </summary>
      private short AV18tresillo ;
      private short AV19indice ;
      private int GX_I ;
      private decimal AV12Importe ;
      private string AV20letras ;
      private string[] AV8Centenas ;
      private string[] AV9DecenasA ;
      private string[] AV10DecenasB ;
      private string[] AV11Unidades ;
      private bool returnInSub ;
      /// <summary>
      /// These fields receive the ref and out arguments of executeUdp.
      /// </summary>
      private decimal aP0_Importe ;
      private string aP1_letras ;
   }

}
