// Stand-in for the GeneXus .NET runtime (GxClasses): the HTML writers of web objects (GxWebStd, the
// gx_* functions) and the web controls: grids (GXWebGrid, GXWebRow, GXWebColumn), combo boxes, radio
// buttons and check boxes. Controls are written as plain HTML form fields named by their internal
// names; buttons are submit buttons named "_EventName" whose value names the event ("EENTER.").
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Http;

namespace GeneXus.Http
{
	public partial class GxWebStd
	{
		static string A( string s ) { return HttpUtility.HtmlAttributeEncode(s ?? ""); }
		static string H( string s ) { return HttpUtility.HtmlEncode(s ?? ""); }

		public static void set_html_headers( IGxContext context, int ajax, string encoding, string contentType )
		{
			HttpContext http = context.HttpContext;
			if ( http != null ) http.Response.ContentType = string.IsNullOrEmpty(contentType) ? "text/html" : contentType;
		}

		/// <summary>
		/// In this stub the encoding, ajax, metaequiv and isMain arguments are ignored, and the
		/// charset meta tag is always utf-8; the GeneXus runtime also writes the form's http-equiv
		/// meta entries, which are dropped here.
		/// </summary>
		public static void gx_html_headers( IGxContext context, int ajax, string encoding, string contentType, GXMetaList meta, GXMetaList metaequiv, bool isMain )
		{
			set_html_headers(context, ajax, encoding, contentType);
			context.WriteHtmlText("<meta charset=\"utf-8\">");
			foreach ( KeyValuePair<string, string> m in meta.Items )
				context.WriteHtmlText("<meta name=\"" + A(m.Key) + "\" content=\"" + A(m.Value) + "\">");
		}

		// true when the object has set a page to go to: the answer is then a redirect
		public static bool gx_redirect( IGxContext context )
		{
			if ( !context.WillRedirect() ) return false;
			context.Redirect(context.wjLoc);
			return true;
		}

		// a hidden field keeps one value per name (the last one given); SendState writes them inside the form
		public static void gx_hidden_field( IGxContext context, string name, string value ) { context.httpAjaxContext.HiddenValues[name] = value ?? ""; }

		internal static string Hidden( string name, string value )
		{
			return "<input type=\"hidden\" name=\"" + A(name) + "\" value=\"" + A(value) + "\">";
		}

		public static void gx_label_ctrl( IGxContext context, string name, string caption, string cls ) { context.WriteHtmlText(Label(name, caption, cls)); }

		internal static string Label( string name, string caption, string cls )
		{
			return "<span id=\"" + A(name) + "\" class=\"" + A(cls) + "\">" + H(caption) + "</span>";
		}

		// a text field; onchange is the script run when the value changes (empty for none)
		public static void gx_single_line_edit( IGxContext context, string name, string value, int size, int enabled, string cls, string onchange )
		{
			context.WriteHtmlText(Edit(name, value, size, enabled, cls, onchange));
		}

		internal static string Edit( string name, string value, int size, int enabled, string cls, string onchange )
		{
			return "<input type=\"text\" name=\"" + A(name) + "\" id=\"" + A(name) + "\" value=\"" + A(value) + "\" size=\"" + size + "\" class=\"" + A(cls) + "\""
				+ ( enabled == 0 ? " readonly" : "" ) + OnChange(onchange) + ">";
		}

		static string OnChange( string script ) { return string.IsNullOrEmpty(script) ? "" : " onchange=\"" + A(script) + "\""; }

		// a submit button that names its event; "" as event for a reset button
		public static void gx_button_ctrl( IGxContext context, string name, string caption, string evt, int visible, int enabled, string cls )
		{
			if ( visible == 0 ) return;
			string kind = string.IsNullOrEmpty(evt) ? "type=\"reset\"" : "type=\"submit\" name=\"_EventName\" value=\"" + A(evt) + "\"";
			context.WriteHtmlText("<button " + kind + " id=\"" + A(name) + "\" class=\"" + A(cls) + "\"" + ( enabled == 0 ? " disabled" : "" ) + ">" + H(caption) + "</button>");
		}

		public static void gx_radio_ctrl( IGxContext context, GXRadio ctrl, string name, string value, string onchange ) { context.WriteHtmlText(Radio(ctrl, name, value, onchange)); }

