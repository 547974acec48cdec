/*
 * Hosts the overview editor control. Before rendering, a request without ITEM_KEY is sent to the
 * overview list page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.QuanoBex;
public partial class Overviews : AdminBasePage
{
    protected OverviewControl Overview1;

    protected override void OnPreRender(EventArgs e)
    {
        // The redirect happens in OnPreRender, so Page_Load and control events have already run
        // for that request.
        if (Request.QueryString.Get("ITEM_KEY") == null)
        {
            Response.Redirect("List.aspx?type=OVERVIEWS");
        }

        base.OnPreRender(e);
    }

	protected void Page_Load(object sender, EventArgs e)
	{

	}
}
