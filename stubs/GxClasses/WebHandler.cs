// Stand-in for the GeneXus .NET runtime (GxClasses): the life cycle of web objects (GXHttpHandler,
// GXDataArea), the master page base (GXMasterPage) and the form (GXWebForm). The page works without
// the GeneXus client scripts: an event is a plain form POST naming it in "_EventName" (its grid in
// "_EventGridId", its row in "_EventRowId"); the object dispatches it and answers the page drawn again.
// The values the page signs (GetSecureSignedToken, hidden gxhash_<field>) are checked on a post (IsValidAjaxCall).
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.WebControls;

namespace GeneXus.Http
{
	public abstract partial class GXHttpHandler
	{
		protected GXMasterPage MasterPageObj;
		protected bool isStatic;
		bool _ajaxCallMode;
		bool _outputEnabled = true;
		bool _jsOutputEnabled = true;
		string[] _parms;
		int _nextPar;
		Dictionary<string, string> _changedPost = new Dictionary<string, string>();
		Dictionary<string, string> _metadata = new Dictionary<string, string>();

		public HttpAjaxContext httpContext { get { return context.httpAjaxContext; } }

		public virtual void initialize_properties( ) { }
		public virtual bool SupportAjaxEvent( ) { return false; }
		public virtual string AjaxOnSessionTimeout( ) { return "Ignore"; }
		public virtual void InitializeDynEvents( ) { }

		// the event metadata (handler and its parameters) the client scripts would use
		protected void setEventMetadata( string evt, string json )
		{
			string text;
			_metadata.TryGetValue(evt, out text);
			_metadata[evt] = text + json;
		}

		// the comma-separated parameters of the query string, one by one
		string _query;
		protected string QueryString { get { return _query ?? ( _query = context.GetRequestQueryString() ); } }
		protected void SetQueryString( string query ) { _query = query; _parms = null; _nextPar = 0; }

		public static string UriDecrypt64( string value, string key )
		{
			return Decrypt64(Uri.UnescapeDataString(( value ?? "" ).Replace('+', ' ')).Replace('-', '+').Replace('_', '/').Replace('.', '='), key);
		}

		protected string GetNextPar( )
		{
			if ( _parms == null )
			{
				string q = QueryString;
				_parms = string.IsNullOrEmpty(q) || q.Contains("=") ? new string[0] : q.Split(',');
			}
			return _nextPar < _parms.Length ? HttpUtility.UrlDecode(_parms[_nextPar++]) : "";
		}

		protected string GetPar( string name )
		{
			HttpContext http = context.HttpContext;
			return http == null ? "" : http.Request.QueryString[name] ?? "";
		}

		protected string DecryptAjaxCall( string value ) { return value; }

		// a posted event is refused when a value it posts that the page signed (hsh:true in the event's iparms) differs
		// from its token (gxhash_<field>): the answer is 403 and, as after an ajax call, the object draws and runs nothing
		protected bool IsValidAjaxCall( bool insideAjaxCall )
		{
			GxContext gx = context as GxContext;
			foreach ( Match m in EventParmList(EventKey(gx == null ? "" : gx.cgiGet("_EventName")), "iparms") )
			{
				string value = gx.PostedValue(m.Groups[2].Value);
				if ( !m.Groups[3].Value.EndsWith("hsh:true") || value == null ) continue;
				string pic = Regex.Match(m.Groups[3].Value, "pic:'([^']*)'").Groups[1].Value;
				if ( gx.PostedValue("gxhash_" + m.Groups[2].Value) == GetSecureSignedToken("", SignedValue(m.Groups[1].Value, value, pic), context) ) continue;
				context.HttpContext.Response.StatusCode = 403;
				setAjaxCallMode();
				return false;
			}
			return true;
		}

		// a posted value as the page signs its variable: a text trimmed, a number with its picture, a date or an SDT as posted
		string SignedValue( string variable, string posted, string pic )
		{
			System.Reflection.FieldInfo f = Variable(variable);
			if ( f == null ) return posted;
			if ( f.FieldType == typeof(string) ) return StringUtil.RTrim(context.localUtil.Format(posted, pic));
			return context.localUtil.Format(context.localUtil.CToN(posted, ",", "."), pic);
		}
		protected void setAjaxCallMode( ) { _ajaxCallMode = true; }
		protected void setAjaxEventMode( ) { _ajaxCallMode = true; }
		public bool isAjaxCallMode( ) { return _ajaxCallMode; }
		protected bool isJsOutputEnabled( ) { return _jsOutputEnabled; }
		protected void disableJsOutput( ) { _jsOutputEnabled = false; }
		protected void enableJsOutput( ) { _jsOutputEnabled = true; }
		protected void enableOutput( ) { _outputEnabled = true; }
		protected void disableOutput( ) { _outputEnabled = false; }
		protected void ValidateSpaRequest( ) { }