		internal static string Radio( GXRadio ctrl, string name, string value, string onchange )
		{
			StringBuilder html = new StringBuilder();
			foreach ( GXItem item in ctrl.Items )
				html.Append("<label><input type=\"radio\" name=\"" + A(name) + "\" value=\"" + A(item.Value) + "\""
					+ ( StringUtil.StrCmp(item.Value, value) == 0 ? " checked" : "" ) + ( ctrl.Enabled == 0 ? " disabled" : "" ) + OnChange(onchange) + ">" + H(item.Description) + "</label> ");
			if ( ctrl.Enabled == 0 ) html.Append(Hidden(name, value));
			return html.ToString();
		}

		public static void gx_combobox_ctrl1( IGxContext context, GXCombobox ctrl, string name, string value, string onchange ) { context.WriteHtmlText(Combo(ctrl, name, value, onchange)); }

		internal static string Combo( GXCombobox ctrl, string name, string value, string onchange )
		{
			StringBuilder html = new StringBuilder("<select name=\"" + A(name) + "\" id=\"" + A(name) + "\"" + ( ctrl.Enabled == 0 ? " disabled" : "" ) + OnChange(onchange) + ">");
			foreach ( GXItem item in ctrl.Items )
				html.Append("<option value=\"" + A(item.Value) + "\"" + ( StringUtil.StrCmp(item.Value, value) == 0 ? " selected" : "" ) + ">" + H(item.Description) + "</option>");
			html.Append("</select>");
			if ( ctrl.Enabled == 0 ) html.Append(Hidden(name, value));
			return html.ToString();
		}

		public static void gx_checkbox_ctrl( IGxContext context, GXCheckbox ctrl, string name, string value ) { context.WriteHtmlText(Checkbox(ctrl, name, value)); }

		internal static string Checkbox( GXCheckbox ctrl, string name, string value )
		{
			return "<label><input type=\"checkbox\" name=\"" + A(name) + "\" value=\"" + A(ctrl.CheckedValue) + "\""
				+ ( StringUtil.StrCmp(ctrl.CheckedValue, value) == 0 ? " checked" : "" ) + ( ctrl.Enabled == 0 ? " disabled" : "" ) + ">" + H(ctrl.Caption) + "</label>";
		}

		// the messages of the request (errors in class ErrorViewer)
		public static void gx_msg_list( IGxContext context )
		{
			context.WriteHtmlText("<div id=\"gxErrorViewer\">");
			foreach ( msglist.Item item in context.GX_msglist.Items )
				context.WriteHtmlText("<div class=\"" + ( item.Type == 1 ? "ErrorViewer" : "MessageViewer" ) + "\">" + H(item.Text) + "</div>");
			context.WriteHtmlText("</div>");
		}
	}
}

namespace GeneXus.WebControls
{
	public class GXItem
	{
		public string Value;
		public string Description;
	}

	public abstract class GXListControl
	{
		protected List<GXItem> _items = new List<GXItem>();
		public string Name = "";
		public string WebTags = "";
		public int Enabled = 1;
		public int Visible = 1;
		public string CurrentValue = "";
		public List<GXItem> Items { get { return _items; } }
		public int ItemCount { get { return _items.Count; } }

		public void addItem( string value, string description, int index ) { _items.Add(new GXItem { Value = value, Description = description }); }
		public void removeAllItems( ) { _items.Clear(); }

		// the value when it is one of the items, the first item's otherwise
		public string getValidValue( string value )
		{
			foreach ( GXItem item in _items )
				if ( StringUtil.StrCmp(item.Value, value) == 0 ) return value;
			return _items.Count > 0 ? _items[0].Value : value;
		}

		public string ToJavascriptSource( ) { return CurrentValue ?? ""; }
		public void FromJSonString( string value ) { CurrentValue = value ?? ""; }
	}

	public class GXCombobox : GXListControl { }
	public class GXRadio : GXListControl { }

	public partial class GXCheckbox
	{
		public string Name = "";
		public string Caption = "";
		public int Enabled = 1;
		public int Visible = 1;
		public string CheckedValue = "true";
		public string UncheckedValue = "false";
	}

	public class GXWebColumn
	{
		public Dictionary<string, string> Properties = new Dictionary<string, string>();
		public void AddObjectProperty( string name, object value ) { Properties[name] = Convert.ToString(value); }
		public static GXWebColumn GetNew( bool isAjax ) { return new GXWebColumn(); }
	}

	// a row: its cells are HTML written when the row is added (AddColumnProperties) and nested grids
	public partial class GXWebRow
	{
		internal List<string> Cells = new List<string>();
		internal List<string> Captions = new List<string>();
		public string Class = "";

