using System;
using System.Diagnostics;
using System.Security.Principal;
using System.Web;
using Microsoft.IdentityModel.Web;
using Microsoft.IdentityModel.Web.Configuration;
using System.Web.Security;

namespace Dorneno.ADFS.Handlers
{
    public class LogoutHandler : IHttpHandler
    {
        private static string m_sLogoutRedirectUrl;

        public static string LogoutRedirectUrl
        {
            get
            {
                if (m_sLogoutRedirectUrl == null)
                    m_sLogoutRedirectUrl = DornenoGlobal.AssembleUrl(AdfsCommon.ApplicationRootUrl, "LoggedOut.aspx");
                return m_sLogoutRedirectUrl;
            }
            set
            {
                m_sLogoutRedirectUrl = value;
            }
        }

        public bool IsReusable
        {
            get
            {
                return true;
            }
        }

        public void ProcessRequest(HttpContext context)
        {
            // Determine redirect url after logout, defaulting to the logged out page
            string sLogoutRedirectUrl = LogoutRedirectUrl;
            if (context.Request.Url.Query != null && context.Request.Url.Query.Length > 1)
            {
                string sLogoutRedirectParameter = context.Request.QueryString["alr"];
                if (!string.IsNullOrEmpty(sLogoutRedirectParameter))
                {
                    if (sLogoutRedirectParameter.IndexOfAny(new char[] { ':', '/', '\\', '<', '>', '%' }) >= 0) // to prevent arbitrary redirection
                        Trace.WriteLine("Ignored possibly unsafe alr parameter: " + sLogoutRedirectParameter, "WARNING");
                    else
                        sLogoutRedirectUrl = DornenoGlobal.AssembleUrl(AdfsCommon.ApplicationRootUrl, sLogoutRedirectParameter);
                }

                sLogoutRedirectUrl = sLogoutRedirectUrl + context.Request.Url.Query; // always keep query string on redirect
            }

            // Check for authentication
            if (context.User.Identity.IsAuthenticated)
            {
                AdfsCommon.ResetCookie("ASP.NET_SessionId", context);

                if (context.User.Identity.AuthenticationType == "Forms")
                {
                    // Sign out and redirect to the logout redirect url.
                    FormsAuthentication.SignOut();

                    if (context.Session != null)
                    {
                        context.Session.Clear();
                        context.Session.Abandon();
                    }

                    AdfsCommon.ResetCookie(FormsAuthentication.FormsCookieName, context);

                    context.Response.Redirect(sLogoutRedirectUrl);
                    context.ApplicationInstance.CompleteRequest();
                }
                else
                {
                    string sCurrentStsUrl = SessionAuthenticationModule.GetCurrentStsUrl();

                    // clear application session data cookies
                    FederatedAuthentication.SessionAuthenticationModule.SignOut();
                    FederatedAuthentication.SessionAuthenticationModule.DeleteSessionTokenCookie();

                    if (AdfsConfig.GlobalConfig != null && !string.IsNullOrEmpty(AdfsConfig.GlobalConfig.CustomSignOffUrl))
                    {
                        // Redirect to a custom Logoff page, to handle logoff without WIF
                        context.Response.Redirect(AdfsConfig.GlobalConfig.CustomSignOffUrl, false);
                        context.ApplicationInstance.CompleteRequest();
                    }
                    else
                    {
                        Uri adfsLogoutUri;
                        if (string.IsNullOrEmpty(sCurrentStsUrl))
                        {
                            using (AdfsConfig adfsConfig = new AdfsConfig())
                            {
                                adfsLogoutUri = adfsConfig.AdfsLogOutRedirectUri;
                            }
                        }
                        else
                            adfsLogoutUri = new Uri(sCurrentStsUrl);

                        WSFederationAuthenticationModule.FederatedSignOut(adfsLogoutUri, new Uri(sLogoutRedirectUrl));
                    }
                }
            }
            else if (string.Compare(context.Request.Url.AbsoluteUri, sLogoutRedirectUrl, true) != 0)
            {
                context.Response.Redirect(sLogoutRedirectUrl);
                context.ApplicationInstance.CompleteRequest();
            }
        }
    }
}
