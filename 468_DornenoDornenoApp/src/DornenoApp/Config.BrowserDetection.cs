// More of what the TorraDex site (012) asks of the current web request's browser and no file declared, written from
// those callers (beside Config.Browser.cs): the mobile platforms and the major versions of Internet Explorer, iOS and
// Firefox as the user agent names them (0 for another browser).
using System;
using System.Text.RegularExpressions;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		/// <summary>The mobile platform the site styles its pages for.</summary>
		public enum BrowserUserAgent
		{
			Other,
			iPad,
			iPhone,
			AndroidChrome,
			AndroidTablet,
			WindowsPhone
		}
	}

	public partial class Config
	{
		public static bool IsAndroid { get { return UserAgentHas("Android"); } }

		public static bool IsChrome { get { return UserAgentHas("Chrome/") && !UserAgentHas("Edg/") && !UserAgentHas("Edge/"); } }

		public static bool IsIPad { get { return UserAgentHas("iPad"); } }

		public static bool IsIOS { get { return UserAgentHas("iPad") || UserAgentHas("iPhone") || UserAgentHas("iPod"); } }

		/// <summary>Internet Explorer's mobile or Windows 8 tile host ("Windows Phone", "MSAppHost").</summary>
		public static bool IsWindowsMetro { get { return UserAgentHas("MSAppHost") || UserAgentHas("Windows Phone"); } }

		/// <summary>The page is opened inside Facebook's in-app browser.</summary>
		public static bool IsFacebookWebFrame { get { return UserAgentHas("FBAN/") || UserAgentHas("FBAV/"); } }

		/// <summary>Internet Explorer's major version (11 for Trident 7); 0 for another browser.</summary>
		public static int IEMajorVersion { get { return IEVersion(UserAgentString) / 10; } }

		/// <summary>The iOS major version ("OS 9_3 like Mac OS X" → 9); 0 for another system.</summary>
		public static int IOSMajorVersion { get { return IsIOS ? VersionAfter(@"OS (\d+)_") : 0; } }

		/// <summary>Firefox's major version; 0 for another browser.</summary>
		public static int FirefoxVersion { get { return VersionAfter(@"Firefox/(\d+)"); } }

		/// <summary>The mobile platform of the browser.</summary>
		public static App.BrowserUserAgent UserAgent
		{
			get
			{
				if (UserAgentHas("Windows Phone")) return App.BrowserUserAgent.WindowsPhone;
				if (UserAgentHas("iPad")) return App.BrowserUserAgent.iPad;
				if (UserAgentHas("iPhone") || UserAgentHas("iPod")) return App.BrowserUserAgent.iPhone;
				if (UserAgentHas("Android")) return UserAgentHas("Mobile") ? App.BrowserUserAgent.AndroidChrome : App.BrowserUserAgent.AndroidTablet;
				return App.BrowserUserAgent.Other;
			}
		}

		private static int VersionAfter(string sPattern)
		{
			Match m = Regex.Match(UserAgentString, sPattern, RegexOptions.IgnoreCase);
			int i;
			return m.Success && int.TryParse(m.Groups[1].Value, out i) ? i : 0;
		}
	}
}
