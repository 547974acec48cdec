// The MideTec site's (011) token calls: a token for opening a file (no signing) and the time a token was made.
using System;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class DornenoNonce
	{
		/// <summary>A token for opening the item's file (no signing: valid for 60 seconds).</summary>
		public static string GenerateNonce(App app, string sItemKey)
		{
			return GenerateNonce(app, sItemKey, (int)DornenoUtil.ENonceFileAction.NoSigning);
		}

		/// <summary>When the token was made (yyyyMMddHHmmss), read without using it up; empty when there is no such token.</summary>
		public static string GetTimestamp(App app, string sNonce)
		{
			if (string.IsNullOrEmpty(sNonce))
				return string.Empty;
			DataTable dt = app.ParamQuery("DECOSCACHE", "SELECT CACHE_DATE FROM DECOSCACHE WHERE CACHE_VARIABLE = {0} AND CACHE_DEPENDS = {1}",
				NONCEPREFIX + sNonce, NONCEDEPENDS);
			return dt.Rows.Count > 0 && dt.Rows[0]["CACHE_DATE"] is DateTime ? ((DateTime)dt.Rows[0]["CACHE_DATE"]).TimestampString() : string.Empty;
		}
	}
}
