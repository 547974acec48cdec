/*
 * Sends requests for the default page to the single-page app at ~/app/index.html once BasePage's
 * sign-in checks in OnInit have passed.
 */
using Dorneno.Kcs.Core.Global;
using log4net;
using System;

namespace Dorneno.Kcs.Web.ManagementConsole
{
    public partial class Default : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.Redirect("~/app/index.html");

        }
    }
}
