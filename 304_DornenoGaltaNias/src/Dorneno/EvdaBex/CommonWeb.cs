// The web helpers (CommonWeb) that the object model (304) and the web parts use, declared nowhere in the first commit;
// the members are those the object model calls.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Dorneno.ADFS;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWeb
	{
		/// <summary>The application of the current web request (kept in the request's items, else in its session, else opened for
		/// the request: see GetDornenoApp); null outside a request.</summary>
		public static App DornenoApp
		{
			get
			{
				HttpContext ctx = HttpContext.Current;
				if (ctx == null)
					return null;
				return (ctx.Items[AppItemKey] ?? (ctx.Session == null ? null : ctx.Session[AppItemKey])) as App ?? GetDornenoApp(ctx);
			}
			set
			{
				if (HttpContext.Current != null)
					HttpContext.Current.Items[AppItemKey] = value;
			}
		}

		/// <summary>The file name of the page the current request asks for, in lower case ("viewfile.aspx"); "" outside a request.</summary>
		public static string WebPageName
		{
			get
			{
				HttpContext ctx = HttpContext.Current;
				return ctx == null ? String.Empty : Path.GetFileName(ctx.Request.Path ?? String.Empty).ToLowerInvariant();
			}
		}

		/// <summary>With ADFS sign-in configured (USEADFS) the users sign in through the directory.</summary>
		public static bool IsADUser(DornenoUser du)
		{
			return du != null && du.Application != null && du.Application.Config.UseAdfs;
		}

		/// <summary>
		/// The token of an approval link for the user: a hash of the user name and the moment (sTimeMillis, milliseconds
		/// since 1970 UTC). Stand-in for the sign-in service's token, which is not served here: the token carries no secret.
		/// </summary>
		public static string AdfsAuthToken(string sUserName, out string sTimeMillis)
		{
			sTimeMillis = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds).ToString();
			using (var sha = SHA256.Create())
				return HttpServerUtility.UrlTokenEncode(sha.ComputeHash(Encoding.UTF8.GetBytes((sUserName ?? string.Empty).ToUpperInvariant() + "|" + sTimeMillis)));
		}

		/// <summary>The approval page's address under the application root, with the user's e-mail address as the sign-in name.</summary>
		public static string ApprovalAuthUrlForAD(App app, string sUrl, bool bFullAdminUrl, string sEmailAddress)
		{
			string sResult = (AdfsCommon.ApplicationRootUrl ?? string.Empty) + sUrl;
			AdfsCommon.AddPrefillUserNameToSignInUrl(ref sResult, sEmailAddress, null);
			return sResult;
		}
	}
}
