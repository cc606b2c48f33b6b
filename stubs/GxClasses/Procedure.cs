// Stand-in for the GeneXus .NET runtime (GxClasses): the base of generated objects (GXBaseObject)
// and of procedures (GXProcedure, namespace GeneXus.Procedure), with Encrypt64/Decrypt64.
using System;
using System.Globalization;
using System.Threading;
using GeneXus.Utils;

namespace GeneXus.Application
{
	public abstract class GXBaseObject
	{
		public IGxContext context;
		public bool IsMain;

		protected msglist GX_msglist
		{
			get { return context.GX_msglist; }
			set { context.GX_msglist = value; }
		}

		public virtual void initialize( ) { }
		public virtual void cleanup( ) { }

		protected void ExitApp( )
		{
			if ( IsMain ) context.CloseConnections();
		}

		public static string Encrypt64( string value, string key ) { return GeneXus.Encryption.Crypto.Encrypt64(value, key); }

		// Encrypt64 made fit for a URL ('+' '/' '=' replaced): the parameters of a link
		public static string UriEncrypt64( string value, string key )
		{
			return Encrypt64(value, key).Replace('+', '-').Replace('/', '_').Replace('=', '.');
		}

		// links are relative to the application's folder
		protected string formatLink( string url ) { return url; }

		// goes to another object after the request
		protected void CallWebObject( string url ) { context.wjLoc = url; }
		public static string Decrypt64( string value, string key ) { return GeneXus.Encryption.Crypto.Decrypt64(value, key); }

		// a worker keeps the culture of the thread that queued it
		public static WaitCallback PropagateCulture( WaitCallback callback )
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
			return state => {
				Thread.CurrentThread.CurrentCulture = culture;
				Thread.CurrentThread.CurrentUICulture = uiCulture;
				callback(state);
			};
		}
	}
}

namespace GeneXus.Procedure
{
	using GeneXus.Application;

	public abstract partial class GXProcedure : GXBaseObject
	{
		static int _pending;

		// runs the object on a worker thread; WaitForSubmitted waits for all of them
		protected void Submit( Action<object> executeMethod, object state )
		{
			Interlocked.Increment(ref _pending);
			ThreadPool.QueueUserWorkItem(PropagateCulture(s => {
				try { executeMethod(s); }
				catch ( Exception ) { }
				finally { Interlocked.Decrement(ref _pending); }
			}), state);
		}

		public static bool WaitForSubmitted( int milliseconds )
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while ( Thread.VolatileRead(ref _pending) > 0 && DateTime.Now < end ) Thread.Sleep(20);
			return Thread.VolatileRead(ref _pending) == 0;
		}
	}
}

namespace GeneXus.Encryption
{
	using System.IO;
	using System.Security.Cryptography;
	using System.Text;

	// Encrypt64/Decrypt64 with AES-256; the key is derived from the key string the caller passes
	public partial class Crypto
	{
		static byte[] Key( string key, int len, string salt )
		{
			using ( SHA256 sha = SHA256.Create() )
			{
				byte[] h = sha.ComputeHash(Encoding.UTF8.GetBytes(salt + ( key ?? "" )));
				Array.Resize(ref h, len);
				return h;
			}
		}

		static SymmetricAlgorithm Cipher( string key )
		{
			Aes aes = Aes.Create();
			aes.Key = Key(key, 32, "");
			aes.IV = Key(key, 16, "iv:");
			return aes;
		}

		public static string Encrypt64( string value, string key )
		{
			using ( SymmetricAlgorithm aes = Cipher(key) )
			using ( ICryptoTransform t = aes.CreateEncryptor() )
			{
				byte[] data = Encoding.UTF8.GetBytes(value ?? "");
				return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
			}
		}

		// the empty text when value was not encrypted with this key
		public static string Decrypt64( string value, string key )
		{
			try
			{
				byte[] data = Convert.FromBase64String(( value ?? "" ).Trim());
				using ( SymmetricAlgorithm aes = Cipher(key) )
				using ( ICryptoTransform t = aes.CreateDecryptor() )
					return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
			}
			catch ( Exception e ) when ( e is FormatException || e is CryptographicException )
			{
				return "";
			}
		}

		static string _serverKey;

		// the application's site key: the setting ServerKey, else one made for this process
		public static string GetServerKey( )
		{
			if ( _serverKey == null )
				_serverKey = GeneXus.Configuration.Config.GetValue("ServerKey") ?? Guid.NewGuid().ToString("N");
			return _serverKey;
		}

		public static string GetEncryptionKey( ) { return Guid.NewGuid().ToString("N"); }
	}
}
