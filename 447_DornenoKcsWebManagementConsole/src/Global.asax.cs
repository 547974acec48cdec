/*
 * ASP.NET application class. It adds customer, instance and environment IDs to log4net's global
 * context, configures logging, and in ADFS mode sets up federated authentication at start-up.
 * Outside containers it uses the default AdfsConfig. In containers it builds the config from the
 * application and ADFS server URLs, with up to three attempts. PreApplicationStart attaches the
 * static WS-Federation and session-token handlers here. The token handler stores the user's email
 * in the encrypted AdfsUser cookie that the Blank page returns. Each request can also be
 * redirected to HTTPS.
 */
using Dorneno.ADFS;
using Dorneno.Kcs.Core.Global;
using System;
using Microsoft.IdentityModel.Tokens;
using log4net;
using System.Diagnostics;
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using log4net.Config;
using Microsoft.IdentityModel.Configuration;

namespace Dorneno.Kcs.Web.ManagementConsole
{
    public class KcsApplication : System.Web.HttpApplication
    {
        #region Private methods
        private readonly static ILog _logger = LogManager.GetLogger(typeof(KcsApplication));

        #endregion

        protected void Application_Start()
        {
            // These properties are set before XmlConfigurator.Configure, so log layouts can use
            // them from the first logged message on.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            XmlConfigurator.Configure();

            _logger.Debug("Start of ALDEVIK Web application");
            try
            {
                if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Adfs)
                {
                    _logger.Debug("Adfs is enabled, initializing authentication");

                    // The comparison is with false, so a container flag that is unset (null) takes
                    // the container path below.
                    if (EnvironmentVariablesManager.IsContainerEnvironment == false)
                    {
                        using (AdfsConfig config = new AdfsConfig())
                        {
                            config.InitializeFederatedAuthentication();
                        }
                    }
                    else
                    {
                        _logger.Debug("Container environment, not using registry & local certificates");

                        AdfsConfig.UseRegistry = false;
                        AdfsConfig.DontUseCertificateStoreForAdfsIssuerCertificates = true;

                        // Each read of AdfsServerUrl waits for the environment variables and logs
                        // again.
                        if (!string.IsNullOrEmpty(AppSettings.AdfsServerUrl))
                        {
                            AdfsCommon.SiteRootUrl = AppSettings.AldevikApplicationUrl;
                            _logger.Debug("Using ALDEVIK application url: " + AppSettings.AldevikApplicationUrl + ", server url: " + AppSettings.AdfsServerUrl);

                            AdfsConfig adfsConfig = null;
                            int attemptNumber = 0;
                            bool valid = true;
                            // The counter grows only on failure, so the loop ends at the first
                            // valid config or after three invalid ones. The previous attempt is
                            // disposed before a new one is built. OnLoadAdfsConfigSetting supplies
                            // the realm values during construction.
                            do
                            {
                                _logger.Debug("Trying attempt: " + (attemptNumber + 1));

                                if (adfsConfig != null)
                                {
                                    adfsConfig.Dispose();
                                }

                                adfsConfig = new AdfsConfig(AppSettings.AldevikApplicationUrl, AppSettings.AdfsServerUrl,
                                    OnLoadAdfsConfigSetting);

                                adfsConfig.OnSaveConfigSetting += OnSaveConfigSetting;

                                if (!adfsConfig.Valid)
                                {
                                    valid = false;
                                    attemptNumber++;
                                    string msg = "Invalid ADFS configuration";
                                    if (!string.IsNullOrEmpty(adfsConfig.AdfsSigningCertificateCheckResult))
                                    {
                                        msg += ": " + adfsConfig.AdfsSigningCertificateCheckResult;
                                    }
                                    Trace.WriteLine(msg, "WARNING");
                                    _logger.Error("ADFS config is not valid, error: " + msg);
                                }
                                else
                                {
                                    valid = true;
                                }
                            } while (attemptNumber < 3 && !valid);

                            // The last config built becomes global and is initialized even when
                            // all three attempts were invalid.
                            AdfsConfig.GlobalConfig = adfsConfig;
                            adfsConfig.InitializeFederatedAuthentication();
                        }
                        else
                        {
                            _logger.Error("ADFS server url is empty");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the application still starts without federated
                // authentication configured.
                _logger.Error(ex);
            }
        }

        private void Session_Start(object sender, EventArgs e)
        {

        }

        #region ADFS

        /// <summary>
        /// Returns the redirect URL unchanged, so the user lands where the login flow was already
        /// going.
        /// </summary>
        internal static string WSFederationAuthenticationModule_OnLoggedIn(string redirectUrl)
        {
            return redirectUrl;
        }

        internal static void WSFederationAuthenticationModule_OnLoggedOut()
        {
            if (System.Web.HttpContext.Current.User != null && System.Web.HttpContext.Current.User.Identity.IsAuthenticated)
            {
                _logger.DebugFormat("Logging out Adfs user '{0}'", System.Web.HttpContext.Current.User.Identity.Name);
            }
        }

        /// <summary>
        /// Takes the first emailaddress claim whose value is non-empty and contains "@". It writes
        /// that value encrypted into an HttpOnly AdfsUser cookie. Without such a claim, or without
        /// a ClaimsIdentity, only a debug line is logged, and exceptions are logged.
        /// </summary>
        internal static void SessionAuthenticationModule_OnTokenReceived(SessionSecurityToken token)
        {
            try
            {
                var claimsPrincipal = token.ClaimsPrincipal.Identity as Microsoft.IdentityModel.Claims.ClaimsIdentity;
                if (claimsPrincipal != null)
                {
                    string email = string.Empty;
                    foreach (var claim in claimsPrincipal.Claims)
                    {
                        if (claim.ClaimType == "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/emailaddress"
                            && !string.IsNullOrEmpty(claim.Value) && claim.Value.Contains("@"))
                        {
                            email = claim.Value;
                            break;
                        }
                    }

                    if (!string.IsNullOrEmpty(email))
                    {
                        var cookie = new System.Web.HttpCookie("AdfsUser");
                        cookie.Value = StringFunctions.Encrypt(email);
                        cookie.HttpOnly = true; //Set http only
                        System.Web.HttpContext.Current.Response.Cookies.Set(cookie);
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
                _logger.Error(ex);
            }
        }

        #endregion

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {
            // Needed in case this app is running in a container behind a proxy that terminates the SSL connection
            if (AppSettings.EnableSecureConnection && !Context.Request.IsSecureConnection)
            {
                Response.Redirect(Context.Request.Url.ToString().Replace("http:", "https:"));
            }

        }

        /// <summary>
        /// Overrides both the ADFSRPREALM and RPREALM settings with the application URL, matched
        /// without regard to case. Any other setting keeps the value the caller supplied.
        /// </summary>
        public void OnLoadAdfsConfigSetting(object sender, AdfsConfigEventArgs e)
        {
            // Container environments such as Azure use localhost url
            if (String.Compare(e.Name, "ADFSRPREALM", StringComparison.OrdinalIgnoreCase) == 0)
            {
                e.Value = AppSettings.AldevikApplicationUrl;
                return;
            }
            if (String.Compare(e.Name, "RPREALM", StringComparison.OrdinalIgnoreCase) == 0)
            {
                e.Value = AppSettings.AldevikApplicationUrl;
            }
        }

        /// <summary>
        /// Attached to OnSaveConfigSetting in Application_Start; its body is empty.
        /// </summary>
        public static void OnSaveConfigSetting(object sender, AdfsConfigEventArgs e)
        {
        }
    }
}
