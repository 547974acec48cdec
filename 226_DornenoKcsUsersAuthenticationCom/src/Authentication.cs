/*
 * Connects two web sign-in options, OpenID Connect and SAML2, to their client libraries at
 * application start, and turns each successful login into an encrypted, HttpOnly user cookie
 * scoped to the application path. Each PreApplicationStart checks the site URL and whether its
 * mode is enabled, then subscribes configuration callbacks so the library can pull its settings
 * from this code's properties. Those properties read one configuration key on every access and
 * keep no copy. The SAML2 side can also download the identity provider's metadata to find its
 * entityID when none is configured, and offers DeleteCookies to expire its cookies.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Web;
using System.Web.Configuration;
using System.Xml;
using Dorneno.ADFS;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using ConfigurationSettings = Dorneno.Kcs.Configuration.ConfigurationSettings;

namespace Dorneno.Kcs.Users.Authentication.Common
{
    /// <summary>
    /// Provides methods and properties to perform OpenIdConnect authentication.
    /// </summary>
    public class Oidc
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// ApplicationStart 事件中调用，初始化 OpenIdConnect 配置
        /// </summary>
        /// <param name="sWebAppUrl">当前站点地址</param>
        /// <param name="webPath">saml2配置路径</param>
        public static bool PreApplicationStart(string sWebAppUrl, string webPath, string CookieHandlerPath = null)
        {
            // All three conditions must hold. EnableOidc comes last, so its configuration reads
            // happen only for a well-formed absolute URI; otherwise nothing is subscribed and
            // false is returned.
            if ((sWebAppUrl != null) &&
                Uri.IsWellFormedUriString(sWebAppUrl, UriKind.Absolute) &&
                EnableOidc)
            {
                _logger.Debug("sWebAppUrl ::" + sWebAppUrl);
                // Stored before the library starts so OnLoadOidcConfigSetting can answer
                // OIDC-COOKIEHANDLERPATH; it stays null when the argument is omitted.
                _cookieHandlerPath = CookieHandlerPath;
                // The configuration handlers are subscribed before OidcConfig.PreApplicationStart,
                // so any setting the library loads during that call is answered here. Each call to
                // this method subscribes every handler again, so calling it twice makes each event
                // run the handlers twice.
                Dorneno.OidcClient.OidcConfig.OnLoadConfigSetting += new Dorneno.OidcClient.ConfigEvent(OnLoadOidcConfigSetting);
                Dorneno.OidcClient.OidcConfig.OnSaveConfigSetting += new Dorneno.OidcClient.ConfigEvent(OnSaveConfigSetting);
                Dorneno.OidcClient.OidcConfig.PreApplicationStart(sWebAppUrl);
                Dorneno.OidcClient.OidcAuthenticationModule.OnLoggedIn += new Dorneno.OidcClient.OidcAuthenticationModule.LoggedIn(OnOidcLoggedIn);
                Dorneno.OidcClient.OidcAuthenticationModule.OnLoggedOut += new Dorneno.OidcClient.OidcAuthenticationModule.LoggedOut(OnOidcLoggedOut);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取是否启用OpenId认证
        /// </summary>
        public static bool EnableOidc
        {
            get
            {
                bool enableOidc = false;
                // Called before the mode is read, as every getter here does before touching
                // configuration.
                Dorneno.Kcs.Core.Global.StringFunctions.WaitForEnvironmentVariables();
                // Any mode other than Oidc gives false without reading settings; in Oidc mode all
                // three settings must be non-empty, so an empty client secret alone turns OIDC
                // off.
                if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Oidc)
                {
                    enableOidc = !string.IsNullOrEmpty(OidcMetadataUrl) && !string.IsNullOrEmpty(OidcAppClientId) && !string.IsNullOrEmpty(OidcAppClientSecret);
                }
                _logger.Debug("Enable OIDC: " + enableOidc);
                return enableOidc;
            }
        }

        /// <summary>
        /// 获取OidcMetadataUrl
        /// </summary>
        public static string OidcMetadataUrl
        {
            get
            {
                Dorneno.Kcs.Core.Global.StringFunctions.WaitForEnvironmentVariables();
                // Read from configuration on every access; this class holds no copy of the value.
                string oidcMetadataUrl = ConfigurationSettings.GetSettingValueByKey("OIDC-METADATAURL");
                _logger.Debug("OIDC Metadata Url: " + oidcMetadataUrl);
                return oidcMetadataUrl;
            }
        }

        /// <summary>
        /// 获取OidcAuthRedirectPage
        /// </summary>
        public static string OidcAuthRedirectPage
        {
            get
            {
                Dorneno.Kcs.Core.Global.StringFunctions.WaitForEnvironmentVariables();
                string OidcAuthRedirectPage = ConfigurationSettings.GetSettingValueByKey("OIDC-AUTHREDIRECTPAGE");
                _logger.Debug("OIDC AUTHREDIRECTPAGE: " + OidcAuthRedirectPage);
                return OidcAuthRedirectPage;
            }
        }

        /// <summary>
        /// 获取客户端clientId
        /// </summary>
        public static string OidcAppClientId
        {
            get
            {
                Dorneno.Kcs.Core.Global.StringFunctions.WaitForEnvironmentVariables();
                string clientId = ConfigurationSettings.GetSettingValueByKey("OIDC-CLIENTID");
                _logger.Debug("OIDC App Client ID: " + clientId);
                return clientId;
            }
        }

        /// <summary>
        /// 获取客户端clientSecret
        /// </summary>
        public static string OidcAppClientSecret
        {
            get
            {
                Dorneno.Kcs.Core.Global.StringFunctions.WaitForEnvironmentVariables();
                string clientSecret = ConfigurationSettings.GetSettingValueByKey("OIDC-CLIENTSECRET");
                // Only whether the secret is present is logged, never its value.
                _logger.Debug("OIDC App Client Secret: " + (string.IsNullOrEmpty(clientSecret) ? "<empty>" : "<set>"));
                return clientSecret;
            }
        }

        /// <summary>
        /// Set only by PreApplicationStart; it is returned as it stands when the library asks for
        /// OIDC-COOKIEHANDLERPATH.
        /// </summary>
        private static string _cookieHandlerPath;

        /// <summary>
        /// 将站点的Windows认证方式设置为None
        /// </summary>
        private static void SetAuthenticationModeToNone(string webApplication)
        {
            _logger.Debug("Entered SetAuthenticationModeToNone to None");
            _logger.Debug("WebApplication : " + webApplication);
            // Opens the configuration of the given virtual path; the file is saved only when the
            // mode was Windows, and any other mode is left as it was.
            System.Configuration.Configuration rootWebConfig1 = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration(webApplication);
            System.Web.Configuration.AuthenticationSection authSection = (System.Web.Configuration.AuthenticationSection)rootWebConfig1.GetSection("system.web/authentication");

            if (authSection.Mode == AuthenticationMode.Windows)
            {
                authSection.Mode = AuthenticationMode.None;
                // ConfigurationSaveMode.Modified with forceSaveAll false writes only the changed
                // properties back.
                rootWebConfig1.Save(ConfigurationSaveMode.Modified, false);
            }
            _logger.Debug("AuthenticationMode is set To none successfully");
        }

        /// <summary>
        /// 在用户登录成功以后，将其登录凭证保存在cookie中
        /// </summary>
        /// <param name="redirectUrl"></param>
        /// <returns></returns>
        internal static string OnOidcLoggedIn(string redirectUrl)
        {
            _logger.DebugFormat("OidcAuthenticationModule_OnLoggedIn Received redirectUrl: '{0}'", redirectUrl);
            // For an anonymous or missing user no cookie is written and redirectUrl comes back
            // unchanged.
            if ((HttpContext.Current.User != null) && HttpContext.Current.User.Identity.IsAuthenticated)
            {
                string userMail = string.Empty;
                if (string.IsNullOrEmpty(userMail))
                {
                    // The identity name is what ends up in the cookie.
                    userMail = HttpContext.Current.User.Identity.Name;
                }
                if (!string.IsNullOrEmpty(userMail))
                {
                   
                        string userName = userMail;
                        // AllKeys is searched because reading Response.Cookies["jwt"] directly
                        // would add an empty jwt cookie to the response when none exists. When a
                        // jwt cookie was already set in this response, its value follows a "|",
                        // giving "name|token".
                        if (Array.Exists(HttpContext.Current.Response.Cookies.AllKeys, k => string.Equals(k, "jwt", StringComparison.OrdinalIgnoreCase)))
                        {
                            userName = userName + "|" + HttpContext.Current.Response.Cookies["jwt"].Value;
                        }
                        // Set replaces any OidcUser cookie already in the response; the value is
                        // passed through the Encrypt extension and HttpOnly keeps it out of client
                        // script.
                        HttpCookie samlUserCookie = new HttpCookie("OidcUser");
                        samlUserCookie.Path = HttpContext.Current.Request.ApplicationPath;
                        samlUserCookie.Value = userName.Encrypt();
                        samlUserCookie.HttpOnly = true;
                       
                        HttpContext.Current.Response.Cookies.Set(samlUserCookie);
                 

                }
                else
                {
                    _logger.Debug("Oidc user email address is empty");
                }
            }
            // The OIDC login path never alters the redirect target.
            return redirectUrl;
        }

        /// <summary>
        /// 在用户登出时打印日志
        /// </summary>
        /// <returns></returns>
        internal static void OnOidcLoggedOut()
        {
            if ((HttpContext.Current.User != null) && HttpContext.Current.User.Identity.IsAuthenticated)
            {
                _logger.DebugFormat("Logging out Oidc user '{0}'", HttpContext.Current.User.Identity.Name);
            }

        }

        /// <summary>
        /// 从配置中加载配置信息
        /// </summary> 
        internal static void OnLoadOidcConfigSetting(object sender, Dorneno.ADFS.AdfsConfigEventArgs e)
        {
            // Names match case-insensitively; the first match fills e.Value and returns, and an
            // unknown name leaves e.Value untouched.
            if (String.Compare(e.Name, "OIDC-CLIENTID", StringComparison.OrdinalIgnoreCase) == 0)
            {
                e.Value = OidcAppClientId;
                return;
            }

            if (String.Compare(e.Name, "OIDC-CLIENTSECRET", StringComparison.OrdinalIgnoreCase) == 0)
            {
                e.Value = OidcAppClientSecret;
                return;
            }

            if (String.Compare(e.Name, "OIDC-METADATAURL", StringComparison.OrdinalIgnoreCase) == 0)
            {
                e.Value = OidcMetadataUrl;
                return;
            }
            if (String.Compare(e.Name, "OIDC-AUTHREDIRECTPAGE", StringComparison.OrdinalIgnoreCase) == 0)
            {
                e.Value = OidcAuthRedirectPage;
                return;
            }

            if (String.Compare(e.Name, "OIDC-COOKIEHANDLERPATH", StringComparison.OrdinalIgnoreCase) == 0)
            {
                e.Value = _cookieHandlerPath;
                return;
            }
        }

        /// <summary>
        /// 保存配置信息（不执行任何操作）
        /// </summary>
        internal static void OnSaveConfigSetting(object sender, Dorneno.ADFS.AdfsConfigEventArgs e)
        {
        }
    }

    /// <summary>
    /// Provides methods and properties to perform SAML2 authentication.
    /// </summary>
    public class Saml2
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// ApplicationStart 事件中调用，初始化 SAML 配置
        /// </summary>
        /// <param name="sWebAppUrl">当前站点地址</param>
        public static bool PreApplicationStart(string sWebAppUrl)
        {
            // Same entry checks as the OIDC start: a null or relative URL, or UseSaml false,
            // returns false before anything is subscribed.
            if ((sWebAppUrl != null) &&
                Uri.IsWellFormedUriString(sWebAppUrl, UriKind.Absolute) &&
                UseSaml)
            {
                Dorneno.Saml2.Config.OnLoadSetting += OnLoadSaml2Setting;
                Dorneno.Saml2.Config.OnSaveSetting += OnSaveSaml2Setting;
                Dorneno.Saml2.HttpModule.PreApplicationStart(sWebAppUrl);
                // Enabled is read after the library has started; when it is false the settings
                // handlers stay subscribed, but the login and logout handlers are not added and
                // false is returned.
                if (Dorneno.Saml2.Config.Enabled)
                {
                    Dorneno.Saml2.HttpModule.OnLoggedIn += OnAdfsLoggedIn;
                    Dorneno.Saml2.HttpModule.OnLoggedOut += OnAdfsLoggedOut;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 清除保存在cookie中的验证信息
        /// </summary>
        /// <returns></returns>
        public static void DeleteCookies()
        {
            // Each name is expired separately; because the response cookie indexer adds a cookie
            // when missing, an expiring cookie is sent for all three names even if the response
            // had none.
            DeleteCookie("SamlUser");
            DeleteCookie("SAuth");
            DeleteCookie("SAuth1");
        }
        /// <summary>
        /// 在用户登录成功以后，将其登录凭证保存在cookie中
        /// </summary>
        /// <param name="redirectUrl"></param>
        /// <returns></returns>
        internal static string OnAdfsLoggedIn(string redirectUrl)
        {
            if ((HttpContext.Current.User != null) && HttpContext.Current.User.Identity.IsAuthenticated)
            {
                string userName = string.Empty;
                if (string.IsNullOrEmpty(userName))
                {
                    userName = HttpContext.Current.User.Identity.Name;
                }
                // Only the encrypted form of the name is written to the log.
                _logger.DebugFormat("userName: {0}", userName.Encrypt());

                if (!string.IsNullOrEmpty(userName))
                {
                    {
                        // Same cookie shape as OidcUser: application path, encrypted value,
                        // HttpOnly, replacing any earlier cookie of that name.
                        HttpCookie samlUserCookie = new HttpCookie("SamlUser");
                        samlUserCookie.Path = HttpContext.Current.Request.ApplicationPath;
                        samlUserCookie.Value = userName.Encrypt();
                        samlUserCookie.HttpOnly = true;
                        HttpContext.Current.Response.Cookies.Set(samlUserCookie);
                        _logger.Debug("SamlUser cookie created");

                        // support deeplinks by word,excel,ppt with saml2
                        if (HttpContext.Current.Request.Cookies["DeeplinkUrl"] != null)
                        {
                            // The DeeplinkUrl cookie value is appended unencoded after "#", so
                            // "/Home.aspx" with "doc=5" becomes "/Home.aspx#doc=5"; the cookie
                            // itself is left in place.
                            redirectUrl = redirectUrl + "#" + HttpContext.Current.Request.Cookies["DeeplinkUrl"].Value;
                        }
                    }
                }
                else
                {
                    _logger.Debug("Saml2 user is empty");
                }
            }
            return redirectUrl;
        }

        /// <summary>
        /// 在用户登出时打印日志
        /// </summary>
        /// <returns></returns>
        internal static void OnAdfsLoggedOut()
        {
            if ((HttpContext.Current.User != null) && HttpContext.Current.User.Identity.IsAuthenticated)
            {
                _logger.DebugFormat("Logging out Adfs user '{0}'", HttpContext.Current.User.Identity.Name);
            }
        }

        public static void OnSaveSaml2Setting(Dorneno.Saml2.Event.ConfigArgs e)
        {
            // Only the entity ID at index 0 is handled; every other setting the library saves is
            // ignored.
            if (e.Type == Dorneno.Saml2.Event.ConfigType.TrustedIdpEntityID)
            {
                if (e.Index == 0)
                {
                    SamlIdpEntityId = (string)e.Value;
                }
            }
        }

        public static void OnLoadSaml2Setting(Dorneno.Saml2.Event.ConfigArgs e)
        {
            // Answers one trusted identity provider: its metadata URL and entity ID are given only
            // for index 0, TrustedIdp gets the constant 1, and unlisted types leave e.Value as the
            // library set it.
            switch (e.Type)
            {
                case Dorneno.Saml2.Event.ConfigType.Enabled:
                    {
                        e.Value = UseSaml;
                        break;
                    }
                case Dorneno.Saml2.Event.ConfigType.TrustedIdp:
                    {
                        e.Value = 1;
                        break;
                    }
                case Dorneno.Saml2.Event.ConfigType.TrustedIdpMetadataUrl:
                    {
                        if (e.Index == 0)
                        {
                            e.Value = SamlIdpMetadataUrl;
                        }
                        break;
                    }
                case Dorneno.Saml2.Event.ConfigType.TrustedIdpEntityID:
                    {
                        if (e.Index == 0)
                        {
                            e.Value = SamlIdpEntityId;
                        }
                        break;
                    }
                case Dorneno.Saml2.Event.ConfigType.SloEndpointPath:
                    {
                        // A fixed app-relative path is used as the single-logout endpoint.
                        e.Value = "~/LoggedOut.aspx";
                        break;
                    }
            }
        }


        public static string SamlIdpEntityId
        {
            set { }
            // The configured SAML2-IDPENTITYID wins; when it is empty, the entityID is looked up
            // from the metadata URL. This getter keeps no copy of the looked-up value, so every
            // access with an empty setting repeats the download, which can take up to the 5 second
            // timeout.
            get
            {
                Dorneno.Kcs.Core.Global.StringFunctions.WaitForEnvironmentVariables();
                string idpEntityId = ConfigurationSettings.GetSettingValueByKey("SAML2-IDPENTITYID");
                if (string.IsNullOrEmpty(idpEntityId))
                {
                    idpEntityId = LookupSamlIdpEntityId(SamlIdpMetadataUrl);
                    if (!string.IsNullOrEmpty(idpEntityId))
                    {
                        SamlIdpEntityId = idpEntityId;
                    }
                }
                return idpEntityId;
            }
        }

        public static bool UseSaml
        {
            get
            {
                bool useSaml = false;
                Dorneno.Kcs.Core.Global.StringFunctions.WaitForEnvironmentVariables();
                if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.Saml2)
                {
                    // Only the metadata URL is required, since the entity ID can be derived from
                    // the metadata.
                    useSaml = !string.IsNullOrEmpty(SamlIdpMetadataUrl);
                }
                _logger.Debug("Enable Saml2: " + useSaml);
                return useSaml;
            }

        }

        public static string SamlIdpMetadataUrl
        {
            get
            {
                Dorneno.Kcs.Core.Global.StringFunctions.WaitForEnvironmentVariables();
                string sIdpMetadataUrl = ConfigurationSettings.GetSettingValueByKey("SAML2-IDPMETADATAURL");
                _logger.Debug("Saml Metadata Url: " + sIdpMetadataUrl);
                return sIdpMetadataUrl;
            }
        }


        /// <summary>
        /// Returns null for a null or malformed URL, a failed download, text that is not
        /// XML-shaped, or any parsing exception, which is logged.
        /// </summary>
        private static string LookupSamlIdpEntityId(string sMetadataUrl)
        {
            try
            {
                if ((sMetadataUrl != null) && Uri.IsWellFormedUriString(sMetadataUrl, UriKind.Absolute))
                {
                    string sEntityId = null;
                    string metaData = GetWebText(sMetadataUrl);
                    if (metaData != null)
                    {
                        metaData = metaData.Trim();
                        // The text must begin with "<" and end with ">" before it is parsed, so an
                        // HTML error page or an empty body returns null instead of raising an
                        // exception. Surrounding whitespace is trimmed before this check.
                        if (metaData.StartsWith("<") && metaData.EndsWith(">")) // check if it is xml
                        {
                            XmlDocument doc = new XmlDocument();
                            // With no resolver, LoadXml does not fetch external DTDs or entities
                            // named in the downloaded document.
                            doc.XmlResolver = null;
                            doc.LoadXml(metaData);
                            // The attribute is read from the root element only; GetAttribute
                            // returns an empty string when it is absent, which the caller treats
                            // the same as not found.
                            sEntityId = doc.DocumentElement.GetAttribute("entityID");
                        }
                    }
                    return sEntityId;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// 读取url地址的内容
        /// </summary>
        private static string GetWebText(string sURL)
        {
            try
            {
                // The 5000 ms timeout bounds GetResponse; an error status raises WebException,
                // which is logged here and turns into a null result.
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(sURL);
                httpReq.Timeout = 5000; // ms
                using (WebResponse response = httpReq.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            // The body is decoded by StreamReader's default UTF-8 with
                            // byte-order-mark detection, whatever charset the response declares.
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// 清除Cookie
        /// </summary>
        /// <param name="sName"></param>
        private static void DeleteCookie(string sName)
        {
            try
            {
                // The indexer adds the cookie when it is missing, so the cookie is written back
                // with an empty value and yesterday's expiry, which tells the browser to drop it.
                HttpCookie cookie = HttpContext.Current.Response.Cookies[sName];
                cookie.Value = string.Empty;
                cookie.Expires = DateTime.Now.AddDays(-1);
                // Secure is added only on HTTPS requests, matching how the cookie could have been
                // sent.
                if (HttpContext.Current.Request.IsSecureConnection)
                {
                    cookie.Secure = true;
                }
                cookie.HttpOnly = true;
            }
            catch (Exception ex)
            {
                // Failures such as a missing HttpContext are written to Trace rather than the
                // logger and do not stop the other deletions.
                Trace.WriteLine(ex);
            }
        }
    }
}
