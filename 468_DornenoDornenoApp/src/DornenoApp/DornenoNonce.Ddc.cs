// The tokens the DDC web service and the file handlers check, written from their callers: a token (GenerateNonce) is
// kept in the application's cache (DECOSCACHE, CACHE_VARIABLE "NONCE-<token>") with the item it opens, its validity in
// seconds, the user item and the session it was handed to, and the time it was made (CACHE_DATE).
using System;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class DornenoNonce
	{
		public const int MAX_TEN_SECONDS = 10;
		public const int MAX_ONE_DAY = 86400;
		private const string NONCEPREFIX = "NONCE-";
		private const string NONCEDEPENDS = "NONCE";

		/// <summary>The token itself.</summary>
		public string Nonce { get; private set; }
		/// <summary>The item (blob) whose file the token opens.</summary>
		public string BlobKey { get; private set; }
		/// <summary>The user item of the user the token was handed to.</summary>
		public string UserItemKey { get; private set; }
		public string SessionKey { get; private set; }
		/// <summary>When the token was made, and for how many seconds from then it is valid.</summary>
		public DateTime Created { get; private set; }
		public int Validity { get; private set; }

		public static string GenerateNonce(App app, string sItemKey, int iValidity)
		{
			return GenerateNonce(app, sItemKey, iValidity, null, null);
		}

		public static string GenerateNonce(App app, string sItemKey, int iValidity, string sUserItemKey)
		{
			return GenerateNonce(app, sItemKey, iValidity, sUserItemKey, null);
		}

		/// <summary>The token kept under that name, taken out of the cache so that it serves once; null when there is
		/// none. sAction names the request for the trace.</summary>
		public static DornenoNonce GetAndRemoveNonce(App app, string sNonce, string sAction)
		{
			if (string.IsNullOrEmpty(sNonce))
				return null;
			DataTable dt = app.ParamQuery("DECOSCACHE", "SELECT CACHE_VALUE, CACHE_DATE FROM DECOSCACHE WHERE CACHE_VARIABLE = {0} AND CACHE_DEPENDS = {1}",
				NONCEPREFIX + sNonce, NONCEDEPENDS);
			app.DataConn.SqlExec(app.ParamCommand("DELETE FROM DECOSCACHE WHERE CACHE_VARIABLE = {0} AND CACHE_DEPENDS = {1}", NONCEPREFIX + sNonce, NONCEDEPENDS));
			if (dt.Rows.Count == 0)
			{
				System.Diagnostics.Trace.WriteLine("Unknown nonce for " + sAction);
				return null;
			}
			string[] asParts = Convert.ToString(dt.Rows[0]["CACHE_VALUE"]).Split('|');
			return new DornenoNonce
			{
				Nonce = sNonce,
				BlobKey = asParts[0],
				Validity = asParts.Length > 1 ? DornenoGlobal.ConvertNullToInt32(asParts[1]) : 0,
				UserItemKey = asParts.Length > 2 ? asParts[2] : string.Empty,
				SessionKey = asParts.Length > 3 ? asParts[3] : string.Empty,
				Created = dt.Rows[0]["CACHE_DATE"] is DateTime ? (DateTime)dt.Rows[0]["CACHE_DATE"] : DateTime.MinValue
			};
		}

		/// <summary>True while the token's validity has not passed.</summary>
		public bool IsValid(App app)
		{
			return DateTime.Now <= Created.AddSeconds(Validity);
		}

		/// <summary>Hands the current user a token for the item's file, valid for iValidity seconds, in the user
		/// variable NONCE, where the file stream handler finds it.</summary>
		public static void SetNonceUserVar(App app, string sItemKey, int iValidity)
		{
			string sNonce = GenerateNonce(app, sItemKey, iValidity);
			if (app.User != null)
				app.User.SetUserVar("NONCE", sNonce);
		}
	}
}
