// Stand-in for the GeneXus .NET runtime (GxClasses): what the GeneXus client scripts would do for an
// event and a pop-up, done on plain form posts. Before the event named by the post is dispatched, its
// input parameters (setEventMetadata's iparms) are set on the object's variables from the posted
// fields. A pop-up (context.PopUp) keeps the caller in the session: its URL, its posted fields with the
// event's output parameters (oparms), and the fields of the variables that the pop-up returns into.
// When the pop-up returns (nUserReturn), its return values go into those fields and the caller is drawn
// again from them, as a post of its Refresh event. A page that asks to be refreshed (DoAjaxRefreshForm)
// is drawn again the same way, from its hidden fields as drawn and its Refresh event's input parameters.
// A page that returns with no caller draws nothing (an empty answer).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Http
{
	[Serializable]
	public class GxPopUpCaller
	{
		public string Url;
		public Dictionary<string, string> Form = new Dictionary<string, string>();
		public List<string> ReturnFields = new List<string>();
	}

	public abstract partial class GXHttpHandler
	{
		bool _eventParmsRead;

		// the event of a post ("E'CONFIRMADA'.0002", "EREFRESH.") as the metadata names it ("'CONFIRMADA'", "REFRESH")
		static string EventKey( string evt )
		{
			return evt.Length > 1 && evt[0] == 'E' ? Regex.Replace(evt.Substring(1), "\\.\\d*$", "") : "";
		}

		// an event's iparms or oparms that name a field: the variable, the field and the rest ("pic:'ZZZ9',hsh:true")
		MatchCollection EventParmList( string evt, string kind )
		{
			if ( _metadata.Count == 0 ) InitializeDynEvents();
			string text;
			_metadata.TryGetValue(evt, out text);
			Match list = Regex.Match(text ?? "", kind + ":\\[(.*?)\\](,\\w+:|\\}?$)");
			return Regex.Matches(list.Groups[1].Value, "\\{av:'(\\w+)',fld:'(\\w+)'([^}]*)\\}");
		}

		// the variable and field pairs of an event's iparms or oparms (not a grid's)
		IEnumerable<KeyValuePair<string, string>> EventParms( string evt, string kind )
		{
			foreach ( Match m in EventParmList(evt, kind) )
				if ( !m.Groups[3].Value.Contains("grid:") ) yield return new KeyValuePair<string, string>(m.Groups[1].Value, m.Groups[2].Value);
		}

		FieldInfo Variable( string name )
		{
			FieldInfo f = GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			return f != null && ( f.FieldType == typeof(string) || f.FieldType == typeof(bool) || f.FieldType.IsPrimitive || f.FieldType == typeof(decimal) ) ? f : null;
		}

		// the event named by the post is read when it is dispatched: its input parameters are set first
		void ReadEventParms( string evt )
		{
			if ( _eventParmsRead ) return;
			_eventParmsRead = true;
			GxContext gx = context as GxContext;
			foreach ( KeyValuePair<string, string> p in EventParms(EventKey(evt), "iparms") )
			{
				FieldInfo f = Variable(p.Key);
				string value = gx == null ? null : gx.PostedValue(p.Value);
				if ( f == null || value == null ) continue;
				if ( f.FieldType == typeof(string) ) f.SetValue(this, value);
				else if ( f.FieldType == typeof(bool) ) f.SetValue(this, StringUtil.StrToBool(value));
				else f.SetValue(this, Convert.ChangeType(context.localUtil.CToN(value, ",", "."), f.FieldType, CultureInfo.InvariantCulture));
			}
		}

		// the page kept to be drawn again: its posted fields, the values of an event's parameters (the output
		// parameters of the event it ran, for a pop-up), the fields it gets back from a pop-up
		internal GxPopUpCaller PopUpCaller( string evt, string kind, object[] returnParms )
		{
			HttpRequest request = context.HttpContext.Request;
			GxPopUpCaller caller = new GxPopUpCaller { Url = request.RawUrl };
			foreach ( string k in request.Form.AllKeys )
				if ( k != null ) caller.Form[k] = request.Form.GetValues(k)[0];
			foreach ( KeyValuePair<string, string> p in EventParms(evt ?? EventKey(cgiGet("_EventName")), kind) )
			{
				FieldInfo f = Variable(p.Key);
				if ( f == null ) continue;
				object v = f.GetValue(this);
				caller.Form[p.Value] = v is bool ? StringUtil.BoolToStr((bool)v) : Convert.ToString(v, CultureInfo.InvariantCulture).Replace('.', ',');
			}
			caller.Form["_EventName"] = "EREFRESH.";
			caller.Form["_EventGridId"] = caller.Form["_EventRowId"] = "";
			foreach ( object name in returnParms ?? new object[0] )
				foreach ( string text in _metadata.Values )
				{
					Match m = Regex.Match(text, "\\{av:'" + name + "',fld:'(\\w+)'");
					if ( m.Success ) { caller.ReturnFields.Add(m.Groups[1].Value); break; }
				}
			return caller;
		}
	}
}

