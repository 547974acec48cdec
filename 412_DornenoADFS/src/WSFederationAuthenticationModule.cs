using System;
using System.Linq;
using Microsoft.IdentityModel.Claims;
using System.Security.Principal;
using Microsoft.IdentityModel.Web;
using Microsoft.IdentityModel.Protocols.WSFederation;
using System.Web.Security;
using System.Diagnostics;
using System.Web.Configuration;

namespace Dorneno.ADFS
{
    public class WSFederationAuthenticationModule : Microsoft.IdentityModel.Web.WSFederationAuthenticationModule
    {
        public static string SubRealm;

        public delegate string LoggedIn(string sRedirectUrl);
        public delegate void LoggedOut();

        private static bool m_bUpdateAdfsCertRequested = false;

        private static event LoggedIn m_OnLoggedIn;
        public static event LoggedIn OnLoggedIn
        {
            add
            {
                if (m_OnLoggedIn == null)
                    m_OnLoggedIn += value;
            }
            remove
            {
                m_OnLoggedIn -= value;
            }
        }

        private static event LoggedOut m_OnLoggedOut;
        public static event LoggedOut OnLoggedOut
        {
            add
            {
                if (m_OnLoggedOut == null)
                    m_OnLoggedOut += value;
            }
            remove
            {
                m_OnLoggedOut -= value;
            }
        }

        public delegate bool UpdateAdfsCert();
        private static event UpdateAdfsCert m_OnUpdateAdfsCert;
        public static event UpdateAdfsCert OnUpdateAdfsCert
        {
            add
            {
                if (m_OnUpdateAdfsCert == null)
                    m_OnUpdateAdfsCert += value;
            }
            remove
            {
                m_OnUpdateAdfsCert -= value;
            }
        }

        protected override void InitializePropertiesFromConfiguration(string serviceName)
        {
            ServiceConfiguration = FederatedAuthentication.ServiceConfiguration;
            PassiveRedirectEnabled = true;
            RequireHttps = true;

            using (AdfsConfig adfsConfig = new AdfsConfig())
            {
                if(!string.IsNullOrEmpty(adfsConfig.AdfsIssuer))
                    Issuer = adfsConfig.AdfsIssuer;
                if(!string.IsNullOrEmpty(adfsConfig.RpRealm))
                    Realm = adfsConfig.RpRealm;
            }

            this.SecurityTokenReceived += WSFederationAuthenticationModule_SecurityTokenReceived;
            this.SecurityTokenValidated += new EventHandler<SecurityTokenValidatedEventArgs>(WSFederationAuthenticationModule_SecurityTokenValidated);
            this.SignInError += new EventHandler<Microsoft.IdentityModel.Web.Controls.ErrorEventArgs>(WSFederationAuthenticationModule_SignInError);
            this.SignedIn += new EventHandler(WSFederationAuthenticationModule_SignedIn);
            this.SignedOut += new EventHandler(WSFederationAuthenticationModule_SignedOut);
            this.AuthorizationFailed += new EventHandler<AuthorizationFailedEventArgs>(WSFederationAuthenticationModule_AuthorizationFailed);
        }

        void WSFederationAuthenticationModule_AuthorizationFailed(object sender, AuthorizationFailedEventArgs e)
        {
            System.Web.HttpResponse response = System.Web.HttpContext.Current.Response;

            if (response != null)
            {
                // Determine if we should prevent the WSFederation module from converting the HttpStatus of our server.
                System.Reflection.PropertyInfo suppressPropertyInfo = response.GetType().GetProperty("SuppressFormsAuthenticationRedirect");

                // Check if the suppressFormsAuthenticationRedirect property exists
                if (suppressPropertyInfo != null)
                {
                    if ((bool)suppressPropertyInfo.GetValue(response, null))
                        e.RedirectToIdentityProvider = false;
                }
            }
        }

