// More of what the TorraDex site (319) asks of the engine's settings and application and no file declared, written
// from its callers: settings are the upper-case key of their name (S/B).
using System;
using System.Collections.Concurrent;
using System.Web;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		private static readonly ConcurrentDictionary<string, int> s_dicClientTimeOffsets = new ConcurrentDictionary<string, int>();

		/// <summary>The address of the online help (ONLINEHELPURL).</summary>
		public string GetOnlineHelpUrl()
		{
			return S("ONLINEHELPURL");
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
