// Stand-in for the GeneXus .NET runtime (GxClasses): the base of web objects (GXHttpHandler,
// GXWebProcedure, GXDataArea in GeneXus.Http) and the handler factory that maps /name.aspx to the
// class GeneXus.Programs.name (or GeneXus.Programs.plancapacitacion.name); an unknown name answers 404.
using System;
using System.IO;
using System.Reflection;
using System.Web;
using GeneXus.Application;
using GeneXus.Metadata;

namespace GeneXus.Http
{
	public abstract partial class GXHttpHandler : GXBaseObject, IHttpHandler
	{
		public bool IsReusable { get { return false; } }

		public virtual void webExecute( ) { }

		public virtual void ProcessRequest( HttpContext httpContext )
		{
			if ( context.HttpContext == null ) context.HttpContext = httpContext;
			if ( context is GxContext ) ( (GxContext)context ).Handler = this;
			webExecute();
		}
	}

	public partial class GXWebProcedure : GXHttpHandler
	{
	}

	public partial class GXDataArea : GXHttpHandler
	{
	}
}

namespace GeneXus.HttpHandlerFactory
{
	public class HandlerFactory : IHttpHandlerFactory
	{
		static bool _binLoaded;

		// the program's assemblies in bin/ are loaded so that their classes can be found by name
		static void LoadBin( )
		{
			if ( _binLoaded ) return;
			_binLoaded = true;
			string bin = HttpRuntime.BinDirectory;
			if ( bin == null || !Directory.Exists(bin) ) return;
			foreach ( string dll in Directory.GetFiles(bin, "*.dll") )
			{
				try { Assembly.Load(AssemblyName.GetAssemblyName(dll)); }
				catch ( BadImageFormatException ) { }
				catch ( FileLoadException ) { }
			}
		}

		public static Type FindHandler( string name )
		{
			LoadBin();
			Type t = ClassLoader.FindType("GeneXus.Programs." + name) ?? ClassLoader.FindType("GeneXus.Programs.plancapacitacion." + name);
			return t != null && typeof(IHttpHandler).IsAssignableFrom(t) ? t : null;
		}

		public IHttpHandler GetHandler( HttpContext httpContext, string requestType, string url, string pathTranslated )
		{
			string name = Path.GetFileNameWithoutExtension(httpContext.Request.FilePath ?? url).ToLowerInvariant();
			Type t = FindHandler(name);
			if ( t == null ) throw new HttpException(404, "Not found: " + name);
			return (IHttpHandler)Activator.CreateInstance(t);
		}

		public void ReleaseHandler( IHttpHandler handler ) { }
	}
}
