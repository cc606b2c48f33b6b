// Stand-in for the GeneXus .NET runtime (GxClasses): the file object GxFile and the delimited
// file reader of the context (dfropen/dfrnext/dfrgtxt/dfrclose). Paths may use Windows separators.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GeneXus.Application;

namespace GeneXus.Utils
{
	public partial class GxFile
	{
		string _baseDir;
		string _source = "";
		StreamReader _reader;
		public int ErrCode;
		public string ErrDescription = "";

		public GxFile( ) : this(AppDomain.CurrentDomain.BaseDirectory) { }
		public GxFile( string baseDir ) { _baseDir = baseDir ?? ""; }

		// "\\" and "/" both separate; a relative name is taken from baseDir
		public static string ToLocalPath( string baseDir, string name )
		{
			name = ( name ?? "" ).Trim().Replace('\\', Path.DirectorySeparatorChar);
			// A drive letter is dropped, so "C:\app\x" becomes "/app/x" off Windows, where .NET on
			// Windows would keep the drive.
			if ( name.Length > 1 && name[1] == ':' ) name = name.Substring(2);
			// on Windows the application folder ends with a separator and the code glues names onto it
			string appBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
			if ( name.Length > appBase.Length && name.StartsWith(appBase, StringComparison.Ordinal) && name[appBase.Length] != Path.DirectorySeparatorChar )
				name = appBase + Path.DirectorySeparatorChar + name.Substring(appBase.Length);
			if ( Path.IsPathRooted(name) || string.IsNullOrEmpty(baseDir) ) return name;
			return Path.Combine(baseDir.Replace('\\', Path.DirectorySeparatorChar), name);
		}

		public static Encoding GetEncoding( string name )
		{
			if ( string.IsNullOrEmpty(name) ) return new UTF8Encoding(false);
			try { return Encoding.GetEncoding(name); }
			catch ( ArgumentException ) { return Encoding.GetEncoding(28591); }
		}

		public string Source { get { return _source; } set { _source = value ?? ""; } }
		public string GetAbsoluteName( ) { return ToLocalPath(_baseDir, _source); }
		string Full { get { return GetAbsoluteName(); } }

		void Run( Action a )
		{
			ErrCode = 0; ErrDescription = "";
			try { a(); }
			catch ( Exception e ) when ( e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException )
			{
				ErrCode = 1; ErrDescription = e.Message;
			}
		}

		public bool Exists( ) { return File.Exists(Full); }
		public void Delete( ) { Run(() => File.Delete(Full)); }
		public string GetName( ) { return Path.GetFileName(Full); }
		public long GetLength( ) { return File.Exists(Full) ? new FileInfo(Full).Length : 0; }

		public void Copy( string target )
		{
			Run(() => File.Copy(Full, ToLocalPath(_baseDir, target), true));
		}

		public void Rename( string target )
		{
			Run(() => {
				string to = ToLocalPath(_baseDir, target);
				if ( File.Exists(to) ) File.Delete(to);
				File.Move(Full, to);
				_source = target;
			});
		}

		public string ReadAllText( string encoding )
		{
			string text = "";
			Run(() => text = File.ReadAllText(Full, GetEncoding(encoding)));
			return text;
		}

		public GxSimpleCollection<string> ReadAllLines( string encoding )
		{
			GxSimpleCollection<string> lines = new GxSimpleCollection<string>();
			Run(() => { foreach ( string l in File.ReadAllLines(Full, GetEncoding(encoding)) ) lines.Add(l); });
			return lines;
		}

		public void WriteAllText( string text, string encoding )
		{
			Run(() => File.WriteAllText(Full, text ?? "", GetEncoding(encoding)));
		}

		public void OpenRead( string encoding )
		{
			Run(() => _reader = new StreamReader(Full, GetEncoding(encoding)));
		}

		public string ReadLine( ) { return _reader == null ? "" : ( _reader.ReadLine() ?? "" ); }
		public bool Eof { get { return _reader == null || _reader.EndOfStream; } }

		public void Close( )
		{
			if ( _reader != null ) { _reader.Dispose(); _reader = null; }
			CloseWrite();
		}
	}

	// delimited text file of the context: dfropen, then dfrnext for each record, dfrgtxt for each field
	public class GxFileIO
	{
		IGxContext _context;
		StreamReader _reader;
		string _fieldSep = ",", _delimiter = "\"";
		List<string> _fields = new List<string>();
		int _next;

		public GxFileIO( IGxContext context ) { _context = context; }

		public int dfropen( string name, int len, string fieldSep, string delimiter, string encoding )
		{
			dfrclose();
			try
			{
				_reader = new StreamReader(GxFile.ToLocalPath(_context.GetPhysicalPath(), name), GxFile.GetEncoding(encoding));
			}
			catch ( Exception e ) when ( e is IOException || e is UnauthorizedAccessException )
			{
				return -1;
			}
			_fieldSep = string.IsNullOrEmpty(fieldSep) ? "," : fieldSep;
			_delimiter = delimiter ?? "";
			return 0;
		}

		// 0 when a record was read, 1 at the end of the file
		public int dfrnext( )
		{
			if ( _reader == null ) return -1;
			string line = _reader.ReadLine();
			if ( line == null ) return 1;
			_fields = Split(line);
			_next = 0;
			return 0;
		}

		List<string> Split( string line )
		{
			List<string> fields = new List<string>();
			StringBuilder sb = new StringBuilder();
			bool quoted = false;
			for ( int i = 0; i < line.Length; i++ )
			{
				if ( _delimiter.Length > 0 && line[i] == _delimiter[0] ) { quoted = !quoted; continue; }
				if ( !quoted && string.CompareOrdinal(line, i, _fieldSep, 0, _fieldSep.Length) == 0 )
				{
					fields.Add(sb.ToString()); sb.Clear(); i += _fieldSep.Length - 1; continue;
				}
				sb.Append(line[i]);
			}
			fields.Add(sb.ToString());
			return fields;
		}

		public int dfrgtxt( out string value, int len )
		{
			if ( _next >= _fields.Count ) { value = ""; return -1; }
			value = _fields[_next++];
			if ( value.Length > len ) value = value.Substring(0, len);
			return 0;
		}

		public int dfrgnum( out decimal value )
		{
			string s;
			int r = dfrgtxt(out s, 100);
			value = NumberUtil.Val(s);
			return r;
		}

		public int dfrclose( )
		{
			if ( _reader != null ) { _reader.Dispose(); _reader = null; }
			return 0;
		}
	}
}
