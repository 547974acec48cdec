using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Authentication.Common;

namespace Dorneno.Kcs.Web
{
    /// <summary>
    /// <para>This page returns a 0 byte stream.</para>
    /// </summary>
    public class Blank : Page
    {
        protected override void OnPreRender(EventArgs e)
        {
            // fetch App setting based on request
            string appSettingsValue = string.Empty;
            if (Request.QueryString["appsettingkey"] != null)
            {
                // Only the settings that the pages ask for (the sign-in modes below) are handed out.
                if (new[] { "enablesso", "enableadfs", "enableoidc", "enablesaml2" }.Contains(Request.QueryString["appsettingkey"].ToLowerInvariant()))
                {
                    appSettingsValue = ConfigurationManager.AppSettings[Request.QueryString["appsettingkey"]];
                }

                if ((Request.QueryString["appsettingkey"].ToLowerInvariant() == "enablesso") && Convert.ToBoolean(ConfigurationManager.AppSettings[Request.QueryString["appsettingkey"]]))
                {
                    appSettingsValue = "true|" + User.Identity.Name;
                }
                // For Admin, its directly allowed via windows authentication.
                else if (Request.Cookies["IsAdmin"] == null)
                {
                    // If Adfs is enabled, Adfs username email address will be passed.
                    if ((Request.QueryString["appsettingkey"].ToLowerInvariant() == "enableadfs") &&
                        (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Adfs))
                    {
                        appSettingsValue = "true|" + Request.Cookies.Get("AdfsUser")?.Value;
                    }
                    // If Oidc is enabled, Oidc username email address will be passed.
                    else if ((Request.QueryString["appsettingkey"].ToLowerInvariant() == "enableoidc") &&
                        (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Oidc))
                    {
                        appSettingsValue = "true|" + Request.Cookies.Get("OidcUser")?.Value;
                    }
                    // If Saml2 is enabled, Saml2 user email address will be passed.
                    else if ((Request.QueryString["appsettingkey"].ToLowerInvariant() == "enablesaml2") &&
                        (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Saml2))
                    {
                        appSettingsValue = "true|" + Request.Cookies.Get("SamlUser")?.Value;
                    }
                }
            }
            else if (Request.QueryString["versionNumber"] != null)
            {
                appSettingsValue = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            else if (Request.QueryString["IsContainerEnvironment"] != null)
            {
                appSettingsValue = EnvironmentVariablesManager.IsContainerEnvironment.GetValueOrDefault().ToString();
            }
            Response.Write(!string.IsNullOrEmpty(appSettingsValue) ? appSettingsValue : Request.Headers.Get("Accept-Language"));            
        }
    }
}
