/*
 * Sets up OpenID Connect sign-in at application start, but only when the configuration enables
 * OIDC and marks its settings valid. It cleans up the web app URL, connects the OIDC config's load
 * and save events to the app configuration and the module's login and logout events to shared
 * handlers, then reports whether setup ran.
 */
using System;
using System.Diagnostics;
using System.Web;
using Dorneno.DornenoApp;
using Dorneno.TorraDex;
using Dorneno.OidcClient;

namespace MideTec.Authentication
{
    public class Oidc
    {
        static public bool PreApplicationStart(App app, String sWebAppUrl)
        {
            if ((app.Config.UseOidc) && (app.Config.OidcValidConfiguration))
            {    
                // Adjust the URL to match the configuration.
                Saml2.CorrectWebAppUrl(ref sWebAppUrl, "/aspx");


                Trace.WriteLine("Configuring OpenID Connect authentication for URL: " + sWebAppUrl);
                // These handlers are attached before OidcConfig.PreApplicationStart is called, so
                // they are in place while it runs.
                OidcConfig.OnLoadConfigSetting += app.Config.OnLoadAdfsConfigSetting;
                OidcConfig.OnSaveConfigSetting += app.Config.OnSaveAdfsConfigSetting;
                OidcConfig.PreApplicationStart(sWebAppUrl);

                OidcAuthenticationModule.OnLoggedIn += CommonShared.OnAdfsLoggedIn;
                OidcAuthenticationModule.OnLoggedOut += CommonShared.OnAdfsLoggedOut;

                return true;
            }
            
            // Reached when OIDC is off or its configuration is invalid; nothing is registered
            // then.
            return false;
        }
    }
}
