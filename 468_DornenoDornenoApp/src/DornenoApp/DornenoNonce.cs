// The one-time tokens with which a file is handed to a helper program (the signing utility), written from its callers: a
// token names an item and what may be done with its file, and is kept in the application's cache.
using System;
using Dorneno.EvdaBex;

namespace Dorneno.EvdaBex
{
	public static class DornenoUtil
	{
		/// <summary>What the holder of a token may do with the file; its value is the token's validity in seconds
		/// (GenerateNonce's number), as the MideTec DDC handler gives them: 2 for signing, 60 otherwise.</summary>
		public enum ENonceFileAction
		{
			NoSigning = 60,
			Signing = 2
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class DornenoNonce
	{
		/// <summary>A new token for the item's file, valid for iValidity seconds, kept for the user whose user item is
		/// sUserItemKey (none: the current user's) and the session sSessionKey.</summary>
		public static string GenerateNonce(App app, string sItemKey, int iValidity, string sUserItemKey, string sSessionKey)
		{
			string sNonce = Guid.NewGuid().ToString("N");
			string sUser = sUserItemKey ?? (app.User == null ? string.Empty : app.User.UserItemKey);
			app.Cache.Add(String.Join("|", sItemKey ?? string.Empty, iValidity.ToString(), sUser, sSessionKey ?? string.Empty),
				NONCEPREFIX + sNonce, NONCEDEPENDS, sUser);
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
