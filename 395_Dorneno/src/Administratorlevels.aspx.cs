/*
 * Sends a request that has no ITEM_KEY query value to the administrator-level list; with a key,
 * the page renders normally.
 */
using System;
using Dorneno.QuanoBex;

public partial class Administratorlevels : AdminBasePage
{
    protected override void OnPreRender(EventArgs e)
    {
        // Only a missing key redirects; an empty ITEM_KEY= is not null and stays on this page.
        // Response.Redirect ends the response, so base.OnPreRender is reached only when a key is
        // present.
        if (Request.QueryString.Get("ITEM_KEY") == null)
        {
            Response.Redirect("List.aspx?type=ADMINISTRATORLEVELS");
        }

        base.OnPreRender(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
