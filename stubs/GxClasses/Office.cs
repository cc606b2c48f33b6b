// Stand-in for the GeneXus .NET runtime (GxClasses): the Excel document of GeneXus.Office (ExcelDocumentI and
// its cells), handing on to NPOI's xlsx workbook. Rows and columns count from 1, as in GeneXus.
using System;
using System.IO;
using GeneXus.Application;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace GeneXus.Office
{
	public class ExcelDocumentI
	{
		XSSFWorkbook _book;
		ISheet _sheet;
		string _file = "";
		string _dateFormat = "dd/mm/yyyy";

		public short ErrCode { get; private set; }
		public string ErrDescription { get; private set; } = "";

		short Error( short code, string text )
		{
			ErrCode = code;
			ErrDescription = text;
			return code;
		}

		// opens the workbook of the file, or starts a new one when the file does not exist
		public short Open( string fileName )
		{
			_file = GeneXus.Utils.GxFile.ToLocalPath(AppDomain.CurrentDomain.BaseDirectory, fileName);
			try
			{
				if ( File.Exists(_file) )
					using ( FileStream fs = File.OpenRead(_file) ) _book = new XSSFWorkbook(fs);
				else _book = new XSSFWorkbook();
				_sheet = _book.NumberOfSheets > 0 ? _book.GetSheetAt(0) : _book.CreateSheet("Hoja1");
				return Error(0, "");
			}
			catch ( Exception e ) when ( e is IOException || e is UnauthorizedAccessException || e is InvalidDataException || e is NPOI.OpenXml4Net.Exceptions.InvalidFormatException || e is NPOI.POIXMLException || e is ICSharpCode.SharpZipLib.SharpZipBaseException )
			{
				return Error(10, e.Message);
			}
		}

		public short SelectSheet( string name )
		{
			if ( _book == null ) return Error(1, "Document not open");
			_sheet = _book.GetSheet(name) ?? _book.CreateSheet(name);
			return Error(0, "");
		}

		public short Clear( )
		{
			if ( _book == null ) return Error(1, "Document not open");
			string name = _sheet.SheetName;
			_book.RemoveSheetAt(_book.GetSheetIndex(_sheet));
			_sheet = _book.CreateSheet(name);
			return Error(0, "");
		}

		public short Save( )
		{
			if ( _book == null ) return Error(1, "Document not open");
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_file)));
				using ( FileStream fs = File.Create(_file) ) _book.Write(fs, true);
				return Error(0, "");
			}
			catch ( Exception e ) when ( e is IOException || e is UnauthorizedAccessException )
			{
				return Error(11, e.Message);
			}
		}

		public short Close( )
		{
			if ( _book != null ) { _book.Close(); _book = null; _sheet = null; }
			return Error(0, "");
		}

		// the format of the dates written: date length 8 or 10 (two or four digit year), order 0 MDY, 1 YMD, else DMY;
		// a time part (time length 5 or 8) is shown for dates that carry one
		public short SetDateFormat( IGxContext context, int lenDate, int lenTime, int ampm, int dateFmt, string dSep, string tSep, string sep )
		{
			string y = lenDate >= 10 ? "yyyy" : "yy";
			string[] parts = dateFmt == 0 ? new[] { "mm", "dd", y } : dateFmt == 1 ? new[] { y, "mm", "dd" } : new[] { "dd", "mm", y };
			_dateFormat = string.Join(dSep ?? "/", parts);
			_timeFormat = lenTime >= 8 ? "hh" + tSep + "mm" + tSep + "ss" : lenTime > 0 ? "hh" + tSep + "mm" : "";
			_dateTimeSep = sep ?? " ";
			return Error(0, "");
		}

		string _timeFormat = "", _dateTimeSep = " ";

		internal string DateFormatFor( DateTime d )
		{
			return d.TimeOfDay != TimeSpan.Zero && _timeFormat.Length > 0 ? _dateFormat + _dateTimeSep + _timeFormat : _dateFormat;
		}

		public ExcelCells get_Cells( int row, int col, int height, int width )
		{
			if ( _book == null ) { Error(1, "Document not open"); return null; }
			return new ExcelCells(this, _book, _sheet, row, col, Math.Max(1, height), Math.Max(1, width));
		}
	}

	// a block of cells; a value set is set on each cell, a value read is the first cell's
	public class ExcelCells
	{
		readonly ExcelDocumentI _doc;
		readonly IWorkbook _book;
		readonly ISheet _sheet;
		readonly int _row, _col, _height, _width;

		internal ExcelCells( ExcelDocumentI doc, IWorkbook book, ISheet sheet, int row, int col, int height, int width )
		{
			_doc = doc; _book = book; _sheet = sheet; _row = row; _col = col; _height = height; _width = width;
		}

		ICell Cell( int r, int c )
		{
			IRow row = _sheet.GetRow(r - 1) ?? _sheet.CreateRow(r - 1);
			return row.GetCell(c - 1) ?? row.CreateCell(c - 1);
		}

		void Each( Action<ICell> a )
		{
			for ( int r = _row; r < _row + _height; r++ )
				for ( int c = _col; c < _col + _width; c++ ) a(Cell(r, c));
		}

		ICell First { get { return Cell(_row, _col); } }

		// a cell's own copy of its style, changed by a
		void Style( Action<ICellStyle, IFont> a )
		{
			Each(cell => {
				ICellStyle st = _book.CreateCellStyle();
				st.CloneStyleFrom(cell.CellStyle);
				IFont f = _book.CreateFont();
				IFont old = cell.CellStyle.GetFont(_book);
				f.FontName = old.FontName; f.FontHeightInPoints = old.FontHeightInPoints; f.IsBold = old.IsBold;
				f.IsItalic = old.IsItalic; f.Underline = old.Underline; f.Color = old.Color;
				a(st, f);
				st.SetFont(f);
				cell.CellStyle = st;
			});
		}

		public string Text
		{
			get {
				ICell c = First;
				return c.CellType == CellType.String ? c.StringCellValue : c.CellType == CellType.Numeric ? c.NumericCellValue.ToString(System.Globalization.CultureInfo.InvariantCulture) : "";
			}
			set { Each(c => c.SetCellValue(value ?? "")); }
		}

		public decimal Number
		{
			get { ICell c = First; return c.CellType == CellType.Numeric ? (decimal)c.NumericCellValue : 0; }
			set { Each(c => c.SetCellValue((double)value)); }
		}

		public DateTime Date
		{
			get { ICell c = First; return c.CellType == CellType.Numeric ? c.DateCellValue.GetValueOrDefault() : DateTime.MinValue; }
			set {
				if ( value == DateTime.MinValue ) { Each(c => c.SetCellValue("")); return; }
				short fmt = _book.CreateDataFormat().GetFormat(_doc.DateFormatFor(value));
				Each(c => c.SetCellValue(value));
				Style(( st, f ) => st.DataFormat = fmt);
			}
		}

		public string NumberFormat
		{
			get { return First.CellStyle.GetDataFormatString() ?? ""; }
			set { short fmt = _book.CreateDataFormat().GetFormat(value ?? "General"); Style(( st, f ) => st.DataFormat = fmt); }
		}

		public short Bold
		{
			get { return (short)( First.CellStyle.GetFont(_book).IsBold ? 1 : 0 ); }
			set { Style(( st, f ) => f.IsBold = value != 0); }
		}

		public short Italic
		{
			get { return (short)( First.CellStyle.GetFont(_book).IsItalic ? 1 : 0 ); }
			set { Style(( st, f ) => f.IsItalic = value != 0); }
		}

		public short Underline
		{
			get { return (short)( First.CellStyle.GetFont(_book).Underline != FontUnderlineType.None ? 1 : 0 ); }
			set { Style(( st, f ) => f.Underline = value != 0 ? FontUnderlineType.Single : FontUnderlineType.None); }
		}

		public double Size
		{
			get { return First.CellStyle.GetFont(_book).FontHeightInPoints; }
			set { Style(( st, f ) => f.FontHeightInPoints = value); }
		}

		public string Font
		{
			get { return First.CellStyle.GetFont(_book).FontName; }
			set { Style(( st, f ) => f.FontName = value); }
		}

		// an indexed colour of the spreadsheet's palette
		public int Color
		{
			get { return First.CellStyle.GetFont(_book).Color; }
			set { Style(( st, f ) => f.Color = (short)value); }
		}
	}
}
