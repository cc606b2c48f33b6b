// Stand-in for the GeneXus .NET runtime (GxClasses): the PDF report handler (GxReportBuilderPdf),
// handing on to the PdfSharpCore package. Every font name is drawn with DejaVu Sans (Debian's
// fonts-dejavu-core, folder setting ReportFontFolder); text is WinAnsi and content streams are left
// uncompressed, so the text of a report can be read back from its file.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharpCore.Drawing;
using PdfSharpCore.Fonts;
using PdfSharpCore.Pdf;

namespace GeneXus.Printer
{
	class DejaVuFontResolver : IFontResolver
	{
		static readonly object _lock = new object();
		static bool _set;

		public static void Use( )
		{
			lock ( _lock )
			{
				if ( _set ) return;
				GlobalFontSettings.FontResolver = new DejaVuFontResolver();
				_set = true;
			}
		}

		static string Folder( )
		{
			string f = GeneXus.Configuration.Config.GetValue("ReportFontFolder");
			return string.IsNullOrEmpty(f) ? "/usr/share/fonts/truetype/dejavu" : f;
		}

		public string DefaultFontName { get { return "DejaVu Sans"; } }

		public FontResolverInfo ResolveTypeface( string familyName, bool isBold, bool isItalic )
		{
			return new FontResolverInfo("DejaVuSans" + ( isBold ? "-Bold" : "" ) + ( isItalic ? ( isBold ? "Oblique" : "-Oblique" ) : "" ));
		}

		public byte[] GetFont( string faceName )
		{
			return File.ReadAllBytes(Path.Combine(Folder(), faceName + ".ttf"));
		}
	}

	public class GxReportPdf : IReportHandler
	{
		const double Pt = 72.0 / 96.0;
		PdfDocument _doc = new PdfDocument();
		PdfPage _page;
		XGraphics _gfx;
		XFont _font;
		XColor _color = XColors.Black;
		int _width = 816, _height = 1056, _left, _top;
		public string DocName = "";

		public GxReportPdf( )
		{
			DejaVuFontResolver.Use();
			_doc.Options.CompressContentStreams = false;
			GxAttris("Arial", 9, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255);
		}

		public void SetPageSize( int width, int height ) { _width = width; _height = height; }
		public void SetMargins( int left, int top ) { _left = left; _top = top; }

		public void GxSetDocName( string docName ) { DocName = docName ?? ""; }
		/// <summary>
		/// The format is ignored in this stub, which always writes a PDF, unlike GeneXus, where
		/// this call chooses the report's output format.
		/// </summary>
		public void GxSetDocFormat( string docFormat ) { }
		public void setModal( bool modal ) { }
		public void setPage( int page ) { }

		public void GxStartPage( )
		{
			GxEndPage();
			_page = _doc.AddPage();
			_page.Width = XUnit.FromPoint(_width * Pt);
			_page.Height = XUnit.FromPoint(_height * Pt);
			_gfx = XGraphics.FromPdfPage(_page);
		}

		public void GxEndPage( )
		{
			if ( _gfx != null ) { _gfx.Dispose(); _gfx = null; }
		}

		public void GxEndDocument( ) { GxEndPage(); }

		XGraphics Gfx( )
		{
			if ( _gfx == null ) GxStartPage();
			return _gfx;
		}

		XRect Rect( int left, int top, int right, int bottom )
		{
			return new XRect(( left + _left ) * Pt, ( top + _top ) * Pt, Math.Max(0, right - left) * Pt, Math.Max(0, bottom - top) * Pt);
		}

		/// <summary>
		/// Strike-through, pen and background arguments are ignored in this stub, so text gets no
		/// strike line or filled background, unlike GeneXus reports, which draw them.
		/// </summary>
		public void GxAttris( string fontName, int fontSize, bool bold, bool italic, bool underline, bool strike, int pen, int foreRed, int foreGreen, int foreBlue, int backMode, int backRed, int backGreen, int backBlue )
		{
			XFontStyle style = ( bold ? XFontStyle.Bold : XFontStyle.Regular ) | ( italic ? XFontStyle.Italic : XFontStyle.Regular );
			if ( underline ) style |= XFontStyle.Underline;
			_font = new XFont(fontName ?? "", fontSize > 0 ? fontSize : 9, style, new XPdfFontOptions(PdfFontEncoding.WinAnsi));
			_color = XColor.FromArgb(foreRed, foreGreen, foreBlue);
		}

		// align: 0 left, 1 center, 2 right
		public void GxDrawText( string text, int left, int top, int right, int bottom, int align, int htmlformat, int border, int valign )
		{
			// The htmlformat, border and valign arguments are ignored in this stub, so text is
			// always plain, unframed and top-aligned, unlike GeneXus, which can render
			// HTML-formatted text and align it vertically.
			XRect r = Rect(left, top, right, bottom);
			XStringFormat f = ( align & 3 ) == 1 ? XStringFormats.TopCenter : ( align & 3 ) == 2 ? XStringFormats.TopRight : XStringFormats.TopLeft;
			Gfx().DrawString(( text ?? "" ).TrimEnd(), _font, new XSolidBrush(_color), r, f);
		}

		public void GxDrawText( string text, int left, int top, int right, int bottom, int align )
		{
			GxDrawText(text, left, top, right, bottom, align, 0, 0, 0);
		}

		public void GxDrawLine( int left, int top, int right, int bottom, int width, int foreRed, int foreGreen, int foreBlue )
		{
			Gfx().DrawLine(new XPen(XColor.FromArgb(foreRed, foreGreen, foreBlue), Math.Max(1, width) * Pt), ( left + _left ) * Pt, ( top + _top ) * Pt, ( right + _left ) * Pt, ( bottom + _top ) * Pt);
		}

		public void GxDrawRect( int left, int top, int right, int bottom, int pen, int foreRed, int foreGreen, int foreBlue, int backMode, int backRed, int backGreen, int backBlue )
		{
			XPen p = pen > 0 ? new XPen(XColor.FromArgb(foreRed, foreGreen, foreBlue), pen * Pt) : null;
			XBrush b = backMode != 0 ? new XSolidBrush(XColor.FromArgb(backRed, backGreen, backBlue)) : null;
			if ( p != null && b != null ) Gfx().DrawRectangle(p, b, Rect(left, top, right, bottom));
			else if ( p != null ) Gfx().DrawRectangle(p, Rect(left, top, right, bottom));
			else if ( b != null ) Gfx().DrawRectangle(b, Rect(left, top, right, bottom));
		}

		// an image file that is not there is left out
		public void GxDrawBitMap( string bitmap, int left, int top, int right, int bottom )
		{
			if ( string.IsNullOrEmpty(bitmap) || !File.Exists(bitmap) ) return;
			using ( XImage img = XImage.FromFile(bitmap) ) Gfx().DrawImage(img, Rect(left, top, right, bottom));
		}

		public byte[] ToBytes( )
		{
			GxEndPage();
			if ( _doc.PageCount == 0 ) GxStartPage();
			GxEndPage();
			using ( MemoryStream ms = new MemoryStream() )
			{
				_doc.Save(ms, false);
				return ms.ToArray();
			}
		}
	}
}
