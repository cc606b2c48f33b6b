// Stand-in for the application's sign-in object, which is not in the code. GET or POST
// /login.aspx?FunId=..&Usuario=..&Empresa=..[&Base=..][&Url=page.aspx] stores the session key "global"
// through the program's own SdtsdtGlobal (as get_sdtglobal reads it), gives the session cookie
// GX_SESSION_ID that the web objects require, and redirects to Url. Without FunId it shows a form.
// A query in Url (page.aspx?a,b) is passed on as the program's links pass parameters: encrypted with
// the session's key and checked by its checksum.
using System;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;

namespace GeneXus.Programs
{
	public class login : IHttpHandler, IRequiresSessionState
	{
		public bool IsReusable { get { return false; } }

		static string Value( HttpContext http, string name )
		{
			return http.Request.QueryString[name] ?? http.Request.Form[name];
		}

		public void ProcessRequest( HttpContext http )
		{
			string funId = Value(http, "FunId");
			if ( string.IsNullOrEmpty(funId) )
			{
				http.Response.ContentType = "text/html";
				http.Response.Write("<html><head><title>Ingreso</title></head><body><form method=\"post\" action=\"login.aspx\">"
					+ "FunId <input name=\"FunId\"/> Usuario <input name=\"Usuario\"/> Empresa <input name=\"Empresa\"/>"
					+ " <input type=\"hidden\" name=\"Url\" value=\"" + HttpUtility.HtmlAttributeEncode(Value(http, "Url") ?? "") + "\"/>"
					+ "<input type=\"submit\" value=\"Ingresar\"/></form></body></html>");
				return;
			}
			GxContext context = new GxContext();
			context.HttpContext = http;
			SdtsdtGlobal global = new SdtsdtGlobal(context);
			global.gxTpr_Funid = (int)NumberUtil.Val(funId);
			global.gxTpr_Usuario = Value(http, "Usuario") ?? "";
			global.gxTpr_Empresa = (short)NumberUtil.Val(Value(http, "Empresa"));
			global.gxTpr_Base = Value(http, "Base") ?? "";
			context.GetSession().Set("global", global.ToXml(false, true, "", ""));
			string key = Crypto.GetEncryptionKey();
			context.SetCookie("GX_SESSION_ID", Crypto.Encrypt64(key, Crypto.GetServerKey()), "", DateTime.MinValue, "", 0);
			string url = Value(http, "Url");
			int q = url == null ? -1 : url.IndexOf('?');
			if ( q > 0 )
			{
				string link = url.Substring(0, q).TrimStart('/') + url.Substring(q + 1);
				url = url.Substring(0, q) + "?" + GeneXus.Http.GXWebProcedure.UriEncrypt64(link + Crypto.CheckSum(link, 6), key);
			}
			http.Response.Redirect(string.IsNullOrEmpty(url) ? "login.aspx" : url, false);
		}
	}
}
