// Stand-in for the GeneXus .NET runtime (GxClasses): LVCharUtil, the wrapping of a long text into
// lines of a given width, as the audit procedure pauditoriaw stores its text line by line.
using System.Collections.Generic;

namespace GeneXus.Utils
{
	public class LVCharUtil
	{
		// the text's lines (its own line breaks kept), each cut at the last space within the width
		static List<string> Wrap( string text, int width )
		{
			List<string> lines = new List<string>();
			foreach ( string line in ( text ?? "" ).TrimEnd().Replace("\r\n", "\n").Split('\n') )
			{
				string rest = line.TrimEnd();
				while ( width > 0 && rest.Length > width )
				{
					int cut = rest.LastIndexOf(' ', width);
					if ( cut <= 0 ) cut = width;
					lines.Add(rest.Substring(0, cut).TrimEnd());
					rest = rest.Substring(cut).TrimStart();
				}
				lines.Add(rest);
			}
			return lines;
		}

		public static int LinesWrap( string text, int width ) { return Wrap(text, width).Count; }

		public static string GetLineWrap( string text, int line, int width )
		{
			List<string> lines = Wrap(text, width);
			return line >= 1 && line <= lines.Count ? lines[line - 1] : "";
		}
	}
}
