// What the TorraDex site (319, 211, 012) asks of the current web request's browser and address and no file declared, written
// from those callers; the JoinNow add-in's mode and host as its query string or cookie name them.
using System;
using System.Web;
using Dorneno.EvdaBex;
using JoinNow.Entities;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		private static string UserAgentString
		{
			get { return HttpContext.Current == null ? string.Empty : (HttpContext.Current.Request.UserAgent ?? string.Empty); }
		}

		private static bool UserAgentHas(string s)
		{
			return UserAgentString.IndexOf(s, StringComparison.OrdinalIgnoreCase) >= 0;
		}

		/// <summary>The browser in lower case: "edge", "ie" and its version ("ie11"), "chrome", "firefox", "safari", else as ASP.NET names it.</summary>
		public static string BrowserType
		{
			get
			{
				if (UserAgentHas("Edg/") || UserAgentHas("Edge/")) return "edge";
				if (UserAgentHas("Trident/") || UserAgentHas("MSIE "))
				{
					HttpBrowserCapabilities caps = HttpContext.Current.Request.Browser;
					return "ie" + (caps == null ? string.Empty : caps.MajorVersion.ToString());
				}
				if (UserAgentHas("Chrome/")) return "chrome";
				if (UserAgentHas("Firefox/")) return "firefox";
				if (UserAgentHas("Safari/")) return "safari";
				HttpBrowserCapabilities browser = HttpContext.Current == null ? null : HttpContext.Current.Request.Browser;
				return browser == null ? string.Empty : (browser.Browser ?? string.Empty).ToLowerInvariant();
			}
		}

		/// <summary>The browser is built on WebKit (Safari, Chrome and their kin).</summary>
		public static bool IsWebkit { get { return UserAgentHas("AppleWebKit"); } }

		public static bool IsWindows { get { return UserAgentHas("Windows"); } }

		public static bool IsMac { get { return UserAgentHas("Macintosh") && !IsMobileWebKit; } }

		/// <summary>The browser is a tablet's: the site detected one (cookie TabletDetected), or an iPad or Android tablet names itself.</summary>
		public static bool TabletDetected
		{
			get
			{
				return DornenoGlobal.GetCookie("TabletDetected", true).ConvertNullToBool() || UserAgentHas("iPad") ||
					(UserAgentHas("Android") && !UserAgentHas("Mobile"));
			}
		}

		/// <summary>The site's address as the request reached it ("https://host/site/").</summary>
		public static string AppBaseUrl
		{
			get
			{
				HttpRequest request = HttpContext.Current.Request;
				return request.Url.GetLeftPart(UriPartial.Authority) + request.ApplicationPath.TrimEnd('/') + "/";
			}
		}

		/// <summary>The site pushes its notices through SignalR (appSettings UseSignalR).</summary>
		public static bool UseSignalR(HttpContext context)
		{
			return System.Configuration.ConfigurationManager.AppSettings["UseSignalR"].ConvertNullToBool();
		}

		/// <summary>The JoinNow mode a query string or cookie names (by name or number); None when it names none.</summary>
		public static JoinNowAppMode ParseJoinNowAppMode(string s)
		{
			JoinNowAppMode mode;
			return Enum.TryParse((s ?? string.Empty).Trim(), true, out mode) && Enum.IsDefined(typeof(JoinNowAppMode), mode) ? mode : JoinNowAppMode.None;
		}

		/// <summary>The JoinNow host a query string names (by name or number); None when it names none.</summary>
		public static JoinNowAppType ParseJoinNowAppType(string s)
		{
			JoinNowAppType type;
			return Enum.TryParse((s ?? string.Empty).Trim(), true, out type) && Enum.IsDefined(typeof(JoinNowAppType), type) ? type : JoinNowAppType.None;
		}
	}
}
