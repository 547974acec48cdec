/*
 * Handles the OAuth return. When the query string has a code, it is exchanged for a token using
 * the same Login.aspx callback path, and the user goes to the application root on success or to
 * NotAuthenticatedError.aspx on failure. Without a code, the page simply renders, and its button
 * leads to Logout.aspx.
 */
using Dorneno.Integrations.Admin.Dtos.RESTAPI;
using Dorneno.Integrations.Admin.Services;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorneno.Integration.Admin.Web
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string code = HttpContext.Current.Request.QueryString["code"] != null ? HttpContext.Current.Request.QueryString["code"].ToString() : string.Empty;
            if (!string.IsNullOrWhiteSpace(code))
            {
                using (ServiceContext ctx = new ServiceContext())
                {
                    IRESTClientOAuth client = new RestClientOAuth(ctx);
                    RESTToken token = client.GetToken(code, "DIAWeb/Login.aspx");
                    if (token != null)
                        Response.Redirect("~/");
                    else
                        Response.Redirect("NotAuthenticatedError.aspx");
                }
            }
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            Response.Redirect(ResolveClientUrl("~/Logout.aspx"));
        }
    }
}
