// Stand-in for the GeneXus .NET runtime (GxClasses): the form writers of generated web panels with
// the generator's parameter lists (GxWebStd gx_* for divs, groups, labels, edits, combo boxes,
// check boxes, images and buttons), written as plain HTML. An image or button that names an event
// is a submit button "_EventName" whose value is that event ("E'RENOVAR'.", or with the grid row
// "E'ELIMINAR'.0002"), so the page works without the GeneXus client scripts.
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.WebControls;

namespace GeneXus.Http
{
	// the links and values of a generated panel that the web layer does not hold
	public partial class GXDataArea
	{
		protected static string UrlEncode( string s ) { return GXWebProcedure.UrlEncode(s); }
		public void AssignAttri( string cmpCtx, bool sendAjax, string name, bool value ) { }
	}

	public partial class GxWebStd
	{
		static string Attr( string s ) { return HttpUtility.HtmlAttributeEncode(s ?? ""); }

		// the event of a generated click script ("'',false,'E\'RENOVAR\'.'"), empty when it names none
		public static string EventOf( string jsEvent )
		{
			if ( string.IsNullOrEmpty(jsEvent) ) return "";
			int start = jsEvent.IndexOf(",false,'");
			if ( start < 0 || !jsEvent.EndsWith("'") ) return "";
			start += 8;
			return jsEvent.Substring(start, jsEvent.Length - 1 - start).Replace("\\'", "'");
		}

		public static void ClassAttribute( IGxContext context, string cls )
		{
			context.WriteHtmlText(" class=\"" + Attr(cls) + "\"");
		}

		public static void gx_div_start( IGxContext context, string name, int visible, int width, string widthUnit, int height, string heightUnit,
			string cls, string alignH, string alignV, string htmlAttr, string style, string tag )
		{
			context.WriteHtmlText("<" + tag + ( string.IsNullOrEmpty(name) ? "" : " id=\"" + Attr(name) + "\"" ) + " class=\"" + Attr(cls) + "\""
				+ ( visible == 0 ? " style=\"display:none;\"" : "" ) + htmlAttr + ">");
		}

		public static void gx_div_end( IGxContext context, string alignH, string alignV, string tag )
		{
			context.WriteHtmlText("</" + tag + ">");
		}

		public static void gx_group_start( IGxContext context, string name, string caption, int visible, int width, string widthUnit,
			int height, string heightUnit, string cls, string style, string help )
		{
			context.WriteHtmlText("<fieldset id=\"" + Attr(name) + "\" class=\"" + Attr(cls) + "\"" + ( visible == 0 ? " style=\"display:none;\"" : "" )
				+ "><legend>" + HttpUtility.HtmlEncode(caption) + "</legend>");
		}

		public static void gx_group_end( IGxContext context )
		{
			context.WriteHtmlText("</fieldset>");
		}

		public static void gx_label_element( IGxContext context, string forName, string caption, string cls, int visible, bool isLabel, string style )
		{
			if ( visible != 0 ) context.WriteHtmlText("<label for=\"" + Attr(forName) + "\" class=\"" + Attr(cls) + "\">" + HttpUtility.HtmlEncode(caption) + "</label>");
		}

		public static void gx_label_ctrl( IGxContext context, string name, string caption, string link, string target, string jsonclick,
			string jsEvent, string style, string cls, int format, string title, int visible, int enabled, int formatType, int ajax, string help )
		{
			if ( visible != 0 ) gx_label_ctrl(context, name, caption, cls);
		}

		public static void gx_msg_list( IGxContext context, string name, int displayMode, string style, string cls, string cmpCtx, string inMaster )
		{
			gx_msg_list(context);
		}

		public static void gx_boolean_hidden_field( IGxContext context, string name, bool value )
		{
			gx_hidden_field(context, name, StringUtil.BoolToStr(value));
		}

		public static void gx_single_line_edit( IGxContext context, string name, string value, string formattedValue, string tags,
			string jsEvent, string link, string target, string tooltip, string placeholder, string jsonclick, int jsCode, string cls,
			string style, string roClass, string columnClass, string columnHeaderClass, int visible, int enabled, int rtEnabled,
			string type, string step, int width, string widthUnit, int height, string heightUnit, int length, int isPassword,
			int rows, int gridId, int autoComplete, int autoCorrect, int hasTheme, bool required, string domain, string align,
			bool focus, string ariaLabel, string help )
		{
			if ( visible == 0 ) { gx_hidden_field(context, name, value); return; }
			gx_single_line_edit(context, name, enabled != 0 ? value : formattedValue, Math.Max(length, 1), enabled, cls, "");
		}

		public static void gx_combobox_ctrl1( IGxContext context, GXCombobox ctrl, string name, string value, int rtEnabled, string jsonclick,
			int ajaxMode, string jsEvent, string type, string title, int visible, int enabled, int format, int width, int height,
			string widthUnit, int rows, string heightUnit, string style, string cls, string columnClass, string columnHeaderClass,
			string tags, string ariaLabel, bool isLink, string help )
		{
			if ( visible == 0 ) { gx_hidden_field(context, name, value); return; }
			gx_combobox_ctrl1(context, ctrl, name, value, "");
		}

