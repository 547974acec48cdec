// What the management site (395) calls on CommonWeb and the first commit declares nowhere; written from its callers
// (its approval, audit trail, file, background status and logged-out pages).
using System;
using System.IO;
using System.Web;
using Dorneno.ADFS;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWeb
	{
		/// <summary>The engine's version, which the site adds to its script addresses.</summary>
		public static string DornenoVersion
		{
			get { return typeof(App).Assembly.GetName().Version.ToString(); }
		}

		/// <summary>The application name of the request (kept in the request's items), which the site's calls of other
		/// services hand on.</summary>
		public static string ApplicationName
		{
			get { return HttpContext.Current == null ? null : HttpContext.Current.Items["DornenoApplicationName"] as string; }
			set { if (HttpContext.Current != null) HttpContext.Current.Items["DornenoApplicationName"] = value; }
		}

		/// <summary>
		/// Checks a link's token made by AdfsAuthToken: it must be the token of the application's user (or of the federated
		/// identity's name) for the moment given. With bRecent (the audit trail's return address, used at once) the moment
		/// must be less than an hour ago; an approval link, which is mailed, holds longer. The hour is a guess: no file gives it.
		/// </summary>
		public static bool VerifyAdfsAuthToken(App app, string sAuth, string sTimeMillis, bool bRecent)
		{
			long lMillis;
			if (string.IsNullOrEmpty(sAuth) || !long.TryParse(sTimeMillis, out lMillis))
				return false;
			DateTime dtMade = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(lMillis);
			if (dtMade > DateTime.UtcNow.AddMinutes(5) || (bRecent && dtMade < DateTime.UtcNow.AddHours(-1)))
				return false;
			foreach (string sUserName in new[] { app == null || app.User == null ? null : app.User.UserName, UserIdentity.JoinLoginName })
			{
				if (string.IsNullOrEmpty(sUserName))
					continue;
				string sExpected;
				using (var sha = System.Security.Cryptography.SHA256.Create())
					sExpected = HttpServerUtility.UrlTokenEncode(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(sUserName.ToUpperInvariant() + "|" + sTimeMillis)));
				if (string.Equals(sExpected, sAuth, StringComparison.Ordinal))
					return true;
			}
			return false;
		}

		/// <summary>Sends the file (its path) to the browser as sFileName: shown in the browser (bInline) or saved; with
		/// bForceBinary as plain binary data. False when the file is not there.</summary>
		public static bool StreamFile(HttpContext context, string sFile, string sItemKey, string sFileName, bool bInline, bool bForceBinary)
		{
			if (string.IsNullOrEmpty(sFile) || !File.Exists(sFile))
				return false;
			using (Stream stream = File.OpenRead(sFile))
				return StreamFile(context, sFile, sItemKey, sFileName, bInline, bForceBinary, stream);
		}

		/// <summary>Sends the stream to the browser as the file sFileName (see the other form).</summary>
		public static bool StreamFile(HttpContext context, string sFile, string sItemKey, string sFileName, bool bInline, bool bForceBinary, Stream stream)
		{
			string sName = Path.GetFileName(string.IsNullOrEmpty(sFileName) ? sFile ?? sItemKey : sFileName);
			HttpResponse response = context.Response;
			response.Clear();
			response.ContentType = bForceBinary ? "application/octet-stream" : MimeMapping.GetMimeMapping(sName);
			response.AddHeader("Content-Disposition", (bInline ? "inline" : "attachment") + "; filename=\"" + sName.Replace("\"", "") +
				"\"; filename*=UTF-8''" + Uri.EscapeDataString(sName));
			CopyStreamToOutput(context, stream);
			return true;
		}

		/// <summary>The script that sends the browser to the logout page when the user's sign-in was ended during the request
		/// (ForceLogout); null when it was not.</summary>
		public static string ForceLogoutScript(App app)
		{
			return ForceLogout(app) ? "top.location.href='Logout.aspx';" : null;
		}

		/// <summary>The ADFS sign-in address that makes the user sign in again rather than reuse the directory's session
		/// (WS-Federation's wfresh=0).</summary>
		public static string ForceAdfsReauth(string sSignInUrl)
		{
			if (string.IsNullOrEmpty(sSignInUrl) || sSignInUrl.IndexOf("wfresh=", StringComparison.OrdinalIgnoreCase) >= 0)
				return sSignInUrl;
			return sSignInUrl + (sSignInUrl.Contains("?") ? "&" : "?") + "wfresh=0";
		}

		/// <summary>The page's content security policy: its own address, and the federation authority given (when any) as a
		/// place forms may be sent to and the page may be framed by.</summary>
		public static void WriteContentSecurityPolicyHeader(HttpRequest request, HttpResponse response, string sAdfsUrl)
		{
			string sOthers = string.IsNullOrEmpty(sAdfsUrl) ? string.Empty : " " + sAdfsUrl;
			response.AppendHeader("Content-Security-Policy", "default-src 'self' 'unsafe-inline' 'unsafe-eval' data:; form-action 'self'" + sOthers +
				"; frame-ancestors 'self'" + sOthers);
		}
	}
}
