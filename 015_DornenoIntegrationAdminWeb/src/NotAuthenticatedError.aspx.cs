/*
 * Error page shown after a failed OAuth code exchange; it only sets its message label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorneno.Integration.Admin.Web
{
    public partial class NotAuthenticatedError : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "Error while authenticating.";
        }
    }
}
