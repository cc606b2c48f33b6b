// Stand-in for the GeneXus .NET runtime (GxClasses): what the audit procedure pauditoriaw calls
// besides the data layer's cursors: line wrapping of its text (LVCharUtil).
using System.Collections.Generic;
using GeneXus.Data.NTier;

namespace GeneXus.Utils
{
	public class LVCharUtil
	{
		// the lines of at most width characters that the text wraps into, broken at spaces (none for an empty text)
		static List<string> Wrap( string text, int width )
		{
			List<string> lines = new List<string>();
			string rest = ( text ?? "" ).TrimEnd();
			while ( rest.Length > width )
			{
				int cut = rest.LastIndexOf(' ', width);
				if ( cut <= 0 ) cut = width;
				lines.Add(rest.Substring(0, cut).TrimEnd());
				rest = rest.Substring(cut).TrimStart();
			}
			if ( rest.Length > 0 ) lines.Add(rest);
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
