// Stand-in for the GeneXus .NET runtime (GxClasses): what a main procedure run from the command line
// uses: Config.ParseArgs, the reporter of its base constructor, GX.GXRuntime.ExitCode and the
// context's StatusMessage, which writes the message on the console.
using System;
using System.Collections.Generic;

namespace GeneXus.Configuration
{
	public partial class Config
	{
		public static string ConfigFileName = "";

		// an argument "\config:<file>" (or "/config:<file>") names the settings file and is taken out
		public static void ParseArgs( ref string[] args )
		{
			List<string> rest = new List<string>();
			foreach ( string a in args ?? new string[0] )
			{
				if ( a.StartsWith("\\config:", StringComparison.OrdinalIgnoreCase) || a.StartsWith("/config:", StringComparison.OrdinalIgnoreCase) )
					ConfigFileName = a.Substring(8);
				else
					rest.Add(a);
			}
			args = rest.ToArray();
		}
	}
}

namespace GX
{
	public class GXRuntime
	{
		// the exit code of a main procedure
		public static int ExitCode { get; set; }
	}
}

namespace GeneXus.Procedure
{
	// reporter of a main procedure built without SHOW_GX: shows no progress window
	public class IgnoreReporter
	{
	}

	public abstract partial class GXProcedure
	{
		protected GXProcedure( ) { }
		protected GXProcedure( IgnoreReporter reporter ) { }
	}
}

namespace GeneXus.Application
{
	public partial interface IGxContext
	{
		void StatusMessage( string message );
	}

	public partial class GxContext
	{
		public void StatusMessage( string message )
		{
			Console.WriteLine(message);
		}
	}
}
