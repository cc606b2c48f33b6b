/*
 * Checks whether a file's first bytes match one of a fixed set of byte signatures, chosen by the
 * file's extension. verifyfileextension finds the file with GxFile, using the context's physical
 * path as the base. It normalises the extension and asks Signatures for the candidate prefixes. It
 * then reads up to eight bytes and accepts the file when any candidate is a prefix of them.
 */
using System;
using System.Collections;
using System.IO;
using GeneXus.Utils;
using GeneXus.Application;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	[Serializable]
	public class SdtEOTellavioFileTypeValidator : GxUserType
	{
		public SdtEOTellavioFileTypeValidator( )
		{
			/* Constructor for serialization */
		}

		public SdtEOTellavioFileTypeValidator( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		// true when the first bytes of the file are those of its extension (".png", ".pdf", ...);
		// an extension without a known signature is accepted, a missing file is not
		public bool verifyfileextension( string gxTp_filePath ,
		                                 string gxTp_extension )
		{
			bool returnverifyfileextension ;
			returnverifyfileextension = false;
			// With no context, for example after the parameterless constructor, paths resolve
			// against the running application domain's base directory.
			GxFile file = new GxFile(context == null ? AppDomain.CurrentDomain.BaseDirectory : context.GetPhysicalPath());
			file.Source = gxTp_filePath;
			if ( ! file.Exists() )
			{
				return returnverifyfileextension ;
			}
			// The extension is trimmed, lower-cased and stripped of every leading dot, so " .PNG"
			// and "..png" both become "png".
			byte[][] signatures = Signatures( StringUtil.Lower( StringUtil.Trim( gxTp_extension)).TrimStart('.'));
			if ( signatures == null )
			{
				return true ;
			}
			// Eight bytes covers the longest signature in the table.
			byte[] head = new byte[8];
			int read;
			using ( FileStream fs = File.OpenRead(file.GetAbsoluteName()) )
			{
				// Read may return fewer bytes than requested, and read records how many are valid.
				read = fs.Read(head, 0, head.Length);
			}
			foreach ( byte[] sig in signatures )
			{
				// A signature longer than the bytes read fails at once. A 2-byte file can
				// therefore never match a 4-byte signature through the zeroed tail of head.
				bool same = read >= sig.Length;
				for ( int i = 0 ; same && i < sig.Length ; i++ )
				{
					same = head[i] == sig[i];
				}
				// Results are OR-ed, so one matching signature is enough, e.g. either of the two
				// gif entries.
				returnverifyfileextension = returnverifyfileextension || same;
			}
			return returnverifyfileextension ;
		}

		/// <summary>
		/// Returns null for any extension not listed. Some extensions share one entry: jpg and
		/// jpeg, docx and xlsx, doc and xls.
		/// </summary>
		static byte[][] Signatures( string extension )
		{
			switch ( extension )
			{
				case "png" : return new byte[][] { new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A } };
				case "jpg" :
				case "jpeg" : return new byte[][] { new byte[] { 0xFF, 0xD8, 0xFF } };
				case "gif" : return new byte[][] { new byte[] { 0x47, 0x49, 0x46, 0x38, 0x37, 0x61 }, new byte[] { 0x47, 0x49, 0x46, 0x38, 0x39, 0x61 } };
				case "bmp" : return new byte[][] { new byte[] { 0x42, 0x4D } };
				case "pdf" : return new byte[][] { new byte[] { 0x25, 0x50, 0x44, 0x46 } };
				case "docx" :
				case "xlsx" : return new byte[][] { new byte[] { 0x50, 0x4B, 0x03, 0x04 } };
				case "doc" :
				case "xls" : return new byte[][] { new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 } };
				default : return null;
			}
		}

		#region Initialization

		public void initialize( )
		{
			return  ;
		}

		#endregion
	}
}