        void WSFederationAuthenticationModule_SecurityTokenValidated(object sender, SecurityTokenValidatedEventArgs e)
        {
            if (e.ClaimsPrincipal != null && e.ClaimsPrincipal.Identity != null && e.ClaimsPrincipal.Identity.IsAuthenticated && e.ClaimsPrincipal.Identity.Name == null)
            {
                ClaimsIdentity claimsIdentity = e.ClaimsPrincipal.Identity as ClaimsIdentity;

                if (claimsIdentity != null)
                {
                    foreach (Claim claim in claimsIdentity.Claims)
                    {
                        if (claim.ClaimType.EndsWith("claims/emailaddress", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (!string.IsNullOrEmpty(claim.Value))
                            {
                                claimsIdentity.Claims.Add(new Claim(claimsIdentity.NameClaimType, claim.Value));
                                break;
                            }
                        }
                    }
                }
            }
        }

        void WSFederationAuthenticationModule_SignedOut(object sender, EventArgs e)
        {
            // The user is signed out
            if (m_OnLoggedOut != null)
                m_OnLoggedOut();
        }

        void WSFederationAuthenticationModule_SignedIn(object sender, EventArgs e)
        {
            System.Web.HttpRequest request = System.Web.HttpContext.Current.Request;

            // We run code only after a successful login and only one time.
            // The same event handler is called every time, including with static files and images.
            if (this.IsSignInResponse(request))
            {
                SignInResponseMessage responseMessage = this.GetSignInResponseMessage(request);

                string RedirectURL = string.Empty;

                if (!string.IsNullOrEmpty(responseMessage.Context) &&
                    !responseMessage.Context.EndsWith("/") &&
                    !responseMessage.Context.StartsWith("//") && !responseMessage.Context.StartsWith("/\\") && !responseMessage.Context.StartsWith("\\") &&
                    Uri.IsWellFormedUriString(responseMessage.Context, UriKind.RelativeOrAbsolute) &&
                    (!string.IsNullOrEmpty(AdfsCommon.SiteRootUrl) || !Uri.IsWellFormedUriString(responseMessage.Context, UriKind.Absolute) || IsOwnUrl(responseMessage.Context)))
                    RedirectURL = responseMessage.Context;

                if (m_OnLoggedIn != null && !AdfsCommon.IsWindowsFormsWebBrowserControl(System.Web.HttpContext.Current))
                    RedirectURL = m_OnLoggedIn(RedirectURL);

                if (string.IsNullOrEmpty(RedirectURL) || !Uri.IsWellFormedUriString(RedirectURL, UriKind.RelativeOrAbsolute))
                    RedirectURL = FormsAuthentication.DefaultUrl;

                if (RedirectURL.EndsWith("/"))
                    RedirectURL += "Default.aspx";
                
                if (!string.IsNullOrEmpty(AdfsCommon.SiteRootUrl) && Uri.IsWellFormedUriString(RedirectURL, UriKind.Absolute) && 
                    !RedirectURL.StartsWith(AdfsCommon.SiteRootUrl, StringComparison.InvariantCultureIgnoreCase))
                {
                    string sAuthority = AdfsCommon.GetUrlAuthority(RedirectURL);
                    string sNewRedirectUrl = DornenoGlobal.AssembleUrl(AdfsCommon.SiteRootUrl, RedirectURL.Substring(sAuthority.Length));
                    Trace.WriteLine(string.Format("Corrected redirect url {0} to {1}", RedirectURL, sNewRedirectUrl), "WARNING");
                    RedirectURL = sNewRedirectUrl;
                }

                System.Web.HttpContext.Current.Response.Redirect(RedirectURL, false);
                System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
        }

        void WSFederationAuthenticationModule_SignInError(object sender, Microsoft.IdentityModel.Web.Controls.ErrorEventArgs e)
        {
            Trace.WriteLine(e.Exception);

            if(e.Exception is System.IdentityModel.Tokens.SecurityTokenValidationException ||
                e.Exception is System.IdentityModel.Tokens.SecurityTokenException)
            {
                using (AdfsConfig adfsCfg = new AdfsConfig())
                {
                    AdfsSigningCertUpdateResult updateResult = adfsCfg.UpdateAdfsSigningCertificate();

                    if (updateResult == AdfsSigningCertUpdateResult.NeedsUpdate)
                    {
                        if(m_OnUpdateAdfsCert == null)
                            Trace.WriteLine("ADFS signing certificate needs updating and the web process does not have sufficient permissions. Please add an OnUpdateAdfsCert event handler in global.asax.cs.");
                        else
                        {
                            if(m_bUpdateAdfsCertRequested)
                                Trace.WriteLine("ADFS signing certificate update already requested.");
                            else if (m_OnUpdateAdfsCert())
                            {
                                m_bUpdateAdfsCertRequested = true;
                                Trace.WriteLine("Requested ADFS signing certificate update.");
                            }
                            if(m_bUpdateAdfsCertRequested)
                                System.Threading.Thread.Sleep(1000); // wait for an attempt to restart the app 
                        }
                    }
                }
            }

            if (e.Exception is System.IdentityModel.Tokens.SecurityTokenException ||
                e.Exception is Microsoft.IdentityModel.Tokens.AudienceUriValidationFailedException)
            {
                string sError = e.Exception.Message;
                if(sError.IndexOf("AudienceUris", StringComparison.InvariantCultureIgnoreCase)>=0)
                {
                    int nAudienceUrlIndex = sError.LastIndexOf("'http");
                    if(nAudienceUrlIndex >= 0)
                    {
                        nAudienceUrlIndex++;
                        int nAudienceUrlIndexEnd = sError.IndexOf('\'', nAudienceUrlIndex);
                        if(nAudienceUrlIndexEnd > nAudienceUrlIndex)
                        {
                            string sAudienceUrl = sError.Substring(nAudienceUrlIndex, nAudienceUrlIndexEnd - nAudienceUrlIndex);
                            if (IsOwnAudience(sAudienceUrl, Realm) || IsOwnAudience(sAudienceUrl, AdfsCommon.SiteRootUrl))
                                AdfsCommon.AddUrlToAudience(ServiceConfiguration, sAudienceUrl);
                            else
                                Trace.WriteLine(string.Format("Audience {0} is not accepted.", sAudienceUrl), "WARNING");
                        }
                    }
                }
                else if(Reinitialize("SignInError"))
                    e.Cancel = true;
            }
        }

        private bool IsOwnUrl(string sUrl)
        {
            string sAuthority = AdfsCommon.GetUrlAuthority(sUrl);
            return IsOwnAudience(sAuthority, AdfsCommon.GetUrlAuthority(AdfsCommon.ApplicationRootUrl)) || IsOwnAudience(sAuthority, AdfsCommon.GetUrlAuthority(Realm)) ||
                IsOwnAudience(sAuthority, AdfsCommon.GetUrlAuthority(AdfsConfig.ConfigAppProxyUrl));
        }

        private static bool IsOwnAudience(string sAudienceUrl, string sOwnUrl)
        {
            if (string.IsNullOrEmpty(sAudienceUrl) || string.IsNullOrEmpty(sOwnUrl))
                return false;
            return string.Equals(sAudienceUrl.TrimEnd('/'), sOwnUrl.TrimEnd('/'), StringComparison.OrdinalIgnoreCase);
        }

        private bool Reinitialize(string sReason)
        {
            try
            {
                using (AdfsConfig adfsConfig = new AdfsConfig())
                {
                    if (adfsConfig.Valid)
                    {
                        Trace.WriteLine(string.Format("Reinitializing Dorneno.ADFS for: \r\nIssuer: {0} \r\nRealm: {1} \r\nReason: {2}", adfsConfig.AdfsIssuer, adfsConfig.RpRealm, sReason));
                        adfsConfig.ReinitializeServiceConfiguration();

                        Issuer = adfsConfig.AdfsIssuer;
                        Realm = adfsConfig.RpRealm;

                        return true;
                    }
                }
            }
            catch(Exception exception)
            {
                Trace.Write(exception);
            }

            return false;
        }

        protected override void OnAuthenticateRequest(object sender, EventArgs args)
        {
            AdfsConfig.ReplaceSessionSecurityTokenHandler(ServiceConfiguration, false);

            AddApplicationRootUrlToAudience();

            bool bRetryOnException = true;
            
            if(string.IsNullOrEmpty(this.Issuer))
            {
                Reinitialize("null or empty issuer");
                bRetryOnException = false;
            }

            try
            {
                base.OnAuthenticateRequest(sender, args);
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Nothing to do. The thread was aborted to execute the redirect for the STS.
            }
            catch (Exception theException)
            {
                Trace.Write(theException);

                if (bRetryOnException)
                {
                    if (theException.Message.StartsWith("ID4011:") || theException.Message.StartsWith("ID4274:"))
                        AdfsConfig.ReplaceSessionSecurityTokenHandler(ServiceConfiguration, true);
                    else
                        Reinitialize("Retry on exception: " + theException.Message);
                    base.OnAuthenticateRequest(sender, args);
                }
            }
        }

        private void AddApplicationRootUrlToAudience()
        {
            try
            {
                string sRootUrl = AdfsCommon.ApplicationRootUrl;
                if (!string.IsNullOrEmpty(sRootUrl))
                {
                    AdfsCommon.AddUrlToAudience(ServiceConfiguration, sRootUrl);
                    AdfsCommon.AddUrlToAudience(ServiceConfiguration, sRootUrl.TrimEnd(new char[] { '/' }));
                }

                AdfsCommon.AddUrlToAudience(ServiceConfiguration, AdfsConfig.ConfigAppProxyUrl);
                AdfsCommon.AddUrlToAudience(ServiceConfiguration, DornenoGlobal.AssembleUrl(AdfsCommon.SiteRootUrl, string.Empty));
            }
            catch(Exception theException)
            {
                Trace.Write(theException);
            }
        }

        private void WSFederationAuthenticationModule_SecurityTokenReceived(object sender, Microsoft.IdentityModel.Web.SecurityTokenReceivedEventArgs e)
        {
            AddApplicationRootUrlToAudience();
        }
    }
}
