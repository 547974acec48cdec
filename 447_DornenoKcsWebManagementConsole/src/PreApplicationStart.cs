/*
 * Wires up the authentication plumbing for the configured mode before the application starts. In
 * ADFS mode it sets the sub-realm, attaches KcsApplication's static login, logout and token
 * handlers, and registers the ADFS HTTP modules. In OIDC and SAML2 modes it passes the application
 * URL and the /ManagementConsole path to the shared setup. Any other mode does nothing, and
 * exceptions are thrown again.
 */
using Dorneno.ADFS;
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Authentication.Common;
using System;

namespace Dorneno.Kcs.Web.ManagementConsole
{
    public class PreApplicationStart
    {
        public static void Start()
        {
            try
            {
                switch (EnvironmentVariablesManager.ALDEVIKAuthenticationMode)
                {
                    case ALDEVIKAuthenticationMode.Adfs:

                        // The handlers are static events, so they must be attached once per app
                        // domain before any request reaches the modules.
                        WSFederationAuthenticationModule.SubRealm = "/aspx";
                        WSFederationAuthenticationModule.OnLoggedIn += KcsApplication.WSFederationAuthenticationModule_OnLoggedIn;
                        WSFederationAuthenticationModule.OnLoggedOut += KcsApplication.WSFederationAuthenticationModule_OnLoggedOut;
                        SessionAuthenticationModule.OnTokenReceived += KcsApplication.SessionAuthenticationModule_OnTokenReceived;
                        AdfsConfig.RegisterHttpModules();
                        break;

                    case ALDEVIKAuthenticationMode.Oidc:
                        Oidc.PreApplicationStart(EnvironmentVariable.ApplicationUrl, "/ManagementConsole", "/");
                        break;

                    case ALDEVIKAuthenticationMode.Saml2:
                        Dorneno.Kcs.Users.Authentication.Common.Saml2.PreApplicationStart(EnvironmentVariable.ApplicationUrl + "/ManagementConsole");
                        break;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
