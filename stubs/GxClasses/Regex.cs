// Stand-in for the GeneXus .NET runtime (GxClasses): GxRegex, the regular expressions of GeneXus.Utils.
using System;

namespace GeneXus.Utils
{
	public class GxRegex
	{
		// the parts of text between the matches of the pattern
		public static GxSimpleCollection<string> Split( string text, string pattern )
		{
			GxSimpleCollection<string> parts = new GxSimpleCollection<string>();
			foreach ( string p in System.Text.RegularExpressions.Regex.Split(text ?? "", pattern ?? "") )
				parts.Add(p);
			return parts;
		}
	}
}
