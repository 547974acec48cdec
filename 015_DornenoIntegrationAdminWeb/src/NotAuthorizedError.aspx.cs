/*
 * Error page for signed-in users without admin rights, reached from Default.aspx; it only sets a
 * message asking them to use another account.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorneno.Integration.Admin.Web
{
    public partial class NotAuthorizedError : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "This application is only available for users with administrative rights. Please try logging in with a different user.";
        }
    }
}
