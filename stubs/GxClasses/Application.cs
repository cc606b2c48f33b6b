// Stand-in for the GeneXus .NET runtime (GxClasses): the execution context (GeneXus.Application)
// that every generated object receives: session, cookies, messages, files, theme and data stores.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Application
{
	public partial interface IGxContext
	{
		short Gx_err { get; set; }
		msglist GX_msglist { get; set; }
		LocalUtil localUtil { get; }
		HttpContext HttpContext { get; set; }
		GxFileIO FileIOInstance { get; }
		IGxSession GetSession( );
		string GetMessage( string id, string def );
		string GetMessage( string id, object[] args );
		string GetCookie( string name );
		short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure );
		int GetHttpSecure( );
		string GetPhysicalPath( );
		int FileExists( string name );
		void SetDefaultTheme( string theme );
		string GetTheme( );
		void SetSubmitInitialConfig( IGxContext from );
		void CloseConnections( );
		void CommitDataStores( );
		void RollbackDataStores( );
		void CommitDataStores( string callerName );
		void RollbackDataStores( string callerName );
		void CommitDataStores( string callerName, GeneXus.Data.NTier.IDataStoreProvider provider );
		GeneXus.Data.IGxDataStore GetDataStore( string name );
		List<GeneXus.Data.IGxDataStore> DataStores { get; }
	}

	public partial class GxContext : IGxContext
	{
		short _err;
		msglist _msglist = new msglist();
		LocalUtil _localUtil = new LocalUtil();
		HttpContext _httpContext;
		IGxSession _session;
		GxFileIO _fileIO;
		string _theme = "";
		Dictionary<string, string> _cookies = new Dictionary<string, string>();

		public GxContext( )
		{
			_httpContext = HttpContext.Current;
		}

		public short Gx_err { get { return _err; } set { _err = value; } }
		public msglist GX_msglist { get { return _msglist; } set { _msglist = value; } }
		public LocalUtil localUtil { get { return _localUtil; } }
		public HttpContext HttpContext { get { return _httpContext; } set { _httpContext = value; _session = null; } }

		public GxFileIO FileIOInstance
		{
			get { return _fileIO ?? ( _fileIO = new GxFileIO(this) ); }
		}

		// the web session when a request is served; a session of the context's own otherwise
		public IGxSession GetSession( )
		{
			if ( _session == null )
			{
				if ( _httpContext != null && _httpContext.Session != null )
					_session = new GxWebSession(_httpContext.Session);
				else
					_session = new GxWebSession(null);
			}
			return _session;
		}

		public string GetMessage( string id, string def )
		{
			string text;
			return GxMessages.Texts.TryGetValue(id, out text) ? text : ( string.IsNullOrEmpty(def) ? id : def );
		}

		public string GetMessage( string id, object[] args )
		{
			return StringUtil.Format(GetMessage(id, ""), args);
		}

		public string GetCookie( string name )
		{
			if ( _httpContext != null )
			{
				HttpCookie c = _httpContext.Request.Cookies[name];
				return c == null ? "" : HttpUtility.UrlDecode(c.Value);
			}
			string v;
			return _cookies.TryGetValue(name, out v) ? v : "";
		}

		public short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure )
		{
			if ( _httpContext != null )
			{
				HttpCookie c = new HttpCookie(name, HttpUtility.UrlEncode(value));
				if ( !string.IsNullOrEmpty(path) ) c.Path = path;
				if ( expires > DateTime.MinValue ) c.Expires = expires;
				if ( !string.IsNullOrEmpty(domain) ) c.Domain = domain;
				c.Secure = secure != 0;
				c.HttpOnly = true;
				_httpContext.Response.Cookies.Set(c);
			}
			_cookies[name] = value;
			return 0;
		}

		public int GetHttpSecure( )
		{
			return _httpContext != null && _httpContext.Request.IsSecureConnection ? 1 : 0;
		}

		// the application's folder, ending with the directory separator
		public string GetPhysicalPath( )
		{
			string p = ( _httpContext != null ? _httpContext.Request.PhysicalApplicationPath : null ) ?? AppDomain.CurrentDomain.BaseDirectory;
			return p.EndsWith(Path.DirectorySeparatorChar.ToString()) ? p : p + Path.DirectorySeparatorChar;
		}

		// 1 when the file exists (a relative name is taken from the application's folder)
		public int FileExists( string name )
		{
			return File.Exists(GxFile.ToLocalPath(GetPhysicalPath(), name)) ? 1 : 0;
		}

		public void SetDefaultTheme( string theme ) { _theme = theme; }
		public string GetTheme( ) { return _theme; }

		public void SetSubmitInitialConfig( IGxContext from )
		{
			GxContext c = from as GxContext;
			if ( c != null )
			{
				_httpContext = null;
				_session = c.GetSession();
				_theme = c._theme;
			}
		}
	}

	public class GxWebSession : IGxSession
	{
		System.Web.SessionState.HttpSessionState _web;
		Dictionary<string, string> _values = new Dictionary<string, string>();

		public GxWebSession( System.Web.SessionState.HttpSessionState web ) { _web = web; }

		public string Get( string key )
		{
			if ( _web != null ) return ( _web[key] as string ) ?? "";
			string v;
			lock ( _values ) return _values.TryGetValue(key, out v) ? v : "";
		}

		public void Set( string key, string value )
		{
			if ( _web != null ) _web[key] = value;
			else lock ( _values ) _values[key] = value;
		}

		public void Remove( string key )
		{
			if ( _web != null ) _web.Remove(key);
			else lock ( _values ) _values.Remove(key);
		}

		public void Destroy( )
		{
			if ( _web != null ) _web.Clear();
			else lock ( _values ) _values.Clear();
		}
	}
}

namespace GeneXus.Http
{
	public interface IGxSession
	{
		string Get( string key );
		void Set( string key, string value );
		void Remove( string key );
		void Destroy( );
	}
}
