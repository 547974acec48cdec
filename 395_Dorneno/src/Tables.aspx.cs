/*
 * Hosts the table editor control. A request without ITEM_KEY is redirected to the table list,
 * List.aspx?type=TABLES, before rendering.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.QuanoBex;
public partial class Tables : AdminBasePage
{
    protected TableControl Table1;

    protected override void OnPreRender(EventArgs e)
    {
        // An empty ITEM_KEY is not null, so it does not trigger the redirect.
        if (Request.QueryString.Get("ITEM_KEY") == null)
        {
            Response.Redirect("List.aspx?type=TABLES");
        }

        base.OnPreRender(e);
    }

	protected void Page_Load(object sender, EventArgs e)
	{

	}
}
