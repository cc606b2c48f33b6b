using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Cryptography;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;

namespace GeneXus.Programs {
   public class aauthconexiondatos : GXProcedure {
      public static int Main( string[] args )
      {
         try
         {
             Config.ParseArgs(ref args);
            return new aauthconexiondatos().executeCmdLine(args);
         }
         catch (Exception e)
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            Console.WriteLine(e.ToString());
            return 1;
         }
      }
      public int executeCmdLine( string[] args )
      {
         string aP0_usuario;
         aP0_usuario = ((1>args.Length) ? "" : args[0]);

         string aP1_contrasena;
         aP1_contrasena = ((2>args.Length) ? "" : args[1]);

         execute(aP0_usuario, aP1_contrasena);
         return GX.GXRuntime.ExitCode;
      }

      public aauthconexiondatos( )
#if SHOW_GX
         : base(new DisplayReporter())
#else
         : base(new IgnoreReporter())
#endif
      {
         context = new GxContext();
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
         IsMain = true ;
         context.SetDefaultTheme("GenteagCarmine");
      }

      public aauthconexiondatos( IGxContext context )
      {
         this.context = context;
         IsMain = false ;
      }

      public void execute( string aP0_usuario ,
                           string aP1_contrasena )
      {
         this.AV8usuario = aP0_usuario;
         this.AV9contrasena = aP1_contrasena;
         initialize();
         executePrivate();
      }

      public void executeSubmit( string aP0_usuario ,
                                 string aP1_contrasena )
      {
         aauthconexiondatos objaauthconexiondatos;
         objaauthconexiondatos = new aauthconexiondatos();
         objaauthconexiondatos.AV8usuario = aP0_usuario;
         objaauthconexiondatos.AV9contrasena = aP1_contrasena;
         objaauthconexiondatos.context.SetSubmitInitialConfig(context);
         objaauthconexiondatos.initialize();
         ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objaauthconexiondatos);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((aauthconexiondatos)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            Console.WriteLine(e.ToString());
         }
      }

      void executePrivate( )
      {
         GXt_char1 = AV15ini;
         new getpathapplication(context).execute( out  GXt_char1) ;
         AV15ini = GXt_char1 + "\\auth_conexion.ini" ;
         if ( StringUtil.StringSearch( AV15ini, "bin", 1) > 0 )
         {
            AV15ini = "..\\auth_conexion.ini" ;
         }
         if ( context.FileExists( AV15ini) == 0 )
         {
            new vcreatxt(context ).execute( ref  AV15ini) ;
            AV12retN = 3 ;
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return  ;
            }
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9contrasena)) )
         {
            AV13clave = "contrasenia" ;
            new grabaconexionhab(context ).execute( "contrasenia",  AV10Hashing.dohash("SHA256", AV9contrasena),  out  AV12retN,  out  AV14errorMsg) ;
            AV13clave = StringUtil.StringReplace( AV13clave, "ni", "ñ") ;
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return  ;
            }
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8usuario)) )
         {
            AV13clave = "usuario" ;
            new grabaconexionhab(context ).execute( "usuario",  AV10Hashing.dohash("SHA256", AV8usuario),  out  AV12retN,  out  AV14errorMsg) ;
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return  ;
            }
         }
         cleanup();
      }

      protected void S111( )
      {
         /* 'RETORNAR EN PARM' Routine */
         returnInSub = false;
         if ( AV12retN == 3 )
         {
            context.StatusMessage( "No existe archivo auth_conexion.ini, se crea");
         }
         else
         {
            if ( AV12retN == 2 )
            {
               context.StatusMessage( "Error: No existe la clave "+StringUtil.Trim( AV13clave));
            }
            else
            {
               if ( AV12retN == 1 )
               {
                  context.StatusMessage( "Error: No existe archivo");
               }
               else
               {
                  if ( AV12retN == 0 )
                  {
                     context.StatusMessage( "Actualizacion Ok "+StringUtil.Trim( AV13clave));
                  }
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
         AV15ini = "";
         GXt_char1 = "";
         AV13clave = "";
         AV10Hashing = new GeneXus.Programs.genexuscryptography.SdtHashing(context);
         AV14errorMsg = "";
         context.Gx_err = 0;
      }

      private short AV12retN ;
      private string GXt_char1 ;
      private bool returnInSub ;
      private string AV8usuario ;
      private string AV9contrasena ;
      private string AV15ini ;
      private string AV13clave ;
      private string AV14errorMsg ;
      private GeneXus.Programs.genexuscryptography.SdtHashing AV10Hashing ;
   }

}
