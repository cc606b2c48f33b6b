// Stand-in for a mail server: a small SMTP server that listens on 127.0.0.1 and writes each message it
// receives, as it came (headers and body), to a file <n>.eml of its folder. It offers no authentication
// and no TLS, so a sender must not ask for them.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpSink
{
	/// <summary>
	/// Accepts SMTP sessions on the loopback address, one background thread per connection, and
	/// saves each DATA body under a number counted across connections, written first as a .tmp file
	/// and then moved to a name such as 0001-xxxxxxxx.eml. Unlike a real mail server, it answers
	/// 250 to MAIL and RCPT whatever their arguments and keeps no envelope: only the message text,
	/// with doubled leading dots undone, reaches the file.
	/// </summary>
	public class SmtpSink
	{
		TcpListener _listener;
		Thread _thread;
		int _count;
		public string Folder { get; private set; }
		public int Port { get { return ( (IPEndPoint)_listener.LocalEndpoint ).Port; } }

		// port 0 takes a free one (see Port)
		public SmtpSink( int port, string folder )
		{
			Folder = Path.GetFullPath(folder);
			Directory.CreateDirectory(Folder);
			_listener = new TcpListener(IPAddress.Loopback, port);
		}

		public void Start( )
		{
			_listener.Start();
			_thread = new Thread(Accept) { IsBackground = true };
			_thread.Start();
		}

		public void Stop( )
		{
			_listener.Stop();
		}

		void Accept( )
		{
			while ( true )
			{
				TcpClient client;
				try { client = _listener.AcceptTcpClient(); }
				catch ( SocketException ) { return; }
				catch ( ObjectDisposedException ) { return; }
				new Thread(() => Serve(client)) { IsBackground = true }.Start();
			}
		}

		void Serve( TcpClient client )
		{
			using ( client )
			using ( NetworkStream s = client.GetStream() )
			using ( StreamReader r = new StreamReader(s, Encoding.ASCII) )
			using ( StreamWriter w = new StreamWriter(s, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true } )
			{
				client.ReceiveTimeout = 30000;
				w.WriteLine("220 localhost SMTP sink");
				string line;
				try
				{
					while ( ( line = r.ReadLine() ) != null )
					{
						string cmd = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
						if ( cmd == "EHLO" ) { w.WriteLine("250-localhost"); w.WriteLine("250 8BITMIME"); }
						else if ( cmd == "HELO" || cmd == "MAIL" || cmd == "RCPT" || cmd == "RSET" || cmd == "NOOP" ) w.WriteLine("250 OK");
						else if ( cmd == "DATA" )
						{
							w.WriteLine("354 End data with <CR><LF>.<CR><LF>");
							StringBuilder msg = new StringBuilder();
							while ( ( line = r.ReadLine() ) != null && line != "." )
								msg.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
							Save(msg.ToString());
							w.WriteLine("250 OK queued");
						}
						else if ( cmd == "QUIT" ) { w.WriteLine("221 Bye"); return; }
						else w.WriteLine("502 Command not implemented");
					}
				}
				catch ( IOException ) { }
			}
		}

		void Save( string message )
		{
			int n = Interlocked.Increment(ref _count);
			string tmp = Path.Combine(Folder, n + ".tmp");
			File.WriteAllText(tmp, message, new UTF8Encoding(false));
			File.Move(tmp, Path.Combine(Folder, n.ToString("D4") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".eml"));
		}

		// SmtpSink.exe <port> [folder]
		public static int Main( string[] args )
		{
			if ( args.Length < 1 ) { Console.Error.WriteLine("usage: SmtpSink.exe <port> [folder]"); return 2; }
			SmtpSink sink = new SmtpSink(int.Parse(args[0]), args.Length > 1 ? args[1] : "mail");
			sink.Start();
			Console.WriteLine("SMTP sink on 127.0.0.1:" + sink.Port + ", messages in " + sink.Folder);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
