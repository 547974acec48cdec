// What the TorraDex site's progress bar and login pages (012's DornenoProgressBarCtl, LoginMaster, JoinNowLogin) call
// on Item, written from their callers.
using System;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The page that shows a background job's progress on the item (as GetStatusFileHTMLURL(sItemKey)); with
		/// bNoCache the address carries the time, so the browser asks it anew.</summary>
		public string GetStatusFileHTMLURL(string sItemKey, string sItemType, bool bNoCache)
		{
			string sUrl = GetStatusFileHTMLURL(sItemKey);
			if (!string.IsNullOrEmpty(sItemType))
				sUrl += "&T=" + Uri.EscapeDataString(sItemType);
			return bNoCache ? sUrl + "&tick=" + DateTime.Now.Ticks : sUrl;
		}

		/// <summary>The quote the login page shows: the setting LOGINQUOTE (several quotes '|'-separated: one a day, in
		/// turn); empty when none is set.</summary>
		public string GetLoginQuote()
		{
			string[] asQuotes = m_App.Config.S("LOGINQUOTE").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			return asQuotes.Length == 0 ? string.Empty : asQuotes[DateTime.Today.DayOfYear % asQuotes.Length].Trim();
		}
	}
}