		public static GXWebRow GetNew( IGxContext context, GXWebGrid container ) { return new GXWebRow(); }

		// type "edit": {name, value, enabled, size, onchange}; "radio"/"combobox": {control, name, value, onchange};
		// "label": {name, caption}; "checkbox": {control, name, value}; a caption may precede a cell (AddCaption)
		public void AddColumnProperties( string type, int ctrlType, bool isAjax, object[] props )
		{
			string cell;
			switch ( type )
			{
				case "edit": cell = GxWebStd.Edit((string)props[0], Convert.ToString(props[1]), Convert.ToInt32(props[3]), Convert.ToInt32(props[2]), "Attribute", props.Length > 4 ? (string)props[4] : ""); break;
				case "radio": cell = GxWebStd.Radio((GXRadio)props[0], (string)props[1], Convert.ToString(props[2]), props.Length > 3 ? (string)props[3] : ""); break;
				case "combobox": cell = GxWebStd.Combo((GXCombobox)props[0], (string)props[1], Convert.ToString(props[2]), props.Length > 3 ? (string)props[3] : ""); break;
				case "checkbox": cell = GxWebStd.Checkbox((GXCheckbox)props[0], (string)props[1], Convert.ToString(props[2])); break;
				case "label": cell = GxWebStd.Label((string)props[0], Convert.ToString(props[1]), "TextBlock"); break;
				default: cell = HttpUtility.HtmlEncode(Convert.ToString(props[0])); break;
			}
			Cells.Add(cell);
			Captions.Add(_caption);
			_caption = null;
		}

		string _caption;
		public void AddCaption( string caption ) { _caption = caption; }

		public void AddGrid( string name, GXWebGrid grid )
		{
			System.IO.StringWriter w = new System.IO.StringWriter();
			grid.Render(w);
			Cells.Add(w.ToString());
			Captions.Add(null);
		}
	}

	public partial class GXWebGrid
	{
		List<GXWebRow> _rows = new List<GXWebRow>();
		List<GXWebColumn> _columns = new List<GXWebColumn>();
		Dictionary<string, string> _props = new Dictionary<string, string>();
		IGxContext _context;
		public int PageSize;
		public string ClassName = "Grid";
		public bool IsFreestyle;

		public GXWebGrid( IGxContext context ) { _context = context; }

		public void AddObjectProperty( string name, object value ) { _props[name] = Convert.ToString(value); }
		public void AddColumnProperties( GXWebColumn column ) { _columns.Add(column); }
		public void AddRow( GXWebRow row ) { _rows.Add(row); }
		public void ClearRows( ) { _rows.Clear(); }
		public void SetIsFreestyle( bool value ) { IsFreestyle = value; }

		// a table with a title row (the columns' "Title") or, for a free-style grid, one block per row
		public void Render( System.IO.TextWriter w )
		{
			string id;
			_props.TryGetValue("GridName", out id);
			w.Write("<table class=\"" + ClassName + "\"" + ( string.IsNullOrEmpty(id) ? "" : " id=\"" + id + "\"" ) + ">");
			if ( !IsFreestyle && _columns.Count > 0 )
			{
				w.Write("<tr>");
				foreach ( GXWebColumn c in _columns )
				{
					string t;
					c.Properties.TryGetValue("Title", out t);
					w.Write("<th>" + HttpUtility.HtmlEncode(t ?? "") + "</th>");
				}
				w.Write("</tr>");
			}
			foreach ( GXWebRow r in _rows )
			{
				w.Write("<tr class=\"" + r.Class + "\">");
				if ( IsFreestyle )
				{
					w.Write("<td><table>");
					for ( int i = 0; i < r.Cells.Count; i++ )
						w.Write("<tr><td>" + HttpUtility.HtmlEncode(r.Captions[i] ?? "") + "</td><td>" + r.Cells[i] + "</td></tr>");
					w.Write("</table></td>");
				}
				else
					foreach ( string cell in r.Cells ) w.Write("<td>" + cell + "</td>");
				w.Write("</tr>");
			}
			w.Write("</table>");
		}

		public void Render( IGxContext context )
		{
			System.IO.StringWriter w = new System.IO.StringWriter();
			Render(w);
			context.WriteHtmlText(w.ToString());
		}
	}
}

namespace GeneXus.Utils
{
	// the codes and descriptions of a dynamic combo box
	public class GxStringCollection : List<string>
	{
	}
}
