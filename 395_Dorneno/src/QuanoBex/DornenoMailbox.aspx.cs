/*
 * Makes sure the mailbox page always carries an ITEM_KEY query value by redirecting to itself with
 * a default key before rendering.
 */
using System;
using Dorneno.QuanoBex;

namespace QuanoBex
{
    public partial class DornenoMailbox : AdminBasePage
    {
        protected override void OnPreRender(EventArgs e)
        {
            // Only a missing key triggers the redirect; a present but empty ITEM_KEY value is
            // kept.
            if (Request.QueryString.Get("ITEM_KEY") == null)
            {
                // Redirect with the default mailbox item key
                Response.Redirect("DornenoMailbox.aspx?ITEM_KEY=EMAIL_.DORNENO");
            }

            base.OnPreRender(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
}
