// Stand-in for the GeneXus .NET runtime (GxClasses): LocalUtil, the context's date and number
// conversions and picture formats. Date format 2 is day/month/year, as this application uses it.
using System;
using System.Globalization;
using System.Text;

namespace GeneXus.Utils
{
	public class LocalUtil
	{
		const int FirstYearOf20thCentury = 40;

		public DateTime YMDToD( int y, int m, int d )
		{
			if ( y < 1 || m < 1 || m > 12 || d < 1 || d > DateTime.DaysInMonth(Math.Min(Math.Max(y, 1), 9999), m) || y > 9999 )
				return DateTime.MinValue;
			return new DateTime(y, m, d);
		}

		public DateTime YMDHMSToT( int y, int m, int d, int h, int mi, int s )
		{
			DateTime date = YMDToD(y, m, d);
			return date == DateTime.MinValue ? date : date.AddHours(h).AddMinutes(mi).AddSeconds(s);
		}

		static int FullYear( int y, int digits )
		{
			if ( digits > 2 ) return y;
			return y < FirstYearOf20thCentury ? 2000 + y : 1900 + y;
		}

		// "dd/mm/yy" or "dd/mm/yyyy"; an empty or bad text gives the empty date
		public DateTime CToD( string s, int dateFmt )
		{
			string[] parts = ( s ?? "" ).Trim().Split('/', '-', '.');
			int d, m, y;
			if ( parts.Length != 3 || !int.TryParse(parts[0], out d) || !int.TryParse(parts[1], out m) || !int.TryParse(parts[2], out y) )
				return DateTime.MinValue;
			return YMDToD(FullYear(y, parts[2].Trim().Length), m, d);
		}

		public string DToC( DateTime d, int dateFmt, string sep )
		{
			if ( d == DateTime.MinValue ) return "  " + sep + "  " + sep + "  ";
			return d.ToString("dd", CultureInfo.InvariantCulture) + sep + d.ToString("MM", CultureInfo.InvariantCulture) + sep + d.ToString("yy", CultureInfo.InvariantCulture);
		}

		public string TToC( DateTime d, int dateFmt, int timeFmt, int a, int b, string dsep, string tsep, string sep )
		{
			if ( d == DateTime.MinValue ) return "";
			return DToC(d, dateFmt, dsep) + " " + d.ToString("HH", CultureInfo.InvariantCulture) + tsep + d.ToString("mm", CultureInfo.InvariantCulture);
		}

		public DateTime ParseDateParm( string s )
		{
			DateTime d;
			return DateTime.TryParseExact(( s ?? "" ).Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
		}

		public int VCDate( DateTime d, int dateFmt ) { return d == DateTime.MinValue || d.Year >= 1753 ? 1 : 0; }

		public string Time( ) { return DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture); }

		// text to number with the given decimal and thousands separators
		public decimal CToN( string s, string decSep, string thousandSep )
		{
			s = ( s ?? "" ).Trim();
			if ( !string.IsNullOrEmpty(thousandSep) ) s = s.Replace(thousandSep, "");
			if ( !string.IsNullOrEmpty(decSep) && decSep != "." ) s = s.Replace(decSep, ".");
			decimal d;
			return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0;
		}

		public decimal CToN( string s ) { return CToN(s, ".", ","); }

		// numeric picture: 9 is a digit, Z a digit shown blank when leading zero
		public string Format( decimal value, string picture )
		{
			if ( string.IsNullOrEmpty(picture) || picture.Trim('Z', '9', '.', ',', '-').Length > 0 )
				return value.ToString(CultureInfo.InvariantCulture);
			int point = picture.IndexOf('.');
			int decimals = point < 0 ? 0 : picture.Length - point - 1;
			string digits = Math.Abs(Math.Round(value, decimals, MidpointRounding.AwayFromZero)).ToString("F" + decimals, CultureInfo.InvariantCulture);
			int intDigits = ( point < 0 ? picture : picture.Substring(0, point) ).Replace(",", "").Length;
			string intPart = decimals > 0 ? digits.Substring(0, digits.IndexOf('.')) : digits;
			string intPicture = ( point < 0 ? picture : picture.Substring(0, point) ).Replace(",", "");
			if ( intPart.Length > intDigits ) return new string('*', picture.Length);
			intPart = intPart.PadLeft(intDigits, '0');
			StringBuilder sb = new StringBuilder();
			bool leading = true;
			for ( int i = 0; i < intDigits; i++ )
			{
				bool blank = leading && intPicture[i] == 'Z' && intPart[i] == '0' && i < intDigits - 1;
				if ( !blank ) leading = false;
				sb.Append(blank ? ' ' : intPart[i]);
			}
			if ( value < 0 ) sb.Insert(0, '-');
			if ( decimals > 0 ) sb.Append('.').Append(digits.Substring(digits.IndexOf('.') + 1));
			return sb.ToString();
		}

		public string Format( string value, string picture )
		{
			value = value ?? "";
			return picture != null && picture.StartsWith("@!") ? value.ToUpper() : value;
		}

		public string Format( DateTime value, string picture )
		{
			if ( picture != null && picture.Contains(":") ) return TToC(value, 2, 0, 0, 0, "/", ":", " ");
			return DToC(value, 2, "/");
		}
	}
}
