/*
 * Redirects requests that lack an ITEM_KEY query value to the catchword list; all other requests
 * render normally.
 */
using System;
using Dorneno.QuanoBex;

public partial class Catchword : AdminBasePage
{
    protected override void OnPreRender(EventArgs e)
    {
        if (Request.QueryString.Get("ITEM_KEY") == null)
        {
            Response.Redirect("List.aspx?type=CATCHWORD");
        }

        base.OnPreRender(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
