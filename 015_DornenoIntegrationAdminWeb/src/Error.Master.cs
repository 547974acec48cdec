/*
 * Code-behind for the error master page; its login button redirects to Logout.aspx so the user
 * signs out before trying again.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorneno.Integration.Admin.Web
{
    public partial class Error : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            Response.Redirect(ResolveClientUrl("~/Logout.aspx"));
        }
    }
}
