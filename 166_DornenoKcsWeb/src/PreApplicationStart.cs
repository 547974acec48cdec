/*
 * Registers, before the application pipeline starts, the modules and callbacks that the configured
 * authentication mode needs. For ADFS it attaches KcsApplication's static handlers for sign-in,
 * sign-out and token receipt to the federation modules and then registers the HTTP modules. OIDC
 * and SAML2 each get their own preparation from the application URL. For any other mode nothing is
 * registered.
 */
using Dorneno.ADFS;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Authentication.Common;
using log4net;
using System;


namespace Dorneno.Kcs.Web
{
    public class PreApplicationStart
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PreApplicationStart));

        public static void Start()
        {
            try
            {
                switch (EnvironmentVariablesManager.ALDEVIKAuthenticationMode)
                {
                    // If Adfs is enabled folowing setting will be preregistered before application pipeline statrted.
                    case ALDEVIKAuthenticationMode.Adfs:
                        // Sets the sub-realm to /aspx before the handlers and modules are
                        // registered.
                        WSFederationAuthenticationModule.SubRealm = "/aspx";

                        // Registering logged-in and logged-out event.
                        WSFederationAuthenticationModule.OnLoggedIn += new WSFederationAuthenticationModule.LoggedIn(KcsApplication.WSFederationAuthenticationModule_OnLoggedIn);
                        WSFederationAuthenticationModule.OnLoggedOut += new WSFederationAuthenticationModule.LoggedOut(KcsApplication.WSFederationAuthenticationModule_OnLoggedOut);

                        //This event will get call when ADFS token created
                        SessionAuthenticationModule.OnTokenReceived += new SessionAuthenticationModule.TokenReceived(KcsApplication.SessionAuthenticationModule_OnTokenReceived);

                        // Modules are registered after the static events are attached, so the
                        // handlers are in place before the first request.
                        AdfsConfig.RegisterHttpModules();
                        break;
                    case ALDEVIKAuthenticationMode.Oidc:
                        // Passes the application URL, "/" and no further option to the OIDC
                        // preparation.
                        Dorneno.Kcs.Users.Authentication.Common.Oidc.PreApplicationStart(ApplicationSettings.EnvironmentVariable.ApplicationUrl, "/", null);
                        break;

                    // If Saml2 is enabled following setting will be preregistered before application pipeline statrted.
                    case ALDEVIKAuthenticationMode.Saml2:
                        Dorneno.Kcs.Users.Authentication.Common.Saml2.PreApplicationStart(ApplicationSettings.EnvironmentVariable.ApplicationUrl);
                        break;
                }
            }
            catch (Exception exception)
            {
                // Errors are only logged, so the application can start without its authentication
                // registration.
                _logger.Error(exception);
            }
        }
    }
}