namespace GeneXus.Application
{
	public partial class GxContext
	{
		const string CallerKey = "GxPopUpCaller";
		internal GeneXus.Http.GXHttpHandler Handler;
		object[] _popUpReturnParms;
		bool _refreshForm;
		object[] _webReturnParms;

		// without client scripts a pop-up opens in the same window; the caller is kept when it goes there
		public void PopUp( string url, Object[] returnParms )
		{
			wjLoc = url;
			_popUpReturnParms = returnParms ?? new Object[0];
		}

		public void setWebReturnParms( Object[] parms ) { _webReturnParms = parms; }
		public void DoAjaxRefreshForm( ) { _refreshForm = true; }

		// a page that asked to be refreshed is answered by a redirect to itself, drawn again from its state
		// (its hidden fields as drawn, the signed values with their tokens among them)
		internal void RefreshForm( )
		{
			if ( !_refreshForm || WillRedirect() || Handler == null || _httpContext.Session == null ) return;
			GeneXus.Http.GxPopUpCaller page = Handler.PopUpCaller("REFRESH", "iparms", null);
			foreach ( System.Collections.DictionaryEntry h in httpAjaxContext.HiddenValues ) page.Form[(string)h.Key] = (string)h.Value;
			_httpContext.Session[CallerKey + "Returned"] = page;
			_httpContext.Response.Clear();
			_httpContext.Response.Redirect(page.Url, false);
			_httpContext.Response.SuppressContent = true;
		}
		public void setWebReturnParmsMetadata( Object[] parms ) { }

		GeneXus.Http.GxPopUpCaller SessionCaller
		{
			get { return _httpContext == null || _httpContext.Session == null ? null : _httpContext.Session[CallerKey] as GeneXus.Http.GxPopUpCaller; }
		}

		// a page that returns goes back to the caller that opened it as a pop-up; with no caller it draws nothing
		public bool WillRedirect( ) { return !string.IsNullOrEmpty(wjLoc) || nUserReturn == 1; }

		public void Redirect( string url )
		{
			if ( _httpContext == null ) return;
			if ( nUserReturn == 1 && SessionCaller != null )
			{
				GeneXus.Http.GxPopUpCaller caller = SessionCaller;
				for ( int i = 0; i < caller.ReturnFields.Count && _webReturnParms != null && i < _webReturnParms.Length; i++ )
					caller.Form[caller.ReturnFields[i]] = Convert.ToString(_webReturnParms[i], System.Globalization.CultureInfo.InvariantCulture);
				_httpContext.Session.Remove(CallerKey);
				_httpContext.Session[CallerKey + "Returned"] = caller;
				_httpContext.Response.Redirect(caller.Url, false);
				return;
			}
			if ( _popUpReturnParms != null && Handler != null && _httpContext.Session != null )
				_httpContext.Session[CallerKey] = Handler.PopUpCaller(null, "oparms", _popUpReturnParms);
			if ( !string.IsNullOrEmpty(url) ) _httpContext.Response.Redirect(url, false);
		}

		// the caller drawn again after its pop-up returned: the request stands for a post of its kept fields
		Dictionary<string, string> ReturnedForm
		{
			get
			{
				if ( _httpContext == null ) return null;
				GeneXus.Http.GxPopUpCaller caller = _httpContext.Items[CallerKey] as GeneXus.Http.GxPopUpCaller;
				if ( caller == null && _httpContext.Session != null )
				{
					caller = _httpContext.Session[CallerKey + "Returned"] as GeneXus.Http.GxPopUpCaller;
					if ( caller == null || caller.Url != _httpContext.Request.RawUrl ) return null;
					_httpContext.Session.Remove(CallerKey + "Returned");
					_httpContext.Items[CallerKey] = caller;
				}
				return caller == null ? null : caller.Form;
			}
		}

		public string GetRequestMethod( )
		{
			if ( _httpContext == null ) return "GET";
			return ReturnedForm != null ? "POST" : _httpContext.Request.HttpMethod;
		}

		// a posted field (the kept file of a posted file, WebUpload.cs), null when it was not posted
		internal string PostedValue( string name )
		{
			if ( _httpContext == null ) return null;
			Dictionary<string, string> returned = ReturnedForm;
			string v;
			if ( returned != null ) return returned.TryGetValue(name, out v) ? v : null;
			return _httpContext.Request.Form.GetValues(name) == null ? PostedFile(name) : _httpContext.Request.Form.GetValues(name)[0];
		}

		// posted form value (empty when absent)
		public string cgiGet( string name ) { return PostedValue(name) ?? ""; }
	}
}
