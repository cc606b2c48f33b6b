// Stand-in web server for running the application here (Debian's xsp4 crashes on this Mono):
// an HttpListener passes each request (method, path, query, headers, cookies, body) to System.Web's
// HttpRuntime in the application's domain, and sends back status, headers, cookies and body.
// Usage: mono WebHost.exe <application folder>; address and port come from the settings
// HostAddress and HostPort of the application's web.config (127.0.0.1 and 8080 by default).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Xml;

namespace WebHost
{
	/// <summary>
	/// Runs the application in its own ASP.NET domain through Host and serves it with an
	/// HttpListener, one thread-pool work item per request. Each request is read whole and handed
	/// to HttpRuntime as a Request, and it is answered only after EndOfRequest, with the whole body
	/// and its length. Unlike a web server, it streams nothing to the client, and an exception
	/// while serving answers 500.
	/// </summary>
	public class Program
	{
		static string Setting( string appDir, string key, string def )
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(appDir, "web.config"));
			XmlElement e = (XmlElement)doc.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
			// An environment variable with the same name as the setting wins over web.config, and
			// the default applies only when neither gives a value.
			string env = Environment.GetEnvironmentVariable(key);
			return !string.IsNullOrEmpty(env) ? env : ( e != null ? e.GetAttribute("value") : def );
		}

		public static int Main( string[] args )
		{
			string appDir = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
			string address = Setting(appDir, "HostAddress", "127.0.0.1");
			string port = Setting(appDir, "HostPort", "8080");
			Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", appDir);
			host.Start();
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://" + address + ":" + port + "/");
			listener.Start();
			Console.WriteLine("Serving " + appDir + " at http://" + address + ":" + port + "/");
			while ( true )
			{
				HttpListenerContext c = listener.GetContext();
				System.Threading.ThreadPool.QueueUserWorkItem(_ => Serve(host, c));
			}
		}

		static void Serve( Host host, HttpListenerContext c )
		{
			try
			{
				byte[] body;
				using ( MemoryStream ms = new MemoryStream() )
				{
					c.Request.InputStream.CopyTo(ms);
					body = ms.ToArray();
				}
				List<string> headers = new List<string>();
				foreach ( string k in c.Request.Headers.AllKeys )
					headers.Add(k + ": " + c.Request.Headers[k]);
				string[] outHeaders;
				int status;
				byte[] result = host.Process(c.Request.HttpMethod, c.Request.Url.AbsolutePath, c.Request.Url.Query.TrimStart('?'),
					c.Request.ProtocolVersion.ToString(), headers.ToArray(), body, c.Request.RemoteEndPoint == null ? "127.0.0.1" : c.Request.RemoteEndPoint.Address.ToString(), out status, out outHeaders);
				c.Response.StatusCode = status;
				foreach ( string h in outHeaders )
				{
					int i = h.IndexOf(':');
					string name = h.Substring(0, i), value = h.Substring(i + 1).Trim();
					// the body is sent whole with its own length
					if ( name.Equals("Content-Length", StringComparison.OrdinalIgnoreCase) ) continue;
					if ( name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase) ) c.Response.ContentType = value;
					else c.Response.Headers.Add(name, value);
				}
				c.Response.ContentLength64 = result.Length;
				c.Response.OutputStream.Write(result, 0, result.Length);
			}
			catch ( Exception e )
			{
				Console.Error.WriteLine(e);
				try { c.Response.StatusCode = 500; c.Response.Close(); }
				catch ( Exception ) { }
				return;
			}
			try { c.Response.Close(); }
			catch ( Exception ) { }
		}
	}

	// lives in the application's domain
	public class Host : MarshalByRefObject
	{
		public override object InitializeLifetimeService( ) { return null; }

		// creates the databases from the application's schema.sql when they are absent, and the temporary folder PublicTempStorage
		public void Start( )
		{
			string schema = Path.Combine(HttpRuntime.AppDomainAppPath, "schema.sql");
			if ( File.Exists(schema) ) GeneXus.Data.ADO.GxDataStore.CreateDatabases(schema, false);
			Directory.CreateDirectory(Path.Combine(HttpRuntime.AppDomainAppPath, "PublicTempStorage"));
		}

		public byte[] Process( string method, string path, string query, string protocol, string[] headers, byte[] body, string remote, out int status, out string[] outHeaders )
		{
			Request r = new Request(method, path, query, protocol, headers, body, remote);
			HttpRuntime.ProcessRequest(r);
			r.Done.WaitOne();
			status = r.Status;
			outHeaders = r.OutHeaders.ToArray();
			return r.Output.ToArray();
		}
	}

	class Request : SimpleWorkerRequest
	{
		string _method, _path, _query, _remote;
		byte[] _body;
		Dictionary<string, string> _headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public int Status = 200;
		public List<string> OutHeaders = new List<string>();
		public MemoryStream Output = new MemoryStream();
		public System.Threading.ManualResetEvent Done = new System.Threading.ManualResetEvent(false);

		public Request( string method, string path, string query, string protocol, string[] headers, byte[] body, string remote )
			: base(path.TrimStart('/'), query, null)
		{
			_method = method; _path = path; _query = query; _body = body; _remote = remote;
			foreach ( string h in headers )
			{
				int i = h.IndexOf(':');
				if ( i > 0 ) _headers[h.Substring(0, i).Trim()] = h.Substring(i + 1).Trim();
			}
		}

		public override string GetHttpVerbName( ) { return _method; }
		public override string GetUriPath( ) { return _path; }
		public override string GetQueryString( ) { return _query; }
		public override string GetRawUrl( ) { return string.IsNullOrEmpty(_query) ? _path : _path + "?" + _query; }
		// HTTP/1.0 to System.Web, so that a page flushed during the request is not sent in chunks:
		// the listener sends the whole body with its length to the client
		public override string GetHttpVersion( ) { return "HTTP/1.0"; }
		public override string GetRemoteAddress( ) { return _remote; }
		public override string GetLocalAddress( ) { return "127.0.0.1"; }
		public override byte[] GetPreloadedEntityBody( ) { return _body; }
		public override bool IsEntireEntityBodyIsPreloaded( ) { return true; }
		public override int GetPreloadedEntityBodyLength( ) { return _body.Length; }
		public override int GetTotalEntityBodyLength( ) { return _body.Length; }

		public override string GetKnownRequestHeader( int index )
		{
			string v;
			return _headers.TryGetValue(GetKnownRequestHeaderName(index), out v) ? v : null;
		}

		public override string GetUnknownRequestHeader( string name )
		{
			string v;
			return _headers.TryGetValue(name, out v) ? v : null;
		}

		public override string[][] GetUnknownRequestHeaders( )
		{
			List<string[]> list = new List<string[]>();
			foreach ( var kv in _headers )
				if ( GetKnownRequestHeaderIndex(kv.Key) < 0 ) list.Add(new[] { kv.Key, kv.Value });
			return list.ToArray();
		}

		public override void SendStatus( int statusCode, string statusDescription ) { Status = statusCode; }
		public override void SendKnownResponseHeader( int index, string value ) { OutHeaders.Add(GetKnownResponseHeaderName(index) + ": " + value); }
		public override void SendUnknownResponseHeader( string name, string value ) { OutHeaders.Add(name + ": " + value); }
		public override void SendResponseFromMemory( byte[] data, int length ) { Output.Write(data, 0, length); }

		public override void SendResponseFromFile( string filename, long offset, long length )
		{
			using ( FileStream f = File.OpenRead(filename) )
			{
				f.Seek(offset, SeekOrigin.Begin);
				byte[] buf = new byte[length < 0 ? f.Length - offset : length];
				int n = f.Read(buf, 0, buf.Length);
				Output.Write(buf, 0, n);
			}
		}

		/// <summary>
		/// Flushes are ignored: the output stays in Output until EndOfRequest sets Done, which
		/// Process waits on before it returns the body.
		/// </summary>
		public override void FlushResponse( bool finalFlush ) { }
		public override void EndOfRequest( ) { Done.Set(); }
	}
}
