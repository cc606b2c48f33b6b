// Stand-in for the GeneXus .NET runtime (GxClasses): the web members of the execution context
// (GxContext): the page output, the request (method, query, posted values), redirects and pop-ups
// (wjLoc), cookies-free ajax answers (httpAjaxContext) and image paths. The page works without the
// GeneXus client scripts: a pop-up or a redirect is answered as a plain HTTP redirect.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using GeneXus.Data;
using GeneXus.Utils;

namespace GeneXus.Application
{
	public partial interface IGxContext
	{
		int handle { get; }
		HttpAjaxContext httpAjaxContext { get; }
		string wjLoc { get; set; }
		int wjLocDisableFrm { get; set; }
		short nUserReturn { get; set; }
		short wbHandled { get; set; }
		short wbGlbDoneStart { get; set; }
		GxHttpResponse GX_webresponse { get; }
		void WriteHtmlText( string text );
		void WriteHtmlTextNl( string text );
		string GetRequestMethod( );
		string GetRequestQueryString( );
		bool isAjaxRequest( );
		bool isSpaRequest( );
		bool ExposeMetadata( );
		bool IsLocalStorageSupported( );
		void PushCurrentUrl( );
		bool WillRedirect( );
		void Redirect( string url );
		void DispatchAjaxCommands( );
		string getJSONResponse( );
		void PopUp( string url, Object[] returnParms );
		string GetImagePath( string id, string name, string theme );
		string GetImageSrcSet( string path );
		string PathToRelativeUrl( string path );
		string convertURL( string url );
		void DoAjaxRefresh( );
		void DoAjaxRefreshForm( );
		void DoAjaxLoad( int gridId, object row );
		void setWebReturnParms( Object[] parms );
		void setWebReturnParmsMetadata( Object[] parms );
		void CommitDataStores( string callerName, GeneXus.Data.NTier.IDataStoreProvider provider );
		void RollbackDataStores( string callerName, GeneXus.Data.NTier.IDataStoreProvider provider );
	}

	public partial class GxContext
	{
		int _handle;
		HttpAjaxContext _ajax;
		TextWriter _out;

		// a context for another object of the same request (the master page of a data area)
		public GxContext( int handle, List<IGxDataStore> dataStores, HttpContext httpContext )
		{
			_handle = handle;
			_dataStores = dataStores ?? new List<IGxDataStore>();
			_httpContext = httpContext;
		}

		public int handle { get { return _handle; } }
		public HttpAjaxContext httpAjaxContext { get { return _ajax ?? ( _ajax = new HttpAjaxContext(this) ); } }
		public string wjLoc { get; set; } = "";
		public int wjLocDisableFrm { get; set; }
		public short nUserReturn { get; set; }
		public short wbHandled { get; set; }
		public short wbGlbDoneStart { get; set; }
		public GxHttpResponse GX_webresponse { get { return new GxHttpResponse(_httpContext); } }

		// the page is written to the response (or to a writer of the context's own when no request is served)
		public TextWriter OutputWriter
		{
			get
			{
				if ( _out == null ) _out = _httpContext != null ? _httpContext.Response.Output : new StringWriter();
				return _out;
			}
			set { _out = value; }
		}

		public void WriteHtmlText( string text ) { OutputWriter.Write(text); }
		public void WriteHtmlTextNl( string text ) { OutputWriter.WriteLine(text); }

		public string GetRequestMethod( ) { return _httpContext != null ? _httpContext.Request.HttpMethod : "GET"; }

		public string GetRequestQueryString( )
		{
			if ( _httpContext == null ) return "";
			string q = _httpContext.Request.Url.Query;
			return q.StartsWith("?") ? q.Substring(1) : q;
		}

		// posted form value (empty when absent)
		public string cgiGet( string name )
		{
			if ( _httpContext == null ) return "";
			return _httpContext.Request.Form[name] ?? "";
		}

		public bool isAjaxRequest( ) { return false; }
		public bool isSpaRequest( ) { return false; }
		public bool ExposeMetadata( ) { return false; }
		public bool IsLocalStorageSupported( ) { return true; }
		public void PushCurrentUrl( ) { }
		public bool WillRedirect( ) { return !string.IsNullOrEmpty(wjLoc); }

		public void Redirect( string url )
		{
			if ( _httpContext != null ) _httpContext.Response.Redirect(url, false);
			wjLoc = url;
		}

		public void DispatchAjaxCommands( ) { }
		public string getJSONResponse( ) { return ""; }

		// without client scripts a pop-up opens in the same window
		public void PopUp( string url, Object[] returnParms ) { wjLoc = url; }

		// images ship in the application's Resources/<theme>/ folder, named by their id
		public string GetImagePath( string id, string name, string theme )
		{
			return "Resources/" + ( string.IsNullOrEmpty(theme) ? "" : theme + "/" ) + ( string.IsNullOrEmpty(name) ? id : name ) + ".png";
		}

		public string GetImageSrcSet( string path ) { return ""; }
		public string PathToRelativeUrl( string path ) { return path; }
		public string convertURL( string url ) { return url; }
		public void DoAjaxRefresh( ) { }
		public void DoAjaxRefreshForm( ) { }
		public void DoAjaxLoad( int gridId, object row ) { }
		public void setWebReturnParms( Object[] parms ) { }
		public void setWebReturnParmsMetadata( Object[] parms ) { }
	}

	// the answer of an ajax call; the page is answered whole, so it only collects what is added
	public class HttpAjaxContext
	{
		IGxContext _context;
		public HttpAjaxContext( IGxContext context ) { _context = context; ajax_response = new GxAjaxResponse(); }
		public GxAjaxResponse ajax_response { get; private set; }
		public string getJSONContainerResponse( object container ) { return ""; }
		public void ajax_rsp_assign_sdt_attri( string cmpCtx, bool sendAjax, string name, object sdt ) { }
		public void ajax_rsp_assign_hidden_sdt( string name, object sdt ) { }
		public void AssignAttri( string cmpCtx, bool sendAjax, string name, string value ) { }
		public void ajax_rsp_assign_prop( string cmpCtx, bool sendAjax, string ctrl, string prop, string value, bool sendAjaxProp ) { }
	}

	public class GxAjaxResponse
	{
		StringBuilder _text = new StringBuilder();
		public void AddString( string s ) { _text.Append(s); }
		public override string ToString( ) { return _text.ToString(); }
	}

	public class GxHttpResponse
	{
		HttpContext _http;
		public GxHttpResponse( HttpContext http ) { _http = http; }
		public void AppendHeader( string name, string value ) { if ( _http != null ) _http.Response.AppendHeader(name, value); }
	}
}

namespace GeneXus.Utils
{
	public partial class GXUtil
	{
		// a text as the body of a JavaScript string constant
		public static string EncodeJSConstant( string s )
		{
			return ( s ?? "" ).Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "\\r");
		}
	}
}

namespace GeneXus.Data
{
	// the cache of query results that transactions mark as stale after each write; nothing is cached here
	public partial interface IGxDataStore
	{
		GxSmartCacheProvider SmartCacheProvider { get; }
	}

	public partial class GxDataStore
	{
		public GxSmartCacheProvider SmartCacheProvider { get { return new GxSmartCacheProvider(); } }
	}

	public class GxSmartCacheProvider
	{
		public void SetUpdated( string table ) { }
	}
}
