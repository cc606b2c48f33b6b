// Stand-in for the application's sign-in object, which is not in the code. GET or POST
// /login.aspx?FunId=..&Usuario=..&Empresa=..[&Base=..][&Url=page.aspx] stores the session key "global"
// through the program's own SdtsdtGlobal (as get_sdtglobal reads it), gives the session cookie
// GX_SESSION_ID that the web objects require, and redirects to Url. Without FunId it shows a form.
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
			context.SetCookie("GX_SESSION_ID", Crypto.Encrypt64(Crypto.GetEncryptionKey(), Crypto.GetServerKey()), "", DateTime.MinValue, "", 0);
			string url = Value(http, "Url");
			http.Response.Redirect(string.IsNullOrEmpty(url) ? "login.aspx" : url, false);
		}
	}
}
