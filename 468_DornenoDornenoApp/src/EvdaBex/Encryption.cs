// Hashes that the object model (304) and the web services key or check values with, declared nowhere in the first
// commit.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Dorneno.EvdaBex
{
	public static partial class Encryption
	{
		/// <summary>The MD5 hash of the text (UTF-8), as lower-case hexadecimal.</summary>
		public static string MD5(string sText)
		{
			using (var md5 = System.Security.Cryptography.MD5.Create())
				return Hex(md5.ComputeHash(Encoding.UTF8.GetBytes(sText ?? String.Empty)));
		}

		/// <summary>The file's hash with the algorithm named (MD5, SHA1, SHA256, SHA384, SHA512; SHA256 when none or
		/// unknown), as lower-case hexadecimal.</summary>
		public static string GetFileHash(string sAlgorithm, string sFilePath)
		{
			using (HashAlgorithm ha = HashAlgorithm.Create(String.IsNullOrEmpty(sAlgorithm) ? "SHA256" : sAlgorithm.Trim()) ?? SHA256.Create())
			using (FileStream fs = File.OpenRead(sFilePath))
				return Hex(ha.ComputeHash(fs));
		}

		private static string Hex(byte[] ab)
		{
			var sb = new StringBuilder(ab.Length * 2);
			foreach (byte b in ab)
				sb.Append(b.ToString("x2"));
			return sb.ToString();
		}
	}
}
