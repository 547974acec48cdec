/*
 * Landing page that runs after BasePage has ensured sign-in. It takes a deep link from the
 * DeeplinkUrl cookie set during SAML2 sign-in, or else from the "a" query parameter. It passes
 * that link to app.html through a short-lived Redirect_Url cookie and always redirects there.
 */
using System;
using System.Web.UI;

namespace Dorneno.Kcs.Web
{
    /// <summary>
    /// Summary description for Index.
    /// </summary>
    public class Index : BasePage
    {
        #region Private Methods
        protected void Page_Load(object sender, EventArgs e)
        {
            string deepLinkingUrl = string.Empty;
            // The cookie takes priority over the query string and is expired once read, so it is
            // used only once.
            if (System.Web.HttpContext.Current.Request.Cookies["DeeplinkUrl"] != null && !string.IsNullOrEmpty(System.Web.HttpContext.Current.Request.Cookies["DeeplinkUrl"].Value))
            {
                deepLinkingUrl = System.Web.HttpContext.Current.Request.Cookies["DeeplinkUrl"].Value;
                //To remove DeeplinkUrl from the response.cookies
                System.Web.HttpContext.Current.Response.Cookies["DeeplinkUrl"].Expires = DateTime.Now.AddDays(-1);
            }
            else if (!string.IsNullOrEmpty(Request.QueryString["a"]))
            {
                deepLinkingUrl = Request.QueryString["a"].ToString();
            }

            if (!string.IsNullOrEmpty(deepLinkingUrl))
            {
                //Cookie for deep linking Url
                System.Web.HttpCookie cookie = new System.Web.HttpCookie("Redirect_Url");
                cookie.Value = deepLinkingUrl;
                // The cookie lives two minutes, can be read by script since HttpOnly is false, and
                // is sent only over HTTPS.
                cookie.Expires = DateTime.Now.AddMinutes(2);
                cookie.HttpOnly = false;
                cookie.Secure = true;
                //To keep cookie available on redirection between sites (set by name: Mono's System.Web has no SameSite)
                var sameSite = typeof(System.Web.HttpCookie).GetProperty("SameSite");
                sameSite?.SetValue(cookie, Enum.Parse(sameSite.PropertyType, "Lax"));
                Response.Cookies.Add(cookie);                
            }

            // The redirect happens with or without a deep link.
            Response.Redirect("~/app.html");
        }
        #endregion Private Methods
    }
}
