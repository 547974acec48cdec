// What the TorraDex site's base page and pending-item title (012's DornenoBasePage, DornenoSubTitle) and the sites'
// Global.asax call on CommonWeb for the request's sign-in and framing, written from those callers.
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWeb
	{
		private const string SESSIONID_COOKIE = "D5SessionId";

		/// <summary>Sends a plain-http request to the same address over https when the setting REDIRECTHTTPTOHTTPS is
		/// on; true when it did (the page stops).</summary>
		public static bool RedirectHttpToHttps(App app)
		{
			HttpContext context = HttpContext.Current;
			if (app == null || context == null || !DornenoGlobal.ConvertNullToBool(app.Config.S("REDIRECTHTTPTOHTTPS")))
				return false;
			if (DornenoGlobal.IsSecureConnection(context.Request))
				return false;
			UriBuilder ub = new UriBuilder(context.Request.Url) { Scheme = Uri.UriSchemeHttps, Port = -1 };
			context.Response.Redirect(ub.Uri.ToString(), false);
			context.ApplicationInstance.CompleteRequest();
			return true;
		}

		/// <summary>After the identity provider's sign-in, goes on to the page first asked for (the cookie SamlReturnUrl,
		/// dropped here); only an address of this site is followed.</summary>
		public static void ProcessSamlReturnUrl(string sReturnUrl)
		{
			HttpContext context = HttpContext.Current;
			if (context == null)
				return;
			DornenoGlobal.SetCookie("SamlReturnUrl", null, true);
			if (!IsSiteAddress(context, sReturnUrl))
				return;
			context.Response.Redirect(sReturnUrl, false);
			context.ApplicationInstance.CompleteRequest();
		}

		/// <summary>Carries out a logout forced during the request (the site's session cookie D5SessionId emptied, as
		/// Common.MideTecForceLogout does): the sign-in cookies are dropped and the user's session ends; true when it
		/// did, and the request should stop.</summary>
		public static bool ForceLogout(App app = null)
		{
			HttpContext context = HttpContext.Current;
			if (context == null || !context.Response.Cookies.AllKeys.Contains(SESSIONID_COOKIE))
				return false;
			if (!string.IsNullOrEmpty(context.Response.Cookies[SESSIONID_COOKIE].Value))
				return false;
			FormsAuthentication.SignOut();
			DornenoGlobal.SetCookie("D5LoggedIn", null, true);
			App a = app ?? DornenoApp;
			if (a != null && a.User != null)
				a.User.LogOut();
			return true;
		}

		/// <summary>The request is an item shown inside the application's frame: asked with iframe=0, with a view or
		/// item number as path info, or from the site's main page or a DornenoView page.</summary>
		public static bool ApplicationFrameItemRequest()
		{
			HttpContext context = HttpContext.Current;
			if (context == null)
				return false;
			HttpRequest request = context.Request;
			if (request.QueryString["iframe"] == "0" || !string.IsNullOrEmpty(request.PathInfo))
				return true;
			Uri referrer = request.UrlReferrer;
			if (referrer == null || !string.Equals(referrer.Host, request.Url.Host, StringComparison.OrdinalIgnoreCase))
				return false;
			string sPage = GetWebPageName(referrer.AbsolutePath).ToLowerInvariant();
			return sPage == "main.aspx" || sPage.StartsWith("dornenoview");
		}

		/// <summary>The address a custom function button's formula gave: kept when it is an address of this site or an
		/// http(s) address, else empty (the button is not shown).</summary>
		public static string CheckButtonFormula(App app, string sUrl)
		{
			string s = (sUrl ?? string.Empty).Trim();
			if (s.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || s.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
				return s;
			// a relative address of the site: no scheme before its first '/', '?' or '#'
			int iColon = s.IndexOf(':');
			int iEnd = s.IndexOfAny(new[] { '/', '?', '#' });
			return iColon >= 0 && (iEnd < 0 || iColon < iEnd) ? string.Empty : s;
		}

		/// <summary>A path of this site ("/..."), or an absolute address on the request's host.</summary>
		private static bool IsSiteAddress(HttpContext context, string sUrl)
		{
			if (string.IsNullOrEmpty(sUrl))
				return false;
			if (sUrl.StartsWith("/"))
				return !sUrl.StartsWith("//") && !sUrl.StartsWith("/\\");
			Uri uri;
			return Uri.TryCreate(sUrl, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
				&& string.Equals(uri.Host, context.Request.Url.Host, StringComparison.OrdinalIgnoreCase);
		}
	}
}
