// Stand-in for the GeneXus .NET runtime (GxClasses): GxHttpRequest (GeneXus.Http.Server), the request
// being served, seen by a procedure through its context. Outside a request it is empty.
using System;
using System.Web;
using GeneXus.Application;

namespace GeneXus.Http.Server
{
	public class GxHttpRequest
	{
		IGxContext _context;

		public GxHttpRequest( IGxContext context ) { _context = context; }

		HttpRequest Request
		{
			get
			{
				HttpContext c = _context == null ? null : _context.HttpContext;
				return c == null ? null : c.Request;
			}
		}

		// scheme, host, port and application path of the request, ending with "/"
		public string BaseURL
		{
			get
			{
				HttpRequest r = Request;
				if ( r == null ) return "";
				string app = r.ApplicationPath ?? "/";
				return r.Url.GetLeftPart(UriPartial.Authority) + ( app.EndsWith("/") ? app : app + "/" );
			}
		}

		public string GetHeader( string name )
		{
			HttpRequest r = Request;
			return r == null ? "" : ( r.Headers[name] ?? "" );
		}
	}
}
