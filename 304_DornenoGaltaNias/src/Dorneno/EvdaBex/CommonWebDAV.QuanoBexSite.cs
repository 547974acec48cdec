// The WebDAV address of an item's file that is no blob (a template's own file), which the management site's template
// form (395) opens in the template editor; written from that call.
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWebDAV
	{
		/// <summary>The WebDAV address of the item's file on the site (ASPXSITE) for the application's user: Dav/{key}/{token}/{file name},
		/// as CreateWebDAVUrl gives it for a blob.</summary>
		public static string CreateWebDAVUrl(App app, string sItemKey, string sFileName, string sQuery)
		{
			string sUrl = DornenoGlobal.AssembleURL(app.Config.AspxSite, "Dav/") + sItemKey + "/" + CalculateBlobToken(sItemKey, app.User.UserName, true, false, true) + "/" +
				Uri.EscapeDataString(sFileName ?? string.Empty);
			return string.IsNullOrEmpty(sQuery) ? sUrl : sUrl + "?" + sQuery;
		}
	}
}
