// The page helpers of CommonWeb that the web parts and the editor (197) use, declared nowhere in the first commit:
// written from their callers (197's Quill, 012's Common, 319's CommonShared).
using System;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWeb
	{
		/// <summary>Adds the style sheet to the page's head once.</summary>
		public static void AddCssStyleSheet(Page page, string sStyleSheetUrl)
		{
			if (page == null || page.Header == null || string.IsNullOrEmpty(sStyleSheetUrl))
				return;
			var link = new HtmlLink { ID = HeaderId(sStyleSheetUrl), Href = sStyleSheetUrl };
			link.Attributes["rel"] = "stylesheet";
			link.Attributes["type"] = "text/css";
			AddToHeader(page, link);
		}

		/// <summary>Adds the script to the page's head once (async when bAsync).</summary>
		public static void AddScriptHeader(Page page, string sJsUrl, bool bAsync)
		{
			if (page == null || page.Header == null || string.IsNullOrEmpty(sJsUrl))
				return;
			var script = new HtmlGenericControl("script") { ID = HeaderId(sJsUrl) };
			script.Attributes["type"] = "text/javascript";
			script.Attributes["src"] = sJsUrl;
			if (bAsync)
				script.Attributes["async"] = "async";
			AddToHeader(page, script);
		}

		/// <summary>Adds the script of that address to the page under the name given, once; nothing when there is no address.</summary>
		public static void IncludeJsUrl(Page page, string sName, string sUrl)
		{
			if (page == null || string.IsNullOrEmpty(sUrl))
				return;
			if (!sUrl.Contains("/") && !string.IsNullOrEmpty(sName))
				sUrl = sName.TrimEnd('/') + "/" + sUrl;
			page.ClientScript.RegisterClientScriptInclude(typeof(CommonWeb), sName, sUrl);
		}

		private static string HeaderId(string sUrl)
		{
			var chars = sUrl.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
				if (!char.IsLetterOrDigit(chars[i]))
					chars[i] = '_';
			return "h_" + new string(chars);
		}

		private static void AddToHeader(Page page, Control ctl)
		{
			foreach (Control c in page.Header.Controls)
				if (string.Compare(c.ID, ctl.ID, true) == 0)
					return;
			page.Header.Controls.Add(ctl);
		}
	}
}
