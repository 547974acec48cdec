// The DDC's file requests to the site (012's DDCStreamHandler, RptContent), written from their callers: the DDC sends the
// token it was handed in the request header "nonce"; the token serves once, so a new one for the same file and time
// is handed back in the response header "nonce" for the DDC's next request. A generated report has no item: its token
// names the report's file name.
using System;
using System.IO;
using System.Web;

namespace Dorneno.DornenoApp
{
	public partial class DornenoNonce
	{
		/// <summary>The request's token, taken and replaced by a new one (response header "nonce"); null when the request
		/// has none, or an unknown or expired one.</summary>
		public static DornenoNonce GetAndRefreshNonce(App app, HttpContext context)
		{
			string sNonce = context.Request.Headers["nonce"];
			DornenoNonce nonce = GetAndRemoveNonce(app, sNonce, "DDC stream " + context.Request.Headers["path"]);
			if (nonce == null || !nonce.IsValid(app))
				return null;
			string sNew = GenerateNonce(app, nonce.BlobKey, nonce.Validity, nonce.UserItemKey, nonce.SessionKey);
			context.Response.AppendHeader("nonce", sNew);
			return nonce;
		}

		/// <summary>The name a report file's token is kept under: its file name.</summary>
		public static string GetNonceItemKeyFromReportPath(string sReportPath)
		{
			return Path.GetFileName(sReportPath ?? string.Empty);
		}
	}
}
