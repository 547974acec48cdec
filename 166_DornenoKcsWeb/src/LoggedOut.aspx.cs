using System;
using System.Web;
using System.Web.UI;
using Dorneno.ADFS;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Authentication.Common;

namespace Dorneno.Kcs.Web
{
    /// <summary>
    /// Logged out user information
    /// </summary>
    public class LoggedOut : Page
    {
        protected override void OnInit(EventArgs e)
        {
            // check for userstate as sign-out
            if (Request.QueryString["userState"] != null)
            {
                // If a user is authenticated, it needs to be signout.
                if (this.User.Identity.IsAuthenticated)
                {
                    switch (EnvironmentVariablesManager.ALDEVIKAuthenticationMode)
                    {
                        // If Adfs is enabled Adfs authentication will be signout
                        case ALDEVIKAuthenticationMode.Adfs:
                            using (AdfsConfig ac = new AdfsConfig())
                            {
                                ac.SignOut((LoginResult)(-1)); // unknown login result
                            }
                            // The ADFS user cookie is expired on the client.
                            HttpContext.Current.Response.Cookies.Add(new HttpCookie("AdfsUser") { Expires = DateTime.Now.AddDays(-1d) });

                            break;

                        case ALDEVIKAuthenticationMode.Oidc:
                            HttpCookie oidc_cookie = new HttpCookie("OidcUser");
                            oidc_cookie.Path = HttpContext.Current.Request.ApplicationPath;
                            Response.Cookies.Add(oidc_cookie);
                            oidc_cookie.Expires = DateTime.Now.AddDays(-1);

                            // If the user has access the OpenId Connect server itself first e.g. http://authorizationserver/connect/login our ApplicationUrl is also a valid PostLogoutRedirectUrl
                            // In this case the user will be redirected to the login screen again (because user logs-out in from another client e.g. first client then underlying OpenIDConnect server.
                            HttpContext.Current.Response.Redirect("~/OidcLogout.ashx");
                            HttpContext.Current.ApplicationInstance.CompleteRequest();
                            break;

                        // If Saml2 is enabled Saml2 authentication will be signout
                        case ALDEVIKAuthenticationMode.Saml2:
                            Dorneno.Kcs.Users.Authentication.Common.Saml2.DeleteCookies();
                            Dorneno.Saml2.Config.Logout(string.Empty);
                            break;
                    }
                }
            }
            else
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.ApplicationPath + "?userState=logout");
            }
        }
    }
}
