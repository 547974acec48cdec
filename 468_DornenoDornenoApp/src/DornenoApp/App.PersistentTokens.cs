// The sign-in session tokens that the ADFS token cache (412's PersistentTokenCache) keeps beyond one web server's memory,
// handed on by the site (319's CommonShared.RegisterPersistentTokenCache): declared in no file. Kept in SESSIONDATA (297's
// schema) under the application name ADFSSESSIONKEYS, a token's cache key as the SHA-256 of the key (the key can be longer
// than the session id column).
using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private const string PERSISTENT_TOKENS = "ADFSSESSIONKEYS";

		private static string PersistentTokenId(string sCacheKey)
		{
			using (SHA256 sha = SHA256.Create())
			{
				byte[] ab = sha.ComputeHash(Encoding.UTF8.GetBytes(sCacheKey ?? string.Empty));
				StringBuilder sb = new StringBuilder(ab.Length * 2);
				foreach (byte b in ab)
					sb.Append(b.ToString("x2"));
				return sb.ToString();
			}
		}

		/// <summary>The stored token of the cache key; null when there is none or it has expired.</summary>
		public byte[] GetPersistentToken(string sCacheKey)
		{
			DataTable dt = ParamQuery("SESSIONDATA", "SELECT SESSIONITEMS FROM SESSIONDATA WHERE SESSIONID = {0} AND APPLICATIONNAME = {1} AND EXPIRES > {2}",
				PersistentTokenId(sCacheKey), PERSISTENT_TOKENS, DateTime.Now);
			return dt.Rows.Count == 0 ? null : dt.Rows[0]["SESSIONITEMS"] as byte[];
		}

		/// <summary>Stores the token of the cache key until it expires, replacing one stored before.</summary>
		public void SetPersistentToken(string sCacheKey, DateTime dtExpiration, byte[] abToken)
		{
			string sId = PersistentTokenId(sCacheKey);
			DataConn.SqlExec(ParamCommand("DELETE FROM SESSIONDATA WHERE SESSIONID = {0} AND APPLICATIONNAME = {1}", sId, PERSISTENT_TOKENS));
			DataConn.SqlExec(ParamCommand("INSERT INTO SESSIONDATA (SESSIONID, APPLICATIONNAME, CREATED, EXPIRES, LOCKED, SESSIONITEMS, FLAGS) VALUES ({0}, {1}, {2}, {3}, 0, {4}, 0)",
				sId, PERSISTENT_TOKENS, DateTime.Now, dtExpiration, abToken));
		}

		public void RemovePersistentToken(string sCacheKey)
		{
			DataConn.SqlExec(ParamCommand("DELETE FROM SESSIONDATA WHERE SESSIONID = {0} AND APPLICATIONNAME = {1}", PersistentTokenId(sCacheKey), PERSISTENT_TOKENS));
		}
	}
}
