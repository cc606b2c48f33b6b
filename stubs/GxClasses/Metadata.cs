// Stand-in for the GeneXus .NET runtime (GxClasses): ClassLoader (GeneXus.Metadata), which finds a
// generated class by name among the loaded assemblies, creates it and calls a method with ref arguments.
using System;
using System.Linq;
using System.Reflection;

namespace GeneXus.Metadata
{
	public class ClassLoader
	{
		public static Type FindType( string fullName )
		{
			foreach ( Assembly a in AppDomain.CurrentDomain.GetAssemblies() )
			{
				Type t = a.GetType(fullName, false, true);
				if ( t != null ) return t;
			}
			return null;
		}

		static Type FindType( string assemblyName, string fullName )
		{
			Type t = FindType(fullName);
			if ( t == null )
			{
				try { t = Assembly.Load(assemblyName).GetType(fullName, false, true); }
				catch ( System.IO.IOException ) { }
			}
			if ( t == null ) throw new TypeLoadException("Class not found: " + fullName);
			return t;
		}

		public static object GetInstance( string assemblyName, string fullName, object[] constructorArgs )
		{
			return Activator.CreateInstance(FindType(assemblyName, fullName), constructorArgs);
		}

		// args are handed back as the method leaves them (ref and out parameters)
		public static void Execute( string assemblyName, string nameSpace, string className, object[] constructorArgs, string methodName, object[] args )
		{
			Type t = FindType(assemblyName, nameSpace + "." + className);
			object obj = Activator.CreateInstance(t, constructorArgs);
			MethodInfo m = t.GetMethods().First(x => x.Name == methodName && x.GetParameters().Length == args.Length);
			m.Invoke(obj, args);
		}
	}
}

// namespaces that the generated files import and whose members none of them calls
namespace GeneXus { internal class Namespace { } }
namespace GeneXus.Search { internal class Namespace { } }
namespace GeneXus.Storage { internal class Namespace { } }
namespace GeneXus.XML { internal class Namespace { } }
namespace GeneXus.Reorg { internal class Namespace { } }
namespace GeneXus.Resources { internal class Namespace { } }
namespace GeneXus.Cache { internal class Namespace { } }
namespace GeneXus.Sessions { internal class Namespace { } }
namespace GeneXus.Services { internal class Namespace { } }
namespace GeneXus.Diagnostics { internal class Namespace { } }
namespace GeneXus.Data.Types { internal class Namespace { } }
namespace GeneXus.Security { internal class Namespace { } }
namespace GeneXus.Windows { internal class Namespace { } }
namespace GeneXus.Windows.Forms { internal class Namespace { } }
namespace GeneXus.XMLSerialize { internal class Namespace { } }
namespace GeneXus.Reports { internal class Namespace { } }
namespace GeneXus.Printer { internal class Namespace { } }
namespace GeneXus.Mime { internal class Namespace { } }
namespace GeneXus.Messages { internal class Namespace { } }
namespace GeneXus.Management { internal class Namespace { } }
namespace GeneXus.Images { internal class Namespace { } }
namespace GeneXus.Db { internal class Namespace { } }
namespace GeneXus.Razor { internal class Namespace { } }
namespace GeneXus.WebPanel { internal class Namespace { } }
namespace GeneXus.HttpHandlerFactory { internal class Namespace { } }
namespace GeneXus.Web.Services { internal class Namespace { } }
namespace GeneXus.Web.Security { internal class Namespace { } }
namespace GeneXus.WebControls.SilverParts { internal class Namespace { } }
namespace GeneXus.WebControls.DataViews { internal class Namespace { } }
namespace GeneXus.Cryptography { internal class Namespace { } }
namespace GeneXus.Http.Server { internal class Namespace { } }
namespace GeneXus.Http.Client { internal class Namespace { } }
namespace GeneXus.Web { internal class Namespace { } }
namespace GeneXus.WebControls { internal class Namespace { } }
namespace GxClasses.Domain { internal class Namespace { } }
namespace GxClasses.Web { internal class Namespace { } }
