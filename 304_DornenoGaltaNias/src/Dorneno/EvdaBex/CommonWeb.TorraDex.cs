// The web helpers of CommonWeb that the TorraDex site (319's CommonShared, 211's script streaming) calls and no file declared: written from those callers.
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWeb
	{
		/// <summary>The suffix of the site's script addresses that names this build ("?v=" and the engine's version): an address ending
		/// with it may be cached for long.</summary>
		public static readonly string DornenoScriptPostfix = "?v=" + typeof(App).Assembly.GetName().Version;

		/// <summary>The user of the current request has logged out (and not signed in since).</summary>
		public static bool IsLoggedOut
		{
			get
			{
				App app = DornenoApp;
				return app != null && app.User != null && app.User.LogoutCheck.IsLoggedOut;
			}
		}

		/// <summary>Sets a session cookie of the current response.</summary>
		public static void SetCookie(string sName, string sValue)
		{
			DornenoGlobal.SetCookie(sName, sValue, true);
		}

		/// <summary>The response may not be kept by the browser or a proxy.</summary>
		public static void DontCache(HttpResponse response)
		{
			response.Cache.SetCacheability(HttpCacheability.NoCache);
			response.Cache.SetNoStore();
			response.Cache.SetExpires(DateTime.UtcNow.AddDays(-1));
		}

		/// <summary>Answers 304 (and true) when the browser's copy is as new as dtLastModified; else marks the response with that
		/// time, cacheable for iDays when bVersioned (the address names the build), and gives false.</summary>
		public static bool CheckCacheState(HttpContext context, DateTime dtLastModified, bool bVersioned, int iDays)
		{
			DateTime dtSince;
			string sSince = context.Request.Headers["If-Modified-Since"];
			if (!string.IsNullOrEmpty(sSince) && DateTime.TryParse(sSince, out dtSince) && dtSince >= dtLastModified)
			{
				context.Response.StatusCode = 304;
				context.Response.SuppressContent = true;
				return true;
			}
			context.Response.Cache.SetCacheability(HttpCacheability.Public);
			context.Response.Cache.SetLastModified(dtLastModified);
			if (bVersioned)
				context.Response.Cache.SetExpires(DateTime.Now.AddDays(iDays));
			return false;
		}

		/// <summary>The file name of the page of an address ("~/a/Item.aspx?x=1" gives "Item.aspx").</summary>
		public static string GetWebPageName(string sUrl)
		{
			if (string.IsNullOrEmpty(sUrl))
				return string.Empty;
			return Path.GetFileName(sUrl.Split('?', '#')[0]);
		}

		/// <summary>The script is already on the page: in its head (AddScriptHeader) or as a registered script block.</summary>
		public static bool JSFileIsIncluded(Page page, string sJsUrl)
		{
			if (page == null || string.IsNullOrEmpty(sJsUrl))
				return false;
			if (page.Header != null && page.Header.FindControl(HeaderId(sJsUrl)) != null)
				return true;
			return page.ClientScript.IsClientScriptBlockRegistered("Ref" + sJsUrl);
		}

		/// <summary>The script element of a script; with bAddPostfix its address ends with DornenoScriptPostfix unless its name is in
		/// sNoPostfixList ("|name|name|").</summary>
		public static string IncludeJavascriptMarkup(string sJsUrl, bool bAsync, bool bAddPostfix, string sNoPostfixList)
		{
			string sUrl = sJsUrl ?? string.Empty;
			string sName = Path.GetFileNameWithoutExtension(sUrl.Split('?')[0]);
			if (bAddPostfix && sUrl.IndexOf('?') < 0 && (sNoPostfixList ?? string.Empty).IndexOf("|" + sName + "|", StringComparison.OrdinalIgnoreCase) < 0)
				sUrl += DornenoScriptPostfix;
			return "<script type=\"text/javascript\" src=\"" + HttpUtility.HtmlAttributeEncode(sUrl) + "\"" + (bAsync ? " async=\"async\"" : string.Empty) + "></script>";
		}

		/// <summary>The address of a page of the management site ("~/page.aspx"): under the ADMINWEBSITE setting, else under this site.</summary>
		public static string ToAdminAbsoluteUrl(App app, string sUrl)
		{
			string sPath = (sUrl ?? string.Empty).StartsWith("~/") ? sUrl.Substring(2) : (sUrl ?? string.Empty).TrimStart('/');
			string sBase = app == null ? null : app.Config.AdminWebsite;
			if (string.IsNullOrEmpty(sBase))
				sBase = Config.AppBaseUrl;
			return sBase.TrimEnd('/') + "/" + sPath;
		}

		/// <summary>Answers with a script that shows the message (when given) and sends the whole window (or the named frame) to
		/// the address; the response ends there when bEndResponse.</summary>
		public static void WriteTopRedirect(string sUrl, string sMessage = null, bool bEndResponse = true, string sFrameName = null)
		{
			HttpResponse response = HttpContext.Current.Response;
			response.Clear();
			response.ContentType = "text/html";
			string sTarget = string.IsNullOrEmpty(sFrameName) ? "top" : "top.frames[" + DornenoGlobal.JSEncodeQuoted(sFrameName) + "]";
			response.Write("<html><body><script type=\"text/javascript\">" +
				(string.IsNullOrEmpty(sMessage) ? string.Empty : "alert(" + DornenoGlobal.JSEncodeQuoted(sMessage) + ");") +
				sTarget + ".location.href=" + DornenoGlobal.JSEncodeQuoted(sUrl) + ";</script></body></html>");
			if (bEndResponse)
				HttpContext.Current.ApplicationInstance.CompleteRequest();
		}

		/// <summary>The kept number of pending steps of an action book (its menu count); -1 when none is kept.</summary>
		public static int GetActionBookCount(App app, string sActionBookKey)
		{
			object o = app.Cache.ExpiringCache["ACTIONBOOKCOUNT_" + sActionBookKey];
			return o is int ? (int)o : -1;
		}

		/// <summary>Keeps the number of pending steps of an action book for a minute.</summary>
		public static void SetActionBookCount(App app, string sActionBookKey, int iCount)
		{
			app.Cache.ExpiringCache.Insert("ACTIONBOOKCOUNT_" + sActionBookKey, iCount, null, DateTime.Now.AddMinutes(1), System.Web.Caching.Cache.NoSlidingExpiration);
		}

		/// <summary>Records the sign-in session of the user (the user variable SESSIONID, dropped again at logout).</summary>
		public static void SetSessionIdUserVar(App app, string sUserName, string sSessionId)
		{
			app.User.SetUserVar(sUserName, "SESSIONID", sSessionId);
		}

		/// <summary>The user principal name is of a domain that may sign in (AADSYNCUPNDOMAINS, a |-list; any when empty or when the name has no domain).</summary>
		public static bool UpnDomainAllowed(App app, string sUpn)
		{
			string sDomains = app == null ? string.Empty : app.Config.AadSyncUpnDomains;
			int i = (sUpn ?? string.Empty).LastIndexOf('@');
			if (string.IsNullOrEmpty(sDomains) || i < 0)
				return true;
			return Array.Exists(sDomains.Split('|'), d => string.Compare(d.Trim().TrimStart('@'), sUpn.Substring(i + 1), true) == 0);
		}
	}
}
