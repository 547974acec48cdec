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
	public class DornenoNonce
	{
		/// <summary>A new token for the item's file and action, kept for the user (sUserName; none: the current user).</summary>
		public static string GenerateNonce(App app, string sItemKey, int iFileAction, string sUserName, string sExtra)
		{
			string sNonce = Guid.NewGuid().ToString("N");
			string sUser = sUserName ?? (app.User == null ? string.Empty : app.User.UserName);
			app.Cache.Add(sItemKey + "|" + iFileAction, "NONCE-" + sNonce, "NONCE", sUser);
			return sNonce;
		}

	}
}
