/*
 * Hosts the workflow editor. A request without ITEM_KEY is redirected to the workflow list for the
 * sanitized, upper-cased wftype value. For example, wftype=abc leads to
 * List.aspx?type=WORKFLOW|ABC.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.QuanoBex;
using Dorneno.DornenoApp;
using Microsoft.Security.Application;
public partial class Workflows : AdminBasePage
{
	protected WorkflowControl Workflow1;

	protected override void OnPreRender(EventArgs e)
	{
		if (Request.QueryString.Get("ITEM_KEY") == null)
		{
            string wfType = Sanitizer.GetSafeHtmlFragment(Request.QueryString.Get("wftype"));
			// A missing or empty wftype falls back to QuanoBexGlobal.DefaultBookType.
			if (wfType == null || wfType.Length == 0)
			{
				wfType = QuanoBexGlobal.DefaultBookType;
			}

			Response.Redirect("List.aspx?type=WORKFLOW|" + wfType.ToUpper());
		}

        base.OnPreRender(e);
	}

	protected void Page_Load(object sender, EventArgs e)
	{

	}
}
