/*
 * Shows the text result of a bulk action. The text is stored as a global memo whose key arrives in
 * the BulkResult query parameter. The memo is read once and then deleted, so reloading the page
 * shows no result. The page title and refresh button depend on ActionType.
 */
using System;

using Dorneno.TorraDex;
using Dorneno.EvdaBex;

namespace Dorneno.SydaFen
{
public class BulkActionResult : DornenoBasePage
{
	protected System.Web.UI.HtmlControls.HtmlForm form1;
	protected System.Web.UI.HtmlControls.HtmlGenericControl LabelHeader;
	protected System.Web.UI.HtmlControls.HtmlGenericControl lblBulkResult;
	protected System.Web.UI.WebControls.Button btnRefreshOverview;

	protected void Page_Load(object sender, EventArgs e)
	{
		LoadResources();
		
		string sHandleEvent = Common.GetSafeHtmlQueryString("BulkResult");
		if (!string.IsNullOrEmpty(sHandleEvent))
		{
			// %LF% markers become line breaks, so "3 done%LF%1 failed" shows as two lines; the
			// memo is deleted right after reading, so it is shown only once.
			lblBulkResult.InnerHtml = GetBulkResultText(DornenoApp.Config.GetGlobalMemo(sHandleEvent, true));
			DornenoApp.Config.DeleteGlobalMemo(sHandleEvent);
		}
	}

	private string GetBulkResultText(string sBulkResult)
	{
		string sText = sBulkResult.Replace("%LF%", "<br/>");
		return sText;
	}

	private void LoadResources()
	{
		// A merge started from the case overview has no overview to refresh, so its button is
		// hidden and its title comes from an application string; every other type uses global
		// resources.
		if (DornenoGlobal.ConvertNullAndTrim(Request.QueryString["ActionType"]) == "MERGEFILESFROMCASEOVERVIEW")
        {
            Page.Title = DornenoApp.LoadString("BULK_ACTION_MERGEFILESFROMCASEOVERVIEW");
            btnRefreshOverview.Visible = false;            
        }
        else
        {
            Page.Title = GetGlobalResourceObject("SydaFen", "Bulk_RefreshOverviewWindow").ToString();
            btnRefreshOverview.Text = GetGlobalResourceObject("SydaFen", "Bulk_RefreshOverviewButton").ToString();
        }
	
		LabelHeader.InnerText = GetGlobalResourceObject("SydaFen", "Bulk_ResultHeader").ToString();
	}

	protected void Page_Init(object sender, EventArgs e)
	{
		Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
		Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
		Common.IncludeJSFile(Page, "jquery-3.7.1.js");
	}
}
}
