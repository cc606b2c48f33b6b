// Stand-in for the GeneXus .NET runtime (GxClasses): the writing members of GxFile that the leave plan's
// procedures call (Create, AppendAllText, OpenWrite and WriteLine; Close also closes the writer) and GXUtil.Shell.
using System.IO;

namespace GeneXus.Utils
{
	public partial class GxFile
	{
		StreamWriter _writer;

		// an empty file (its folder made when missing)
		public void Create( )
		{
			Run(() => {
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Full)));
				File.WriteAllText(Full, "");
			});
		}

		public void AppendAllText( string text, string encoding )
		{
			Run(() => File.AppendAllText(Full, text ?? "", GetEncoding(encoding)));
		}

		public void OpenWrite( string encoding )
		{
			CloseWrite();
			Run(() => _writer = new StreamWriter(Full, false, GetEncoding(encoding)));
		}

		public void WriteLine( string line )
		{
			if ( _writer != null ) Run(() => _writer.WriteLine(line ?? ""));
		}

		void CloseWrite( )
		{
			if ( _writer != null ) { _writer.Dispose(); _writer = null; }
		}
	}
}

namespace GeneXus.Utils
{
	// Stand-in for GXUtil.Shell of the GeneXus runtime: runs a command line; modal 1 waits for it and returns
	// its exit code, otherwise 0 once it has started (-1 when it could not start)
	public partial class GXUtil
	{
		public static int Shell( string commandLine, int modal, int showWindow )
		{
			string cmd = ( commandLine ?? "" ).Trim();
			string file = cmd, args = "";
			if ( cmd.StartsWith("\"") && cmd.IndexOf('"', 1) > 0 )
			{
				file = cmd.Substring(1, cmd.IndexOf('"', 1) - 1);
				args = cmd.Substring(cmd.IndexOf('"', 1) + 1).Trim();
			}
			else if ( cmd.IndexOf(' ') > 0 )
			{
				file = cmd.Substring(0, cmd.IndexOf(' '));
				args = cmd.Substring(cmd.IndexOf(' ') + 1);
			}
			try
			{
				using ( System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(GxFile.ToLocalPath("", file), args) { UseShellExecute = false }) )
				{
					if ( modal != 1 ) return 0;
					p.WaitForExit();
					return p.ExitCode;
				}
			}
			catch ( System.ComponentModel.Win32Exception )
			{
				return -1;
			}
		}
	}
}
