// Stand-in for the GeneXus .NET runtime (GxClasses): the REST services of the program. GxRestService
// is the base of the generated <object>_services classes (WCF contracts); GxGenericCollectionItem is
// the base of the SDTs' REST interfaces. GxRestHandler serves POST (or GET) /rest/<Operation> by calling
// the contract's operation itself: the wrapped JSON body gives the in parameters, the answer is a JSON
// object with the out parameters (and <Operation>Result), as WCF's wrapped JSON body style has them.
// Mono 6.8's WCF does not serve these contracts: its .svc handler and WebServiceHostFactory throw
// NotImplementedException, and a ServiceHost with webHttpBinding fails on a class contract with WebInvoke.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Metadata;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GeneXus.Utils
{
	public class GxRestService : IRequiresSessionState
	{
		protected IGxContext context;
		protected bool RunAsMain = true;

		// the error of the last operation, "" when it ended well
		public string ErrorMessage { get; private set; } = "";

		public GxRestService( )
		{
			context = new GxContext();
		}

		// the answer is not to be cached; true when the operation may run
		protected bool ProcessHeaders( string queryId )
		{
			HttpContext c = context.HttpContext;
			if ( c != null ) c.Response.AppendHeader("Cache-Control", "no-store");
			return true;
		}

		protected void WebException( Exception e )
		{
			ErrorMessage = e.Message;
			GXUtil.SaveToEventLog("PlanCapacitacion", e);
			if ( context.HttpContext != null ) context.HttpContext.Response.StatusCode = 500;
		}

		protected void Cleanup( )
		{
			context.CloseConnections();
		}
	}

	// REST form of an SDT: the DataMember properties read and write the wrapped SDT
	public class GxGenericCollectionItem<T> where T : GxUserType, new()
	{
		T _sdt;

		public GxGenericCollectionItem( ) { _sdt = new T(); }
		public GxGenericCollectionItem( T sdt ) { _sdt = sdt ?? new T(); }

		[JsonIgnore]
		public T Sdt { get { return _sdt; } set { _sdt = value; } }
	}
}

namespace GeneXus.Http
{
	using GeneXus.Utils;

	public class GxRestHandler : IHttpHandler, IRequiresSessionState
	{
		public bool IsReusable { get { return false; } }

		static bool _binLoaded;

		static Type ServiceType( string operation )
		{
			if ( !_binLoaded )
			{
				_binLoaded = true;
				string bin = HttpRuntime.AppDomainAppPath == null ? null : HttpRuntime.BinDirectory;
				if ( bin != null && Directory.Exists(bin) )
					foreach ( string dll in Directory.GetFiles(bin, "*.dll") )
					{
						try { Assembly.Load(AssemblyName.GetAssemblyName(dll)); }
						catch ( BadImageFormatException ) { }
						catch ( FileLoadException ) { }
					}
			}
			Type t = ClassLoader.FindType("GeneXus.Programs." + operation.ToLowerInvariant() + "_services");
			return t != null && typeof(GxRestService).IsAssignableFrom(t) ? t : null;
		}

		// the contract's method whose operation name and HTTP method match
		public static MethodInfo Operation( Type service, string operation, string httpMethod )
		{
			foreach ( MethodInfo m in service.GetMethods(BindingFlags.Public | BindingFlags.Instance) )
			{
				OperationContractAttribute op = m.GetCustomAttribute<OperationContractAttribute>();
				if ( op == null || !string.Equals(op.Name ?? m.Name, operation, StringComparison.OrdinalIgnoreCase) ) continue;
				WebInvokeAttribute invoke = m.GetCustomAttribute<WebInvokeAttribute>();
				string verb = invoke != null ? ( invoke.Method ?? "POST" ) : ( m.GetCustomAttribute<WebGetAttribute>() != null ? "GET" : "" );
				if ( string.Equals(verb, httpMethod, StringComparison.OrdinalIgnoreCase) ) return m;
			}
			return null;
		}

		// calls the operation with the in parameters of the wrapped JSON body; the answer wraps the out ones
		public static JObject Invoke( GxRestService service, MethodInfo m, string body )
		{
			JObject input = string.IsNullOrWhiteSpace(body) ? new JObject() : JObject.Parse(body);
			ParameterInfo[] ps = m.GetParameters();
			object[] args = new object[ps.Length];
			for ( int i = 0; i < ps.Length; i++ )
			{
				Type t = ps[i].ParameterType.IsByRef ? ps[i].ParameterType.GetElementType() : ps[i].ParameterType;
				JToken v = input.Properties().Where(p => string.Equals(p.Name, ps[i].Name, StringComparison.OrdinalIgnoreCase)).Select(p => p.Value).FirstOrDefault();
				args[i] = v != null ? v.ToObject(t) : ( t.IsValueType ? Activator.CreateInstance(t) : null );
			}
			object result = m.Invoke(service, args);
			JObject output = new JObject();
			if ( m.ReturnType != typeof(void) )
				output[m.GetCustomAttribute<OperationContractAttribute>().Name + "Result"] = result == null ? JValue.CreateNull() : JToken.FromObject(result);
			for ( int i = 0; i < ps.Length; i++ )
				if ( ps[i].ParameterType.IsByRef )
					output[ps[i].Name] = args[i] == null ? JValue.CreateNull() : JToken.FromObject(args[i]);
			return output;
		}

		public void ProcessRequest( HttpContext httpContext )
		{
			HttpRequest req = httpContext.Request;
			HttpResponse res = httpContext.Response;
			string operation = req.Path.TrimEnd('/');
			operation = operation.Substring(operation.LastIndexOf('/') + 1);
			Type t = ServiceType(operation);
			MethodInfo m = t == null ? null : Operation(t, operation, req.HttpMethod);
			if ( m == null )
			{
				res.StatusCode = t == null ? 404 : 405;
				return;
			}
			string body;
			using ( StreamReader r = new StreamReader(req.InputStream, req.ContentEncoding) )
				body = r.ReadToEnd();
			GxRestService service = (GxRestService)Activator.CreateInstance(t);
			JObject answer;
			try
			{
				answer = Invoke(service, m, body);
			}
			catch ( JsonException e )
			{
				res.StatusCode = 400;
				answer = new JObject { ["error"] = new JObject { ["code"] = "400", ["message"] = e.Message } };
			}
			if ( service.ErrorMessage.Length > 0 )
			{
				res.StatusCode = 500;
				answer = new JObject { ["error"] = new JObject { ["code"] = "500", ["message"] = service.ErrorMessage } };
			}
			res.ContentType = "application/json";
			res.Write(answer.ToString(Formatting.None));
		}
	}
}
