// Helpers the TorraDex site's pages and edit-form controls (012, 458) call on DornenoGlobal and no file declared, written
// from those callers: JavaScript literals, languages, the request and response, the background service's standard
// parameters (as DornenoBackgroundProcess.ExtractStandardParameters reads them back), links and small text checks.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>The item types of the map's and the advanced search's lists: the engine's two main types.</summary>
		public enum ItemType
		{
			DOCUMENT,
			FOLDER
		}

		/// <summary>The access modes a site asks the web application in (GetWebAppObject's access mode; the numbers are this build's).</summary>
		public enum WebAppCacheMode
		{
			Default = 0,
			UseCaches = 1,
			BuildCaches = 2
		}

		/// <summary>The languages the site has its texts in.</summary>
		private static readonly string[] s_aAllowedLanguages = { "NL", "EN", "DE", "FR" };

		private static readonly string[] s_aHttpPrefixes = { "dorneno://", "https://", "http://", "ftp://", "file://", "mailto:", "www." };

		public static App GetWebAppObject(HttpContext context, string sAppName, string sUserName, WebAppCacheMode eMode, WebAppCacheProperties cacheProperties)
		{
			return GetWebAppObject(context, sAppName, sUserName, (int)eMode, cacheProperties);
		}

		/// <summary>The application of the request for the user (GetWebAppObject with the default access and keeping).</summary>
		public static App GetWebAppObject(HttpContext context, string sAppName, string sUserName)
		{
			return GetWebAppObject(context, sAppName, sUserName, 0, WebAppCacheProperties.Default);
		}

		/// <summary>The text with each of those characters replaced by the replacement.</summary>
		public static string StripChars(string sText, char[] achStrip, string sReplacement)
		{
			if (string.IsNullOrEmpty(sText) || achStrip == null)
				return sText ?? string.Empty;
			System.Text.StringBuilder sb = new System.Text.StringBuilder(sText.Length);
			foreach (char c in sText)
			{
				if (Array.IndexOf(achStrip, c) >= 0)
					sb.Append(sReplacement);
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		/// <summary>The text as a single-quoted JavaScript literal for a form's script (an onclick attribute).</summary>
		public static string JSEncodeFormValue(string s)
		{
			return JSEncodeQuoted(s);
		}

		/// <summary>The text as a quoted JavaScript literal.</summary>
		public static string JSEscapeQuoted(string s)
		{
			return "'" + JSEscape(s) + "'";
		}

		/// <summary>Whether the site has its texts in that language (one code).</summary>
		public static bool IsAllowedLanguage(string sLanguage)
		{
			return Array.IndexOf(s_aAllowedLanguages, (sLanguage ?? string.Empty).Trim().ToUpperInvariant()) >= 0;
		}

		/// <summary>The language in upper case when the installation has it (its LANGUAGES list, or every language the
		/// site has when the list is empty), else the default language.</summary>
		public static string NormalizeLanguage(string sLanguage, string sDefault, string sLanguages)
		{
			string s = (sLanguage ?? string.Empty).Trim().ToUpperInvariant();
			bool bKnown = string.IsNullOrEmpty(sLanguages)
				? IsAllowedLanguage(s)
				: Array.IndexOf(sLanguages.ToUpperInvariant().Split(new[] { '|', ',', ';' }, StringSplitOptions.RemoveEmptyEntries), s) >= 0;
			return s.Length > 0 && bKnown ? s : (sDefault ?? string.Empty).Trim().ToUpperInvariant();
		}

		/// <summary>The index of the item type in ItemType; -1 when it is none of them.</summary>
		public static int ItemTypeIndex(string sItemType)
		{
			return Array.IndexOf(Enum.GetNames(typeof(ItemType)), (sItemType ?? string.Empty).Trim().ToUpperInvariant());
		}

		/// <summary>The request came over HTTPS (also behind a proxy that says so).</summary>
		public static bool IsSecureConnection(HttpRequest request)
		{
			return request != null && (request.IsSecureConnection || string.Compare(request.Headers["X-Forwarded-Proto"], "https", true) == 0);
		}

		/// <summary>The client of the current request went away.</summary>
		public static bool HttpResponseIsDisconnected()
		{
			HttpContext ctx = HttpContext.Current;
			return ctx != null && !ctx.Response.IsClientConnected;
		}

		/// <summary>The signed-in web user's name in upper case, without its domain when asked.</summary>
		public static string GetWebUserName(HttpContext context, bool bStripDomain)
		{
			if (context == null || context.User == null || context.User.Identity == null)
				return string.Empty;
			string s = (context.User.Identity.Name ?? string.Empty).Trim();
			int iPos = s.IndexOf('\\');
			if (bStripDomain && iPos >= 0)
				s = s.Substring(iPos + 1);
			return s.ToUpperInvariant();
		}

		/// <summary>The headers every page of the site sends: the newest document mode of Internet Explorer.</summary>
		public static void WriteStandardHtmlHeaderTags(HttpContext context)
		{
			if (context != null)
				context.Response.AppendHeader("X-UA-Compatible", "IE=edge");
		}

		/// <summary>The parameters of a background job with the standard ones before them, as the background process
		/// reads them: MideTecsite, AccessCookie, Admin, BgRequest and ClientIP, '|'-separated.</summary>
		public static string AddStandardParameters(string sParameters, App app, object oBgRequestKey)
		{
			HttpContext ctx = HttpContext.Current;
			string sIP = ctx == null ? string.Empty : GetRemoteIP(ctx);
			string sUserName = app == null || app.User == null ? string.Empty : app.User.UserName;
			string s = "MideTecsite=" + (app == null ? string.Empty : app.Config.MideTecSite) +
				"|AccessCookie=" + (sUserName.Length == 0 ? string.Empty : GetAccessCookie(sUserName, sIP).Replace("|", string.Empty)) +
				"|Admin=" + (app != null && app.User != null && app.User.IsAdminUser() ? "1" : "0");
			if (oBgRequestKey != null && Convert.ToString(oBgRequestKey).Length > 0)
				s += "|BgRequest=" + Convert.ToString(oBgRequestKey);
			if (sIP.Length > 0)
				s += "|ClientIP=" + sIP;
			return s + "|" + (sParameters ?? string.Empty);
		}

		/// <summary>Sets up the ranges of a book's sequence numbers: a range of at least 1 (100 when unset), the first
		/// number at least 1; iStart becomes the first number and iMax the span after it.</summary>
		public static void CalculateCharRange(ref int iRange, ref int iMin, ref int iMax, ref int iStart)
		{
			if (iRange <= 0)
				iRange = 100;
			if (iMin < 1)
				iMin = 1;
			iStart = iMin;
			iMax = Math.Max(0, iMax - iMin);
		}

		/// <summary>Finds the first link prefix (http://, www., dorneno://...) in the trimmed text: its position and
		/// length; -1 and 0 when there is none.</summary>
		public static void FindHttpPrefix(ref string sValue, out int iPos, out int iLen)
		{
			sValue = (sValue ?? string.Empty).Trim();
			iPos = -1;
			iLen = 0;
			foreach (string sPrefix in s_aHttpPrefixes)
			{
				int i = sValue.IndexOf(sPrefix, StringComparison.OrdinalIgnoreCase);
				if (i >= 0 && (iPos < 0 || i < iPos))
				{
					iPos = i;
					iLen = sPrefix.Length;
				}
			}
		}

		/// <summary>Links and sources of the site's own pages ("~/...") made absolute for the browser.</summary>
		public static string FixHtmlReferences(string sHtml)
		{
			if (string.IsNullOrEmpty(sHtml))
				return sHtml ?? string.Empty;
			string sRoot = HttpRuntime.AppDomainAppVirtualPath ?? "/";
			if (!sRoot.EndsWith("/"))
				sRoot += "/";
			return Regex.Replace(sHtml, "(href|src)\\s*=\\s*([\"'])~/", "$1=$2" + sRoot, RegexOptions.IgnoreCase);
		}

		/// <summary>Whether the text is a telephone number: digits with at most a leading +, spaces, dashes and brackets.</summary>
		public static bool IsPhoneNumber(string s)
		{
			return !string.IsNullOrEmpty(s) && Regex.IsMatch(s.Trim(), @"^\+?[0-9][0-9 \-()]{5,}$");
		}

		/// <summary>Whether the numbers name a version of a file (not both 0).</summary>
		public static bool IsVersionNumber(int iMajor, int iMinor)
		{
			return iMajor >= 0 && iMinor >= 0 && (iMajor > 0 || iMinor > 0);
		}

		/// <summary>A link to an item (dorneno://I=&lt;item key&gt;) as the site's item page; sDisplay the item's subject.
		/// False (sDisplay the reason) for another value or an item that does not exist.</summary>
		public static bool ParseDornenoHyperlink(string sValue, App app, DornenoField field, out string sUrl, out string sDisplay)
		{
			sUrl = string.Empty;
			sDisplay = string.Empty;
			string s = (sValue ?? string.Empty).Trim();
			if (!s.StartsWith("dorneno://", StringComparison.OrdinalIgnoreCase))
			{
				sDisplay = "Not a dorneno:// link";
				return false;
			}
			string sKey = s.Substring("dorneno://".Length);
			if (sKey.StartsWith("I=", StringComparison.OrdinalIgnoreCase))
				sKey = sKey.Substring(2);
			sKey = sKey.TrimEnd('/');
			if (sKey.Length == 0 || app == null || !app.Item.ItemExists(sKey))
			{
				sDisplay = "Item " + sKey + " does not exist";
				return false;
			}
			sUrl = "item.aspx?I=" + HttpUtility.UrlEncode(sKey);
			sDisplay = ConvertNullAndTrim(app.Item.QueryField("SUBJECT1", sKey));
			if (sDisplay.Length == 0)
				sDisplay = sKey;
			return true;
		}

		/// <summary>An error message without the folders of the files it names (only their names stay).</summary>
		public static string RemovePathInfo(string sMessage)
		{
			if (string.IsNullOrEmpty(sMessage))
				return sMessage ?? string.Empty;
			return Regex.Replace(sMessage, @"(?:[A-Za-z]:\\|\\\\|/)(?:[^\\/:*?""<>|\r\n ]+[\\/])+", string.Empty);
		}

		/// <summary>The text with Windows line ends (CR LF) only.</summary>
		public static string WindowsEndOfLine(string s)
		{
			if (string.IsNullOrEmpty(s))
				return s ?? string.Empty;
			return s.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
		}

		/// <summary>Translates a value by a table "LANG[i]=TEXT|...": the entry of the language with the index of the
		/// value's entry (in any language); the value as it is when the table has no such entry.</summary>
		public static string TranslateValue(string sTable, string sValue, string sLanguage)
		{
			Dictionary<string, string> dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			string sIndex = null;
			foreach (string sEntry in (sTable ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
			{
				Match m = Regex.Match(sEntry, @"^\s*([A-Za-z]+)\[(\d+)\]=(.*)$");
				if (!m.Success)
					continue;
				dic[m.Groups[1].Value + "[" + m.Groups[2].Value + "]"] = m.Groups[3].Value;
				if (sIndex == null && string.Compare(m.Groups[3].Value.Trim(), (sValue ?? string.Empty).Trim(), true) == 0)
					sIndex = m.Groups[2].Value;
			}
			string sText;
			if (sIndex != null && dic.TryGetValue((sLanguage ?? string.Empty).Trim() + "[" + sIndex + "]", out sText))
				return sText;
			return sValue;
		}
	}
}
