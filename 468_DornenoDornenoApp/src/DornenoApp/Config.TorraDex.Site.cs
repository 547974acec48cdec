// More of what the TorraDex site (319) asks of the engine's settings and application and no file declared, written
// from its callers: settings are the upper-case key of their name (S/B); the site-wide switches of the web
// application (IsJoinNowDesktopClient, CanUploadFiles) are its appSettings keys, as IsJoinNow is.
using System;
using System.Collections.Concurrent;
using System.Web;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		private static readonly ConcurrentDictionary<string, int> s_dicClientTimeOffsets = new ConcurrentDictionary<string, int>();

		/// <summary>True in the JoinNow desktop client's web application: its appSettings key IsJoinNowDesktopClient.</summary>
		public static bool IsJoinNowDesktopClient { get { return System.Configuration.ConfigurationManager.AppSettings["IsJoinNowDesktopClient"].ConvertNullToBool(); } }

		/// <summary>The web application lets users upload files (its appSettings key CanUploadFiles; on unless "0"/"false").</summary>
		public static bool CanUploadFiles
		{
			get
			{
				string s = System.Configuration.ConfigurationManager.AppSettings["CanUploadFiles"];
				return string.IsNullOrEmpty(s) || s.ConvertNullToBool();
			}
		}

		/// <summary>The site's pages may open inside its single-page frame (SPAALLOWED).</summary>
		public bool IsSpaAllowed(string sUserName)
		{
			return B("SPAALLOWED");
		}

		/// <summary>The address of the online help (ONLINEHELPURL).</summary>
		public string GetOnlineHelpUrl()
		{
			return S("ONLINEHELPURL");
		}

		/// <summary>The script that reports a user action to the analytics (the function named by TRACKEVENTFUNCTION,
		/// given category and action); empty when none is configured.</summary>
		public string GetTrackEventScript(string sCategory, string sAction)
		{
			string sFunction = S("TRACKEVENTFUNCTION");
			return sFunction.Length == 0 ? string.Empty : sFunction + "(" + DornenoGlobal.JSEncodeQuoted(sCategory) + "," + DornenoGlobal.JSEncodeQuoted(sAction) + ");";
		}

		/// <summary>Keeps the time zone offset (minutes) of the client at that address.</summary>
		public void SetClientTimeOffset(string sClientIP, int iOffset)
		{
			s_dicClientTimeOffsets[sClientIP ?? string.Empty] = iOffset;
		}

		/// <summary>The time zone offset kept for the current client (ClientIP); 0 when none.</summary>
		public int ClientTimeOffset
		{
			get
			{
				int iOffset;
				return s_dicClientTimeOffsets.TryGetValue(ClientIP ?? string.Empty, out iOffset) ? iOffset : 0;
			}
		}

		/// <summary>The site's own address: the current request's scheme, host and application path; the configured
		/// site (MideTecSite) outside a request.</summary>
		public string GetMideTecsite()
		{
			HttpContext hc = HttpContext.Current;
			if (hc == null || hc.Request == null)
				return MideTecSite;
			return hc.Request.Url.GetLeftPart(UriPartial.Authority) + hc.Request.ApplicationPath.TrimEnd('/') + "/";
		}
	}

	public partial class App
	{
		private const string APPACTIVE = "APPACTIVE-";

		/// <summary>The application serves the MideTec site (its AppId).</summary>
		public bool IsSydaFen
		{
			get { return string.Equals(AppId, "MIDETEC", StringComparison.OrdinalIgnoreCase); }
		}

		/// <summary>Records the user as active in this application now (user variable APPACTIVE-&lt;AppId&gt;: time and host),
		/// as the active users list reads it.</summary>
		public void WriteAppActive(string sHost)
		{
			if (User != null && User.UserName.Length > 0)
				User.SetUserVar(User.UserName, APPACTIVE + AppId, DornenoGlobal.TimestampString() + "|" + (sHost ?? string.Empty));
		}

		/// <summary>The user is no longer active in this application.</summary>
		public void ResetAppActive()
		{
			if (User != null && User.UserName.Length > 0)
				User.SetUserVar(User.UserName, APPACTIVE + AppId, string.Empty);
		}
	}
}

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>How the DDC service opens the user's application: only open it, or open it to sign the user in.</summary>
		public enum UserDatabaseOpenMode
		{
			OpenOnly = 0,
			OpenForLogin = 1
		}

		public static Dorneno.DornenoApp.App GetWebAppObject(HttpContext context, string sAppName, string sUserName, UserDatabaseOpenMode openMode, WebAppCacheProperties cacheProperties)
		{
			return GetWebAppObject(context, sAppName, sUserName, (int)openMode, cacheProperties);
		}
	}
}
