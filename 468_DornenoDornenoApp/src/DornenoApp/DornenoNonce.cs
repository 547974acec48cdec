// The one-time tokens with which a file is handed to a helper program (the signing utility), written from its callers: a
// token names an item and what may be done with its file, and is kept in the application's cache.
using System;
using Dorneno.EvdaBex;

namespace Dorneno.EvdaBex
{
	public static class DornenoUtil
	{
		/// <summary>What the holder of a token may do with the file.</summary>
		public enum ENonceFileAction
		{
			NoSigning = 0,
			Signing = 1
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class DornenoNonce
	{
		/// <summary>A new token for the item's file and action, kept for the user (sUserName; none: the current user).</summary>
		public static string GenerateNonce(App app, string sItemKey, int iFileAction, string sUserName, string sExtra)
		{
			string sNonce = Guid.NewGuid().ToString("N");
			string sUser = sUserName ?? (app.User == null ? string.Empty : app.User.UserName);
			app.Cache.Add(sItemKey + "|" + iFileAction, "NONCE-" + sNonce, "NONCE", sUser);
			return sNonce;
		}

		/// <summary>Makes the table that keeps the tokens (the application's cache, DECOSCACHE) when the database has none.</summary>
		public static void CheckNonceTable(App app)
		{
			if (!app.DataConn.TableExists("DECOSCACHE"))
				app.DataConn.SqlExec("CREATE TABLE DECOSCACHE (CACHE_VARIABLE VARCHAR(255) NOT NULL, CACHE_USER VARCHAR(64) NOT NULL, CACHE_DEPENDS VARCHAR(255), "
					+ "CACHE_DATE DATETIME, CACHE_VALUE LONGTEXT, PRIMARY KEY (CACHE_VARIABLE, CACHE_USER))");
		}

	}
}
