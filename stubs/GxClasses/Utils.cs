// Stand-in for the GeneXus .NET runtime (GxClasses): string, number, date and logging helpers
// of namespace GeneXus.Utils, with the members the generated code calls.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using GeneXus.Application;

namespace GeneXus.Utils
{
	public class StringUtil
	{
		public static string NewLine( ) { return "\r\n"; }

		// GeneXus compares ignoring trailing blanks
		public static int StrCmp( string a, string b )
		{
			return string.CompareOrdinal(( a ?? "" ).TrimEnd(' '), ( b ?? "" ).TrimEnd(' '));
		}

		public static string Trim( string s ) { return ( s ?? "" ).Trim(' '); }
		public static string RTrim( string s ) { return ( s ?? "" ).TrimEnd(' '); }
		public static string LTrim( string s ) { return ( s ?? "" ).TrimStart(' '); }
		public static string Upper( string s ) { return ( s ?? "" ).ToUpper(); }
		public static string Lower( string s ) { return ( s ?? "" ).ToLower(); }
		public static int Len( string s ) { return ( s ?? "" ).Length; }

		// 1-based start; out-of-range parts give what is left
		public static string Substring( string s, int start, int len )
		{
			s = s ?? "";
			if ( start < 1 ) { len += start - 1; start = 1; }
			if ( len <= 0 || start > s.Length ) return "";
			return s.Substring(start - 1, Math.Min(len, s.Length - start + 1));
		}

		public static string Left( string s, int len ) { return Substring(s, 1, len); }

		public static string Right( string s, int len )
		{
			s = s ?? "";
			return len >= s.Length ? s : ( len <= 0 ? "" : s.Substring(s.Length - len) );
		}

		// 1-based position of what, searching from start; 0 when absent
		public static int StringSearch( string s, string what, int start )
		{
			s = s ?? "";
			if ( string.IsNullOrEmpty(what) || start > s.Length ) return 0;
			return s.IndexOf(what, Math.Max(start, 1) - 1, StringComparison.Ordinal) + 1;
		}

		public static string StringReplace( string s, string from, string to )
		{
			if ( string.IsNullOrEmpty(s) || string.IsNullOrEmpty(from) ) return s ?? "";
			return s.Replace(from, to ?? "");
		}

		public static bool StartsWith( string s, string prefix ) { return ( s ?? "" ).StartsWith(prefix ?? "", StringComparison.Ordinal); }

		public static string PadL( string s, int len, string c )
		{
			s = s ?? "";
			return s.Length >= len ? s : s.PadLeft(len, string.IsNullOrEmpty(c) ? ' ' : c[0]);
		}

		public static string PadR( string s, int len, string c )
		{
			s = s ?? "";
			return s.Length >= len ? s : s.PadRight(len, string.IsNullOrEmpty(c) ? ' ' : c[0]);
		}

		// number right-aligned in len characters with dec decimals; '*' filled when it does not fit
		public static string Str( decimal value, int len, int dec )
		{
			string s = Math.Round(value, dec, MidpointRounding.AwayFromZero).ToString("F" + dec, CultureInfo.InvariantCulture);
			if ( s.Length > len ) return new string('*', len);
			return s.PadLeft(len);
		}

		public static string LTrimStr( decimal value, int len, int dec ) { return LTrim(Str(value, len, dec)); }

		public static string NToC( decimal value, int len, int dec, string decSep, string thousandSep )
		{
			string s = Str(value, len, dec).Trim();
			if ( decSep != "." ) s = s.Replace(".", decSep);
			return s;
		}

		public static string BoolToStr( bool b ) { return b ? "true" : "false"; }

		public static bool StrToBool( string s )
		{
			s = Trim(s).ToLower();
			return s == "true" || s == "1";
		}

		public static string Format( string fmt, params object[] args )
		{
			// GeneXus Format: %1..%9 replaced by the arguments
			StringBuilder sb = new StringBuilder(fmt ?? "");
			for ( int i = args.Length; i >= 1; i-- )
				sb.Replace("%" + i, Convert.ToString(args[i - 1], CultureInfo.InvariantCulture));
			return sb.ToString();
		}
	}

	public class NumberUtil
	{
		public static decimal Val( string s ) { return Val(s, "."); }

		// leading numeric part of s; 0 when there is none
		public static decimal Val( string s, string decSep )
		{
			s = ( s ?? "" ).Trim();
			if ( !string.IsNullOrEmpty(decSep) && decSep != "." ) s = s.Replace(decSep, ".");
			int i = 0;
			if ( i < s.Length && ( s[i] == '-' || s[i] == '+' ) ) i++;
			while ( i < s.Length && ( char.IsDigit(s[i]) || s[i] == '.' ) ) i++;
			decimal d;
			return decimal.TryParse(s.Substring(0, i), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0;
		}

		public static decimal Int( decimal d ) { return decimal.Truncate(d); }
	}

	public class DateTimeUtil
	{
		public static DateTime NullDate( ) { return DateTime.MinValue; }
		public static int Year( DateTime d ) { return d == DateTime.MinValue ? 0 : d.Year; }
		public static int Month( DateTime d ) { return d == DateTime.MinValue ? 0 : d.Month; }
		public static int Day( DateTime d ) { return d == DateTime.MinValue ? 0 : d.Day; }
		public static DateTime ResetTime( DateTime d ) { return d.Date; }
		public static DateTime Today( IGxContext context ) { return DateTime.Today; }
		public static DateTime Now( IGxContext context ) { return new DateTime(DateTime.Now.Ticks / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond); }
		/// <summary>
		/// In this stub the provider is ignored and the machine's own date is returned, unlike
		/// GeneXus, whose ServerDate reads the date from the database server.
		/// </summary>
		public static DateTime ServerDate( IGxContext context, GeneXus.Data.NTier.IDataStoreProvider provider ) { return DateTime.Today; }
		public static DateTime DAdd( DateTime d, int days ) { return d == DateTime.MinValue ? d : d.AddDays(days); }

		public static DateTime DateEndOfMonth( DateTime d )
		{
			if ( d == DateTime.MinValue ) return d;
			return new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month));
		}

		public static string FormatDateParm( DateTime d )
		{
			return d == DateTime.MinValue ? "" : d.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
		}
	}

	public partial class GXUtil
	{
		static string LogFile( )
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "client.log");
		}

		static void Append( string text )
		{
			try { lock ( typeof(GXUtil) ) File.AppendAllText(LogFile(), DateTime.Now.ToString("s") + " " + text + Environment.NewLine); }
			catch ( IOException ) { }
		}

		public static void SaveToEventLog( string appName, Exception e ) { Append(appName + ": " + e); }
		public static void WriteLog( string text ) { Append(text); }
		public static void WriteLogRaw( string text, object obj ) { Append(text + Convert.ToString(obj)); }
		public static string UrlEncode( string s ) { return Uri.EscapeDataString(s ?? ""); }
	}
}
