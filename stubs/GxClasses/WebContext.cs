// Stand-in for the GeneXus .NET runtime (GxClasses): the web members of the execution context
// (GxContext): the page output, the request query, the ajax answer (httpAjaxContext, not used without
// client scripts, it keeps the page's hidden fields) and image paths. The posted values, redirects and
// pop-ups are in WebPopUp.cs: without the GeneXus client scripts they are answered as plain HTTP redirects.
using System;
using System.Collections.Generic;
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
		short wbHandled { get; set; }
		short wbGlbDoneStart { get; set; }
		GxWebResponse GX_webresponse { get; }
		string GetRequestMethod( );
		bool isAjaxRequest( );
		bool isSpaRequest( );
		bool ExposeMetadata( );
		bool IsLocalStorageSupported( );
		void PushCurrentUrl( );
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
	}

	public partial class GxContext
	{
		int _handle;
		HttpAjaxContext _ajax;

		// a context for another object of the same request (the master page of a data area)
		public GxContext( int handle, List<IGxDataStore> dataStores, HttpContext httpContext )
		{
			_handle = handle;
			_dataStores = dataStores ?? new List<IGxDataStore>();
			_httpContext = httpContext;
		}

		public int handle { get { return _handle; } }
		public HttpAjaxContext httpAjaxContext { get { return _ajax ?? ( _ajax = new HttpAjaxContext(this) ); } }
		public short wbHandled { get; set; }
		public short wbGlbDoneStart { get; set; }
		public GxWebResponse GX_webresponse { get { return new GxWebResponse(_httpContext); } }

		public bool isAjaxRequest( ) { return false; }
		public bool isSpaRequest( ) { return false; }
		public bool ExposeMetadata( ) { return false; }
		public bool IsLocalStorageSupported( ) { return true; }
		public void PushCurrentUrl( ) { }

		public void DispatchAjaxCommands( ) { }
		public string getJSONResponse( ) { return ""; }

		// images ship in the application's Resources/<theme>/ folder, named by their id
		public string GetImagePath( string id, string name, string theme )
		{
			return "Resources/" + ( string.IsNullOrEmpty(theme) ? "" : theme + "/" ) + ( string.IsNullOrEmpty(name) ? id : name ) + ".png";
		}

		public string GetImageSrcSet( string path ) { return ""; }
		public string PathToRelativeUrl( string path ) { return path; }
		public string convertURL( string url ) { return url; }
		public void DoAjaxRefresh( ) { }
		public void DoAjaxLoad( int gridId, object row ) { }
	}

	// the answer of an ajax call; the page is answered whole, so it only collects what is added
	public partial class HttpAjaxContext
	{
		IGxContext _context;
		public HttpAjaxContext( IGxContext context ) { _context = context; ajax_response = new GxAjaxResponse(); }
		public GxAjaxResponse ajax_response { get; private set; }
		// the hidden fields of the page by name, in the order they were first given
		public System.Collections.Specialized.OrderedDictionary HiddenValues = new System.Collections.Specialized.OrderedDictionary();
		public string getJSONContainerResponse( object container ) { return ""; }
		public void ajax_rsp_assign_sdt_attri( string cmpCtx, bool sendAjax, string name, object sdt ) { }
		public void ajax_rsp_assign_hidden_sdt( string name, object sdt ) { }
		public void AssignAttri( string cmpCtx, bool sendAjax, string name, string value ) { }
	}

	public class GxAjaxResponse
	{
		StringBuilder _text = new StringBuilder();
		public void AddString( string s ) { _text.Append(s); }
		public override string ToString( ) { return _text.ToString(); }
	}

	public class GxWebResponse
	{
		HttpContext _http;
		public GxWebResponse( HttpContext http ) { _http = http; }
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
