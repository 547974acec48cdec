/*
 * Keeps the WS-Federation relying-party settings of an ASP.NET site that signs users in through
 * ADFS, Azure AD or another WS-Fed identity provider, and applies them to WIF. Each constructor
 * picks a source for the settings: registry values under REGKEY, a load-setting callback, or a
 * copy of the static GlobalConfig. TryLoadConfig, LoadConfig and InitConfig then fill the fields,
 * downloading federation metadata when the stored settings are incomplete. Signing certificates
 * are checked by thumbprint against stored values, the TrustedPeople store and a process-wide
 * issuer dictionary. The settings then drive sign-in and sign-out query strings and a shared
 * ServiceConfiguration whose token handlers are swapped for custom ones.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Design;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Text;
using System.Web;
using System.Xml;

using Microsoft.IdentityModel.Configuration;
using Microsoft.IdentityModel.Protocols.WSFederation;
using Microsoft.IdentityModel.Tokens;
using Microsoft.IdentityModel.Tokens.Saml2;
using Microsoft.IdentityModel.Web;
using Microsoft.IdentityModel.Web.Configuration;
using Microsoft.Win32;
using Microsoft.Web.Infrastructure.DynamicModuleHelper;

using Dorneno.ADFS.Handlers;
namespace Dorneno.ADFS
    {
        /// <summary>
        /// Static members (GlobalConfig, m_sc, m_dicTrustedIssuers, the handler flags and the
        /// initialization messages) are shared by every instance in the process, while instance
        /// fields hold one realm's settings. A change made to static state through one instance is
        /// therefore seen by all the others.
        /// </summary>
        public class AdfsConfig : IDisposable
        {
        #region Public variables

        /// <summary>
        /// Location of the TrustedPeople store opened by IsAllowedSigningCertificate,
        /// CheckAdfsSigningCertificate, UpdateAdfsSigningCertificate and CheckPermissions. Set it
        /// before the first instance is built so that every check looks in the same store.
        /// </summary>
        public static StoreLocation CertificateStoreLocation = StoreLocation.LocalMachine;
        /// <summary>
        /// When false, the parameterless constructor copies GlobalConfig instead of loading, and
        /// SettingsRegistryKey returns null, so SaveConfigInternal hands values only to the save
        /// callback. The service lookup in IsJoinOnlineServer is also skipped, and InitConfig goes
        /// on even when InitRpRealm rejects the realm.
        /// </summary>
        public static bool UseRegistry = true;
        /// <summary>
        /// When true, the TrustedPeople store is not opened for issuer certificates, and
        /// CheckAdfsSigningCertificate, InitConfig and LoadConfig treat the configuration as valid
        /// whatever the store holds. Exceptions whose message starts with 'Access ' then count as
        /// success, and CheckPermissions returns true even when it found errors.
        /// </summary>
        public static bool DontUseCertificateStoreForAdfsIssuerCertificates = false;
        /// <summary>
        /// When true, the RpRealm getter no longer appends the sub-realm and EnforceHttpsRpRealm
        /// always demands https. CorrectRpRealm also rewrites an http DNS host URL to https,
        /// keeping only the host.
        /// </summary>
        public static bool RunningInContainer = false;

        /// <summary>
        /// Template instance. Any other instance built while this is set copies its settings
        /// through CopyGlobalConfig, AdfsUrl falls back to its URL, GetAdfsMetadata borrows its
        /// cached metadata, and CheckProxyForwardedRealm rewrites its RpRealm.
        /// </summary>
        public static AdfsConfig GlobalConfig = null;
        #endregion

        #region Configuration
        /// <summary>
        /// Outcome text of the last CheckAdfsSigningCertificate run. It is reset to null at the
        /// start of that run, then set to 'OK: ' or 'Thumbprint: ' plus the thumbprint, a store or
        /// download failure text, or an exception message.
        /// </summary>
        private string m_sAdfsSigningCertificateCheckResult = null;

        /// <summary>
        /// Root URL of the identity provider as returned by AdfsCommon.GetAdfsRootUrl. It takes
        /// part in SettingsArePresent, and LoadConfig requires the URL passed to it to start with
        /// this value.
        /// </summary>
        internal string m_sAdfsUrl;
        private string m_sRpRealm;
        private string m_sSignonServiceUrl;
        private string m_sLogoutServiceUrl;

        private bool m_bAllowLoginFallback = true; // Default: allow login fallback
        /// <summary>
        /// Stored in minutes but edited in hours through FreshnessHours. SignInQueryString sends it
        /// as the freshness value to ADFS only when it is above zero.
        /// </summary>
        private int m_iFreshnessMinutes = AdfsConfig.DEFAULTFRESHNESSMINUTES; // Log out after this amount of time
        /// <summary>
        /// 24 * 60 * 10 = 14400 minutes, the cap applied by FreshnessHours, so the largest hour
        /// value read back is 240.
        /// </summary>
        private const int MAXFRESHNESSMINUTES = 24 * 60 * 10; // 10 days

        // Adfs group names are accepted without domain prefix, or prefixed with any host name or domain literals (users and groups in other domains are not supported by ADFS)
        private string m_sAdminUserGroups = "Administrators";
        private string m_sJoinUserGroups; // Not used for IDENTITY configuration

        private string m_sAadSecretId; // On AAD App registration certificates & secrets
        private string m_sAadClientId; // Application (client) Id

        private string m_sAadKey; // A secret key generated for the app registration in AAD
        private string m_sAadKeyExpiryDate; // The date the key expires
        private string m_sAadKeyTimestamp; // Timestamp, the key expires after two years

        private string m_sAadHomeRealm; // Home realm domain (without subdomain prefix)
        private string m_sAzureAppProxyUrl; // Azure Application Proxy URL if one was configured
        private string m_sAadGraphUrl; // Microsoft Graph root URL, read by Graph.Aad
        private string m_sAadSsoThumbprint; // Thumbprint of Microsoft Azure Federated SSO Certificate
        private string m_sAadLoginCertThumbprint; // Thumbprint of AAD login.microsoftonline.com Certificate

        private string m_sAdminSignOnServiceUrl; // Optional sign-on service URL to be used for jsadmin, when it differs from the one determined by the metadata url read from the sAdminUrl setting.
        private string m_sCustomSignOffUrl; // Optional Custom sign-off URL to be to be used instead of the sign-off url determined by the metadata url read from the sAdminUrl setting.

        private bool m_bAadIdUriWithoutSlash; // True if identifier URI does not end in slash, previous/original version defaults to false
        #endregion

        #region Properties that can be passed through WebConfigurationManager

        /// <summary>
        /// Set by TryLoadConfig from the stored app proxy URL, or by CheckAzureAppProxySetting from
        /// a realm on the app proxy default domain. While it stays null, CheckProxyForwardedRealm
        /// may move SiteRootUrl to a forwarded https authority.
        /// </summary>
        public static string ConfigAppProxyUrl
            {
            get
                {
                return m_sConfigAppProxyUrl;
                }
            }

        /// <summary>
        /// Created once by InitializeFederatedAuthentication. InitializeServiceConfiguration copies
        /// its audience restriction and issuer registry into every configuration that WIF raises
        /// through ServiceConfigurationCreated.
        /// </summary>
        internal static ServiceConfiguration ServiceConfiguration
            {
            get
                {
                return m_sc;
                }
            }
        
        private static ServiceConfiguration m_sc = null;

        /// <summary>
        /// Becomes true only when CreateServiceConfiguration returns a configuration. Until then
        /// each InitializeFederatedAuthentication call tries again; afterwards a call only
        /// reapplies settings to the current WIF configuration.
        /// </summary>
        public static bool FederatedAuthenticationIsInitialized
            {
            get
                {
                return m_bFederatedAuthenticationIsInitialized;
                }
            }

        
        private static bool m_bFederatedAuthenticationIsInitialized = false;

        /// <summary>
        /// Without a loaded signing certificate, accepts configured thumbprints or membership in
        /// TrustedPeople. Otherwise it accepts an exact thumbprint match or the AAD SSO
        /// certificate. A certificate with the known one's subject name, or any certificate when
        /// the known one is an AAD login or access-control certificate, is accepted if it is in
        /// TrustedPeople and rejected if dtCheckDate falls outside its validity window. Anything
        /// left passes only if the static issuer dictionary lists its thumbprint. Example: same
        /// subject, not in the store and already expired gives false even if the dictionary lists
        /// it.
        /// </summary>
        internal bool IsAllowedSigningCertificate(X509Certificate2 certificate, DateTime dtCheckDate = default(DateTime))
            {
            try
                {
                if (certificate == null) return false;
                // There is no subject to compare yet, so the thumbprint lists and the store decide
                // alone. The store is skipped when certificate-store use is switched off.
                if (AdfsSigningCertificate == null) // Trusted peer allows both SSO and login certificates
                    return IsConfiguredSigningThumbprint(certificate.Thumbprint) ||
                        !DontUseCertificateStoreForAdfsIssuerCertificates && AdfsCommon.CertIsInStore(certificate, StoreName.TrustedPeople, CertificateStoreLocation);
                if (string.Compare(certificate.Thumbprint, AdfsSigningCertificate.Thumbprint, true) == 0) return true;
                // The SSO shortcut needs both the stored AAD SSO thumbprint and the exact subject
                // name constant; an empty stored thumbprint disables it.
                if (!string.IsNullOrEmpty(AadSsoThumbprint) && string.Compare(certificate.Thumbprint, AadSsoThumbprint, true) == 0 && string.Compare(certificate.SubjectName.Name, MICROSOFT_AZURE_SSO_CERT_NAME, true) == 0) return true;

                if (string.Compare(AdfsSigningCertificate.SubjectName.Name, certificate.SubjectName.Name, true) == 0 || IsAAD && (AdfsSigningCertificate.SubjectName.Name.StartsWith("CN=login.microsoftonline.") || AdfsSigningCertificate.SubjectName.Name.StartsWith("CN=accounts.accesscontrol.windows.net")))
                    {
                    if (AdfsCommon.CertIsInStore(certificate, StoreName.TrustedPeople, CertificateStoreLocation))
                        return true;

                    // default(DateTime) stands for 'not given', so callers that omit the date are
                    // checked against the current UTC time.
                    if (dtCheckDate == default(DateTime)) dtCheckDate = DateTime.UtcNow;
                    if (certificate.NotAfter < dtCheckDate || certificate.NotBefore > dtCheckDate) return false;
                    }

                // m_dicTrustedIssuers is static, so a thumbprint that any instance added from
                // metadata is accepted here by every instance.
                if (m_dicTrustedIssuers.ContainsKey(certificate.Thumbprint)) return true;
                }
            catch (Exception ex)
                {
                System.Diagnostics.Trace.Write(ex);
                }
            return false;
            }

        /// <summary>
        /// Matches case-insensitively against the configured issuer thumbprint, the AAD SSO and
        /// login thumbprints and the static issuer dictionary. Empty AAD thumbprints are skipped so
        /// they never match, and a null or empty input is rejected before any comparison.
        /// </summary>
        private bool IsConfiguredSigningThumbprint(string sThumbprint)
            {
            if (string.IsNullOrEmpty(sThumbprint)) return false;
            return string.Compare(sThumbprint, AdfsTrustedIssuerThumbprint, true) == 0 ||
                (!string.IsNullOrEmpty(AadSsoThumbprint) && string.Compare(sThumbprint, AadSsoThumbprint, true) == 0) ||
                (!string.IsNullOrEmpty(AadLoginCertThumbprint) && string.Compare(sThumbprint, AadLoginCertThumbprint, true) == 0) ||
                m_dicTrustedIssuers.ContainsKey(sThumbprint);
            }

        public static string FederatedAuthenticationInitializationErrorMessage
            {
            get
                {
                return m_sFederatedAuthenticationInitializationErrorMessage;
                }
            }
        private static string m_sFederatedAuthenticationInitializationErrorMessage = null;

        public static string ServiceConfigurationCreationResult
            {
            get
                {
                return m_sServiceConfigurationCreationResult;
                }
            }
        /// <summary>
        /// Diagnostic text written by CreateServiceConfiguration on every call, prefixed with the
        /// time of the attempt. Valid treats a non-null value as one of its signs of a working
        /// setup.
        /// </summary>
        private static string m_sServiceConfigurationCreationResult = null;
        /// <summary>
        /// Realm URL accepted by the last TryLoadConfig, or null when that call rejected it. It is
        /// shared by all instances, reused by the AdfsConfig(string) constructor and counted by
        /// Valid.
        /// </summary>
        private static string m_sConfigWebsite = null;
        private static string m_sConfigAppProxyUrl = null;

        public static bool HttpModulesRegistered
            {
            get
                {
                return m_bHttpModulesRegistered;
                }
            }
        private static bool m_bHttpModulesRegistered = false;

        public static string HttpModuleRegistrationErrorMessage
            {
            get
                {
                return m_sHttpModuleRegistrationErrorMessage;
                }
            }
        private static string m_sHttpModuleRegistrationErrorMessage = null;
        #endregion

        #region ADFS server

        [Browsable(false)]
        public string AdfsSigningCertificateCheckResult
            {
            get
                {
                return m_sAdfsSigningCertificateCheckResult;
                }
            }

        /// <summary>
        /// Loaded signing certificate. It is set by InitConfig, by CheckAdfsSigningCertificate for
        /// an AAD SSO certificate found in the store, by GetAdfsSigningCertificateFromMetadata and
        /// by UpdateAdfsSigningCertificate. While it is null, IsAllowedSigningCertificate relies on
        /// thumbprint lists and the store.
        /// </summary>
        [Browsable(false)]
        public X509Certificate2 AdfsSigningCertificate
            {
            get
                {
                return m_AdfsSigningCert;
                }
            }
        private X509Certificate2 m_AdfsSigningCert = null;

        [Browsable(false)]
        public string AdfsFederationMetadataXml
            {
            get
                {
                return m_sAdfsFederationMetadataXml;
                }
            set
                {
                m_sAdfsFederationMetadataXml = value;
                // Storing new metadata re-reads the signing certificate from it. While
                // GetAdfsSigningCertificateFromMetadata is running, the flag suppresses this, so a
                // store made during that run does not start a second metadata read.
                if (!m_bInsideGetAdfsSigningCertificateFromMetadata)
                    GetAdfsSigningCertificateFromMetadata();
                }
            }
        /// <summary>
        /// Populated when AdfsUrl is set, used to check validity of internally stored metadata xml.
        /// </summary>
        [Browsable(false)]
        public string AdfsFederationMetadataUrl
            {
            get
                {
                return m_sAdfsFederationMetadataUrl;
                }
            set
                {
                m_sAdfsFederationMetadataUrl = value;
                }
            }

        /// <summary>
        /// Set as an out value by every AdfsCommon.GetAdfsRootUrl call (InitConfig,
        /// GetAdfsMetadata, LoadConfig and the AdfsUrl setter). The IsAAD getter may also turn it
        /// on from the issuer URL.
        /// </summary>
        private bool m_bIsAAD = false;
        /// <summary>
        /// Tri-state cache for IsJoinOnlineServer: -1 not yet checked, 0 no, 1 yes.
        /// </summary>
        private int m_iIsDornenoOnlineServer = -1;

        /// <summary>
        /// Cached metadata text. GetAdfsMetadata and the AdfsUrl setter drop it when it no longer
        /// mentions the current provider URL, so metadata from a previous server is not reused.
        /// </summary>
        internal string m_sAdfsFederationMetadataXml = null;
        private string m_sAdfsFederationMetadataUrl = null;

        /// <summary>
        /// Test state shown by RpTestConfig. The free text wins when present; otherwise the enum is
        /// shown through AdfsCommon.EnumToString.
        /// </summary>
        private AdfsConfigTestResult m_iTestResult = AdfsConfigTestResult.NotExecuted;
        private string m_sTestResult = null;
        #endregion

        /// <summary>
        /// Per-instance issuer registry, filled by AddToIssuerNameRegistry and handed to WIF in
        /// SetServiceConfigurationProperties. The static m_dicTrustedIssuers receives the same
        /// entries for the checks made outside WIF.
        /// </summary>
        private ConfigurationBasedIssuerNameRegistry m_inr = new ConfigurationBasedIssuerNameRegistry();

        [Browsable(false)]
        public ConfigurationBasedIssuerNameRegistry IssuerNameRegistry
            {
            get
                {
                return m_inr;
                }
            }

        /// <summary>
        /// m_sRpRealm is still null here, so the website comes from
        /// AdfsCommon.GetApplicationRootUrl alone. Its base URL becomes the realm before registry
        /// settings are loaded; with registry use off, the instance copies GlobalConfig instead.
        /// </summary>
        public AdfsConfig()
            {
            string sWebsite = AdfsCommon.GetApplicationRootUrl(m_sRpRealm);
            if (!string.IsNullOrEmpty(sWebsite))
                m_sRpRealm = AdfsCommon.GetBaseUrl(sWebsite);

            if (UseRegistry)
                LoadConfig();
            else if (GlobalConfig != null)
                CopyGlobalConfig(this);
            }

        /// <summary>
        /// Reuses the static website accepted by an earlier TryLoadConfig when there is one. If no
        /// website can be determined, the instance is returned without any settings loaded.
        /// </summary>
        public AdfsConfig(string sAdfsUrl)
            {
            string sWebsite = string.IsNullOrEmpty(m_sConfigWebsite) ? AdfsCommon.GetApplicationRootUrl(m_sRpRealm) : m_sConfigWebsite;
            if (string.IsNullOrEmpty(sWebsite))
                {
                Trace.WriteLine("Failed to determine application root URL for the current website. AdfsConfig(string sAdfsUrl) should only be called from an ASP.NET application.", "WARNING");
                return;
                }
            TryLoadConfig(sWebsite, sAdfsUrl);
            }

        public AdfsConfig(string sWebsite, string sAdfsUrl) : this(sWebsite, sAdfsUrl, null)
            {
            }

        /// <summary>
        /// Constructor to be used for external configuration of AdfsConfig
        /// </summary>
        /// <param name="sWebsite">URL of the current RP website, to be used as realm</param>
        /// <param name="sAdfsUrl">URL of the current ADFS website</param>
        /// <param name="evOnLoadConfigSettingHandler">Method to be used to load configuration from an external source, reference AdfsConfig.OnLoadConfigSetting</param>
        public AdfsConfig(string sWebsite, string sAdfsUrl, Action<object, AdfsConfigEventArgs> evOnLoadConfigSettingHandler)
            {
            // The caller's delegate is wrapped in a lambda so it can subscribe to the
            // AdfsConfigEvent event. It is attached before TryLoadConfig so that loading reads
            // through it.
            if (evOnLoadConfigSettingHandler != null)
                {
                OnLoadConfigSetting = (obj, arg) => evOnLoadConfigSettingHandler(obj, arg);
                }

            // A new instance has no other subscribers, so loading happens only when a handler was
            // passed, or when SiteRootUrl is still unknown and the registry is in use. Otherwise
            // the settings stay empty until another load call.
            if (OnLoadConfigSetting != null || AdfsCommon.SiteRootUrl == null && UseRegistry)
                TryLoadConfig(sWebsite, sAdfsUrl);
            }
        /// <summary>
        /// Copies the stored settings of GlobalConfig into ac through its property setters, then
        /// runs ac.LoadConfig and returns that result. It returns false when there is no global
        /// instance or a setter throws. The order of the assignments matters because several
        /// setters have side effects, as the notes below trace.
        /// </summary>
        private bool CopyGlobalConfig(AdfsConfig ac)
            {
            try
                {
                if (GlobalConfig != null)
                    {
                    // RpRealm goes first. Its setter calls UpdateConfig, but on a fresh instance
                    // m_sAdfsUrl is still null, so no metadata is fetched yet.
                    ac.RpRealm = GlobalConfig.RpRealm;

                    ac.AdfsTrustedIssuerName = GlobalConfig.AdfsTrustedIssuerName;
                    ac.AdfsTrustedIssuerThumbprint = GlobalConfig.AdfsTrustedIssuerThumbprint;
                    // AdfsIssuer is copied before AadHomeRealm because that setter keeps a value
                    // only when IsAAD is true. IsAAD can derive true from an issuer ending in
                    // '/wsfed'.
                    ac.AdfsIssuer = GlobalConfig.AdfsIssuer;
                    ac.AdfsLogoutServiceUrl = GlobalConfig.AdfsLogoutServiceUrl;

                    ac.AadClientId = GlobalConfig.AadClientId;
                    // AadKey comes before AadKeyTimestamp: its setter stamps the current time when
                    // the key changes, and the assignment two lines down then restores the global
                    // timestamp.
                    ac.AadKey = GlobalConfig.AadKey;
                    ac.AadKeyExpiryDate = GlobalConfig.AadKeyExpiryDate;
                    ac.AadKeyTimestamp = GlobalConfig.AadKeyTimestamp;
                    ac.AadSecretId = GlobalConfig.AadSecretId;
                    // An empty global SSO thumbprint never overwrites one that ac already holds.
                    if (!string.IsNullOrEmpty(GlobalConfig.AadSsoThumbprint)) ac.AadSsoThumbprint = GlobalConfig.AadSsoThumbprint;
                    ac.AadHomeRealm = GlobalConfig.AadHomeRealm;
                    ac.AadGraphUrl = GlobalConfig.AadGraphUrl;

                    ac.JoinUserGroups = GlobalConfig.JoinUserGroups;
                    ac.AdminUserGroups = GlobalConfig.AdminUserGroups;
                    ac.AllowLoginFallback = GlobalConfig.AllowLoginFallback;

                    // Only metadata that still parses, names its endpoints and carries an
                    // unexpired signing certificate is copied. The check runs
                    // GetAdfsSigningCertFromFederationMetadataXml on the calling instance, which
                    // can fill its AAD thumbprints and issuer registries as a side effect.
                    if (IsValidFederationMetadataXml(GlobalConfig.AdfsFederationMetadataXml))
                        ac.AdfsFederationMetadataXml = GlobalConfig.AdfsFederationMetadataXml;

                    ac.AdminSignOnServiceUrl = GlobalConfig.AdminSignOnServiceUrl;
                    ac.CustomSignOffUrl = GlobalConfig.CustomSignOffUrl;

                    // AdfsUrl is set last because its setter runs UpdateConfig, which calls
                    // InitConfig with the realm, client id and cached metadata copied above.
                    ac.AdfsUrl = GlobalConfig.AdfsUrl;

                    return ac.LoadConfig();
                    }
                }
            catch (Exception ex)
                {
                System.Diagnostics.Trace.Write(ex);
                }
            return false;
            }

        /// <summary>
        /// Runs the load sequence for a web instance. It first checks the website or corrects it to
        /// an allowed realm, then reads stored settings if none are loaded and adjusts SiteRootUrl
        /// for an app proxy. Next it loads the settings, or initializes them from metadata, and
        /// reconciles the realm with the database value. It traces diagnostics when the result is
        /// not valid.
        /// </summary>
        private void TryLoadConfig(string sWebsite, string sAdfsUrl)
            {
            // Every instance other than the global one takes its settings from it and skips the
            // remaining steps. The proxy and realm corrections below therefore run only on the
            // global instance, or before one exists.
            if (GlobalConfig != null && this != GlobalConfig)
                {
                CopyGlobalConfig(this);
                return;
                }

            bool bAllowedRpUrl = TryGetAllowedRpRealmUrl(ref sWebsite);
            // This field is static, so the choice made here is seen by later AdfsConfig(string)
            // constructors and by Valid on every instance.
            m_sConfigWebsite = bAllowedRpUrl ? sWebsite : null;

            // Stored settings are read early so that a stored app proxy URL can seed the static
            // proxy URL before SiteRootUrl is chosen.
            if (bAllowedRpUrl && !SettingsArePresent)
                {
                InitSettings(sWebsite);

                if (string.IsNullOrEmpty(m_sConfigAppProxyUrl) && !string.IsNullOrEmpty(m_sAzureAppProxyUrl))
                    m_sConfigAppProxyUrl = m_sAzureAppProxyUrl;
                }

            if (!string.IsNullOrEmpty(m_sConfigAppProxyUrl))
                AdfsCommon.SiteRootUrl = AdfsCommon.GetUrlAuthority(m_sConfigAppProxyUrl);

            // LoadConfig succeeds only with a complete stored setup that matches this website and
            // provider; otherwise InitConfig rebuilds the settings from provider metadata.
            if (!LoadConfig(sWebsite, sAdfsUrl))
                InitConfig(sWebsite, sAdfsUrl);

            CorrectRpRealmFromDbConfig();

            // For AAD behind an app proxy, this instance's proxy URL wins over the static one and
            // over any realm correction made above.
            if (IsAAD && !string.IsNullOrWhiteSpace(AzureAppProxyUrl))
                {
                m_sConfigAppProxyUrl = AzureAppProxyUrl.Trim();
                AdfsCommon.SiteRootUrl = AdfsCommon.GetUrlAuthority(AzureAppProxyUrl);
                }

            if (!Valid)
                {
                TraceNotValid("TryLoadConfig", sWebsite, sAdfsUrl);
                }
            }

        /// <summary>
        /// Collects only the non-null static diagnostics, a missing issuer and the given URLs into
        /// a single trace entry, one item per line after the caller name.
        /// </summary>
        private void TraceNotValid(string sCaller, string sWebsite = null, string sAdfsUrl = null)
            {
            StringBuilder sb = new StringBuilder(sCaller + "\r\n");
            if (m_sFederatedAuthenticationInitializationErrorMessage != null) sb.AppendLine("Fed auth: " + m_sFederatedAuthenticationInitializationErrorMessage);
            if (m_sHttpModuleRegistrationErrorMessage != null) sb.AppendLine("Http module: " + m_sHttpModuleRegistrationErrorMessage);
            if (m_sServiceConfigurationCreationResult != null) sb.AppendLine("Svc cfg: " + m_sServiceConfigurationCreationResult);
            if (m_sConfigWebsite != null) sb.AppendLine("cfg site: " + m_sConfigWebsite);
            if (m_sConfigAppProxyUrl != null) sb.AppendLine("cfg proxy: " + m_sConfigAppProxyUrl);
            if (AdfsIssuer == null) sb.AppendLine("adfs issuer null");
            if (sWebsite != null) sb.AppendLine("website: " + sWebsite);
            if (sAdfsUrl != null) sb.AppendLine("ADFS url: " + sAdfsUrl);

            Trace.WriteLine(sb.ToString());
            }

        /// <summary>
        /// Returns true when the website is an allowed realm. It may replace an http URL with the
        /// stored https realm when AdfsCommon.ProxyForwardedHttps reports forwarded https. For a
        /// disallowed website, CorrectRpRealm decides the result and may rewrite sWebsite.
        /// </summary>
        private bool TryGetAllowedRpRealmUrl(ref string sWebsite)
            {
            if (!AdfsCommon.IsAllowedRpRealmUrl(sWebsite, EnforceHttpsRpRealm))
                return CorrectRpRealm(ref sWebsite);

            if (sWebsite != null &&
                sWebsite.StartsWith("http://") &&
                HttpContext.Current != null &&
                AdfsCommon.ProxyForwardedHttps(HttpContext.Current.Request) &&
                CorrectRpRealmFromDbConfig(false))
                sWebsite = m_sRpRealm;

            return true;
            }

        /// <summary>
        /// https is required in containers, or when no app proxy URL is known. Example: outside a
        /// container with an app proxy URL stored, an http website can pass.
        /// </summary>
        private bool EnforceHttpsRpRealm => RunningInContainer || string.IsNullOrEmpty(m_sAzureAppProxyUrl) && string.IsNullOrEmpty(m_sConfigAppProxyUrl);

        private bool CorrectRpRealm(ref string sWebsite)
            {
            if (OnLoadConfigSetting != null &&
                HttpContext.Current != null)
                {
                string sRpRealm = LoadConfigSetting(ADFSRPREALM);
                if (!string.IsNullOrEmpty(sRpRealm))
                    {
                    if (!RunningInContainer)
                        {
                        m_sRpRealm = $"https://{sRpRealm}";

                        // AllowedRpRealmUrl is now corrected
                        if (sWebsite != m_sRpRealm)
                            {
                            // RpRealm is read through its getter, so the sub-realm may be
                            // appended, and SiteRootUrl follows the authority of that value.
                            sWebsite = RpRealm;
                            AdfsCommon.SiteRootUrl = AdfsCommon.GetUrlAuthority(sWebsite);
                            if (RunningInContainer)
                                sWebsite = AdfsCommon.SiteRootUrl.TrimEnd('/');

                            Trace.WriteLine("Corrected RpRealm to: " + sWebsite);
                            }

                        return true;
                        }
                    }
                if (RunningInContainer &&
                    sWebsite != null &&
                    sWebsite.StartsWith("http://", StringComparison.OrdinalIgnoreCase) &&
                    AdfsCommon.IsDnsHostUrl(sWebsite))
                    {
                    // ADFS config editor use: always save realm with https in container environment
                    var uri = new Uri(sWebsite);
                    m_sRpRealm = $"https://{uri.Host}";
                    sWebsite = RpRealm;
                    AdfsCommon.SiteRootUrl = AdfsCommon.GetUrlAuthority(sWebsite);
                    return true;
                    }
                }
            return false;
            }

        /// <summary>
        /// Static, and runs only while no app proxy URL is known. When
        /// AdfsCommon.ConvertProxyForwardedHttps converts the current request URL and its authority
        /// differs from SiteRootUrl, both SiteRootUrl and the global realm move to it. The RpRealm
        /// setter then reruns UpdateConfig on the global instance.
        /// </summary>
        public static void CheckProxyForwardedRealm()
            {
            if (ConfigAppProxyUrl == null)
                {
                HttpContext hc = HttpContext.Current;
                if (hc != null && hc.Request != null)
                    {
                    string sUrl = hc.Request.Url.ToString();
                    if (AdfsCommon.ConvertProxyForwardedHttps(ref sUrl, hc))
                        {
                        string sBaseUrl = AdfsCommon.GetUrlAuthority(sUrl);
                        if (AdfsCommon.SiteRootUrl != sBaseUrl)
                            {
                            AdfsCommon.SiteRootUrl = sBaseUrl;
                            if (GlobalConfig != null)
                                GlobalConfig.RpRealm = sBaseUrl;
                            }
                        }
                    }
                }
            }

        /// <summary>
        /// Provide an external implementation for being called when loading configuration setting values
        /// </summary>
        public event AdfsConfigEvent OnLoadConfigSetting;

        /// <summary>
        /// Provide an external implementation for being called when saving configuration setting values
        /// </summary>
        public event AdfsConfigEvent OnSaveConfigSetting;

        /// <summary>
        /// Handler run by TestConfig. Its result goes back to the configuration editor, and only
        /// Succeeded marks the instance valid.
        /// </summary>
        public event AdfsConfigTest OnTestConfig;

        /// <summary>
        /// Rebuilds the settings from provider metadata. Validity is cleared first, so any failure
        /// leaves the instance invalid. The provider root is then resolved, which may move an app
        /// id into sAadClientId and sets the AAD flag. An allowed realm is required unless the
        /// registry is off. Endpoints, issuer name and thumbprint are stored and saved only when a
        /// signing certificate is found, and validity then follows the TrustedPeople check.
        /// Exceptions are traced and give false.
        /// </summary>
        public bool InitConfig(string sWebsite, string sAdfsUrl, string sAadClientId = null)
            {
            try
                {
                m_bValid = false;
                sAdfsUrl = AdfsCommon.GetAdfsRootUrl(sAdfsUrl, out m_bIsAAD, ref sAadClientId);

                if (InitRpRealm(sWebsite, m_bIsAAD) || !UseRegistry)
                    {
                    if (!string.IsNullOrEmpty(sAdfsUrl))
                        {
                        XmlNamespaceManager xnm;
                        XmlDocument xd = GetAdfsMetadata(out xnm, sAdfsUrl, sAadClientId, true); // use cached federation metadata, if any
                        if (xd != null)
                            {
                            // SAML 2 metadata supplies HTTP-Redirect sign-on and logout locations.
                            // Without a sign-on location, the WS-Federation passive requestor
                            // endpoint serves for both sign-on and logout.
                            m_sSignonServiceUrl = GetRedirectLocation(xd, xnm, "SingleSignOnService");
                            if (m_sSignonServiceUrl == null)
                                {
                                m_sSignonServiceUrl = FindEndpointAddress(xd, xnm, "fed:PassiveRequestorEndpoint");
                                m_sLogoutServiceUrl = m_sSignonServiceUrl;
                                }
                            else
                                m_sLogoutServiceUrl = GetRedirectLocation(xd, xnm, "SingleLogoutService");

                            // A URL ending in '/saml2' has that last segment swapped for '/wsfed',
                            // so '.../sso/saml2' becomes '.../sso/wsfed', and logout uses the same
                            // URL.
                            if (m_sSignonServiceUrl.EndsWith("/saml2")) // Okta SAML provider, convert automatically to wsfed
                                {
                                m_sSignonServiceUrl = m_sSignonServiceUrl.Substring(0, m_sSignonServiceUrl.LastIndexOf('/')) + "/wsfed";
                                m_sLogoutServiceUrl = m_sSignonServiceUrl;
                                }

                            X509Certificate2 adfsSigningCert = GetAdfsSigningCertFromFederationMetadataXml(xnm, xd);
                            if (adfsSigningCert != null)
                                {
                                m_AdfsSigningCert = adfsSigningCert;
                                m_sAdfsUrl = sAdfsUrl;
                                m_sIssuerThumbprint = m_AdfsSigningCert.Thumbprint;
                                // The issuer name is the entityID attribute of the metadata root.
                                m_sIssuerName = GetNodeValue(xd, xnm, XPATHENTITYID);

                                // Settings are saved before the store check, so they persist even
                                // when the certificate is not yet trusted.
                                SaveConfig();

                                // See if AdfsSigningCertificate is registered as trusted peer
                                m_bValid = CheckAdfsSigningCertificate() || DontUseCertificateStoreForAdfsIssuerCertificates;
                                if (!m_bValid) TraceNotValid("InitConfig");
                                return m_bValid;
                                }
                            }
                        }
                    }
                }
            catch ( Exception ex )
                {
                System.Diagnostics.Trace.Write(ex);
                }
            return false;
            }

        /// <summary>
        /// Reads the signing certificates of the WS-Federation role descriptor and of the SAML IdP
        /// descriptor, registering them as trusted issuers through FindSigningCertificates. Only
        /// the role-descriptor choice is returned. The IdP choice only fills an empty AAD SSO
        /// thumbprint, and for AAD the returned certificate fills an empty login thumbprint.
        /// Returns null when the role descriptor lists no signing certificate.
        /// </summary>
        internal X509Certificate2 GetAdfsSigningCertFromFederationMetadataXml(XmlNamespaceManager xnm, XmlDocument xd)
            {
                string sEntityId = GetNodeValue(xd, xnm, XPATHENTITYID);

                string[] asKeyInfoCert = GetNodeValues(xd, xnm, XPATHSIGNKEYINFOCERT);
                X509Certificate2 AdfsSigningCert = FindSigningCertificates(sEntityId, asKeyInfoCert);

                if (AdfsSigningCert != null && IsAAD && string.IsNullOrEmpty(AadLoginCertThumbprint))
                    AadLoginCertThumbprint = AdfsSigningCert.Thumbprint;
                    
                asKeyInfoCert = GetNodeValues(xd, xnm, XPATHSSOSIGNINGCERT);
                X509Certificate2 adfsSsoSigningCert = FindSigningCertificates(MICROSOFT_AZURE_SSO_CERT_NAME, asKeyInfoCert);
                if (adfsSsoSigningCert != null && (string.IsNullOrEmpty(AadSsoThumbprint)))
                    AadSsoThumbprint = adfsSsoSigningCert.Thumbprint;

                return AdfsSigningCert;
            }

        // Find latest one in X509 list
        private X509Certificate2 FindSigningCertificates(string sIssuerName, string[] asKeyInfoCert)
            {
            // Picks a certificate from the base64 list. The first one is the starting choice and
            // is registered. A later one with the same subject name is registered too, and
            // replaces the choice when it expires later and is already valid by local time.
            // Certificates with another subject are neither chosen nor registered. Example: A
            // expires next month; B, same subject, expires in thirteen months and started last
            // week. B is returned and both thumbprints are registered.
            X509Certificate2 AdfsSigningCert = null;

                if (asKeyInfoCert != null && asKeyInfoCert.Length > 0)
                    {
                    foreach (string sKeyInfoCert in asKeyInfoCert)
                        {
                        // Invalid base64 or certificate data throws out of this method, and
                        // callers trace it and fail.
                        X509Certificate2 cert = new X509Certificate2(System.Convert.FromBase64String(sKeyInfoCert));

                        // Every listed certificate, whatever its subject, can update the AAD login
                        // or SSO thumbprint.
                        GetLoginSsoThumbprints(cert);

                        if (AdfsSigningCert == null)
                            {
                            AdfsSigningCert = cert;
                            AddToIssuerNameRegistry(AdfsSigningCert.Thumbprint, sIssuerName);
                            }
                        else if (string.Compare(cert.SubjectName.Name, AdfsSigningCert.SubjectName.Name, true) == 0)
                            {
                            if (cert.NotAfter.CompareTo(AdfsSigningCert.NotAfter) > 0 && cert.NotBefore.CompareTo(DateTime.Now) < 0)
                                AdfsSigningCert = cert;

                            AddToIssuerNameRegistry(cert.Thumbprint, sIssuerName);
                            }
                        }
                    }

                GetLoginSsoThumbprints(AdfsSigningCert);

            return AdfsSigningCert;
            }

        /// <summary>
        /// Overwrites the AAD login thumbprint when the subject contains 'login.microsoft', and the
        /// SSO thumbprint when it contains the SSO certificate name, both case-insensitively.
        /// Unlike GetAdfsSigningCertFromFederationMetadataXml it does not wait for an empty value,
        /// so the last matching certificate in a list wins.
        /// </summary>
        private void GetLoginSsoThumbprints(X509Certificate2 cert)
            {
            if (cert != null)
                {
                string sCertName = cert.SubjectName.Name;

                if (sCertName.IndexOf("login.microsoft", StringComparison.InvariantCultureIgnoreCase) >= 0 &&
                    AadLoginCertThumbprint != cert.Thumbprint)
                    {
                    AadLoginCertThumbprint = cert.Thumbprint;
                    Trace.WriteLine($"AadLoginCertThumbprint set to {AadLoginCertThumbprint}");
                    }
                if (sCertName.IndexOf(MICROSOFT_AZURE_SSO_CERT_NAME, StringComparison.OrdinalIgnoreCase) >= 0 &&
                    AadSsoThumbprint != cert.Thumbprint)
                    {
                    AadSsoThumbprint = cert.Thumbprint;
                    Trace.WriteLine($"AadSsoThumbprint set to {AadSsoThumbprint}");
                    }
                }
            }

        /// <summary>
        /// The instance registry is checked first, so a repeated thumbprint adds nothing. The
        /// static dictionary keeps the first issuer name stored for a thumbprint, because TryAdd
        /// ignores later ones.
        /// </summary>
        private void AddToIssuerNameRegistry(string sCertThumbprint, string sIssuerName)
            {
            if (!m_inr.ConfiguredTrustedIssuers.ContainsKey(sCertThumbprint))
                    m_inr.AddTrustedIssuer(sCertThumbprint, sIssuerName);

            m_dicTrustedIssuers.TryAdd(sCertThumbprint, sIssuerName);
            }

        /// <summary>
        /// Returns parsed provider metadata and its namespace manager, or null. Missing arguments
        /// default to the stored provider URL (also resetting the AAD flag) and client id, and as a
        /// last resort to a URL scraped from cached metadata. With bUseCached, cached text is
        /// reused when it is valid and mentions the provider; otherwise, or when bUseCached is
        /// false, metadata is downloaded. Valid text is cached, and an empty stored provider URL is
        /// filled.
        /// </summary>
        private XmlDocument GetAdfsMetadata(out XmlNamespaceManager xnm, string sAdfsUrl = null, string sAadClientId = null, bool bUseCached = true)
            {
            xnm = null;
            try
                {
                if (sAdfsUrl == null)
                    sAdfsUrl = AdfsCommon.GetAdfsRootUrl(m_sAdfsUrl, out m_bIsAAD);
                if (sAadClientId == null)
                    sAadClientId = m_sAadClientId;

                if (string.IsNullOrEmpty(sAdfsUrl))
                    sAdfsUrl = GetAdfsUrlFromFederationMetadataXml();

                if (!string.IsNullOrEmpty(sAdfsUrl))
                    {
                    if (bUseCached)
                        {
                        // An instance without metadata of its own borrows the global cached copy.
                        if (GlobalConfig != null && AdfsFederationMetadataXml == null)
                            m_sAdfsFederationMetadataXml = GlobalConfig.AdfsFederationMetadataXml;

                        if (AdfsFederationMetadataXml != null && !string.IsNullOrEmpty(AdfsUrl) && AdfsFederationMetadataXml.IndexOf(AdfsCommon.GetUrlAuthority(AdfsUrl)) < 0)
                            m_sAdfsFederationMetadataXml = null;
                        }
                    else
                        m_sAdfsFederationMetadataXml = null;

                    // For a third-party provider the URL already is the metadata URL; for others
                    // the standard metadata path is appended.
                    if (AdfsCommon.IsThirdPartyWsFedProvider(sAdfsUrl))
                        AdfsFederationMetadataUrl = sAdfsUrl;
                    else
                        {
                        AdfsFederationMetadataUrl = DornenoGlobal.AssembleUrl(sAdfsUrl, FEDERATIONMETADATAURLSUFFIX);
                        // The AAD app id is appended only when the stored provider URL starts with
                        // the resolved root. Example: with client id 'abc' the URL ends in
                        // 'FederationMetadata.xml?appid=abc'.
                        if (m_bIsAAD && m_sAdfsUrl != null && m_sAdfsUrl.StartsWith(sAdfsUrl, StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(sAadClientId)) // Changed 2017-08-10 to accommodat B2C
                            AdfsFederationMetadataUrl += string.Format("?appid={0}", sAadClientId);
                        }
                    string sAdfsMetadata = 
                        IsValidFederationMetadataXml(AdfsFederationMetadataXml) ? AdfsFederationMetadataXml : 
                        GetAdfsFederationMetadataFromUrl(AdfsFederationMetadataUrl);
                    // A null result means there was neither a valid cached copy nor a valid
                    // download.
                    if (sAdfsMetadata == null)  
                        Trace.WriteLine("Failed to download ADFS server metadata from " + AdfsFederationMetadataUrl, "WARNING");
                    else
                        {
                        sAdfsMetadata = sAdfsMetadata.Trim();
                        if (IsValidFederationMetadataXml(sAdfsMetadata))
                            {
                            m_sAdfsFederationMetadataXml = sAdfsMetadata;
                            if (string.IsNullOrEmpty(m_sAdfsUrl))
                                m_sAdfsUrl = sAdfsUrl;
                            }
                        // The trimmed text is parsed even when the second validity check fails.
                        // LoadAdfsMetadata throws on malformed XML, and the catch turns that into
                        // null.
                        return LoadAdfsMetadata(sAdfsMetadata, out xnm);
                        }
                    }
                }
                catch (Exception ex)
                    {
                    Trace.Write(ex);
                    }
                return null;
            }

        private string GetAdfsUrlFromFederationMetadataXml()
            {
            if (!string.IsNullOrEmpty(m_sAdfsFederationMetadataXml)) // This class runs without HttpContext when launched from ConfigAdfs.exe
                {
                int iStart = m_sAdfsFederationMetadataXml.IndexOf("Address>https://");
                if (iStart > 0)
                    {
                    iStart += "Address>".Length;
                    int iEnd = m_sAdfsFederationMetadataXml.IndexOf("</", iStart);
                    if (iEnd > iStart)
                        {
                        string sAdfsUrl = m_sAdfsFederationMetadataXml.Substring(iStart, iEnd - iStart);
                        iEnd = sAdfsUrl.IndexOf("/adfs/");
                        if (iEnd < 0)
                            iEnd = sAdfsUrl.LastIndexOf('/');
                        if (iEnd > 0)
                            sAdfsUrl = sAdfsUrl.Substring(0, iEnd);
                        if (Uri.IsWellFormedUriString(sAdfsUrl, UriKind.Absolute))
                            return sAdfsUrl;
                        }
                    }
                }
            return null;
            }

        /// <summary>
        /// Downloads metadata with a 5 second limit and returns the trimmed text only if it passes
        /// IsValidFederationMetadataXml. For non-third-party providers the standard path is
        /// appended when missing. A 't' query value from DornenoDate.EpochSeconds is added with '?'
        /// or '&amp;', so each request URL differs. Malformed URLs and failures return null.
        /// </summary>
        public string GetAdfsFederationMetadataFromUrl(string sAdfsFederationMetadataUrl)
            {
            try
                {
                if (!string.IsNullOrEmpty(sAdfsFederationMetadataUrl) &&
                    Uri.IsWellFormedUriString(sAdfsFederationMetadataUrl, UriKind.Absolute))
                    {
                    if (!AdfsCommon.IsThirdPartyWsFedProvider(sAdfsFederationMetadataUrl))
                        {
                        if (sAdfsFederationMetadataUrl.IndexOf(AdfsConfig.FEDERATIONMETADATAURLSUFFIX) < 0)
                            sAdfsFederationMetadataUrl = DornenoGlobal.AssembleUrl(sAdfsFederationMetadataUrl, AdfsConfig.FEDERATIONMETADATAURLSUFFIX);
                        sAdfsFederationMetadataUrl += (sAdfsFederationMetadataUrl.IndexOf('?') < 0 ? '?' : '&') + "t=" + DornenoDate.EpochSeconds; // avoid caching
                        }

                    string sAdfsMetadata = AdfsCommon.GetWebPageText(sAdfsFederationMetadataUrl, 5000); // 5 second timeout
                    if (!string.IsNullOrWhiteSpace(sAdfsMetadata))
                        {
                        sAdfsMetadata = sAdfsMetadata.Trim();
                        if (IsValidFederationMetadataXml(sAdfsMetadata))
                            return sAdfsMetadata;
                        }
                    }
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            return null;
            }

        /// <summary>
        /// Parses metadata text and returns a namespace manager holding the 'm' (SAML 2.0 metadata)
        /// and 'ds' (XML signature) prefixes that the XPath constants use. With XmlResolver set to
        /// null, external resources referenced by the document are not fetched. Malformed XML
        /// throws.
        /// </summary>
        internal static XmlDocument LoadAdfsMetadata(string sAdfsMetadata, out XmlNamespaceManager xnm)
            {
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.LoadXml(sAdfsMetadata);
            xnm = new XmlNamespaceManager(xd.NameTable);
            xnm.AddNamespace("m", MNS);
            xnm.AddNamespace(DS, DSNS);
            return xd;
            }

        /// <summary>
        /// Accepts metadata that starts with '&lt;' and ends with '&gt;', parses, and yields both a
        /// sign-on and a logout endpoint; a passive requestor endpoint or a rewritten '/saml2' URL
        /// counts for both. Its role-descriptor signing certificate must have a NotAfter later than
        /// local now. The certificate lookup also updates the AAD thumbprints and issuer registries
        /// of this instance.
        /// </summary>
        public bool IsValidFederationMetadataXml(string sAdfsMetadata)
            {
            try
                {
                if (!string.IsNullOrEmpty(sAdfsMetadata))
                    {
                    sAdfsMetadata = sAdfsMetadata.Trim();
                    if (sAdfsMetadata.StartsWith("<") && sAdfsMetadata.EndsWith(">")) // quick check before parsing the XML document
                        {
                        XmlNamespaceManager xnm = null;
                        XmlDocument xd = LoadAdfsMetadata(sAdfsMetadata, out xnm);
                        string sSignon = GetRedirectLocation(xd, xnm, "SingleSignOnService");
                        string sLogout = null;
                        if (sSignon == null)
                            {
                            sSignon = FindEndpointAddress(xd, xnm, "fed:PassiveRequestorEndpoint");
                            sLogout = sSignon;
                            }
                        else if (sSignon.EndsWith("/saml2")) // Okta SAML provider, convert automatically to wsfed
                            sLogout = sSignon = sSignon.Substring(0, sSignon.LastIndexOf('/')) + "/wsfed";
                        else
                            sLogout = GetRedirectLocation(xd, xnm, "SingleLogoutService");
                        if (sSignon != null && sLogout != null)
                            {
                            X509Certificate2 adfsSigningCert = GetAdfsSigningCertFromFederationMetadataXml(xnm, xd);
                            if (adfsSigningCert != null)
                                {
                                return adfsSigningCert.NotAfter > DateTime.Now;
                                }
                            }
                        }
                    }
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
             return false;
            }

        /// <summary>
        /// Searches the first RoleDescriptor for a child whose qualified name equals
        /// sAddressParentNode, whose first child is an EndpointReference and whose first grandchild
        /// is an Address. The prefix is matched literally, so the document must use the caller's
        /// 'fed:' prefix. Returns the first absolute address found, otherwise null.
        /// </summary>
        private string FindEndpointAddress(XmlDocument xd, XmlNamespaceManager xnm, string sAddressParentNode)
            {
            try
                {
                XmlNode XmlNodeEntityDescriptor = xd.SelectSingleNode("/m:EntityDescriptor/m:RoleDescriptor", xnm);
                if (XmlNodeEntityDescriptor != null && XmlNodeEntityDescriptor.HasChildNodes)
                    {
                    foreach (XmlNode node in XmlNodeEntityDescriptor.ChildNodes)
                        {
                        if (node.Name == sAddressParentNode &&
                            node.HasChildNodes &&
                            node.ChildNodes[0].LocalName == "EndpointReference" &&
                            node.ChildNodes[0].HasChildNodes &&
                            node.ChildNodes[0].ChildNodes[0].LocalName == "Address")
                            {
                            string Address = node.ChildNodes[0].ChildNodes[0].InnerText;
                            if (Uri.IsWellFormedUriString(Address, UriKind.Absolute))
                                return Address;
                            }
                        }
                    }
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            return null;
            }

        /// <summary>
        /// Makes sure the provider signing certificate is in TrustedPeople, returning whether one
        /// was found or obtained. A read-only search looks for the configured thumbprint, or the
        /// AAD SSO thumbprint when set; a found SSO certificate becomes the signing certificate. If
        /// nothing was found, or there is no request context and the certificate is not the SSO
        /// one, the store is reopened for writing. The certificate is then refreshed from metadata
        /// and added, and a changed thumbprint is saved.
        /// </summary>
        public bool CheckAdfsSigningCertificate()
            {
            try
                {
                bool bFoundCert = false;
                bool bStoreOpen = false;
                bool bSSOCert = false;

                m_sAdfsSigningCertificateCheckResult = null;
                X509Store store = null;

                if (!DontUseCertificateStoreForAdfsIssuerCertificates)
                    {
                    try
                        {
                        store = new X509Store(StoreName.TrustedPeople, CertificateStoreLocation);
                        store.Open(OpenFlags.OpenExistingOnly);
                        bStoreOpen = true;
                        }
                    catch ( Exception ex )
                        {
                        m_sAdfsSigningCertificateCheckResult = ex.Message + " (ReadOnly)";
                        if (!DontUseCertificateStoreForAdfsIssuerCertificates)
                            throw ex;
                        Trace.Write(ex);
                        }
                    }

                if (bStoreOpen)
                    {
                    string sCertThumbPrint = AdfsTrustedIssuerThumbprint;
                    // For AAD, the SSO certificate stands in for the issuer certificate whenever
                    // its thumbprint is configured.
                    if (!string.IsNullOrEmpty(AadSsoThumbprint) && IsAAD)
                        {
                        sCertThumbPrint = AadSsoThumbprint;
                        bSSOCert = true;
                        }
                    X509Certificate2Collection certCollection = store.Certificates.Find(X509FindType.FindByThumbprint, sCertThumbPrint, false);
                    bFoundCert = certCollection != null && certCollection.Count > 0;
                    if (!bFoundCert)
                        bSSOCert = false;
                    if (bFoundCert && bSSOCert)
                        {
                        m_AdfsSigningCert = certCollection[0];
                        }
                    }

                // Outside a request context, as in the configuration editor, a found non-SSO
                // certificate still goes through the refresh below. Within a web request, a found
                // certificate ends the check here.
                bool bNoWebContext = HttpContext.Current == null;
                if (!bFoundCert || bNoWebContext && !bSSOCert)
                    {
                    // It the cert is missing, or it is a non-working SSO cert,
                    // use the metadata from the ADFS server to get the current signing certificate
                    try
                        {
                        if (bStoreOpen) store.Close();
                        bStoreOpen = false;
                        if (!DontUseCertificateStoreForAdfsIssuerCertificates)
                            {
                            try
                                {
                                // A failed write open is rethrown. The CryptographicException
                                // handler below catches it when it is of that type; any other
                                // exception reaches the outer catch.
                                store.Open(OpenFlags.ReadWrite | OpenFlags.MaxAllowed);
                                bStoreOpen = true;
                                }
                            catch ( Exception ex )
                                {
                                m_sAdfsSigningCertificateCheckResult = ex.Message + " (ReadWrite)";
                                throw ex;
                                }
                            }
                        // Metadata is consulted only when no certificate is loaded, or the loaded
                        // one does not match the configured thumbprint.
                        if (m_AdfsSigningCert == null || string.Compare(m_AdfsSigningCert.Thumbprint, AdfsTrustedIssuerThumbprint, true) != 0)
                            {
                            GetAdfsSigningCertificateFromMetadata();
                            }
                        if (m_AdfsSigningCert != null)
                            {
                            if (bStoreOpen)
                                {
                                store.Add(m_AdfsSigningCert);
                                System.Diagnostics.Trace.WriteLine("Added ADFS trusted publisher signing certificate: " + m_AdfsSigningCert.Subject + " [" + m_AdfsSigningCert.Thumbprint + "]");
                                }
                            bFoundCert = true;

                            // When metadata brought a different certificate, the configured
                            // thumbprint follows it and the settings are saved, so the next load
                            // searches the store for the new one.
                            if (string.Compare(m_AdfsSigningCert.Thumbprint, AdfsTrustedIssuerThumbprint, true) != 0)
                                {
                                Trace.WriteLine(string.Format("Updating ADFS trusted issuer thumbprint from {0} to {1}.",
                                        AdfsTrustedIssuerThumbprint, m_AdfsSigningCert.Thumbprint));
                                m_sIssuerThumbprint = m_AdfsSigningCert.Thumbprint;

                                SaveConfigInternal(SettingsRegistryKey);
                                }
                            }
                        else
                            m_sAdfsSigningCertificateCheckResult = "Failed to retrieve signing certificate"; // some configurations give valid ADFS access, but without a valid signing certificate
                        }
                    catch ( System.Security.Cryptography.CryptographicException ex )
                        {
                        // Outside a request context with a certificate already in hand, a store
                        // error is reported as a permission problem on the TrustedPeople registry
                        // key, and the method still returns true.
                        if (bNoWebContext && bFoundCert)
                            {
                            m_sAdfsSigningCertificateCheckResult = "Could not refresh ADFS trusted publisher signing certificate: \r\n" + ex.Message + " \r\nPlease give the current user sufficient permissions on the registry key HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Microsoft\\SystemCertificates\\TrustedPeople";
                            Trace.WriteLine(m_sAdfsSigningCertificateCheckResult, "WARNING");
                            }
                        else
                            {
                            m_sAdfsSigningCertificateCheckResult = ex.Message;
                            Trace.Write(ex);
                            }
                        if (bStoreOpen) store.Close();
                        return bFoundCert;
                        }
                    }

                if (bStoreOpen) store.Close();

                // bStoreOpen still reports whether the store was opened, because the Close call
                // above does not reset it.
                if (bFoundCert && bStoreOpen)
                    m_sAdfsSigningCertificateCheckResult = "OK: " + AdfsTrustedIssuerThumbprint;
                else if (DontUseCertificateStoreForAdfsIssuerCertificates)
                    m_sAdfsSigningCertificateCheckResult = "Thumbprint: " + AdfsTrustedIssuerThumbprint;

                return bFoundCert;
                }
            catch ( Exception ex )
                {
                m_sAdfsSigningCertificateCheckResult = ex.Message;
                Trace.Write(ex);
                // Returns true only for an 'Access ' message with store use switched off; every
                // other failure gives false.
                if (DontUseCertificateStoreForAdfsIssuerCertificates && ex.Message.StartsWith("Access "))
                    return true; // Call and file shares that authenticate through an additional action gateway do not have access to certificate store
                }
            return false;
            }

        /// <summary>
        /// Set while GetAdfsSigningCertificateFromMetadata runs, so that the
        /// AdfsFederationMetadataXml setter does not start another refresh.
        /// </summary>
        private bool m_bInsideGetAdfsSigningCertificateFromMetadata = false;

        /// <summary>
        /// Reloads the signing certificate from metadata, cached or downloaded as GetAdfsMetadata
        /// decides, and keeps the current one when none is found. The flag is cleared in finally,
        /// so an exception cannot leave refreshes blocked.
        /// </summary>
        private void GetAdfsSigningCertificateFromMetadata()
            {
            try
                {
                m_bInsideGetAdfsSigningCertificateFromMetadata = true;
                XmlNamespaceManager xnm;
                XmlDocument xd = GetAdfsMetadata(out xnm);
                if (xd != null)
                    {
                    X509Certificate2 AdfsSigningCert = GetAdfsSigningCertFromFederationMetadataXml(xnm, xd);

                    if (AdfsSigningCert != null) 
                        m_AdfsSigningCert = AdfsSigningCert;
                    }
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            finally
                {
                m_bInsideGetAdfsSigningCertificateFromMetadata = false;
                }
            }

        /// <summary>
        /// Compares the certificate in freshly downloaded metadata with the stored configuration
        /// and the TrustedPeople store. It returns CouldNotRetrieveMetadata without metadata or a
        /// certificate, and Unchanged when nothing had to change. It returns Updated after adding a
        /// certificate or saving a new thumbprint, NeedsUpdate when the store or registry could not
        /// be written, and UnexpectedError on other exceptions.
        /// </summary>
        public AdfsSigningCertUpdateResult UpdateAdfsSigningCertificate()
            {
            try
                {
                // Get metadata from server
                XmlNamespaceManager xnm;
                XmlDocument xd = GetAdfsMetadata(out xnm, null, null, false); // Get latest
                if (xd == null)
                    {
                    Trace.WriteLine("Could not retrieve metadata");
                    return AdfsSigningCertUpdateResult.CouldNotRetrieveMetadata;
                    }

                // Get the signing certificate from the metadata
                X509Certificate2 adfsCurrentSigningCert = GetAdfsSigningCertFromFederationMetadataXml(xnm, xd);
                if (adfsCurrentSigningCert == null)
                    {
                    Trace.WriteLine("Signing certificate not found in metadata from " + AdfsUrl, "WARNING");
                    return AdfsSigningCertUpdateResult.CouldNotRetrieveMetadata;
                    }

                // Inside a web request, a thumbprint that matches the stored one returns Unchanged
                // right after this. Outside one, the store is still checked, so a missing
                // certificate gets added.
                X509Certificate2 adfsSigningCert = adfsCurrentSigningCert;

                // If web edition, no changes are necessary
                if (string.Compare(adfsSigningCert.Thumbprint, AdfsTrustedIssuerThumbprint, true) == 0 &&
                    HttpContext.Current != null)
                    return AdfsSigningCertUpdateResult.Unchanged;

                bool bFoundCert = false;
                bool bCertificateChanged = false;
                bool bSettingChanged = false;
                // With store use on, an absent certificate is added after reopening the store for
                // writing. A CryptographicException leaves both flags false.
                if (!DontUseCertificateStoreForAdfsIssuerCertificates)
                    {
                    try
                        {
                        // Open Certificates store of Local Machine
                        X509Store store = null;
                        store = new X509Store(StoreName.TrustedPeople, CertificateStoreLocation);
                        store.Open(OpenFlags.OpenExistingOnly);

                        // Find the certificate with ADFS current thumbprint
                        X509Certificate2Collection certCollection = store.Certificates.Find(X509FindType.FindByThumbprint, adfsSigningCert.Thumbprint, false);
                        bFoundCert = certCollection != null && certCollection.Count > 0;
                        if (!bFoundCert)
                            {
                            // Add certificate from metadata
                            store.Close();
                            store.Open(OpenFlags.ReadWrite | OpenFlags.MaxAllowed);
                            store.Add(adfsSigningCert);
                            store.Close(); // read operations seem to fail on non-existent registry keys if we do not close the store
                            bCertificateChanged = true;

                            Trace.WriteLine(string.Format(
                                "Update ADFS trusted publisher signing certificate {0}, new certificate has thumbprint {1}.",
                                adfsSigningCert.Subject, adfsSigningCert.Thumbprint));
                            }
                        else
                            store.Close();
                        // The loaded signing certificate changes only after the store step
                        // succeeds.
                        m_AdfsSigningCert = adfsSigningCert;
                        }
                    catch ( System.Security.Cryptography.CryptographicException ex )
                        {
                        if (HttpContext.Current == null)
                            {
                            Trace.WriteLine("Could not refresh ADFS trusted publisher signing certificate: \r\n" +
                                ex.Message + " \r\nPlease give the current user sufficient permissions " +
                                "on the registry key HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Microsoft\\SystemCertificates\\TrustedPeople", "WARNING");
                            }
                        else
                            Trace.Write(ex);
                        }
                    }

                // With store use switched off, or after a store error, both flags are false, so
                // the result is NeedsUpdate.
                if (!bFoundCert && !bCertificateChanged)
                    {
                    return AdfsSigningCertUpdateResult.NeedsUpdate;
                    }

                // Compare our AdfsTrustedIssuerThumbprint to the thumbprint of AdfsSigningCertificate
                if (string.Compare(m_sIssuerThumbprint, adfsSigningCert.Thumbprint, true) != 0)
                    {
                    // A thumbprint change counts as a settings change even when the certificate
                    // was already in the store.
                    bSettingChanged = true;
                    if (UseRegistry)
                        {
                        try
                            {
                            // Creating the key probes write access to the settings location before
                            // anything changes; failure returns NeedsUpdate with the stored
                            // thumbprint untouched.
                            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SettingsRegistryKey)) {}
                            }
                        catch ( Exception ex )
                            {
                            // did not manage to create registry key, abort saving Settings
                            Trace.Write(ex);
                            return AdfsSigningCertUpdateResult.NeedsUpdate;
                            }
                        System.Diagnostics.Trace.WriteLine(string.Format("Attempting to update ADFS trusted issuer thumbprint configuration value from {0} to {1}.",
                            AdfsTrustedIssuerThumbprint, m_AdfsSigningCert.Thumbprint.ToUpper())); // always write thumbprint in uppercase
                        }
                    // The new thumbprint is stored in upper case.
                    m_sIssuerThumbprint = adfsSigningCert.Thumbprint.ToUpper();
                    }

                // Saving goes through SaveConfigInternal, which also feeds the save callback;
                // Updated is returned only when that save reports success.
                if (bCertificateChanged || bSettingChanged)
                    {
                    // Update settings
                    if (!SaveConfigInternal(SettingsRegistryKey))
                        {
                        // did not manage to write to the registry, abort saving Settings
                        return AdfsSigningCertUpdateResult.NeedsUpdate;
                        }

                        return AdfsSigningCertUpdateResult.Updated;
                    }

                return AdfsSigningCertUpdateResult.Unchanged;

                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                if (DontUseCertificateStoreForAdfsIssuerCertificates && ex.Message.StartsWith("Access "))
                    return AdfsSigningCertUpdateResult.NeedsUpdate; // Call and file shares that authenticate through an additional action gateway do not have access to certificate store
                }
            return AdfsSigningCertUpdateResult.UnexpectedError;
            }

        public bool SaveConfig()
            {
            // Saving is refused, returning false, when InitRpRealm rejects the current realm.
            return InitRpRealm(RpRealm, IsAAD) ? SaveConfigInternal(SettingsRegistryKey) : false;
            }

        /// <summary>
        /// Checks a realm without https enforcement, defaulting to RpRealm, whose getter already
        /// includes the sub-realm. An exception counts as not allowed.
        /// </summary>
        private bool IsAllowedAdfsRealm(string sRpRealmUrl = null, bool bIsAAD = false)
            {
            try
                {
                if (sRpRealmUrl == null) sRpRealmUrl = RpRealm; // RpRealm is corrected for custom port and https forwarding
                return AdfsCommon.IsAllowedRpRealmUrl(sRpRealmUrl, false);
                }
            catch (Exception ex)
                {
                Trace.Write(ex);
                }
            return false;
            }

        /// <summary>
        /// Writes the fields named in m_sRegProperties to the registry key and to the save callback
        /// through AdfsCommon.CopyFieldsToRegistry. A registry failure is only traced: the key
        /// handle stays null and the callback can still receive the values. The valid realm host is
        /// saved first, and the handle is closed afterwards.
        /// </summary>
        private bool SaveConfigInternal(string sRegKey)
            {
            try
                {
                RegistryKey hRegKey = null;

                if (UseRegistry)
                    {
                    try
                        {
                        hRegKey = Registry.LocalMachine.CreateSubKey(sRegKey);
                        }
                    catch (Exception ex)
                        {
                        Trace.Write(ex);
                        }
                    if (hRegKey == null)
                        Trace.WriteLine("Could not open registry key: " + sRegKey, "WARNING");
                    }

                SaveValidRpRealmHost();

                bool bSaved = AdfsCommon.CopyFieldsToRegistry(this, hRegKey, m_sRegProperties, m_sGlobalProperties, OnSaveConfigSetting);
                if (hRegKey != null) hRegKey.Close();
                return bSaved;
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            return false;
            }

        /// <summary>
        /// Stores the realm host under the fixed name ADFSRPREALM, but only for a valid instance
        /// outside a request context, such as the configuration editor. Web instances read it back
        /// in CorrectRpRealm.
        /// </summary>
        private void SaveValidRpRealmHost()
            {
            if (m_bValid && 
                HttpContext.Current == null && 
                SaveConfigSetting(ADFSRPREALM, RpRealmHost))
                Trace.WriteLine("Saved ADFSRPREALM-HOST: " + RpRealmHost);
            }

        public bool LoadConfig(string sWebsite = null, string sAdfsUrl = null)
            {
            try
                {
                if (m_bValid && sWebsite != null && sAdfsUrl == null && sWebsite.StartsWith(m_sRpRealm, StringComparison.InvariantCultureIgnoreCase))
                    {
                    if (UseRegistry && OnLoadConfigSetting != null && OnSaveConfigSetting != null)
                        SaveRegistrySettingsToDatabase();
                    return true;
                    }
                sAdfsUrl = AdfsCommon.GetAdfsRootUrl(sAdfsUrl, out m_bIsAAD);

                InitSettings(sWebsite);
                if (SettingsArePresent)
                    {
                    if ((sWebsite == null || sWebsite.StartsWith(m_sRpRealm, StringComparison.InvariantCultureIgnoreCase)) &&
                        (sAdfsUrl == null || sAdfsUrl.StartsWith(m_sAdfsUrl, StringComparison.InvariantCultureIgnoreCase)))
                        {
                        // AdfsIssuer is determined by ADFS config editor
                        m_bValid = CheckAdfsSigningCertificate() || DontUseCertificateStoreForAdfsIssuerCertificates;
                        // Outside a request context the AAD flag is derived again from the issuer,
                        // overriding the value GetAdfsRootUrl set from the passed URL.
                        if (HttpContext.Current == null && AdfsIssuer != null)
                            m_bIsAAD = AdfsCommon.IsAAD(AdfsIssuer);
                        return true;
                        }
                    }
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            return false;
            }

        /// <summary>
        /// Pushes the current values to the save callback only; no registry key is passed.
        /// </summary>
        private void SaveRegistrySettingsToDatabase()
            {
            try
                {
                if (InitRpRealm(RpRealm, IsAAD))
                    {
                    SaveValidRpRealmHost();
                    AdfsCommon.CopyFieldsToRegistry(this, null, m_sRegProperties, m_sGlobalProperties, OnSaveConfigSetting);
                    }
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            }

        /// <summary>
        /// Values come from the load callback when one exists and succeeds, otherwise from the
        /// registry. Nothing is read when the website is not an allowed realm.
        /// </summary>
        private void InitSettings(string sWebsite)
            {
            if (InitRpRealm(sWebsite))
                {
                if (OnLoadConfigSetting == null || !LoadSettingsFromCallback())
                    {
                    LoadSettingsFromRegistry();
                    }
                }
            }

        /// <summary>
        /// Reads the fields named in m_sRegProperties from the settings key; a missing key opens as
        /// null and is passed on as such. Returns false when the registry is not used or loading
        /// fails.
        /// </summary>
        private bool LoadSettingsFromRegistry()
            {
            try
                {
                if (UseRegistry)
                    {
                    string sRegKey = SettingsRegistryKey;
                    using (RegistryKey hRegKey = Registry.LocalMachine.OpenSubKey(sRegKey, false))
                        {
                        if (!AdfsCommon.LoadConfigProperties(this, hRegKey, m_sRegProperties, OnLoadConfigSetting))
                            return false;
                        }
                    return true;
                    }
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            return false;
            }

        /// <summary>
        /// The finally block compares provider URLs, so a URL changed by the callback refreshes
        /// which third-party-only properties the editor shows, even when loading threw.
        /// </summary>
        private bool LoadSettingsFromCallback()
            {
            string sOldAdfsUrl = m_sAdfsUrl;
            try
                {
                if (OnLoadConfigSetting == null)
                    return false;

                return AdfsCommon.LoadConfigProperties(this, null, m_sRegProperties, OnLoadConfigSetting);
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            finally
                {
                if (m_sAdfsUrl != sOldAdfsUrl)
                    SetBrowsableProperties();
                }
            return false;
            }

        /// <summary>
        /// Sets RpRealm from the application root authority when that root is a hosted-customer
        /// site, otherwise from the website if it is an allowed realm, then lets the database value
        /// correct it. The RpRealm setter may run UpdateConfig, and so InitConfig, when the realm
        /// changes. Returns false for a disallowed website or on an exception.
        /// </summary>
        private bool InitRpRealm(string sWebsite, bool bIsAAD = false)
            {
            try
                {
                string sApplicationRootUrl = AdfsCommon.GetApplicationRootUrl(m_sRpRealm);
                if (DetermineJoinOnlineCustomerFromWebsite(sApplicationRootUrl))
                    RpRealm = AdfsCommon.GetUrlAuthority(sApplicationRootUrl);
                else
                    {
                    // RpRealm is corrected for https forwarding and custom port
                    if (!IsAllowedAdfsRealm(sWebsite, bIsAAD || m_bIsAAD))
                        return false; // Configemeditor must be launched properly

                    RpRealm = sWebsite;
                    }

                CorrectRpRealmFromDbConfig();

                return true;
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            return false;
            }

        /// <summary>
        /// Within a request that has a load callback, a stored 'RpRealm' whose authority differs
        /// replaces the realm field directly. This bypasses the setter, so no UpdateConfig runs.
        /// SiteRootUrl follows the stored value unless CheckAzureAppProxySetting takes the app
        /// proxy path. The method returns true whenever a stored value exists. Without a request it
        /// may save the realm host, and returns false. HttpException, thrown when no request is
        /// available, also gives false.
        /// </summary>
        private bool CorrectRpRealmFromDbConfig(bool bAllowSaveValidRpRealmHost = true)
            {
            try
                {
                if (HttpContext.Current != null && HttpContext.Current.Request != null)
                    {
                    if (OnLoadConfigSetting != null)
                        {
                        string sConfigRpRealm = LoadConfigSetting("RpRealm");
                        if (!string.IsNullOrEmpty(sConfigRpRealm))
                            {
                            string sDbAuthority = AdfsCommon.GetUrlAuthority(sConfigRpRealm);
                            string sRpRealmAuthority = AdfsCommon.GetUrlAuthority(RpRealm);
                            if (string.Compare(sDbAuthority, sRpRealmAuthority, true) != 0)
                                {
                                // For Azure App Proxy the DNS name of the App Proxy and the RP realm must match
                                // When App Proxy has been disabled the mapping changes to local which causes problems
                                // In this case reset the app proxy server realm as well.
                                if (!CheckAzureAppProxySetting(sConfigRpRealm))
                                    {
                                    Trace.WriteLine(string.Format("RpRealm {0} differs from database setting {1}",
                                        RpRealm, sConfigRpRealm));
                                    AdfsCommon.SiteRootUrl = sDbAuthority;
                                    if (RunningInContainer)
                                        sConfigRpRealm = AdfsCommon.SiteRootUrl.TrimEnd('/');
                                    }

                                // Inside ARR or proxy exchange, RpRealm may be incorrectly set to http, preset this in the database config table to avoid this problem
                                m_sRpRealm = sConfigRpRealm;
                                }
                            return true;
                            }
                        }
                    }
                else if (bAllowSaveValidRpRealmHost)
                    SaveValidRpRealmHost();
                }
            catch ( HttpException )
                {
                }
            return false;
            }

        #region Join Online properties

        [Browsable(false)]
        public string JoinOnlineCustomer
            {
            get
                {
                // The 'saas-' prefix is stripped case-insensitively and the stripped value is
                // kept, so 'saas-cust1' is returned and stored as 'cust1'.
                if (m_sJoinOnlineCustomer != null &&
                    m_sJoinOnlineCustomer.StartsWith("saas-", StringComparison.InvariantCultureIgnoreCase))
                    m_sJoinOnlineCustomer = m_sJoinOnlineCustomer.Substring("saas-".Length);
                return m_sJoinOnlineCustomer;
                }
            set
                {
                // A different customer changes SettingsRegistryKey, so settings are reloaded at
                // once.
                if (m_sJoinOnlineCustomer != value)
                    {
                    m_sJoinOnlineCustomer = value;
                    LoadConfig();
                    }
                }
            }
        private string m_sJoinOnlineCustomer;

        /// <summary>
        /// Recognizes a hosted site by its host, either the hosted root or a name ending in the
        /// hosted suffix. The first path segment, in lower case, becomes the customer: a path
        /// '/Cust1/aspx' gives 'cust1'. An empty path yields an empty name and false; other hosts
        /// give false without touching the field.
        /// </summary>
        private bool DetermineJoinOnlineCustomerFromWebsite(string sWebsite)
            {
            try
                {
                if (!string.IsNullOrEmpty(sWebsite) && Uri.IsWellFormedUriString(sWebsite, UriKind.Absolute))
                    {
                    var uri = new Uri(sWebsite);
                    if (string.Compare(uri.Host, JOINONLINESITESROOT, true) == 0 ||
                        uri.Host.EndsWith(".hostedsites.example", StringComparison.InvariantCultureIgnoreCase))
                        {
                        Trace.WriteLine("website: " + sWebsite);
                        string sCustomerDir = sWebsite.Substring(uri.GetLeftPart(UriPartial.Authority).Length).TrimStart('/');
                        m_sJoinOnlineCustomer = sCustomerDir.Split('/')[0].ToLower();
                        Trace.WriteLine("JOIN Online customer: " + m_sJoinOnlineCustomer);
                        return m_sJoinOnlineCustomer.Length > 0;
                        }
                    }
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            return false;
            }

        [Browsable(false)]
        internal bool IsJoinOnlineServer
            {
            get
                {
                try
                    {
                    // The service key is read once. A Start value of 2 means automatic start; any
                    // other value, a missing key or registry use switched off leaves the cached
                    // answer false.
                    if (m_iIsDornenoOnlineServer < 0)
                        {
                        m_iIsDornenoOnlineServer = 0;
                        if (UseRegistry)
                            {
                            using (RegistryKey hKey = Registry.LocalMachine.OpenSubKey(DornenoGlobal.GetMachineWow6432RegistryKey(RK_DECOSONLINESERVICE), false))
                                {
                                if (hKey != null)
                                    {
                                    if ((int)hKey.GetValue("Start", 0) == 2)
                                        m_iIsDornenoOnlineServer = 1;
                                    else
                                        Debug.WriteLine("ConfigDornenoOnline.IsDornenoOnlineServer returns false if the DornenoOnline service is not configured for Automatic startup.");
                                    }
                                }
                            }
                        }
                    }
                catch ( Exception ex )
                    {
                    Trace.Write(ex);
                    }
                return m_iIsDornenoOnlineServer > 0;
                }
            }
        #endregion
        #region Registry settings save and load

        /// <summary>
        /// Builds the HKLM settings key from REGKEY, via
        /// DornenoGlobal.GetMachineWow6432RegistryKey, plus the hosted customer, or else the realm
        /// host, or with no realm the first existing subkey. Example: if RpRealmHost gives
        /// 'site.example', that name is appended after a backslash. When the realm is known and the
        /// key is missing, reading this property creates the key by saving the current settings.
        /// Returns null when the registry is not used.
        /// </summary>
        private string SettingsRegistryKey
            {
            get
                {
                if (UseRegistry)
                    {
                    string sRegKey = DornenoGlobal.GetMachineWow6432RegistryKey(REGKEY);
                    try
                        {
                        if (!string.IsNullOrEmpty(JoinOnlineCustomer))
                            sRegKey += "\\" + JoinOnlineCustomer;
                        else
                            {
                            string sSubKey = string.Empty;
                            // With no realm yet, the first subkey name returned is used, so a
                            // single configured site can be found without knowing its host.
                            if (string.IsNullOrEmpty(RpRealm))
                                {
                                using (RegistryKey hKey = Registry.LocalMachine.OpenSubKey(sRegKey, false))
                                    {
                                    if (hKey != null)
                                        {
                                        string[] asSubKeys = hKey.GetSubKeyNames();
                                        if (asSubKeys.Length > 0)
                                            sSubKey = asSubKeys[0];
                                        }
                                    }
                                }
                            else
                                sSubKey = RpRealmHost;

                            if (!string.IsNullOrEmpty(sSubKey))
                                {
                                sRegKey += "\\" + sSubKey;
                                // A missing key for a known realm is created by saving the current
                                // settings into it.
                                if (!string.IsNullOrEmpty(RpRealm) && 
                                    !AdfsCommon.RegKeyExists(Registry.LocalMachine, sRegKey))
                                    SaveConfigInternal(sRegKey);
                                }
                            }
                        }
                    catch ( Exception ex )
                        {
                        Trace.Write(ex);
                        }

                    return sRegKey;
                    }
                return null;
                }
            }

        // By registering the hostname in the registry all virtual host configurations can use the same settings database
        [Browsable(false)]
        internal string RpRealmHost
            {
            get
                {
                if (!string.IsNullOrEmpty(RpRealm))
                    {
                    string sUrlAuthority = AdfsCommon.GetUrlAuthority(RpRealm);
                    return sUrlAuthority.Substring(sUrlAuthority.LastIndexOf('/') + 1);
                    }
                return string.Empty;
                }
            }
        #endregion
        #region Settings
        #region Application preferences

        /// <summary>
        /// AllowLoginFallback, AdminUserGroups and JoinUserGroups are the settings named in
        /// m_sGlobalProperties, passed to CopyFieldsToRegistry apart from the realm-specific ones.
        /// </summary>
        [Category("Application Preferences")]
        [Description("Set this to False if only ADFS login should be allowed. Note that the ADFS must be accessible and configured correctly before leaving the configuration editor if you disable the fallback.\r\n" +
                     "Default: True")]
        [DisplayName("Allow login fallback")]
        [DefaultValue(true)]
        public bool AllowLoginFallback
            {
            get
                {
                return m_bAllowLoginFallback;
                }
            set
                {
                m_bAllowLoginFallback = value;
                }
            }

        [Category("Application Preferences")]
        [Description("User will be forced to authenticate again after being idle for this period.\r\n"
              + "Default: 24 hours.")]
        [DisplayName("Maximum ADFS session validity (hours)")]
        [DefaultValue(24)]
        public int FreshnessHours
            {
            get
                {
                // Integer division: 90 stored minutes read back as 1 hour.
                return m_iFreshnessMinutes / 60;
                }
            set
                {
                // Negative input becomes 0, and large input is capped at 14400 minutes: 300 hours
                // gives 18000, stored as 14400 and read back as 240. Zero means no freshness value
                // is sent.
                m_iFreshnessMinutes = Math.Min(MAXFRESHNESSMINUTES, Math.Max(value * 60, 0));
                }
            }

        [Category("Application Preferences")]
        [Description("Pipe-separated list of domain user groups that should have administrator rights within the application, e.g., \"Administrators|Domain Admins\". This list should not be empty if 'Allow login fallback' is set to False.\r\n" +
                     "Default: \"Administrators\"")]
        [DisplayName("Administrator user groups")]
        [DefaultValue("Administrators")]
        public string AdminUserGroups
            {
            get
                {
                return m_sAdminUserGroups;
                }
            set
                {
                m_sAdminUserGroups = value;
                }
            }

        [Category("Application Preferences")]
        [Description("Pipe-separated list of domain user groups that will be allowed access to the application. If empty, any valid domain user will be granted access within the number of licensed users.\r\n" +
                     "Default: empty")]
        [DisplayName("JOIN user groups")]
        [DefaultValue("")]
        public string JoinUserGroups
            {
            get
                {
                return m_sJoinUserGroups;
                }
            set
                {
                m_sJoinUserGroups = value;
                }
            }
        #endregion

        /// <summary>
        /// Set the ADFS server URL and get metadata needed for the web application to work.
        /// </summary>
        private bool m_bInsideUpdateConfig = false;

        /// <summary>
        /// Reapplies the provider setup after the realm or provider URL changes. Validity is
        /// cleared, the metadata file path is dropped so RpMetadataFileName regenerates the file,
        /// and InitConfig runs when both URLs are set. Browsable flags are refreshed last. The
        /// guard turns nested calls into no-ops, because InitConfig reaches the RpRealm setter
        /// through InitRpRealm, and that setter calls back here.
        /// </summary>
        private void UpdateConfig()
            {
            if (!m_bInsideUpdateConfig)
                {
                m_bInsideUpdateConfig = true;
                m_bValid = false;
                m_sRpMetadataFilePath = null;
                if (!string.IsNullOrEmpty(m_sAdfsUrl) && !string.IsNullOrEmpty(m_sRpRealm))
                    InitConfig(m_sRpRealm, m_sAdfsUrl, m_sAadClientId);
                SetBrowsableProperties();
                m_bInsideUpdateConfig = false;
                }
            }

        /// <summary>
        /// Shows the admin sign-on and custom sign-off settings in the editor only for third-party
        /// WS-Fed providers.
        /// </summary>
        private void SetBrowsableProperties()
            {
            bool bMakeBrowsable = AdfsCommon.IsThirdPartyWsFedProvider(m_sAdfsUrl);
            SetBrowsableProperty("AdminSignOnServiceUrl", bMakeBrowsable);
            SetBrowsableProperty("CustomSignOffUrl", bMakeBrowsable);
            }

        #region ADFS server

        [Category("ADFS Server")]
        [Description("ADFS server URL, e.g., \"https://adfs.mycompany.nl\".")]
        [DisplayName("ADFS server URL")]
        [DefaultValue("")]
        public string AdfsUrl
            {
            get
                {
                // An unset URL is taken from GlobalConfig and kept on this instance.
                if (m_sAdfsUrl == null &&
                    GlobalConfig != null && this != GlobalConfig)
                    m_sAdfsUrl = GlobalConfig.AdfsUrl;
                return m_sAdfsUrl;
                }
            set
                {
                // The index must be above 0, so a value that starts with '?appid=' does not count.
                bool bHasAppId = value != null && value.IndexOf("?appid=", StringComparison.OrdinalIgnoreCase) > 0;

                // Resolving the root may also move an app id from the URL into m_sAadClientId, and
                // it sets the AAD flag.
                string sAdfsRootUrl = AdfsCommon.GetAdfsRootUrl(value, out m_bIsAAD, ref m_sAadClientId);
                if (m_sAdfsUrl != sAdfsRootUrl)
                    {
                    m_sAdfsUrl = sAdfsRootUrl;
                    if (string.IsNullOrEmpty(m_sAdfsUrl))
                        {
                        // Clearing both caches for an empty URL keeps the IndexOf below from
                        // receiving a null URL.
                        m_sAdfsFederationMetadataXml = null;
                        m_sAdfsFederationMetadataUrl = null;
                        }
                    // Cached metadata or a metadata URL that does not refer to the new provider is
                    // dropped, and so is the AAD login thumbprint, so the next load reads fresh
                    // values.
                    if (m_sAdfsFederationMetadataXml != null && m_sAdfsFederationMetadataXml.IndexOf(m_sAdfsUrl) < 0)
                        m_sAdfsFederationMetadataXml = null;
                    if (m_sAdfsFederationMetadataUrl != null && !m_sAdfsFederationMetadataUrl.StartsWith(m_sAdfsUrl, StringComparison.InvariantCultureIgnoreCase))
                        m_sAdfsFederationMetadataUrl = null;
                    m_sAadLoginCertThumbprint = null;

                    UpdateConfig();
                    }

                // A URL carrying an app id, with no SSO thumbprint yet, triggers a metadata read
                // that fills the SSO thumbprint from the IdP descriptor. This also happens when
                // the root URL did not change.
                if (bHasAppId && 
                    !string.IsNullOrEmpty(m_sAdfsUrl) &&
                    !string.IsNullOrEmpty(m_sAadClientId) &&
                    string.IsNullOrEmpty(m_sAadSsoThumbprint))
                    {
                    Trace.WriteLine($"AdfsUrl {m_sAdfsUrl} and AadClientId {m_sAadClientId} set, but no SSO thumbprint");
                    GetAdfsSigningCertificateFromMetadata();
                    }
                }
            }

        [Browsable(false)]
        public string AdfsDomain
            {
            get
                {
                try
                    {
                    // AadHomeRealm is empty for non-AAD providers, so this returns an empty string
                    // for them.
                    if (!string.IsNullOrEmpty(AadHomeRealm))
                        return AadHomeRealm;
                    }
                catch ( Exception ex )
                    {
                    Trace.Write(ex);
                    }

                return string.Empty;
                }
            }

        [Category("ADFS Server")]
        [Description("True if the current ADFS configuration is valid.")]
        public bool Valid
            {
            get
                {
                // Besides the stored flag, the instance becomes valid, and stays so, when no
                // static initialization error was recorded and a service configuration creation
                // was attempted. A website must also have been accepted and an issuer URL must
                // exist. The creation text is written on every attempt, including refused ones.
                if (!m_bValid &&
                    m_sFederatedAuthenticationInitializationErrorMessage == null &&
                    m_sHttpModuleRegistrationErrorMessage == null &&
                    m_sServiceConfigurationCreationResult != null && 
                    m_sConfigWebsite != null &&
                    AdfsIssuer != null)
                    m_bValid = true;
                return m_bValid;
                }
            }
        private bool m_bValid = false;

        [Category("ADFS Server")]
        [Description("True if the ADFS server url is detected to be Azure Active Directory (AAD).")]
        [DisplayName("Azure Active Directory")]
        public bool IsAAD
            {
            get
                {
                // While the flag is false, an issuer ending in '/wsfed' lets AdfsCommon.IsAAD
                // decide, and a true result is cached in the field.
                if (!m_bIsAAD && 
                    AdfsIssuer != null && 
                    AdfsIssuer.EndsWith("/wsfed", StringComparison.InvariantCultureIgnoreCase))
                    m_bIsAAD = AdfsCommon.IsAAD(AdfsIssuer); // AAD must use issuer, because it does not know its own url
                return m_bIsAAD;
                }
            }

        public static bool ValueMayBeEmpty(string sConfigSettingName)
            {
            // Example: 'AadHomeRealm' and 'JoinUserGroups' may be empty, while 'AdfsUrl' may not;
            // ConfigTestEditor skips the allowed names when listing empty settings.
            return sConfigSettingName.EndsWith("JoinUserGroups", StringComparison.InvariantCultureIgnoreCase) ||
                sConfigSettingName.StartsWith("Aad", StringComparison.InvariantCultureIgnoreCase) || 
                sConfigSettingName.StartsWith("Azure", StringComparison.InvariantCultureIgnoreCase);
            }

        /// <summary>
        /// Probes write access to the settings registry key, the TrustedPeople store and each given
        /// configuration file, adding one '- message' line per failure to sErrorList. Returns true
        /// when nothing failed. With failures it returns
        /// DontUseCertificateStoreForAdfsIssuerCertificates, so errors are tolerated only when the
        /// store is not used. An unexpected exception returns false with its message.
        /// </summary>
        public static bool CheckPermissions(out string sErrorList, string[] asConfigFiles = null)
            {
            sErrorList = string.Empty;
            try
                {
                StringBuilder sb = new StringBuilder();

                // Test create/read/write on the settings subkey
                if (UseRegistry)
                    {
                    string subKey = DornenoGlobal.GetMachineWow6432RegistryKey(REGKEY);
                    try
                        {
                        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(subKey, RegistryKeyPermissionCheck.ReadWriteSubTree))
                            {
                            if (key == null)
                                sb.AppendLine("- Insufficient permissions on registry key HKLM\\" + subKey);
                            }
                        }
                    catch ( Exception ex )
                        {
                        sb.AppendLine("- " + ex.Message.Trim());
                        }
                    }
                // Test create/read/write on the trustedpeople certificate store
                X509Store store = null;
                try
                    {
                    store = new X509Store(StoreName.TrustedPeople, CertificateStoreLocation);
                    store.Open(OpenFlags.ReadWrite | OpenFlags.MaxAllowed);
                    store.Close();
                    }
                catch ( Exception ex )
                    {
                    string sErrorMessage = "- " + ex.Message.Trim();
                    if (store != null && !string.IsNullOrEmpty(store.Name))
                        sErrorMessage = sErrorMessage.TrimEnd('.') + ": " + store.Location.ToString() + "\\" + store.Name + " certificate store.";
                    sb.AppendLine(sErrorMessage);
                    }

                // Test create/read/write configuration files (IIS or .Net)
                if (asConfigFiles != null && asConfigFiles.Length > 0)
                    {
                    foreach (string sConfigFile in asConfigFiles)
                        {
                        try
                            {
                            // Resetting the attributes to Normal permanently clears read-only and
                            // hidden flags on the file before the read-write open probes access.
                            File.SetAttributes(sConfigFile, FileAttributes.Normal);
                            using (FileStream fs = new FileStream(sConfigFile, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                                {
                                }
                            }
                        catch ( Exception ex )
                            {
                            sb.AppendLine("- " + ex.Message.Trim());
                            }
                        }
                    }

                if (sb.Length > 0)
                    {
                    sErrorList = sb.ToString();
                    return DontUseCertificateStoreForAdfsIssuerCertificates;
                    }

                return true;
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                sErrorList = ex.Message.Trim();
                }
            return false;
            }

        public static bool ApplicationRunsAsAdministrator
            {
            get
                {
                try
                    {
                    // Checks the current process token; under UAC, an administrator who has not
                    // elevated reports false.
                    WindowsIdentity identity = WindowsIdentity.GetCurrent();
                    WindowsPrincipal principal = new WindowsPrincipal(identity);
                    return principal.IsInRole(WindowsBuiltInRole.Administrator);
                    }
                catch (Exception ex)
                    {
                    Trace.Write(ex);
                    }
                return false;
                }
            }

        public static bool RunAsAdminstrator(string sCommandLineParameters = null)
            {
            try
                {
                // Starts a second copy of the entry executable through the shell with the 'runas'
                // verb, which asks for elevation; the current process keeps running. Returns false
                // when the start throws, for example when the prompt is declined, or when the
                // entry assembly location cannot be read.
                var proc = new ProcessStartInfo();
                proc.Verb = "runas";
                proc.FileName = Assembly.GetEntryAssembly().Location; // The full path of the file to start
                if (sCommandLineParameters != null)
                    proc.Arguments = sCommandLineParameters; // "First param" "Sec param", etc
                proc.UseShellExecute = true; // Launches the rights elevation dialog

                try
                    {
                    Process.Start(proc);
                    }
                catch
                    {
                    return false; // The user refused to allow privileges elevation.
                    }
                return true;
                }
            catch (Exception ex)
                {
                Trace.Write(ex);
                }
            return false;
            }

        private bool SettingsArePresent
            {
            get
                {
                // All six values must be non-empty for stored settings to count as complete.
                // LoadConfig, TryLoadConfig and TestConfig rely on this.
                return !string.IsNullOrEmpty(m_sRpRealm) &&
                       !string.IsNullOrEmpty(m_sAdfsUrl) &&
                       !string.IsNullOrEmpty(m_sSignonServiceUrl) &&
                       !string.IsNullOrEmpty(m_sLogoutServiceUrl) &&
                       !string.IsNullOrEmpty(m_sIssuerName) &&
                       !string.IsNullOrEmpty(m_sIssuerThumbprint);
                }
            }

        private static string GetNodeValue(XmlDocument xd, XmlNamespaceManager xnm, string sXPath)
            {
            // Returns the first distinct value, or null when there is none.
            string[] asNodeValue = GetNodeValues(xd, xnm, sXPath);
            if (asNodeValue != null && asNodeValue.Length > 0)
                return asNodeValue[0];
            return null;
            }

        public static string[] GetNodeValues(XmlDocument xd, XmlNamespaceManager xnm, string sXPath)
            {
            try
                {
                // Attribute nodes give their Value and element nodes their InnerText. Empty values
                // and duplicates are dropped, and an empty result or an XPath error gives null.
                XmlNodeList nodeList = xd.DocumentElement.SelectNodes(sXPath, xnm);
                if (nodeList != null)
                    {
                    List<string> listNodeValues = new List<string>();
                    foreach (XmlNode node in nodeList)
                        {
                        if (node != null)
                            {
                            string sNodeValue = node.Value != null ? node.Value : node.InnerText;
                            if (!string.IsNullOrEmpty(sNodeValue) && !listNodeValues.Contains(sNodeValue))
                                listNodeValues.Add(sNodeValue);
                            }
                        }
                    if (listNodeValues.Count > 0)
                        return listNodeValues.ToArray();
                    }
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            return null;
            }

        private static string GetRedirectLocation(XmlDocument xdMetadata, XmlNamespaceManager xnmMetadata, string sService)
            {
            // The service name fills the placeholder: 'SingleLogoutService' selects the Location
            // attribute of that element with the HTTP-Redirect binding in the IdP descriptor.
            string sXPath = string.Format(XPATHREDIRECTLOCATION, sService);
            return GetNodeValue(xdMetadata, xnmMetadata, sXPath);
            }

        [Category("ADFS Server")]
        [Description("Sign-on service URL determined for the configured ADFS server.")]
        [DisplayName("Sign-on service URL")]
        public string AdfsIssuer
            {
            get
                {
                // Without a stored sign-on URL, one is derived from the provider URL and cached.
                // The Microsoft online login authority gets 'wsfed' appended, and any other URL
                // gets 'adfs/ls/', through DornenoGlobal.AssembleUrl. The cached value also counts
                // towards SettingsArePresent.
                if (m_sSignonServiceUrl == null &&
                    AdfsUrl != null &&
                    Uri.IsWellFormedUriString(m_sAdfsUrl, UriKind.Absolute))
                    {
                    if (m_sAdfsUrl.StartsWith("https://login.microsoftonline.com"))
                        m_sSignonServiceUrl = DornenoGlobal.AssembleUrl(m_sAdfsUrl, "wsfed");
                    else
                        m_sSignonServiceUrl = DornenoGlobal.AssembleUrl(m_sAdfsUrl, "adfs/ls/");
                    }
                return m_sSignonServiceUrl;
                }
            set
                {
                m_sSignonServiceUrl = value;
                }
            }

        [Browsable(false)]
        public Uri AdfsSignInRedirectUri
            {
            get
                {
                string sSignInUri = AdfsIssuer;
                // The admin sign-on URL is used only for requests to the admin sub-realm of a
                // third-party provider that has one. new Uri throws if the chosen URL is not
                // absolute.
                if (WSFederationAuthenticationModule.SubRealm == ADMINFOLDER &&
                    AdfsCommon.IsThirdPartyWsFedProvider(m_sAdfsUrl) && 
                    !string.IsNullOrEmpty(m_sAdminSignOnServiceUrl))
                    {
                    sSignInUri = m_sAdminSignOnServiceUrl;
                    }
                return string.IsNullOrEmpty(sSignInUri) ? null : new Uri(sSignInUri);
                }
            }
        #endregion

        #region SSO Methods

        /// <summary>
        /// Redirects an unauthenticated user to the provider. The destination defaults to the
        /// current request URL and is mapped onto the app proxy URL when one is set. It is kept
        /// only if it starts with the application root or application path; otherwise the
        /// application root is used. Nothing happens when the configuration is invalid, there is no
        /// request context, the user is authenticated or no sign-in URI is known.
        /// </summary>
        public void SignIn(string sDestinationPageUrl = null, string sPrefillUserName = null)
            {
            CheckAzureAppProxySetting();

            if (Valid)
                {
                string sApplicationRootUrl = AdfsCommon.GetApplicationRootUrl(m_sRpRealm);
                HttpContext hc = HttpContext.Current;
                if (string.IsNullOrEmpty(sDestinationPageUrl) && hc != null && hc.Request != null)
                    sDestinationPageUrl = hc.Request.Url.ToString();

                if (!string.IsNullOrEmpty(AzureAppProxyUrl))
                    {
                    sApplicationRootUrl = AzureAppProxyEquivalentUrl(sApplicationRootUrl);
                    sDestinationPageUrl = AzureAppProxyEquivalentUrl(sDestinationPageUrl);
                    }

                if (sDestinationPageUrl != null)
                    {
                    if (Uri.IsWellFormedUriString(sDestinationPageUrl, UriKind.RelativeOrAbsolute))
                        {
                        if (sDestinationPageUrl.StartsWith(sApplicationRootUrl, StringComparison.InvariantCultureIgnoreCase) ||
                            sDestinationPageUrl.StartsWith(HttpContext.Current.Request.ApplicationPath, StringComparison.InvariantCultureIgnoreCase))
                            sApplicationRootUrl = sDestinationPageUrl;
                        }
                    }

                if (hc != null &&
                    (hc.User == null || !hc.User.Identity.IsAuthenticated) &&
                    AdfsSignInRedirectUri != null)
                    hc.Response.Redirect(SignInQueryString(sApplicationRootUrl, sPrefillUserName));
                }
            }

        /// <summary>
        /// Builds the WS-Federation sign-in URL. The message realm is the home realm URL (the app
        /// proxy URL when set), Reply is the relying-party URL, and Context carries the destination
        /// page. ADFS also gets the application root as home realm and, when positive, the
        /// freshness in minutes. AAD gets the configured home realm, if any. When the configuration
        /// is invalid or there is no sign-in URI, the destination is returned unchanged.
        /// </summary>
        public string SignInQueryString(string sDestinationPageUrl = null, string sPrefillUserName = null)
            {
            CheckAzureAppProxySetting();

            if (sDestinationPageUrl == null)
                sDestinationPageUrl = AdfsCommon.GetApplicationRootUrl(m_sRpRealm) + "Default.aspx";

            // RP Request
            if (Valid && AdfsSignInRedirectUri != null)
                {
                // Within a request, a SiteRootUrl that fails the https-enforcing check is replaced
                // by the realm authority when the realm passes the relaxed check.
                if (HttpContext.Current != null &&
                    AdfsCommon.SiteRootUrl != null &&
                    !AdfsCommon.IsAllowedRpRealmUrl(AdfsCommon.SiteRootUrl, true) &&
                    AdfsCommon.IsAllowedRpRealmUrl(m_sRpRealm, false))
                    {
                    Trace.WriteLine("Invalid SiteRootUrl: " + AdfsCommon.SiteRootUrl);
                    AdfsCommon.SiteRootUrl = AdfsCommon.GetUrlAuthority(m_sRpRealm);
                    Trace.WriteLine("Corrected SiteRootUrl: " + AdfsCommon.SiteRootUrl);
                    }

                // If not running in web context, ID must be sensitive to the true base URL, because WIF only supports one RP URL (HTTP or HTTPS)
                string sRpRealmUrl = HttpContext.Current == null ? RpRealm + "/" : AdfsCommon.GetApplicationRootUrl(m_sRpRealm);

                // Without an app proxy, realm and reply are the same URL. With one, the realm
                // becomes the proxy URL, and the destination and reply are rebased onto it.
                string sHomeRealmUrl = sRpRealmUrl;
                if (!string.IsNullOrEmpty(AzureAppProxyUrl))
                    {
                    sHomeRealmUrl = AzureAppProxyUrl;
                    sDestinationPageUrl = AzureAppProxyEquivalentUrl(sDestinationPageUrl);
                    sRpRealmUrl = AzureAppProxyEquivalentUrl(sRpRealmUrl);
                    }

                if (AadIdentifierUriNotEndingInSlash)
                    {
                    sDestinationPageUrl = sDestinationPageUrl.TrimEnd('/');
                    sRpRealmUrl = sRpRealmUrl.TrimEnd('/');
                    sHomeRealmUrl = sHomeRealmUrl.TrimEnd('/');
                    }

                SignInRequestMessage signInRequestMessage = new SignInRequestMessage(AdfsSignInRedirectUri, sHomeRealmUrl) { Context = sDestinationPageUrl, Reply = sRpRealmUrl };

                if (IsAAD)
                    {
                    if (!string.IsNullOrEmpty(AadHomeRealm))
                        signInRequestMessage.HomeRealm = AadHomeRealm;
                    }
                else
                    signInRequestMessage.HomeRealm = AdfsCommon.GetApplicationRootUrl(m_sRpRealm);

                if (!IsAAD &&
                    m_iFreshnessMinutes > 0) signInRequestMessage.Freshness = m_iFreshnessMinutes.ToString();
                string sQueryString = signInRequestMessage.WriteQueryString();
                // The prefilled user name is added together with AdfsDomain, which is empty for
                // non-AAD providers.
                AdfsCommon.AddPrefillUserNameToSignInUrl(ref sQueryString, sPrefillUserName, AdfsDomain);

                return sQueryString;
                }
            else
                return sDestinationPageUrl;
            }

        /// <summary>
        /// Keeps the static app proxy URL and the stored AzureAppProxyUrl in step, returning
        /// whether either changed. Given a database realm on the app proxy default domain while no
        /// proxy URL is known, it adopts that realm, minus the sub-realm, as the proxy URL. It then
        /// reloads settings for the accepted website if the instance is not valid. Finally, a known
        /// proxy URL fills an empty stored one and moves SiteRootUrl to its authority.
        /// </summary>
        public bool CheckAzureAppProxySetting(string sConfigRpRealm = null)
            {
            bool bCorrected = false;
            if (sConfigRpRealm != null && m_sConfigAppProxyUrl == null)
                {
                // Test if we are running in Azure proxy environment but no ServerVariable has been set
                // Symptom: after login you get routed back to the same login page
                Uri uriRpRealm = new Uri(sConfigRpRealm);
                if (uriRpRealm.Host.EndsWith(".msappproxy.net")) // default redirect url
                    {
                    // The '+ 1' in the cut keeps the first character of the sub-realm, so with a
                    // sub-realm of '/admin', '.../admin' becomes '.../'.
                    if (sConfigRpRealm.EndsWith(WSFederationAuthenticationModule.SubRealm))
                        sConfigRpRealm = sConfigRpRealm.Substring(0, sConfigRpRealm.Length - WSFederationAuthenticationModule.SubRealm.Length + 1);
                    m_sConfigAppProxyUrl = sConfigRpRealm;

                    Trace.WriteLine("Empty AppProxyUrl corrected to: " + m_sConfigAppProxyUrl, "WARNING");
                    // Settings are re-read for the accepted website only while the instance is not
                    // yet valid.
                    if (!Valid && m_sConfigWebsite != null && Uri.IsWellFormedUriString(m_sConfigWebsite, UriKind.Absolute) )
                        {
                        Trace.WriteLine("Reinitializing settings");
                        InitSettings(m_sConfigWebsite);
                        }

                    bCorrected = true;
                    }
                }
            if (!string.IsNullOrEmpty(m_sConfigAppProxyUrl) && string.IsNullOrEmpty(AzureAppProxyUrl)) // Update settigs after config editor save
                {
                AzureAppProxyUrl = m_sConfigAppProxyUrl;
                AdfsCommon.SiteRootUrl = AdfsCommon.GetUrlAuthority(m_sConfigAppProxyUrl);
                Trace.WriteLine("Reconfigured AzureAppProxyUrl to: " + m_sConfigAppProxyUrl);
                bCorrected = true;
                }
            return bCorrected;
            }
        private string AzureAppProxyEquivalentUrl(string sUrl)
            {
            try
                {
                if (!string.IsNullOrEmpty(AzureAppProxyUrl) && !string.IsNullOrEmpty(sUrl) && !sUrl.StartsWith(AzureAppProxyUrl, StringComparison.InvariantCultureIgnoreCase))
                    {
                    // The destination page represents the RP url and may not be the same as the URL used to access AppProxy
                    string sApplicationRootUrl = HttpContext.Current == null ? RpRealm : AdfsCommon.GetApplicationRootUrl(m_sRpRealm);
                    string sRpRootUrl = SubRealm.StripFromUrl(sApplicationRootUrl);
                    string sAppRootUrl = SubRealm.StripFromUrl(AdfsCommon.GetApplicationRootUrl());
                    if (!string.IsNullOrEmpty(sRpRootUrl) && sUrl.StartsWith(sRpRootUrl, StringComparison.InvariantCultureIgnoreCase))
                        sUrl = DornenoGlobal.AssembleUrl(AzureAppProxyUrl, sUrl.Substring(sRpRootUrl.Length));
                    else if (!string.IsNullOrEmpty(sAppRootUrl) && sUrl.StartsWith(sAppRootUrl, StringComparison.InvariantCultureIgnoreCase))
                        sUrl = DornenoGlobal.AssembleUrl(AzureAppProxyUrl, sUrl.Substring(sAppRootUrl.Length));
                    }
                }
            catch (Exception ex)
                {
                Trace.Write(ex);
                }
            return sUrl;
            }

        public void SignOut(LoginResult lr = LoginResult.None)
            {
            // Sign out the RP
            try
                {
                // The logout handler receives the login result as the integer query value r;
                // LoginResult.None adds no parameter.
                string sLogoutUrl = "~/AdfsLogout.ashx";
                if (lr != LoginResult.None)
                    sLogoutUrl += "?r=" + ((int)lr).ToString();
                HttpContext.Current.Response.Redirect(sLogoutUrl);
                HttpContext.Current.ApplicationInstance.CompleteRequest();
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            }

        public string GetSignOutQueryString(string sRedirectUrl)
            {
            try
                {
                // Only an absolute reply URL is used. A missing logout URL makes
                // AdfsLogOutRedirectUri throw, which returns null.
                if (Uri.IsWellFormedUriString(sRedirectUrl, UriKind.Absolute))
                    {
                    SignOutRequestMessage signOutRequestMessage = new SignOutRequestMessage(AdfsLogOutRedirectUri, sRedirectUrl);
                    return signOutRequestMessage.WriteQueryString();
                    }
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            return null;
            }

        [Browsable(false)]
        public string SignOutQueryString
            {
            get
                {
                try
                    {
                    // AAD always uses the common sign-out endpoint, and a third-party provider
                    // uses its custom sign-off URL when that is absolute. Everything else builds a
                    // request to the metadata logout URL. An invalid configuration or an error
                    // gives an empty string.
                    if (Valid)
                        {
                        if (IsAAD)
                            return "https://login.microsoftonline.com/common/wsfed?wa=wsignout1.0";
                        else if (AdfsCommon.IsThirdPartyWsFedProvider(m_sAdfsUrl) && 
                            !string.IsNullOrEmpty(m_sCustomSignOffUrl) && 
                            Uri.IsWellFormedUriString(m_sCustomSignOffUrl, UriKind.Absolute))
                            return m_sCustomSignOffUrl;
                        else 
                            return GetSignoutQueryString(AdfsLogOutRedirectUri);
                        }
                    }
                catch ( Exception ex )
                    {
                    Trace.Write(ex);
                    }
                return string.Empty;
                }
            }

        /// <summary>
        /// Builds a sign-out request URL for the given logout service, taking
        /// SessionAuthenticationModule.GetCurrentStsUrl when none is passed. The reply URL is added
        /// only when it is non-empty. Returns null when no service URL is found or on error.
        /// </summary>
        public static string GetSignoutQueryString(Uri uriAdfsLogoutService = null, string sReplyUrl = null)
            {
            try
                {
                if (uriAdfsLogoutService == null) // Passing a null signout request to the SessionAuthenticationModule retures the contents of WebConfigurationManager.AppSettings["AdfsIssuer"]
                    {
                    string sStsUrl = SessionAuthenticationModule.GetCurrentStsUrl();
                    if (sStsUrl != null)
                        uriAdfsLogoutService = new Uri(sStsUrl);
                    }
                if (uriAdfsLogoutService != null)
                    {
                    SignOutRequestMessage signOutRequestMessage = string.IsNullOrEmpty(sReplyUrl) ?
                        new SignOutRequestMessage(uriAdfsLogoutService) : new SignOutRequestMessage(uriAdfsLogoutService, sReplyUrl);
                    return signOutRequestMessage.WriteQueryString();
                    }
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            return null;
            }
        #endregion

        #region Illustration

        private const string AdfsIllustrationUrlSettingName = "AdfsIllustrationUrl";

        [Browsable(false)]
        public string AdfsIllustrationUrl
            {
            // Prefers an illustration found on the provider, which GetAdfsIllustrationUrl also
            // saves. For a valid configuration it falls back to the saved setting. The setter
            // ignores null.
            get
                {
                try
                    {
                    // First try the ADFS server
                    string sIllustrationUrl = GetAdfsIllustrationUrl(null);
                    if (sIllustrationUrl != null) return sIllustrationUrl;
                    }
                catch (Exception ex)
                    {
                    Trace.Write(ex);
                    }

                // Loading illustrations from Config Settings
                if (Valid)
                    {
                    string sSettingValue = LoadConfigSetting(AdfsIllustrationUrlSettingName);
                    if (!string.IsNullOrEmpty(sSettingValue))
                        return sSettingValue;
                    }

                return null;
                }
            set
                {
                if (value != null)
                    SaveConfigSetting(AdfsIllustrationUrlSettingName, value);
                }
            }

        public string GetAdfsIllustrationUrl(string sAdfsUrl)
            {
            // Finding/Checking the illustration (otherwise it gets saved to registry)
            string sIllustrationUrl = GetAdfsIllustrationUrl("portal/illustration/illustration.png", sAdfsUrl);
            // The jpg is probed only when the png was not found; the private overload already
            // returns null for an invalid configuration.
            if (Valid && sIllustrationUrl == null) 
                sIllustrationUrl = GetAdfsIllustrationUrl("portal/illustration/illustration.jpg", sAdfsUrl);

            return sIllustrationUrl;
            }

        private string GetAdfsIllustrationUrl(string sIllustrationName, string sUrl)
            {
            try
                {
                if (Valid && (!IsAAD || sUrl != null))
                    {
                    if (sUrl == null) sUrl = AdfsIssuer;
                    int i = sUrl.IndexOf("/adfs/");
                    if (i > 0)
                        {
                        i += "/adfs/".Length;
                        sUrl = sUrl.Substring(0, i) + sIllustrationName;
                        HttpWebRequest req = WebRequest.Create(sUrl) as HttpWebRequest;
                        req.Timeout = 1000;
                        using (var resp = (HttpWebResponse)req.GetResponse())
                            {
                            SaveConfigSetting(AdfsIllustrationUrlSettingName, sUrl);
                            return sUrl;
                            }
                        }
                    }
                }
            catch (Exception ex)
                {
                Trace.Write(ex);
                if (!string.IsNullOrEmpty(sUrl))
                    Trace.WriteLine("Attempted url: " + sUrl);
                }
            return null;
            }
        /// <summary>
        /// Raises the save event and returns true once it was raised, whatever the handler did. The
        /// realm-host setting is keyed by the fixed host name HOST so any virtual host can find it;
        /// all other settings are keyed by the realm host.
        /// </summary>
        private bool SaveConfigSetting(string sSettingName, string sSettingValue)
            {
            try
                {
                if (OnSaveConfigSetting != null)
                    {
                    var saveEventArgs = new AdfsConfigEventArgs()
                        {
                        Host = sSettingName == ADFSRPREALM ? HOST : RpRealmHost, // Host is saved with realm information
                        Name = sSettingName,
                        Value = sSettingValue,
                        ValueType = typeof(string)
                        };
                    OnSaveConfigSetting(this, saveEventArgs);
                    return true;
                    }
                }
            catch (Exception ex)
                {
                Trace.Write(ex);
                }
            return false;
            }

        /// <summary>
        /// The handler is expected to fill Value. A missing handler, a non-string value or an
        /// exception gives null.
        /// </summary>
        private string LoadConfigSetting(string sSettingName)
            {
            try
                {
                if (OnLoadConfigSetting != null)
                    {
                    var loadEventArgs = new AdfsConfigEventArgs()
                        {
                        Host = sSettingName == ADFSRPREALM ? HOST : RpRealmHost, // Host is saved with realm information
                        Name = sSettingName,
                        Value = null,
                        ValueType = typeof(string)
                        };
                    OnLoadConfigSetting(this, loadEventArgs);
                    return loadEventArgs.Value as string;
                    }
                }
            catch (Exception ex)
                {
                Trace.Write(ex);
                }

            return null;
            }
        #endregion

        /// <summary>
        /// Issuer name and thumbprint. Both are required by SettingsArePresent and persisted
        /// through m_sRegProperties.
        /// </summary>
        private string m_sIssuerName;
        private string m_sIssuerThumbprint;

        [Browsable(false)]
        public Uri AdfsLogOutRedirectUri
            {
            get
                {
                // Throws when the logout URL is null or not absolute; callers catch this.
                return new Uri(m_sLogoutServiceUrl);
                }
            }

        [Browsable(false)]
        public string AdfsLogoutServiceUrl
            {
            get
                {
                return m_sLogoutServiceUrl;
                }
            set
                {
                m_sLogoutServiceUrl = value;
                }
            }

        [Category("ADFS Server")]
        [Description("Trusted issuer name determined for the configured ADFS server.")]
        [DisplayName("Trusted issuer name")]
        public string AdfsTrustedIssuerName
            {
            get
                {
                return m_sIssuerName;
                }
            set
                {
                m_sIssuerName = value;
                }
            }

        [Category("ADFS Server")]
        [Description("Trusted issuer certificate thumbprint determined for the configured ADFS server.")]
        [DisplayName("Trusted issuer thumbprint")]
        public string AdfsTrustedIssuerThumbprint
            {
            get
                {
                return m_sIssuerThumbprint;
                }
            set
                {
                m_sIssuerThumbprint = value;
                }
            }

        [Category("Azure Active Directory - additional settings")]
        [Description("Thumbprint of Microsoft Azure Federated SSO Certificate. When SAML Federated SSO is configured, the thumbprint must be entered here.")]
        [DisplayName("SSO Certificate Thumbprint")]
        public string AadSsoThumbprint
            {
            get
                {
                return m_sAadSsoThumbprint;
                }
            set
                {
                m_sAadSsoThumbprint = value;
                }
            }

        [Category("Azure Active Directory - additional settings")]
        [Description("Set to True to use Identifier URI not ending in slash, for AAD configurations created from April, 2022.")]
        [DisplayName("Identifier URI not ending in slash")]
        [Browsable(true)]
        [DefaultValue(false)]
        public bool AadIdentifierUriNotEndingInSlash
            {
            get { return m_bAadIdUriWithoutSlash; }
            set { m_bAadIdUriWithoutSlash = value; }
            }

        [Browsable(false)]
        public string AadLoginCertThumbprint
            {
            get
                {
                return m_sAadLoginCertThumbprint;
                }
            set
                {
                m_sAadLoginCertThumbprint = value;
                }
            }
        [Category("Azure Active Directory - additional settings")]
        [Description("Application ID of the Azure application.")]
        [DisplayName("Application ID")]
        public string AadClientId
            {
            get
                {
                return m_sAadClientId;
                }
            set
                {
                m_sAadClientId = value;
                }
            }

        [Category("Azure Active Directory - additional settings")]
        [Description("Secret ID for the application in Azure AD. \r\n" +
                        "This ID can be created/found in the Azure app registration under [Certificates & Secrets]")]
        [DisplayName("Application secret ID")]
        public string AadSecretId
            {
            get
                {
                return m_sAadSecretId;
                }
            set
                {
                m_sAadSecretId = value;
                }
            }

        [Category("Azure Active Directory - additional settings")]
        [Description("Value generated for the application secret in Azure Portal, used to read Active Directory data with Microsoft Graph. \r\n" +
            "Generate a secret for the app registration under [Certificates & Secrets]. \r\n" +
            "You can access the value only once, copy it after creating the secret.")]
        [DisplayName("Application secret value")]
        public string AadKey
            {
            get { return m_sAadKey; }
            set
                {
                // A changed key gets a new UTC timestamp in yyyyMMddHHmmss form, from which
                // AadKeyExpired assumes a two-year life. Clearing the key also clears its expiry
                // date.
                if (m_sAadKey != value) AadKeyTimestamp = DateTime.UtcNow.ToString("yyyyMMddHHmmss");
                m_sAadKey = value;
                if (string.IsNullOrEmpty(value)) m_sAadKeyExpiryDate = string.Empty;
                }
            }

        [Category("Azure Active Directory - additional settings")]
        [Description("Enter the date when the generated application secret expires. You will need to generate a new key before this date. \r\n" +
            "Enter 31-12-2299 for a key that 'never' expires.")]
        [DisplayName("Application secret\u00a0expiry date (d-m-yyyy)")]
        public string AadKeyExpiryDate
            {
            get { return m_sAadKeyExpiryDate; }
            set
                {
                try
                    {
                    // Empty or unparsable input keeps the previous date. A parsed date is stored
                    // as day-month-year without padding, so day 5 of month 3 becomes '5-3-' plus
                    // the four-digit year.
                    if (!string.IsNullOrEmpty(value))
                        {
                        DateTime dtDate = DornenoDate.StringToDate(value);
                        if (dtDate > DateTime.MinValue)
                            m_sAadKeyExpiryDate = dtDate.ToString("d-M-yyyy");
                        }
                    }
                catch (Exception ex)
                    {
                    Trace.Write(ex);
                    }
                }
            }

        [Browsable(false)]
        public string AadKeyTimestamp
            {
            get { return m_sAadKeyTimestamp; }
            set { m_sAadKeyTimestamp = value; }
            }

        [Browsable(false)]
        public bool AadKeyExpired
            {
            get
                {
                // Only AAD keys can expire. The explicit expiry date is used when it parses;
                // otherwise the key timestamp plus two years. With neither, the date stays
                // DateTime.MinValue and the key counts as expired. Example: a timestamp from 25
                // months ago with no expiry date gives an expiry one month ago, so true.
                if (IsAAD)
                    {
                    try
                        {
                        DateTime dtExpire = DateTime.MinValue;
                        if (!string.IsNullOrEmpty(AadKeyExpiryDate))
                            dtExpire = DornenoDate.StringToDate(AadKeyExpiryDate);
                        if (!string.IsNullOrEmpty(AadKeyTimestamp) && dtExpire == DateTime.MinValue)
                            {
                            dtExpire = DornenoGlobal.TimestampToDate(AadKeyTimestamp);
                            if (dtExpire != DateTime.MinValue)
                                dtExpire = dtExpire.AddYears(2);
                            }
                        return dtExpire <= DateTime.Today;
                        }
                    catch (Exception ex)
                        {
                        Trace.Write(ex);
                        }
                    }
                return false;
                }
            }

        [Browsable(false)]
        public string AadTenantId
            {
            // For a valid AAD setup, the tenant is the provider URL path without slashes, so
            // '<authority>/<tenant>/' gives '<tenant>'; otherwise the result is empty.
            get { return IsAAD && Valid ? AdfsUrl.Substring(AdfsCommon.GetUrlAuthority(AdfsUrl).Length).Trim('/') : string.Empty; }
            }

        [Category("Azure Active Directory - additional settings")]
        [Description("Optionally set the AAD home realm to skip the home realm discovery in AAD login.\r\n" +
            "If your AAD is synced with one single ADFS, use the domain of the adfs server, e.g., \"mycompany.nl\".\r\n" +
            "In all other cases, leave this empty.")]
        [DisplayName("Home realm (company ADFS domain)")]
        public string AadHomeRealm
            {
            get { return IsAAD ? m_sAadHomeRealm : string.Empty; }
            set
                {
                if (IsAAD)
                    {
                    string sAadHomeRealm = value;
                    if (!string.IsNullOrEmpty(sAadHomeRealm))
                        {
                        int iStart = sAadHomeRealm.IndexOf("://");
                        if (iStart >= 0)
                            sAadHomeRealm = sAadHomeRealm.Substring(iStart + 3);
                        sAadHomeRealm = sAadHomeRealm.Trim('/').Split('/')[0];
                        string[] asHomeRealms = sAadHomeRealm.Split('.');
                        if (asHomeRealms.Length > 2)
                            sAadHomeRealm = asHomeRealms[asHomeRealms.Length - 2] + '.' + asHomeRealms[asHomeRealms.Length - 1];
                        }
                    m_sAadHomeRealm = sAadHomeRealm;
                    }
                }
            }

        // Azure Application Proxy URL if one was configured
        [Category("Azure Active Directory - additional settings")]
        [Description("Set the Azure Application Proxy URL if one was configured. Use the 'External Url' of the proxy and ensure that it exactly matches the 'App ID URI' of the associated App registration.")]
        [DisplayName("Azure Application Proxy URL")]
        public string AzureAppProxyUrl
            {
            get { return m_sAzureAppProxyUrl; }
            set { m_sAzureAppProxyUrl = value; }
        }

        [Category("Azure Active Directory - additional settings")]
        [Description("Root URL of Microsoft Graph, used to read Active Directory groups, members and photos. Empty: https://graph.microsoft.com")]
        [DisplayName("Microsoft Graph URL")]
        public string AadGraphUrl
            {
            // Empty means the public Microsoft Graph root; a stored value loses its trailing
            // slashes.
            get { return string.IsNullOrEmpty(m_sAadGraphUrl) ? "https://graph.microsoft.com" : m_sAadGraphUrl.TrimEnd('/'); }
            set { m_sAadGraphUrl = value; }
            }

        /// <summary>
        /// Finds a branding image URL in an AAD login page for the tenant from AadTenantId. It
        /// looks for that tenant's StoreBrandingInfo call and, after it, a '"&lt;image type&gt;":"'
        /// key. If that fails, it takes the first Illustration URL on the AAD CDN. The URL ends at
        /// the next quote or question mark. Returns null without a tenant, a page or a match.
        /// </summary>
        public string FindAadTenantBrandingUrl(string sLoginPageHtml, AadTenantBranding atbImageType = AadTenantBranding.Illustration)
            {
            try
                {
                string sTenantId = AadTenantId;
                if (!string.IsNullOrEmpty(sTenantId) && sLoginPageHtml != null)
                    {
                    int i = sLoginPageHtml.IndexOf("TenantBranding.StoreBrandingInfo('" + sTenantId);
                    int j = -1;
                    if (i > 0)
                        {
                        string sMatch = string.Format("\"{0}\":\"", atbImageType);
                        j = sLoginPageHtml.IndexOf(sMatch, i);
                        if (j > 0)
                            j += sMatch.Length;
                        }
                    i = sLoginPageHtml.IndexOf("\"Illustration\":\"https://secure.aadcdn.microsoft");
                    if (i > 0 && j <= 0)
                        j = i + "\"Illustration\":\"".Length;
                    if (j > 0)
                        {
                        // Requiring k > j keeps an empty URL from being returned.
                        int k = sLoginPageHtml.IndexOfAny(ENDURLCHARS, j);
                        if (k > j)
                            return sLoginPageHtml.Substring(j, k - j);
                        }
                    }
                }
            catch (Exception ex)
                {
                Trace.Write(ex);
                }
            return null;
            }
        private static readonly char[] ENDURLCHARS = new char[] { '"', '?' };
        #endregion
        #region Relying party settings

        [Category("Relying Party Configuration")]
        [Description("Base URL of the client website. This should be the public base URL of the website. For JOIN, use the full site URL, ending in '/aspx'.\r\n" +
                     "The JOIN Configuration Editor should automatically set this for a site having a single URL. When the site has multiple URLs, configure them one by one " +
                     "and copy the metadata file for each URL to the ADFS server. Each host name needs a separate ADFS Relying Party Trust configuration.")]
        [DisplayName("Base URL (realm)")]
        public string RpRealm
            {
            get
                {
                string sRpRealm = m_sRpRealm;
                if (WSFederationAuthenticationModule.SubRealm != null && sRpRealm != null && !RunningInContainer)
                    {
                    if (!sRpRealm.EndsWith(WSFederationAuthenticationModule.SubRealm))
                        {
                        if ( sRpRealm.EndsWith(APPURLSUFFIX) ) // < backwards compatibility
                            sRpRealm = sRpRealm.Substring(0, sRpRealm.Length - APPURLSUFFIX.Length);
                        sRpRealm += WSFederationAuthenticationModule.SubRealm;
                        }
                    }
                return sRpRealm;
                }
            set
                {
                // The value is reduced with AdfsCommon.GetBaseUrl. Only a non-empty change is
                // stored, and it runs UpdateConfig, which may download metadata.
                string sRpRealm = AdfsCommon.GetBaseUrl(value);
                if (!string.IsNullOrEmpty(sRpRealm) && m_sRpRealm != sRpRealm)
                    {
                    m_sRpRealm = sRpRealm;
                    UpdateConfig();
                    }
                }
            }

        [Browsable(false)]
        public Uri RpAudienceUri
            {
            get
                {
                // The audience that WIF accepts. For AAD it is the proxy URL joined with the
                // sub-realm, or the realm with a trailing slash; for other providers it is the
                // corrected realm authority.
                if (IsAAD)
                    {
                    if (!string.IsNullOrEmpty(AzureAppProxyUrl))
                        return new Uri(DornenoGlobal.AssembleUrl(AzureAppProxyUrl, WSFederationAuthenticationModule.SubRealm));
                    else
                        return new Uri(RpRealm + '/'); // Client ID must be the AAD special format: https://server.domain/ALIAS/
                    }
                return new Uri(AdfsCommon.CorrectHttpUrl(AdfsCommon.GetUrlAuthority(RpRealm)));
                }
            }

        [Category("Relying Party Configuration")]
        [Description("Generated metadata file. Click the […] button and copy the \"JoinRpMetadata-*.xml\" file to the ADFS server. Use this file to configure the Relying Party Trust for JOIN.")]
        [DisplayName("Metadata file")]
        [ReadOnly(true)]
        [Editor(typeof(MetadataFilenameEditor), typeof(UITypeEditor))]
        public string RpMetadataFileName
            {
            get
                {
                try
                    {
                    // The file is regenerated when missing or named for another realm host, and
                    // only when the process executable name ends in the configuration editor
                    // suffix; elsewhere the property returns null. Files go to the ADFS folder
                    // under the temp path, and only the file name is returned.
                    if (m_sRpMetadataFilePath == null || m_sRpMetadataFilePath.IndexOf(RpRealmHost, StringComparison.InvariantCultureIgnoreCase) < 0)
                        {
                        Assembly asm = Assembly.GetEntryAssembly();
                        if (asm != null)
                            {
                            string sLocation = asm.Location;
                            if (Path.GetFileName(sLocation).EndsWith(CONFIGEDITOREXESUFFIX, StringComparison.InvariantCultureIgnoreCase)) // Create metadata file only for the configuration editor
                                {
                                using (var md = new RpMetadata(this))
                                    {
                                    m_sRpMetadataFilePath = md.GenerateMetadataFile(Path.Combine(Path.GetTempPath(), ADFSSUBDIR));
                                    }
                                }
                            }
                        }
                    }
                catch (Exception ex)
                    {
                    Trace.Write(ex);
                    }
                return Path.GetFileName(m_sRpMetadataFilePath);
                }
            }
        private string m_sRpMetadataFilePath = null;

        [Category("Relying Party Configuration")]
        [Description("Click the […] button to test the ADFS configuration.")]
        [DisplayName("Test ADFS configuration")]
        [DefaultValue("Test is not executed")]
        [Editor(typeof(ConfigTestEditor), typeof(UITypeEditor))]
        public string RpTestConfig
            {
            get
                {
                if (!string.IsNullOrEmpty(m_sTestResult))
                    return m_sTestResult;
                return AdfsCommon.EnumToString(m_iTestResult);
                }
            set
                {
                // The free text is kept, and the enum is parsed from it: first case-insensitively,
                // then by matching the text's start against each value's display string. When
                // nothing matches, the failed TryParse leaves the enum at its zero value.
                m_sTestResult = value;
                if (!Enum.TryParse<AdfsConfigTestResult>(value, true, out m_iTestResult))
                    {
                    foreach (AdfsConfigTestResult r in Enum.GetValues(typeof(AdfsConfigTestResult)))
                        {
                        if (value.StartsWith(AdfsCommon.EnumToString(r), StringComparison.InvariantCultureIgnoreCase))
                            {
                            m_iTestResult = r;
                            break;
                            }
                        }
                    }
                }
            }

        internal AdfsConfigTestResult TestConfig()
            {
            try
                {
                // Incomplete settings and a missing test handler are reported without running
                // anything. InProgress is set before the handler runs, and only Succeeded marks
                // the instance valid. An exception gives Failed.
                if (!SettingsArePresent)
                    return AdfsConfigTestResult.InvalidConfiguration;

                if (OnTestConfig == null)
                    return AdfsConfigTestResult.NotConfigured;

                m_iTestResult = AdfsConfigTestResult.InProgress;
                AdfsConfigTestResult iResult = OnTestConfig(this);
                if (iResult == AdfsConfigTestResult.Succeeded)
                    m_bValid = true; // config has been tested
                return iResult;
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            return AdfsConfigTestResult.Failed;
            }
        #endregion

        #region Identity and Access Management

        public static void RegisterHttpModules()
            {
            // Registers the WIF session and WS-Federation modules once per process. A failure is
            // kept in the error message and leaves the flag false, so a later call tries again.
            if (!m_bHttpModulesRegistered)
                {
                try
                    {
                    DynamicModuleUtility.RegisterModule(typeof(SessionAuthenticationModule));
                    DynamicModuleUtility.RegisterModule(typeof(WSFederationAuthenticationModule));
                    m_bHttpModulesRegistered = true;
                    }
                catch (Exception ex)
                    {
                    m_sHttpModuleRegistrationErrorMessage = ex.Message;
                    }
                }
            }

        public void InitializeFederatedAuthentication()
            {
            // The first successful call creates the shared configuration and subscribes to
            // ServiceConfigurationCreated; removing the handler before adding it prevents a double
            // subscription. If no configuration was created, the flag stays false and the next
            // call retries. After success, calls only reapply settings to WIF's current
            // configuration.
            if (!m_bFederatedAuthenticationIsInitialized)
                {
                try
                    {
                    if (m_sc == null)
                        m_sc = CreateServiceConfiguration();

                    FederatedAuthentication.ServiceConfigurationCreated -= new EventHandler<ServiceConfigurationCreatedEventArgs>(FederatedAuthentication_ServiceConfigurationCreated);
                    FederatedAuthentication.ServiceConfigurationCreated += new EventHandler<ServiceConfigurationCreatedEventArgs>(FederatedAuthentication_ServiceConfigurationCreated);
                    m_bFederatedAuthenticationIsInitialized = m_sc != null;
                    }
                catch ( Exception ex )
                    {
                    m_sFederatedAuthenticationInitializationErrorMessage = ex.Message;
                    }
                }
            else
                SetServiceConfigurationProperties(FederatedAuthentication.ServiceConfiguration);
            }

        private ServiceConfiguration CreateServiceConfiguration()
            {
            try
                {
                // The result text starts with the time of the attempt and then says whether a
                // configuration was built, which happens only for a valid setup.
                m_sServiceConfigurationCreationResult = DateTime.Now.ToString("HH:mm:ss.ff") + " ";
                if (Valid)
                    {
                    var sc = new ServiceConfiguration();

                    SetServiceConfigurationProperties(sc);

                    m_sServiceConfigurationCreationResult += "Service configuration created for " + AdfsUrl;
                    return sc;
                    }
                m_sServiceConfigurationCreationResult += "Service configuration not created because ADFS configuration is not valid";
                }
            catch ( Exception ex )
                {
                m_sServiceConfigurationCreationResult += ex.Message;
                Trace.Write(ex);
                }
            return null;
            }

        private void SetServiceConfigurationProperties(ServiceConfiguration sc)
            {
            // Audience checking is always on and accepts RpAudienceUri, plus the app proxy URL
            // when set. The issuer and, for AAD, the SSO thumbprint join the issuer registry. With
            // the certificate validation mode set to None, acceptance rests on the registry's
            // thumbprints. Token handlers are replaced last.
            AudienceRestriction ar = new AudienceRestriction(AudienceUriMode.Always);
            ar.AllowedAudienceUris.Add(RpAudienceUri);
            if (!string.IsNullOrEmpty(AzureAppProxyUrl))
                ar.AllowedAudienceUris.Add(new Uri(AzureAppProxyUrl));
            sc.AudienceRestriction = ar;

            AddToIssuerNameRegistry(AdfsTrustedIssuerThumbprint, AdfsTrustedIssuerName);
            if (!string.IsNullOrEmpty(AadSsoThumbprint) && IsAAD)
                AddToIssuerNameRegistry(AadSsoThumbprint, "urn:federation:MicrosoftOnline");
            sc.IssuerNameRegistry = IssuerNameRegistry;

            sc.CertificateValidationMode = X509CertificateValidationMode.None;

            ReplaceSessionSecurityTokenHandler(sc);
            }

        public ServiceConfiguration ReinitializeServiceConfiguration()
            {
            try
                {
                if (Valid && FederatedAuthentication.ServiceConfiguration != null)
                    {
                    SetServiceConfigurationProperties(FederatedAuthentication.ServiceConfiguration);
                    return FederatedAuthentication.ServiceConfiguration;
                    }
                }
            catch (Exception ex)
                {
                Trace.Write(ex);
                }
            return null;
            }
        private static void FederatedAuthentication_ServiceConfigurationCreated(object sender, ServiceConfigurationCreatedEventArgs e)
            {
            InitializeServiceConfiguration(e.ServiceConfiguration);
            }

        /// <summary>
        /// Runs for each configuration WIF creates. It replaces the token handlers, then copies the
        /// audience restriction and issuer registry from the shared configuration when one exists.
        /// </summary>
        private static void InitializeServiceConfiguration(ServiceConfiguration sc)
            {
            try
                {
                ReplaceSessionSecurityTokenHandler(sc);
                if (m_sc != null)
                    {
                    sc.AudienceRestriction = m_sc.AudienceRestriction;
                    sc.IssuerNameRegistry = m_sc.IssuerNameRegistry;
                    sc.CertificateValidationMode = X509CertificateValidationMode.None;
                    }
                }
            catch (Exception ex)
                {
                Trace.Write(ex);
                }
            }

        internal static bool AddTrustedIssuer(string certificateThumbprint, string name)
            {
            // Adds to the shared configuration and to WIF's current one; both calls always run,
            // and true means at least one of them had a configuration-based registry.
            bool bResult = AddTrustedIssuer(m_sc, certificateThumbprint, name);

            if (AddTrustedIssuer(FederatedAuthentication.ServiceConfiguration, certificateThumbprint, name))
                bResult = true;

            return bResult;
            }

        private static bool AddTrustedIssuer(ServiceConfiguration sc, string certificateThumbprint, string name)
            {
            if (sc != null)
                {
                var registry = sc.IssuerNameRegistry as ConfigurationBasedIssuerNameRegistry;
                if (registry != null)
                    {
                    // Existing thumbprints are left alone; the return value only reports that a
                    // registry was present.
                    if (!registry.ConfiguredTrustedIssuers.ContainsKey(certificateThumbprint))
                        {
                        registry.AddTrustedIssuer(certificateThumbprint, name);
                        Trace.WriteLine(string.Format("Added trusted issuer: {0} [{1}] in service configuration {2}",
                            certificateThumbprint, name, sc.GetHashCode()));
                        }
                    return true;
                    }
                }
            return false;
            }

        /// <summary>
        /// From https://msdn.microsoft.com/en-us/library/jj157100.aspx
        /// the following certificates should be validated individually:
        /// 1. Signature certificate
        /// 2. Encryption certificate
        /// 3. Azure Federated SSO certificate
        /// 4. Client cert authentication issuing CA
        /// 
        /// So we need to update the list of SP certificates with each of these types.
        /// </summary>
        internal static void AddTrustedIssuer(Saml2SecurityToken samlSecurityToken)
            {
            // Takes the X509 certificate that signed a SAML 2 token and registers its thumbprint
            // under the assertion's issuer in the shared registry. Other issuer tokens, and calls
            // made before a shared configuration exists, are ignored.
            if (m_sc != null && samlSecurityToken != null && samlSecurityToken.IssuerToken is X509SecurityToken)
                {
                var registry = m_sc.IssuerNameRegistry as ConfigurationBasedIssuerNameRegistry;
                if (registry != null)
                    {
                    X509Certificate2 cert = ((X509SecurityToken)samlSecurityToken.IssuerToken).Certificate;
                    if (!registry.ConfiguredTrustedIssuers.ContainsKey(cert.Thumbprint))
                        {
                        registry.AddTrustedIssuer(cert.Thumbprint, samlSecurityToken.Assertion.Issuer.Value);
                        Trace.WriteLine(string.Format("Added trusted issuer: {0} [{1}]",
                            cert.Thumbprint, samlSecurityToken.Assertion.Issuer.Value));
                        }
                    }
                }
            }

        // Incorrectly calculated fingerprint can lead to an unlimited default token cookie length
        public static void ReplaceSessionSecurityTokenHandler(ServiceConfiguration sc, bool bForceReplaceSamlTokenHandlers = false)
            {
            try
                {
                if (sc != null)
                    {
                    // The static flags make each handler replacement happen once per process, so a
                    // later configuration does not get a handler whose flag is already true.
                    // Forcing resets only the two SAML flags. It then scans the handler list and
                    // swaps any remaining WIF session handler, matched by its assembly-qualified
                    // name prefix, for the custom one with its persistent token cache started.
                    if (bForceReplaceSamlTokenHandlers)
                        {
                        m_bSaml11SecurityTokenHandlerReplaced = false;
                        m_bSaml2SecurityTokenHandlerReplaced = false;
                        }

                    m_bSessionSecurityTokenHandlerReplaced = m_bSessionSecurityTokenHandlerReplaced ||
                        ReplaceSecurityTokenHandler(sc, new Handlers.SessionSecurityTokenHandler());
                    m_bSaml11SecurityTokenHandlerReplaced = m_bSaml11SecurityTokenHandlerReplaced ||
                        ReplaceSecurityTokenHandler(sc, new Handlers.Saml11SecurityTokenHandler());
                    m_bSaml2SecurityTokenHandlerReplaced = m_bSaml2SecurityTokenHandlerReplaced ||
                        ReplaceSecurityTokenHandler(sc, new Handlers.Saml2SecurityTokenHandler());
                    if (bForceReplaceSamlTokenHandlers)
                        {
                        // Use the "Invalid SAML security token" response troubleshooting tips at https://docs.microsoft.com/en-us/azure/active-directory/develop/troubleshoot-publish-app-proxy

                        int i = sc.SecurityTokenHandlers.Count;
                        for (int j = 0; j < i; j++)
                            {
                            var tokenHandler = sc.SecurityTokenHandlers[j];
                            // Microsoft.IdentityModel.Tokens.SecurityTokenHandler and Microsoft.IdentityModel.Tokens.SessionSecurityTokenHandler produce empty results
                            if (tokenHandler.GetType().AssemblyQualifiedName.StartsWith("Microsoft.IdentityModel.Tokens.SessionSecurityTokenHandler"))
                                {
                                sc.SecurityTokenHandlers[j] = new Handlers.SessionSecurityTokenHandler();
                                Trace.WriteLine("Replaced again: " + sc.SecurityTokenHandlers[j].GetType().AssemblyQualifiedName, "WARNING");
                                ((Handlers.SessionSecurityTokenHandler)sc.SecurityTokenHandlers[j]).InitializePersistentTokenCache();
                                }
                            }

                        foreach (var handler in sc.SecurityTokenHandlers)
                            Trace.WriteLine("Handler: " + handler.GetType().AssemblyQualifiedName);
                        }
                    }
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            }

        private static bool ReplaceSecurityTokenHandler(ServiceConfiguration sc, SecurityTokenHandler sth)
            {
            try
                {
                // AddOrReplace runs under the shared lock object through TimedLock. The session
                // handler's persistent cache is started afterwards, outside the lock. Any
                // exception returns false, so the flag stays false and a later call tries again.
                using (TimedLock.Lock(m_oLockSth))
                    {
                    sc.SecurityTokenHandlers.AddOrReplace(sth);
                    Trace.WriteLine("Replaced " + sth.GetType().Name);
                    }

                if (sth is Dorneno.ADFS.Handlers.SessionSecurityTokenHandler)
                    ((Dorneno.ADFS.Handlers.SessionSecurityTokenHandler)sth).InitializePersistentTokenCache();
                return true;
                }
            catch ( Exception ex )
                {
                Trace.Write(ex);
                }
            return false;
            }

        public void Dispose()
            {
            }
        #endregion


        #region Properties to be ignored when loading/saving registry settings
        [Category("Non-Microsoft IDP server - additional settings")]
        [Description("If the IDP requires a separate sign-on service URL for JOIN Admin, configure it here. Leave empty if the sign-on service URL for JOIN Admin is the same as for JOIN Portal.")]
        [DisplayName("Admin sign-on service URL")]
        [Browsable(false)]
        public string AdminSignOnServiceUrl
            {
            get
                {
                return m_sAdminSignOnServiceUrl;
                }
            set
                {
                m_sAdminSignOnServiceUrl = value;
                }
            }

        [Category("Non-Microsoft IDP server - additional settings")]
        [Description("Set Custom sign-off URL to use instead of the sign-off URL determined from the IDP service metadata. Leave empty if the URL from the metadata can be used for sign-off.")]
        [DisplayName("Custom sign-off URL")]
        [Browsable(false)]
        public string CustomSignOffUrl
            {
            get
                {
                // Returns null for providers that are not third-party, whatever is stored, so
                // CopyGlobalConfig passes null along in that case.
                return AdfsCommon.IsThirdPartyWsFedProvider(m_sAdfsUrl) ? m_sCustomSignOffUrl : null;
                }
            set
                {
                m_sCustomSignOffUrl = value;
                }
            }

        /// <summary>
        /// Make a property visible or hidden in ConfigEditor. Used when the URL changes to something without discovery.
        /// </summary>
        /// <param name="sPropertyName">Name of the browsable property</param>
        /// <param name="bMakeBrowsable">Indicates visibility of property</param>
        private void SetBrowsableProperty(string sPropertyName, bool bMakeBrowsable)
            {
            try
                {
                // Changes the Browsable flag by writing the attribute's private 'browsable' field
                // through reflection. The attribute comes from TypeDescriptor metadata for the
                // type rather than for this instance, so the change applies to how the type is
                // shown. Any failure is ignored.
                var pd = TypeDescriptor.GetProperties(this.GetType())[sPropertyName];

                if (pd != null)
                    {
                    var attr = pd.Attributes.OfType<BrowsableAttribute>().SingleOrDefault();
                    if (attr != null)
                        {
                        FieldInfo browsableField = attr.GetType().GetField("browsable", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (browsableField != null)
                            browsableField.SetValue(attr, bMakeBrowsable);
                        }
                    }
                }
            catch
                {
                }
            }
        #endregion
        #region Checking

        /// <summary>
        /// Editor behind the metadata file setting. Its '…' button reads RpMetadataFileName, which
        /// may generate the file, then opens Explorer with the file selected, or returns a failure
        /// text as the new value.
        /// </summary>
        private class MetadataFilenameEditor : UITypeEditor
            {
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
                {
                try
                    {
                    string folder = Path.Combine(Path.GetTempPath(), ADFSSUBDIR);
                    string metaDataFile = Path.Combine(folder, ((AdfsConfig)context.Instance).RpMetadataFileName);
                    if (File.Exists(metaDataFile))
                        System.Diagnostics.Process.Start("explorer.exe", string.Format("/select,\"{0}\"", metaDataFile));
                    else
                        value = "Could not create " + Path.GetFileName(metaDataFile);
                    }
                catch (Exception ex)
                    {
                    Trace.Write(ex);
                    }
                return value;
                }

            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
                {
                return UITypeEditorEditStyle.Modal;
                }
            }

        private class ConfigTestEditor : UITypeEditor
            {
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
                {
                // Runs the configuration test and, for InvalidConfiguration, appends the display
                // names of empty settings.
                AdfsConfigTestResult iTestResult = ((AdfsConfig)context.Instance).TestConfig();
                string sResult = AdfsCommon.EnumToString(iTestResult);
                if (iTestResult == AdfsConfigTestResult.InvalidConfiguration)
                    sResult += ": empty " + ConfigurationError(context.Instance);
                return sResult;
                }
            private string ConfigurationError(object config)
                {
                // Lists the display names of public properties whose value is null. Names that
                // ValueMayBeEmpty allows are skipped, as are properties without a display name or
                // hidden from the editor, and empty strings are not reported. Every other public
                // getter runs before the display-name check, so getters with side effects, such as
                // the illustration probe or metadata file generation, run here too.
                if (config != null)
                    {
                    var sList = new List<string>();
                    Type type = config.GetType();
                    PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
                    foreach (PropertyInfo property in properties)
                        {
                        if (!ValueMayBeEmpty(property.Name))
                            {
                            object vValue = property.GetValue(config, null);
                            if (vValue == null)
                                {
                                try
                                    {
                                    PropertyDescriptor pd = TypeDescriptor.GetProperties(type)[property.Name];
                                    DisplayNameAttribute attDisplayName = (DisplayNameAttribute)pd.Attributes[typeof(DisplayNameAttribute)];
                                    if (attDisplayName != null && !string.IsNullOrEmpty(attDisplayName.DisplayName))
                                        {
                                        BrowsableAttribute attBrowsable = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                                        if (attBrowsable == null || attBrowsable.Browsable)
                                            sList.Add(attDisplayName.DisplayName);
                                        }
                                    }
                                catch
                                    {
                                    }
                                }
                            }
                        }
                    return string.Join(", ", sList);
                    }
                return string.Empty;
                }
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
                {
                return UITypeEditorEditStyle.Modal;
                }
            }
        #endregion

        #region Constants
        /// <summary>
        /// 1440 minutes is the 24-hour default.
        /// </summary>
        private const int DEFAULTFRESHNESSMINUTES = 1440;
        private const string JOINONLINESITESROOT = "hostedsites.example";
        /// <summary>
        /// Legacy realm suffix that the RpRealm getter strips.
        /// </summary>
        private const string APPURLSUFFIX = "/aspx";
        /// <summary>
        /// Sub-realm value for which AdfsSignInRedirectUri may use the admin sign-on URL.
        /// </summary>
        private const string ADMINFOLDER = "/admin";

        /// <summary>
        /// Names, as strings, of the fields loaded and saved through AdfsCommon. Renaming a listed
        /// field, or adding a persisted one, needs a matching change here.
        /// </summary>
        private static readonly string[] m_sRegProperties = new string[] 
            {
            "m_sAdfsUrl",
            "m_sIssuerName", 
            "m_sIssuerThumbprint",
            "m_sRpRealm",
            "m_sSignonServiceUrl",
            "m_sLogoutServiceUrl",

            "m_bAllowLoginFallback",
            "m_sAdminUserGroups",
            "m_sJoinUserGroups",
            "m_iFreshnessMinutes",

            "m_bIsAAD",
            "m_sAadClientId",
            "m_sAadKey",
            "m_sAadKeyExpiryDate",
            "m_sAadKeyTimestamp",
            "m_sAadHomeRealm",
            "m_sAzureAppProxyUrl",
            "m_sAadGraphUrl",
            "m_sAadSsoThumbprint",
            "m_sAadLoginCertThumbprint",

            "m_sAdminSignOnServiceUrl",
            "m_sCustomSignOffUrl",
            "m_bAadIdUriWithoutSlash",
            "m_sAadSecretId"
            };

        /// <summary>
        /// Subset passed separately to CopyFieldsToRegistry as global settings.
        /// </summary>
        private static readonly string[] m_sGlobalProperties = new string[] 
            {
            "m_bAllowLoginFallback",
            "m_sAdminUserGroups",
            "m_sJoinUserGroups"
            };
        /// <summary>
        /// Signing certificates of the WS-Federation RoleDescriptor; the 'm' and 'ds' prefixes are
        /// registered by LoadAdfsMetadata.
        /// </summary>
        private const string XPATHSIGNKEYINFOCERT = @"/m:EntityDescriptor/m:RoleDescriptor/m:KeyDescriptor[@use='signing']/ds:KeyInfo/ds:X509Data/ds:X509Certificate";
        /// <summary>
        /// Signing certificates of the SAML IDPSSODescriptor, used for the AAD SSO thumbprint.
        /// </summary>
        private const string XPATHSSOSIGNINGCERT = @"/m:EntityDescriptor/m:IDPSSODescriptor/m:KeyDescriptor[@use='signing']/ds:KeyInfo/ds:X509Data/ds:X509Certificate";
        private const string XPATHENTITYID = @"/m:EntityDescriptor/@entityID";
        /// <summary>
        /// {0} is the service element name filled in by GetRedirectLocation.
        /// </summary>
        private const string XPATHREDIRECTLOCATION = @"/m:EntityDescriptor/m:IDPSSODescriptor/m:{0}[@Binding='urn:oasis:names:tc:SAML:2.0:bindings:HTTP-Redirect']/@Location";

        private const string M = "m";
        /// <summary>
        /// The WS-Federation 'fed' namespace is not registered, which is why FindEndpointAddress
        /// compares element names instead of using XPath.
        /// </summary>
        private const string MNS = "urn:oasis:names:tc:SAML:2.0:metadata";
        private const string DS = "ds";
        private const string DSNS = "http://www.w3.org/2000/09/xmldsig#";
        /// <summary>
        /// Base settings key under HKLM; SettingsRegistryKey appends the customer or realm host.
        /// </summary>
        internal const string REGKEY = "SOFTWARE\\Dorneno\\ADFS";

        /// <summary>
        /// The name of a Dorneno service controlling communications with JOIN Online
        /// </summary>
        private const string RK_DECOSONLINESERVICE = @"SYSTEM\CurrentControlSet\Services\Dorneno Online Service";

        /// <summary>
        /// Standard federation metadata path appended to provider root URLs.
        /// </summary>
        private const string FEDERATIONMETADATAURLSUFFIX = @"FederationMetadata/2007-06/FederationMetadata.xml";

        /// <summary>
        /// Exact subject name required by IsAllowedSigningCertificate, and the issuer name given to
        /// SSO certificates from the IdP descriptor.
        /// </summary>
        private const string MICROSOFT_AZURE_SSO_CERT_NAME = @"Microsoft Azure Federated SSO Certificate";

        /// <summary>
        /// Static, so thumbprints learnt by any instance are accepted by
        /// IsAllowedSigningCertificate on all instances. The concurrent type lets simultaneous
        /// requests add to it.
        /// </summary>
        private static ConcurrentDictionary<string, string> m_dicTrustedIssuers = new ConcurrentDictionary<string, string>();
        #endregion

        /// <summary>
        /// Setting name for the saved realm host, which is stored and read under HOST rather than
        /// under a realm host.
        /// </summary>
        private const string ADFSRPREALM = "ADFSRPREALM";
        private const string HOST = "HOST";

        #region Configuration editor
        private const string ADFSSERVER = "ADFS Server";
        private const string APPLICATIONPREFS = "Application Preferences";
        private const string RELYINGPARTYCONFIG = "Relying Party Configuration";
        private const string AADSETTINGS = "Azure Active Directory - additional settings";
        private const string NONMSIDPSETTINGS = "Non-Microsoft IDP server - additional settings";
        #endregion

        /// <summary>
        /// Ending of the executable name that lets RpMetadataFileName generate metadata files.
        /// </summary>
        private const string CONFIGEDITOREXESUFFIX = "ConfigEditor.exe";
        internal const string ADFSSUBDIR = "ADFS";
        internal const string METADATAFILENAME = "JoinRpMetadata-{0}.xml";

        /// <summary>
        /// Process-wide flags telling ReplaceSessionSecurityTokenHandler which handlers it has
        /// already installed; m_oLockSth serializes the AddOrReplace calls.
        /// </summary>
        private static bool m_bSessionSecurityTokenHandlerReplaced = false;
        private static bool m_bSaml11SecurityTokenHandlerReplaced = false;
        private static bool m_bSaml2SecurityTokenHandlerReplaced = false;
        private static object m_oLockSth = new object();
        }
    }
