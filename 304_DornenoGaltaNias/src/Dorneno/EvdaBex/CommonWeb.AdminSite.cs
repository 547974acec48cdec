// More web helpers the MideTec site (011) calls on CommonWeb and no file declared, written from its callers.
using System;
using System.IO;
using System.Web;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWeb
	{
		/// <summary>The request's application (the old name of GetDornenoApp).</summary>
		public static App GetDecosApp(HttpContext context)
		{
			return GetDornenoApp(context);
		}

		/// <summary>The user's sign-in is kept for another session: the user variable SESSIONID, which the sign-in sets to its
		/// encrypted session id followed by the client's address, browser and time (319's CommonShared), begins with another
		/// session id than this request's (the first 32 characters of its D5SessionId cookie, as 012's Common reads it), or
		/// than the one given.</summary>
		public static bool IsDuplicateSession(App app, string sSessionId)
		{
			if (app == null || app.User == null || String.IsNullOrEmpty(app.User.UserName))
				return false;
			if (sSessionId == null)
			{
				HttpContext ctx = HttpContext.Current;
				HttpCookie cookie = ctx == null ? null : ctx.Request.Cookies["D5SessionId"];
				sSessionId = cookie == null || cookie.Value.Length <= 32 ? String.Empty : cookie.Value.Substring(0, 32);
			}
			string sKept = app.User.GetUserVar(app.User.UserName, SessionIdUserVar, String.Empty);
			return sKept.Length > 0 && sSessionId.Length > 0 && !sKept.StartsWith(sSessionId, StringComparison.Ordinal);
		}

		/// <summary>Drops the kept number of pending steps of an action book (SetActionBookCount), so it is counted again.</summary>
		public static void ResetActionBookCount(App app, string sActionBookKey)
		{
			app.Cache.ExpiringCache.Remove("ACTIONBOOKCOUNT_" + sActionBookKey);
		}

		/// <summary>"3 (1.5 MB)": the number of files and their size together.</summary>
		public static string FormattedFilesCount(int iCount, long lSize)
		{
			return iCount + " (" + FormattedFileSize(lSize) + ")";
		}

		/// <summary>The lifetime of the federated sign-in's session token: the refresh of the active form (setting
		/// REFRESHACTIVEFORM, minutes) for Internet Explorer, 15 minutes for other browsers and when unset.</summary>
		public static void SetAdfsSecurityTokenTimeOut(App app)
		{
			int iMinutes = Config.IEMajorVersion > 0 && app != null ? app.Config.S("REFRESHACTIVEFORM").ConvertNullToInt32() : 0;
			if (iMinutes <= 0)
				iMinutes = 15;
			foreach (Microsoft.IdentityModel.Tokens.SecurityTokenHandler h in Microsoft.IdentityModel.Web.FederatedAuthentication.ServiceConfiguration.SecurityTokenHandlers)
			{
				Microsoft.IdentityModel.Tokens.SessionSecurityTokenHandler sh = h as Microsoft.IdentityModel.Tokens.SessionSecurityTokenHandler;
				if (sh != null)
					sh.TokenLifetime = TimeSpan.FromMinutes(iMinutes);
			}
		}

		/// <summary>Sends the blob's file to the browser under its file name (with the extension given, where one is);
		/// false when the blob has no file. The blob handler's requests are sent as binary data.</summary>
		public static bool StreamBlob(HttpContext context, IGaltaNiaBlob blob, string sFileExtension, bool bInline, bool bIsBlobHandler)
		{
			if (blob == null || !blob.FileExists)
				return false;
			string sName = blob.GetFileName() ?? String.Empty;
			if (!String.IsNullOrEmpty(sFileExtension))
				sName = Path.GetFileNameWithoutExtension(sName) + "." + sFileExtension.TrimStart('.');
			string sTemp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Path.GetExtension(sName));
			try
			{
				blob.CopyBlobToFile(sTemp);
				return StreamFile(context, sTemp, null, sName, bInline, bIsBlobHandler);
			}
			finally
			{
				if (File.Exists(sTemp))
					File.Delete(sTemp);
			}
		}
	}
}