		public static void gx_checkbox_ctrl( IGxContext context, string name, string value, string link, string caption, int visible,
			int enabled, string checkedValue, string title, string style, string cls, string columnClass, string columnHeaderClass, string tags )
		{
			if ( visible == 0 ) return;
			context.WriteHtmlText("<label><input type=\"checkbox\" name=\"" + Attr(name) + "\" id=\"" + Attr(name) + "\" value=\"" + Attr(checkedValue) + "\""
				+ ( StringUtil.StrCmp(checkedValue, value) == 0 ? " checked" : "" ) + ( enabled == 0 ? " disabled" : "" ) + ">"
				+ HttpUtility.HtmlEncode(caption) + "</label>");
		}

		public static void gx_button_ctrl( IGxContext context, string name, string prefix, string caption, string jsonclick, int jsCode,
			string tooltip, string link, string style, string cls, int visible, int enabled, string kind, string jsEvent, string tags,
			string ariaLabel, string buttonType, string help )
		{
			gx_button_ctrl(context, name, caption, EventOf(jsEvent), visible, enabled, cls);
		}

		// an image; one that names an event is a submit button holding the image (its title when the image file is absent)
		public static string Bitmap( string name, string url, string title, int visible, int enabled, string jsEvent )
		{
			if ( visible == 0 ) return "";
			HttpContext http = HttpContext.Current;
			if ( !string.IsNullOrEmpty(url) && http != null && !System.IO.File.Exists(http.Request.MapPath("~/" + url)) ) url = "";
			string img = string.IsNullOrEmpty(url) ? HttpUtility.HtmlEncode(title) : "<img src=\"" + Attr(url) + "\" alt=\"" + Attr(title) + "\">";
			string evt = EventOf(jsEvent);
			if ( string.IsNullOrEmpty(evt) || enabled == 0 ) return img;
			return "<button type=\"submit\" name=\"_EventName\" value=\"" + Attr(evt) + "\" id=\"" + Attr(name) + "\" title=\"" + Attr(title) + "\">" + img + "</button>";
		}

		public static void gx_bitmap( IGxContext context, string name, string url, string link, string target, string tooltip, string theme,
			int visible, int enabled, string alt, string title, int border, int autoresize, int width, string widthUnit, int height,
			string heightUnit, int vspace, int hspace, int jsCode, string jsonclick, string jsEvent, string style, string cls,
			string longDesc, string usemap, string borderColor, string align, string tags, string ariaLabel, string caption,
			int isImage, bool isBlob, bool isExternal, string srcSet, string help )
		{
			context.WriteHtmlText(Bitmap(name, url, string.IsNullOrEmpty(title) ? alt : title, visible, enabled, jsEvent));
		}

		public static void gx_table_start( IGxContext context, string name, string htmlName, string cls2, string cls, int border,
			string borderColor, string align, int cellpadding, int cellspacing, string style, string rules, string frame, int tableType )
		{
			context.WriteHtmlText("<table id=\"" + Attr(name) + "\" class=\"" + Attr(cls) + "\">");
		}
	}
}

namespace GeneXus.Application
{
	public partial interface IGxContext
	{
		string GetButtonType( );
	}

	public partial class GxContext
	{
		public string GetButtonType( ) { return "submit"; }
	}

	public partial class HttpAjaxContext
	{
		// the grid given to the page is drawn where the client scripts would draw it: an HTML table
		public void ajax_rsp_assign_grid( string name, GeneXus.WebControls.GXWebGrid grid )
		{
			grid.Render(_context);
		}

		// a structured variable kept by the page between posts: a hidden field with its JSON
		public void ajax_rsp_assign_hidden_sdt( string name, IGxXmlItem sdt )
		{
			GeneXus.Http.GxWebStd.gx_hidden_field(_context, name, sdt.ToJToken().ToString(Newtonsoft.Json.Formatting.None));
		}
	}
}

namespace GeneXus.WebControls
{
	public partial class GXCheckbox
	{
		public string WebTags = "";
	}

	public partial class GXWebRow
	{
		// more HTML of the last cell (an image that names an event)
		public void AddHtml( string html ) { if ( Cells.Count > 0 ) Cells[Cells.Count - 1] += html; else { Cells.Add(html); Captions.Add(null); } }
	}

	// a generated panel draws its grid "wrapped" (as HTML rows of its own) or leaves it to the grid
	public partial class GXWebGrid
	{
		int _wrapped;
		public void SetWrapped( int wrapped ) { _wrapped = wrapped; }
		public int GetWrapped( ) { return _wrapped; }
		public string ToJavascriptSource( ) { return ""; }
	}
}

namespace GeneXus.Utils
{
	public static class GxStringCollectionItems
	{
		// the codes and descriptions of a dynamic combo box are read with 1-based Item
		public static object Item( this GxStringCollection values, int index ) { return values[index - 1]; }
	}
}

namespace GeneXus.Utils
{
	public class BooleanUtil
	{
		public static bool Val( string s ) { return StringUtil.StrCmp(StringUtil.Trim(s).ToLowerInvariant(), "true") == 0; }
	}

	public class GXDbFile
	{
		public static string PathToUrl( string path ) { return ( path ?? "" ).Replace('\\', '/'); }
	}

	public partial class LocalUtil
	{
		// 1 when the text is empty or a valid date of the format (2: dd/mm/yy)
		public int VCDate( string text, int dateFmt )
		{
			if ( string.IsNullOrEmpty(StringUtil.Trim(text)) || StringUtil.Trim(text) == "/  /" ) return 1;
			return CToD(text, dateFmt) == DateTime.MinValue ? 0 : 1;
		}
	}
}
