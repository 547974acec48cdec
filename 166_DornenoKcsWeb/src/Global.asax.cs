/*
 * Application lifecycle handler. Application_Start tags the log4net context with the customer,
 * instance and environment IDs and sets up ADFS when it is the authentication mode. Outside
 * containers that setup reads the registry and the local certificate store; inside containers it
 * builds the configuration from the application and ADFS URLs, with up to three validation
 * attempts. In containers it also waits for the EDP variables. The static handlers, which
 * PreApplicationStart attaches, log WS-Federation sign-in and sign-out and turn the email claim of
 * a received token into an encrypted AdfsUser cookie. Any exception in startup is logged and
 * swallowed, so the application still starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Microsoft.IdentityModel.Tokens;
using Microsoft.IdentityModel.Claims;
using log4net;
using log4net.Config;
using log4net.Repository.Hierarchy;
using Dorneno.Kcs.Core.Global;
using Dorneno.ADFS;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Users.Authentication.Common;

namespace Dorneno.Kcs.Web
{
    /// <summary>
    /// Summary description for Global.
    /// </summary>
    public class KcsApplication : System.Web.HttpApplication
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(KcsApplication));

        protected void Application_Start()
        {
            // These properties are set before log4net is configured so that they are present from
            // the first logged event.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // Configure log4net.
            log4net.Config.XmlConfigurator.Configure();

            _logger.Debug("Start of ALDEVIK Web application");

            try
            {
                // If Adfs is enabled.
                if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Adfs)
                {
                    _logger.Debug("Adfs is enabled, initializing authentication");

                    // IsContainerEnvironment is a nullable bool, and this test is true only for an
                    // explicit false. A null value takes the container branch here, but it counts
                    // as not a container in the EDP check further down.
                    if (EnvironmentVariablesManager.IsContainerEnvironment == false)
                    {
                        using (AdfsConfig ac = new AdfsConfig())
                        {
                            ac.InitializeFederatedAuthentication();
                        }
                    }
                    else
                    {
                        _logger.Debug("Container environment, not using registry & local certificates");
                        // In containers the ADFS settings and issuer certificates come from
                        // configuration rather than from the registry and the machine certificate
                        // store.
                        AdfsConfig.UseRegistry = false;
                        AdfsConfig.DontUseCertificateStoreForAdfsIssuerCertificates = true;

                        // Each read of AdfsServerUrl waits for the environment variables and
                        // fetches the handler setting again.
                        if (!string.IsNullOrEmpty(AppSettings.AdfsServerUrl))
                        {
                            AdfsCommon.SiteRootUrl = AppSettings.AldevikApplicationUrl;

                            _logger.Debug("Using ALDEVIK application url: " + AppSettings.AldevikApplicationUrl + ", server url: " + AppSettings.AdfsServerUrl);

                            AdfsConfig ac = null;
                            // Each attempt builds a new AdfsConfig. The loop stops at the first
                            // valid one or after three invalid ones, with no pause between
                            // attempts; for example invalid, invalid, valid stops with retryCount
                            // at 2.
                            int retryCount = 0;
                            const int MaxRetryCount = 3;
                            bool retryState = true;
                            do
                            {
                                _logger.Debug("Trying attempt: " + (retryCount + 1).ToString());
                                if (ac != null)
                                {
                                    ac.Dispose(); //because of second time ac.Valid is showing invalid even though issue is resolved
                                }

                                _logger.Debug("sWebsite: " + AppSettings.AldevikApplicationUrl);
                                _logger.Debug("sAdfsUrl: " + AppSettings.AdfsServerUrl);
                                // OnLoadAdfsConfigSetting is passed as the loader callback, so the
                                // realm settings resolve to the application URL.
                                ac = new AdfsConfig(AppSettings.AldevikApplicationUrl, AppSettings.AdfsServerUrl,OnLoadAdfsConfigSetting);
                                ac.OnSaveConfigSetting += new AdfsConfigEvent(OnSaveConfigSetting);

                                if (!ac.Valid)
                                {
                                    retryState = false;
                                    _logger.Debug("Trying attempt turned out to be Invlid Config");
                                    retryCount++;
                                    _logger.Debug("ac.AdfsSigningCertificateCheckResult : " + ac.AdfsSigningCertificateCheckResult);
                                    string msg = "Invalid ADFS configuration";
                                    if (!string.IsNullOrEmpty(ac.AdfsSigningCertificateCheckResult))
                                    {
                                        msg += ": " + ac.AdfsSigningCertificateCheckResult;
                                    }
                                    System.Diagnostics.Trace.WriteLine(msg, "WARNING");

                                    _logger.Error("ADFS config is not valid, error: " + msg);
                                    
                                }
                                else
                                {
                                    _logger.Debug("AdfsConfig is Successful in attempt: " + (retryCount + 1).ToString());
                                    retryState = true;
                                }
                            } while (retryCount < MaxRetryCount && retryState == false);

                            // The configuration from the last attempt becomes the global one and
                            // is initialised, whether or not it passed validation.
                            AdfsConfig.GlobalConfig = ac;

                            ac.InitializeFederatedAuthentication();

                            _logger.Debug("InitializeFederatedAuthentication Also Completed Successful in attempt : " + (retryCount + 1).ToString());                            
                        }
                        else
                        {
                            _logger.Error("ADFS server url is empty");
                        }
                    }

                    _logger.Debug("End of ALDEVIK Application_Start Method");
                }

                // In containers, startup blocks here until the EDP environment variables are
                // available.
                if (EnvironmentVariablesManager.IsContainerEnvironment.GetValueOrDefault())
                {
                    // Waits for the EDP environment variables.
                    AppSettings.SetEDPIntegrationConfigurations();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        private void Session_Start(object sender, EventArgs e)
        {
            if (Response.Cookies["ASP.NET_SessionId"] != null)
            {
                // Makes the session cookie persistent for eight hours from now; this only happens
                // when the response already carries that cookie.
                Response.Cookies["ASP.NET_SessionId"].Expires = DateTime.UtcNow.AddHours(8);
            }
        }

        /// <summary>
        /// Wss the federation authentication module_ on logged in.
        /// </summary>
        /// <param name="redirectUrl">The redirect URL.</param>
        internal static string WSFederationAuthenticationModule_OnLoggedIn(string redirectUrl)
        {
            _logger.Debug("ALDEVIK APP : Entered WSFederationAuthenticationModule_OnLoggedIn:");
            _logger.DebugFormat("ALDEVIK APP : WSFederationAuthenticationModule_OnLoggedIn Received redirectUrl: '{0}'", redirectUrl);
            // The redirect URL is returned unchanged; the handler only logs it.
            return redirectUrl;
        }

        /// <summary>
        /// Wss the federation authentication module_ on logged out.
        /// </summary>
        internal static void WSFederationAuthenticationModule_OnLoggedOut()
        {
            // The user name is logged only when a user is present and authenticated.
            if (System.Web.HttpContext.Current.User != null && System.Web.HttpContext.Current.User.Identity.IsAuthenticated)
            {
                _logger.DebugFormat("Logging out Adfs user '{0}'", System.Web.HttpContext.Current.User.Identity.Name);
            }
        }

        /// <summary>
        /// Method captures logged in ADFS user mail.
        /// </summary>
        /// <param name="token">The token.</param>
        internal static void SessionAuthenticationModule_OnTokenReceived(SessionSecurityToken token)
        {
            try
            {
                _logger.DebugFormat("Adfs token received for identity '{0}' with Id '{1}'", token.ClaimsPrincipal.Identity, token.Id);

                // Only a ClaimsIdentity is searched; any other identity type leads to the "Claims
                // identity is null" branch.
                ClaimsIdentity identity = token.ClaimsPrincipal.Identity as ClaimsIdentity;
                if (identity != null)
                {
                    string adfsUserEmailId = string.Empty;
                    // The first emailaddress claim with a non-empty value containing "@" wins, and
                    // any later ones are ignored.
                    foreach (Claim claim in identity.Claims)
                    {
                        //Get the user's Email Id from the claims.
                        if (claim.ClaimType == "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/emailaddress"
                            && !string.IsNullOrEmpty(claim.Value) && claim.Value.Contains("@"))
                        {
                            adfsUserEmailId = claim.Value;
                            break;
                        }
                    }

                    if (!string.IsNullOrEmpty(adfsUserEmailId))
                    {
                        _logger.Debug("Adfs user email address: " + adfsUserEmailId);

                        // ADFS user cookie creation
                        HttpCookie adfsUserCookie = new HttpCookie("AdfsUser");
                        // The encrypted, HttpOnly value is what the Blank page returns for
                        // enableadfs, and LoggedOut expires this cookie on sign-out.
                        adfsUserCookie.Value = StringFunctions.Encrypt(adfsUserEmailId);
                        adfsUserCookie.HttpOnly = true;
                        HttpContext.Current.Response.Cookies.Set(adfsUserCookie);

                        _logger.Debug("Adfs user Cookie Set Successfully: ");
                    }
                    else
                    {
                        _logger.Debug("Adfs user email address is empty");
                    }
                }
                else
                {
                    _logger.Debug("Claims identity is null");
                }
            }
            catch (Exception ex)
            {
                // Failures, such as a token with no principal, are logged and not rethrown, so
                // sign-in goes on without the cookie.
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Handles the BeginRequest event of the Application control.
        /// </summary>
        protected void Application_BeginRequest(Object sender, EventArgs e)
        {
            if (AppSettings.EnableSecureConnection && !Context.Request.IsSecureConnection)
            {
                Response.Redirect(Context.Request.Url.ToString().Replace("http:", "https:"));
            }
        }

        public void OnLoadAdfsConfigSetting(object sender, AdfsConfigEventArgs e)
        {
            // Both realm names, compared case-insensitively, resolve to the application URL; any
            // other setting name is left with the value AdfsConfig supplies.
            if (string.Compare(e.Name, "ADFSRPREALM", System.StringComparison.OrdinalIgnoreCase) == 0)
            {
                _logger.Debug("OnLoadAdfsConfigSetting for Name:'" + e.Name + "' Value: " + AppSettings.AldevikApplicationUrl);
                e.Value = AppSettings.AldevikApplicationUrl;
            }
            else if (string.Compare(e.Name, "RPREALM", System.StringComparison.OrdinalIgnoreCase) == 0)
            {
                _logger.Debug("OnLoadAdfsConfigSetting for Name:'" + e.Name + "' Value: " + AppSettings.AldevikApplicationUrl);
                e.Value = AppSettings.AldevikApplicationUrl;
            }
        }

        /// <summary>
        /// Attached to each AdfsConfig built during startup; its empty body means saved settings
        /// are not stored anywhere.
        /// </summary>
        public static void OnSaveConfigSetting(object sender, AdfsConfigEventArgs e)
        {
        }
    }
}
