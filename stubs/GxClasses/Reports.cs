// Stand-in for the GeneXus .NET runtime (GxClasses): the base of report objects (GXWebReport, in
// GeneXus.Procedure) and its report handler (GeneXus.Printer.IReportHandler). Coordinates are the
// report's pixels (96 a inch, Letter is 816 x 1056); the handler in ReportsPdf.cs writes the PDF.
// A report served as a page sends the PDF as its answer; called from other code it writes a file,
// the name its output_file rule sets (GxSetDocName) or else <report>.pdf, in the application's folder.
using System;
using System.IO;
using GeneXus.Http;
using GeneXus.Printer;
using GeneXus.Utils;

namespace GeneXus.Printer
{
	public class ProcessInterruptedException : Exception { }

	public interface IReportHandler
	{
		void GxSetDocName( string docName );
		void GxSetDocFormat( string docFormat );
		void setModal( bool modal );
		void setPage( int page );
		void GxStartPage( );
		void GxEndPage( );
		void GxEndDocument( );
		void GxAttris( string fontName, int fontSize, bool bold, bool italic, bool underline, bool strike, int pen, int foreRed, int foreGreen, int foreBlue, int backMode, int backRed, int backGreen, int backBlue );
		void GxDrawText( string text, int left, int top, int right, int bottom, int align, int htmlformat, int border, int valign );
		void GxDrawText( string text, int left, int top, int right, int bottom, int align );
		void GxDrawLine( int left, int top, int right, int bottom, int width, int foreRed, int foreGreen, int foreBlue );
		void GxDrawRect( int left, int top, int right, int bottom, int pen, int foreRed, int foreGreen, int foreBlue, int backMode, int backRed, int backGreen, int backBlue );
		void GxDrawBitMap( string bitmap, int left, int top, int right, int bottom );
	}
}

namespace GeneXus.Procedure
{
	public class GXWebReport : GXWebProcedure
	{
		protected int lineHeight = 15;
		protected int gxXPage = 816;
		protected int gxYPage = 1056;
		protected int Gx_line;
		protected int Gx_OldLine;
		protected int P_lines;
		protected int Gx_page;
		protected int ToSkip;
		protected int PrtOffset;
		protected int M_top;
		protected int M_bot;
		protected string Gx_out = "";
		GxReportPdf _printer;

		protected IReportHandler getPrinter( )
		{
			if ( _printer == null ) _printer = new GxReportPdf();
			return _printer;
		}

		// the page size comes in twips (pageLength, pageWidth); orientation 2 turns the page
		protected bool initPrinter( string output, int xPage, int yPage, string iniFile, string form, string printer, int mode, int orientation, int pageSize, int pageLength, int pageWidth, int scale, int copies, int defSrc, int quality, int color, int duplex )
		{
			GxReportPdf pdf = (GxReportPdf)getPrinter();
			int w = pageWidth > 0 ? pageWidth * 96 / 1440 : gxXPage;
			int h = pageLength > 0 ? pageLength * 96 / 1440 : gxYPage;
			if ( orientation == 2 && h > w ) { int t = w; w = h; h = t; }
			gxXPage = w;
			gxYPage = h;
			pdf.SetPageSize(w, h);
			return true;
		}

		protected void setPageMargins( int left, int top, int right, int bottom )
		{
			((GxReportPdf)getPrinter()).SetMargins(left, top);
		}

		protected void add_metrics( ) { }

		// a report's run as its executePrivate makes it: the printer opened with the page of its initPrinter
		// call (orientation 1 upright, 2 turned), the body, and the document ended and written even when the
		// body is interrupted; the body prints the footer of its last page
		protected void GxPrintReport( int orientation, Action body )
		{
			M_top = 0;
			M_bot = 6;
			P_lines = gxYPage - lineHeight * 6;
			Gx_line = P_lines + 1;
			getPrinter().GxSetDocName("");
			try
			{
				Gx_out = "FIL";
				if ( !initPrinter(Gx_out, gxXPage, gxYPage, "GXPRN.INI", "", "", 2, orientation, 1, 15840, 12240, 0, 1, 1, 0, 1, 1) )
				{
					cleanup();
					return;
				}
				getPrinter().setModal(false);
				P_lines = gxYPage - lineHeight * 6;
				Gx_line = P_lines + 1;
				setPageMargins(0, 0, 0, 0);
				body();
			}
			catch ( ProcessInterruptedException )
			{
			}
			finally
			{
				try
				{
					getPrinter().GxEndPage();
					getPrinter().GxEndDocument();
				}
				catch ( ProcessInterruptedException )
				{
				}
				endPrinter();
			}
			cleanup();
		}

		// the skip of a report's print blocks (its H routines): Inc pixels that do not fit on the page (or
		// ToSkip lines to skip) end the page and start the next one; true when a page was started, for the
		// caller to print its headers on it; a footer block (bFoot) only ends the last page
		protected bool GxSkipLines( bool bFoot, int Inc )
		{
			bool started = false;
			while ( ToSkip > 0 || Gx_line + Inc > P_lines )
			{
				if ( Gx_line + Inc >= P_lines )
				{
					if ( Gx_page > 0 )
					{
						Gx_line = P_lines;
						getPrinter().GxEndPage();
						if ( bFoot ) return false;
					}
					ToSkip = 0;
					Gx_page++;
					Gx_line = M_top * lineHeight;
					getPrinter().GxStartPage();
					started = true;
					break;
				}
				PrtOffset = 0;
				Gx_line++;
				ToSkip--;
			}
			getPrinter().setPage(Gx_page);
			return started;
		}

		// the document goes to the page's answer when the report is served, else to its file
		protected void endPrinter( )
		{
			if ( _printer == null ) return;
			byte[] pdf = _printer.ToBytes();
			if ( IsMain && context.HttpContext != null )
			{
				System.Web.HttpResponse r = context.HttpContext.Response;
				r.ContentType = "application/pdf";
				r.AddHeader("Content-Disposition", "inline; filename=" + GetType().Name + ".pdf");
				r.BinaryWrite(pdf);
			}
			else
			{
				string name = string.IsNullOrEmpty(_printer.DocName) ? GetType().Name + ".pdf" : _printer.DocName;
				if ( string.IsNullOrEmpty(Path.GetExtension(GxFile.ToLocalPath("", name))) ) name += ".pdf";
				string file = GxFile.ToLocalPath(context.GetPhysicalPath(), name);
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				File.WriteAllBytes(file, pdf);
				OutputFile = file;
			}
			_printer = null;
		}

		// the file the last document was written to
		public string OutputFile { get; private set; }
	}
}
