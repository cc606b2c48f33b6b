// Stand-in for the GeneXus Cryptography module (GeneXusCryptography): the external object Hashing
// (GeneXus.Programs.genexuscryptography.SdtHashing), hashing with the framework's algorithms.
using System;
using System.Security.Cryptography;
using System.Text;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Programs.genexuscryptography
{
	public class SdtHashing : GxUserType
	{
		public SdtHashing( ) { }
		public SdtHashing( IGxContext context ) { this.context = context; }

		public string Error { get; private set; } = "";

		// the digest of the UTF-8 text in upper-case hexadecimal; "" (and Error set) for an unknown algorithm
		public string dohash( string hashAlgorithm, string plainText )
		{
			Error = "";
			using ( HashAlgorithm h = Create(( hashAlgorithm ?? "" ).Trim().ToUpperInvariant()) )
			{
				if ( h == null )
				{
					Error = "Unrecognized hash algorithm: " + hashAlgorithm;
					return "";
				}
				byte[] digest = h.ComputeHash(Encoding.UTF8.GetBytes(plainText ?? ""));
				return BitConverter.ToString(digest).Replace("-", "");
			}
		}

		static HashAlgorithm Create( string name )
		{
			switch ( name.Replace("-", "").Replace("_", "") )
			{
				case "MD5": return MD5.Create();
				case "SHA1": return SHA1.Create();
				case "SHA256": return SHA256.Create();
				case "SHA384": return SHA384.Create();
				case "SHA512": return SHA512.Create();
				default: return null;
			}
		}
	}
}
