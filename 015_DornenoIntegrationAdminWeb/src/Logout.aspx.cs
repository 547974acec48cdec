/*
 * Signs the user out. If a Token cookie exists, its value is removed from the cache and the cookie
 * is deleted; the browser is then always redirected to the OAuth provider's logout URL with
 * Default.aspx as the return path.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Common.Caching;

namespace Dorneno.Integration.Admin.Web
{
    public partial class Logout : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string accessToken = CookieService.GetCookie("Token");
            if (accessToken != null)
            {
                CacheManager.Delete(accessToken);
                CookieService.DeteleCookie(accessToken);
            }
            using (var ctx = new ServiceContext())
            {
                IRESTClientOAuth client = new RestClientOAuth(ctx);
                string logoutUrl = client.GetLogoutUrl("Diaweb/Default.aspx");
                Response.Redirect(logoutUrl);
            }
        }
    }
}