		// a posted value; a value changed by the object during the request wins
		protected string cgiGet( string name )
		{
			string v;
			if ( _changedPost.TryGetValue(name, out v) ) return v;
			if ( name == "_EventName" ) ReadEventParms(( context as GxContext ).cgiGet(name));
			GxContext gx = context as GxContext;
			return gx != null ? gx.cgiGet(name) : "";
		}

		protected void ChangePostValue( string name, string value ) { _changedPost[name] = value; }

		public void AddString( string text ) { if ( _outputEnabled ) context.WriteHtmlText(text); }

		// the hidden fields given during the request, written once each before the form closes
		protected void SendState( )
		{
			System.Collections.Specialized.OrderedDictionary hidden = context.httpAjaxContext.HiddenValues;
			foreach ( System.Collections.DictionaryEntry h in hidden ) context.WriteHtmlText(GxWebStd.Hidden((string)h.Key, (string)h.Value));
			if ( context is GxContext ) ( (GxContext)context ).RefreshForm();
			hidden.Clear();
		}

		protected bool isFullAjaxMode( ) { return false; }

		// a hash of a value the page sends back unchanged (IsValidAjaxCall checks it): an SDT or collection as its JSON, a date as the page sends it
		protected string GetSecureSignedToken( string cmpCtx, object value, IGxContext context )
		{
			IGxXmlItem sdt = value as IGxXmlItem;
			string text = sdt != null ? sdt.ToJToken().ToString(Newtonsoft.Json.Formatting.None)
				: value is DateTime ? context.localUtil.DToC((DateTime)value, 0, "/") : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
			using ( System.Security.Cryptography.SHA256 sha = System.Security.Cryptography.SHA256.Create() )
				return Convert.ToBase64String(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(cmpCtx + GeneXus.Encryption.Crypto.GetServerKey() + text)));
		}

		// an SDT (or collection) posted back as JSON in a hidden field
		protected void ajax_req_read_hidden_sdt( string json, object sdt )
		{
			if ( string.IsNullOrEmpty(json) || sdt == null ) return;
			System.Reflection.MethodInfo from = sdt.GetType().GetMethod("FromJSonString", new[] { typeof(string) });
			if ( from != null ) from.Invoke(sdt, new object[] { json });
		}

		// the value of an attribute or variable shown on the page is drawn with the page
		public void AssignAttri( string cmpCtx, bool sendAjax, string name, string value ) { }
		public void AssignProp( string cmpCtx, bool sendAjax, string ctrl, string prop, string value, bool sendAjaxProp ) { }
	}

	public partial class GXDataArea
	{
		public virtual GXWebForm GetForm( ) { return null; }
		public virtual short ExecuteStartEvent( ) { return 0; }
		public virtual void DispatchEvents( ) { }
		public virtual void RenderHtmlHeaders( ) { }
		public virtual void RenderHtmlOpenForm( ) { }
		public virtual void RenderHtmlContent( ) { }
		public virtual void RenderHtmlCloseForm( ) { }
	}

	// the master page draws the page around its data area
	public abstract class GXMasterPage : GXHttpHandler
	{
		GXDataArea _dataArea;
		public void setDataArea( GXDataArea dataArea, bool isMain ) { _dataArea = dataArea; }
		public GXDataArea getDataAreaObject( ) { return _dataArea; }
	}
}

namespace GeneXus.WebControls
{
	public class GXWebForm
	{
		public string Headerrawhtml = "";
		public string Background = "";
		public int Textcolor;
		public int Backcolor;
		public string Caption = "";
		public string Internalname = "";
		public GXMetaList Meta = new GXMetaList();
		public GXMetaList Metaequiv = new GXMetaList();
	}

	public class GXMetaList
	{
		public List<KeyValuePair<string, string>> Items = new List<KeyValuePair<string, string>>();
		public void addItem( string name, string content, int type ) { Items.Add(new KeyValuePair<string, string>(name, content)); }
	}
}
