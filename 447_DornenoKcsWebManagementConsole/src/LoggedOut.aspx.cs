/*
 * Logout page that works in two steps. A request without userState is redirected to the
 * application root with userState=logout. A request with userState signs an authenticated user out
 * under the active mode and clears that mode's user cookie. The page derives from Page rather than
 * BasePage, so it doesn't start a sign-in itself.
 */
using Dorneno.ADFS;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Authentication.Common;
using Dorneno.Saml2;
using log4net;
using System;
using System.Web;

namespace Dorneno.Kcs.Web.ManagementConsole
{
    public partial class LoggedOut : System.Web.UI.Page
    {
        protected override void OnInit(EventArgs e)
        {
            if (Request.QueryString["userState"] != null)
            {
                if (User.Identity.IsAuthenticated)
                {
                    switch (EnvironmentVariablesManager.ALDEVIKAuthenticationMode)
                    {
                        case ALDEVIKAuthenticationMode.Adfs:

                            using (AdfsConfig config = new AdfsConfig())
                            {
                                // The ADFS sign-out is passed the NoLoginCertificates result code,
                                // and the AdfsUser cookie is expired by sending it with a date in
                                // the past.
                                config.SignOut(LoginResult.NoLoginCertificates);
                            }

                            HttpContext.Current.Response.Cookies.Add(new HttpCookie("AdfsUser") { Expires = DateTime.Now.AddDays(-1d) });
                            break;

                        case ALDEVIKAuthenticationMode.Oidc:
                            // The cookie's expiry is set after it is added, which still works
                            // because the response holds the same cookie object until it is sent.
                            var cookie = new HttpCookie("OidcUser");
                            Response.Cookies.Add(cookie);
                            cookie.Expires = DateTime.Now.AddDays(-1d);
                            HttpContext.Current.Response.Redirect("~/OidcLogout.ashx");
                            HttpContext.Current.ApplicationInstance.CompleteRequest();
                            break;

                        case ALDEVIKAuthenticationMode.Saml2:
                            //*** Delete cookies in case of Saml2 Authentication
                            Dorneno.Kcs.Users.Authentication.Common.Saml2.DeleteCookies();
                            //*** Call the function that will clear the second layer cookie at IDP
                            //*** function does not return anything
                            Config.Logout(string.Empty);
                            break;
                    }
                }
            }
            else
            {
                // With application path "/ManagementConsole" this goes to
                // "/ManagementConsole?userState=logout".
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.ApplicationPath + "?userState=logout");
            }
        }
    }
}
