// Stand-in for the GeneXus .NET runtime (GxClasses): a file posted with a form (multipart/form-data,
// read by System.Web as Request.Files). As GeneXus does for an uploaded blob, the posted file is kept
// in the application's temporary folder (PublicTempStorage) under a new name with its own extension,
// and the field's posted value is the path of that file.
using System;
using System.IO;
using System.Web;

namespace GeneXus.Application
{
	public partial class GxContext
	{
		// the kept file of a posted file field, null when the field posted no file
		string PostedFile( string name )
		{
			HttpPostedFile file = _httpContext.Request.Files[name];
			if ( file == null || string.IsNullOrEmpty(file.FileName) ) return null;
			string kept = _httpContext.Items["GxPostedFile:" + name] as string;
			if ( kept != null ) return kept;
			string folder = Path.Combine(GetPhysicalPath(), "PublicTempStorage");
			Directory.CreateDirectory(folder);
			kept = Path.Combine(folder, Guid.NewGuid().ToString("N") + Path.GetExtension(Path.GetFileName(file.FileName.Replace('\\', '/'))));
			file.SaveAs(kept);
			_httpContext.Items["GxPostedFile:" + name] = kept;
			return kept;
		}
	}
}
