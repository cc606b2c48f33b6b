/*
 * Fills placeholders in one text line. For each word in the Pal array it finds markers made of <<
 * and the word, an optional run of dashes, and >>, and replaces each with the trimmed entry of Val
 * at the same index. A marker with dashes keeps its full width, right-aligned when the matching id
 * entry is "D" and left-aligned otherwise. The changed line comes back through the first ref
 * parameter. execute runs the work inline; executeSubmit queues a new instance on the thread pool.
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
   public class psusticlaves : GXProcedure
   {
      public psusticlaves( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme( "GenteagCarmine") ;
      }

      public psusticlaves( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref string aP0_Linea ,
                            ref string[] aP1_Pal ,
                            ref string[] aP2_Val ,
                            ref string[] aP3_id )
      {
         this.AV8Linea = aP0_Linea;
         this.AV9Pal = aP1_Pal;
         this.AV10Val = aP2_Val;
         this.AV11id = aP3_id;
         initialize();
         executePrivate();
         aP0_Linea=this.AV8Linea;
         aP1_Pal=this.AV9Pal;
         aP2_Val=this.AV10Val;
         aP3_id=this.AV11id;
      }

      public void executeSubmit( ref string aP0_Linea ,
                                  ref string[] aP1_Pal ,
                                  ref string[] aP2_Val ,
                                  ref string[] aP3_id )
      {
         psusticlaves objpsusticlaves;
         objpsusticlaves = new psusticlaves();
         objpsusticlaves.AV8Linea = aP0_Linea;
         objpsusticlaves.AV9Pal = aP1_Pal;
         objpsusticlaves.AV10Val = aP2_Val;
         objpsusticlaves.AV11id = aP3_id;
         objpsusticlaves.context.SetSubmitInitialConfig(context);
         objpsusticlaves.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpsusticlaves);
         aP0_Linea=this.AV8Linea;
         aP1_Pal=this.AV9Pal;
         aP2_Val=this.AV10Val;
         aP3_id=this.AV11id;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((psusticlaves)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV12i = 1;
         // The word list ends at its first blank entry or at the end of the array; Val and id are
         // read at the same index, so each needs an entry for every word processed.
         while ( ( AV12i <= AV9Pal.Length ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV9Pal[AV12i-1])) )
         {
            AV13Clave = "<<" + StringUtil.Trim( AV9Pal[AV12i-1]);
            AV14Pos = StringUtil.StringSearch( AV8Linea, AV13Clave, 1);
            while ( AV14Pos > 0 )
            {
               // The closing >> is searched only after the key; if a marker has no closing >>, the
               // loop stops working on this word and moves to the next one.
               AV15Fin = StringUtil.StringSearch( AV8Linea, ">>", AV14Pos+StringUtil.Len( AV13Clave));
               if ( AV15Fin == 0 )
               {
                  if (true) break;
               }
               AV16Relleno = StringUtil.Substring( AV8Linea, AV14Pos+StringUtil.Len( AV13Clave), AV15Fin-AV14Pos-StringUtil.Len( AV13Clave));
               // Anything other than dashes between the key and >> means this is a longer key with
               // the same start, such as <<IMPORTE>> for the word IMP, so that occurrence is left
               // as it is and the search resumes at its >>.
               if ( StringUtil.Len( StringUtil.StringReplace( AV16Relleno, "-", "")) > 0 )
               {
                  AV14Pos = StringUtil.StringSearch( AV8Linea, AV13Clave, AV15Fin);
                  continue;
               }
               AV17Valor = StringUtil.Trim( AV10Val[AV12i-1]);
               // A marker with no dashes, as <<IMP>>, gets the value as it is, with no padding.
               if ( StringUtil.Len( AV16Relleno) > 0 )
               {
                  // The width spans the whole marker, both << and >> included: in "Total:
                  // <<IMP-->>!" the key starts at 8 and >> at 15, so the width is 15+2-8 = 9, and
                  // value 42 with id "D" becomes seven spaces followed by 42.
                  AV18Ancho = (short)(AV15Fin+2-AV14Pos);
                  if ( StringUtil.StrCmp(AV11id[AV12i-1], "D") == 0 )
                  {
                     AV17Valor = StringUtil.PadL( AV17Valor, AV18Ancho, " ");
                  }
                  else
                  {
                     AV17Valor = StringUtil.PadR( AV17Valor, AV18Ancho, " ");
                  }
               }
               // Positions are 1-based: the text before the key, then the value, then everything
               // after the closing >>.
               AV8Linea = StringUtil.Substring( AV8Linea, 1, AV14Pos-1) + AV17Valor + StringUtil.Substring( AV8Linea, AV15Fin+2, StringUtil.Len( AV8Linea));
               // The next search starts after the inserted value, so a value that itself contains
               // the key is not replaced again.
               AV14Pos = StringUtil.StringSearch( AV8Linea, AV13Clave, AV14Pos+StringUtil.Len( AV17Valor));
            }
            AV12i = (short)(AV12i+1);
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
         AV13Clave = "";
         AV16Relleno = "";
         AV17Valor = "";
         context.Gx_err = 0;
      }

      private string AV8Linea ;
      private string[] AV9Pal ;
      private string[] AV10Val ;
      private string[] AV11id ;
      private short AV12i ;
      private short AV18Ancho ;
      private int AV14Pos ;
      private int AV15Fin ;
      private string AV13Clave ;
      private string AV16Relleno ;
      private string AV17Valor ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
   }

}
