// What the TorraDex site's base page (012's DornenoBasePage) calls on DornenoGlobal, written from its caller.
using System;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>Sets a cookie of the current response that outlives the browser session when persistent (a year), a
		/// session cookie otherwise; sPath, when given, limits it to that path.</summary>
		public static void SetCookie(string sName, string sValue, bool persistent, string sPath = null)
		{
			SetCookie(sName, sValue, !persistent);
			if (!string.IsNullOrEmpty(sPath) && System.Web.HttpContext.Current != null)
				System.Web.HttpContext.Current.Response.Cookies[sName].Path = sPath;
		}
	}
}
