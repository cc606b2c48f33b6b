// Stand-in for the GeneXus .NET runtime (GxClasses): what a web procedure (GXWebProcedure) uses to
// read its parameters (plain or encrypted with the session key and checked by Crypto.CheckSum),
// write text, redirect (CallWebObject, wjLoc, Redirect) and send a file (GxHttpResponse).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using GeneXus.Application;

namespace GeneXus.Application
{
	public partial interface IGxContext
	{
		string wjLoc { get; set; }
		int wjLocDisableFrm { get; set; }
		int nUserReturn { get; set; }
		bool WillRedirect( );
		void Redirect( string url );
		void WriteHtmlText( string text );
		string GetRequestQueryString( );
	}

	public partial class GxContext
	{
		public string wjLoc { get; set; } = "";
		public int wjLocDisableFrm { get; set; }
		public int nUserReturn { get; set; }

		public void WriteHtmlText( string text )
		{
			if ( HttpContext != null ) HttpContext.Response.Write(text);
		}

		// the query of the request, without "?"
		public string GetRequestQueryString( )
		{
			if ( HttpContext == null ) return "";
			string q = HttpContext.Request.Url.Query;
			return q.StartsWith("?") ? q.Substring(1) : q;
		}
	}
}

namespace GeneXus.Encryption
{
	public partial class Crypto
	{
		// the first len hexadecimal digits of the text's SHA-256
		public static string CheckSum( string text, int len )
		{
			using ( SHA256 sha = SHA256.Create() )
			{
				byte[] h = sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
				return BitConverter.ToString(h).Replace("-", "").Substring(0, len).ToLowerInvariant();
			}
		}
	}
}

namespace GeneXus.Http
{
	public partial class GXWebProcedure
	{
		int _nextPar;

		// without HttpUtility, whose encoder would load the web configuration outside a web request
		public static string UrlEncode( string s ) { return GeneXus.Utils.GXUtil.UrlEncode(s); }
		static string UrlDecode( string s ) { return Uri.UnescapeDataString(( s ?? "" ).Replace('+', ' ')); }

		protected bool isJsOutputEnabled( ) { return false; }

		string[] Pars( ) { return QueryString.Split(','); }

		// the parameters of the query in turn, by position or as name=value
		protected string GetFirstPar( string name )
		{
			_nextPar = 0;
			return GetPar(name);
		}

		protected string GetPar( string name )
		{
			string[] pars = Pars();
			string p = _nextPar < pars.Length ? pars[_nextPar] : "";
			_nextPar++;
			int eq = p.IndexOf('=');
			if ( eq > 0 && string.Equals(p.Substring(0, eq), name, StringComparison.OrdinalIgnoreCase) ) p = p.Substring(eq + 1);
			return UrlDecode(p);
		}
	}
}

namespace GeneXus.Http.Server
{
	// the answer of the request being served
	public class GxHttpResponse
	{
		IGxContext _context;

		public GxHttpResponse( IGxContext context ) { _context = context; }

		HttpResponse Response { get { return _context.HttpContext == null ? null : _context.HttpContext.Response; } }

		public void AddHeader( string name, string value )
		{
			if ( Response == null ) return;
			if ( string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase) ) Response.ContentType = value;
			else Response.AddHeader(name, value);
		}

		public void AddString( string text ) { if ( Response != null ) Response.Write(text); }

		public void AddFile( string fileName )
		{
			string file = GeneXus.Utils.GxFile.ToLocalPath(_context.GetPhysicalPath(), fileName);
			if ( Response != null && File.Exists(file) ) Response.BinaryWrite(File.ReadAllBytes(file));
		}
	}
}

// imported by pdownload, which calls none of its members (the mail classes are written with the mail area)
namespace GeneXus.Mail { internal class PdownloadImport { } }
