/*
 * Answers small GET queries from the client pages with plain text. It can return one of four
 * allowed sign-in settings, the signed-in user for the active mode as "true|" plus the user value,
 * the admin URL, the assembly version, or the container flag. The user values come from the
 * AdfsUser, OidcUser and SamlUser cookies that Global.asax and BasePage set. When no value is
 * found, the Accept-Language header is written instead.
 */
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Users.Authentication.Common;
using log4net;
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Web.UI;

namespace Dorneno.Kcs.Web.ManagementConsole
{
    public partial class Blank : System.Web.UI.Page
    {
        protected override void OnPreRender(EventArgs e)
        {
            string result = string.Empty;

            if (Request.QueryString["appsettingkey"] != null)
            {
                // Only the settings that the pages ask for (the sign-in modes below) are handed out.
                if (new[] { "enablesso", "enableadfs", "enableoidc", "enablesaml2" }.Contains(Request.QueryString["appsettingkey"].ToLowerInvariant()))
                {
                    result = System.Configuration.ConfigurationManager.AppSettings[Request.QueryString["appsettingkey"]];
                }

                // Convert.ToBoolean treats a missing setting (null) as false but throws on text
                // other than "true" or "false". When SSO is on, the response is "true|" followed
                // by the authenticated user name.
                if (Request.QueryString["appsettingkey"].ToLowerInvariant() == "enablesso" && System.Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings[Request.QueryString["appsettingkey"]]))
                {
                    result = "true|" + User.Identity.Name;
                }
                else if (Request.Cookies["IsAdmin"] == null)
                {
                    // These branches run only without an IsAdmin cookie and only for the mode that
                    // is actually active. A missing user cookie still gives "true|" with nothing
                    // after the bar.
                    if (Request.QueryString["appsettingkey"].ToLowerInvariant() == "enableadfs" && EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Adfs)
                    {
                        result = "true|" + Request.Cookies.Get("AdfsUser")?.Value;
                    }
                    else if (Request.QueryString["appsettingkey"].ToLowerInvariant() == "enableoidc" && EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Oidc)
                    {
                        result = "true|" + Request.Cookies.Get("OidcUser")?.Value;
                    }
                    else if (Request.QueryString["appsettingkey"].ToLowerInvariant() == "enablesaml2" && EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Saml2)
                    {
                        result = "true|" + Request.Cookies.Get("SamlUser")?.Value;
                    }
                }

                // The jkcadminurl key is outside the allow-list above. It is answered from the
                // ALDEVIK_CloudAdminUrl environment variable, or from the ALDEVIKAdminUrl app
                // setting when that variable is empty.
                if (Request.QueryString["appsettingkey"].ToLowerInvariant() == "jkcadminurl")
                {
                    result = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CloudAdminUrl");
                    if (string.IsNullOrEmpty(result))
                    {
                        result = ConfigurationManager.AppSettings["ALDEVIKAdminUrl"];
                    }

                }
            }
            else if (Request.QueryString["versionNumber"] != null)
            {
                result = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            else if (Request.QueryString["IsContainerEnvironment"] != null)
            {
                // An unset container flag is reported as "False".
                result = EnvironmentVariablesManager.IsContainerEnvironment.GetValueOrDefault().ToString();
            }

            // An empty result, for example an unknown key or no query at all, falls back to the
            // browser's Accept-Language header, which can itself be null.
            Response.Write(!string.IsNullOrEmpty(result) ? result : Request.Headers.Get("Accept-Language"));
        }
    }
}
