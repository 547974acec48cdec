// The keyed Rijndael encryption with which the BAG service settings (361's ServiceCertificate) are kept in the
// database, declared nowhere in the first commit: AES (CBC) with key and IV derived from the key phrase (PBKDF2), the
// cipher text as base64. Values encrypted by an older installation do not decrypt.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Dorneno.EvdaBex
{
	public static partial class Encryption
	{
		private static readonly byte[] m_abRijndaelSalt = Encoding.UTF8.GetBytes("Dorneno.EvdaBex.Encryption");

		public static string RijnDaelEncrypt(string sPlainText, string sKeyPhrase)
		{
			using (Rijndael r = CreateRijndael(sKeyPhrase))
			using (var ms = new MemoryStream())
			{
				using (var cs = new CryptoStream(ms, r.CreateEncryptor(), CryptoStreamMode.Write))
				{
					byte[] ab = Encoding.UTF8.GetBytes(sPlainText ?? String.Empty);
					cs.Write(ab, 0, ab.Length);
				}
				return Convert.ToBase64String(ms.ToArray());
			}
		}

		public static string RijndaelDecrypt(string sCipherText, string sKeyPhrase)
		{
			using (Rijndael r = CreateRijndael(sKeyPhrase))
			using (var cs = new CryptoStream(new MemoryStream(Convert.FromBase64String(sCipherText)), r.CreateDecryptor(), CryptoStreamMode.Read))
			using (var sr = new StreamReader(cs, Encoding.UTF8))
				return sr.ReadToEnd();
		}

		private static Rijndael CreateRijndael(string sKeyPhrase)
		{
			Rijndael r = Rijndael.Create();
			using (var kdf = new Rfc2898DeriveBytes(sKeyPhrase ?? String.Empty, m_abRijndaelSalt, 1000))
			{
				r.Key = kdf.GetBytes(32);
				r.IV = kdf.GetBytes(16);
			}
			return r;
		}
	}
}
