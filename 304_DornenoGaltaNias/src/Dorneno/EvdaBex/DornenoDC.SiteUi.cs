// The DDC's file requests to the site (012's DDCStreamHandler), written from their caller: the request names what it
// asks for in four headers id1..id4, each encrypted with this machine's key (Encryption.RijnDaelEncrypt, as the DDC
// web service's token): the file's path, the blob's item key, the token (nonce) and the user name.
using System;
using System.IO;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoDC
	{
		/// <summary>True when the decrypted ids name the requested path, the blob (when one is asked for), the token
		/// (when one was taken; its item must be the blob, or the report's file name) and the application's user.</summary>
		public static bool ValidateEncryptedIds(App app, string[] asIds, string sPath, DornenoNonce nonce, string sBlobItemKey)
		{
			if (asIds == null || asIds.Length < 4 || string.IsNullOrEmpty(asIds[0]))
				return false;
			string[] asClear = new string[4];
			try
			{
				for (int i = 0; i < 4; i++)
					asClear[i] = string.IsNullOrEmpty(asIds[i]) ? string.Empty : Encryption.RijndaelDecrypt(asIds[i]);
			}
			catch (Exception)
			{
				return false;
			}
			if (!string.Equals(asClear[0], sPath ?? string.Empty, StringComparison.OrdinalIgnoreCase))
				return false;
			if (!string.Equals(asClear[1], sBlobItemKey ?? string.Empty, StringComparison.OrdinalIgnoreCase))
				return false;
			if (nonce != null)
			{
				if (!string.Equals(asClear[2], nonce.Nonce, StringComparison.Ordinal))
					return false;
				string sNonceItem = string.IsNullOrEmpty(sBlobItemKey) ? Path.GetFileName((sPath ?? string.Empty).Replace('\\', '/')) : sBlobItemKey;
				if (!string.IsNullOrEmpty(nonce.BlobKey) && !string.Equals(nonce.BlobKey, sNonceItem, StringComparison.OrdinalIgnoreCase))
					return false;
			}
			return app.User == null || asClear[3].Length == 0 || string.Equals(asClear[3], app.User.UserName, StringComparison.OrdinalIgnoreCase);
		}
	}
}
