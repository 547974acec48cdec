namespace Dorneno.OidcClient
{
    using System;
    using System.Diagnostics;
    using System.Net;
    using Dorneno.ADFS;
    using Microsoft.Web.Infrastructure.DynamicModuleHelper;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// The OpenID Connect settings: client id and secret, the provider's metadata URL, the page the provider
    /// answers to and the cookie path, loaded through <see cref="OnLoadConfigSetting"/>; the provider's
    /// endpoints are read from its metadata document.
    /// </summary>
    public class OidcConfig
    {
        private static OidcConfig m_instance;

        public static event ConfigEvent OnLoadConfigSetting;
        public static event ConfigEvent OnSaveConfigSetting;

        public static OidcConfig Instance
        {
            get
            {
                if (m_instance == null)
                    m_instance = new OidcConfig(AdfsCommon.ApplicationRootUrl);
                return m_instance;
            }
        }

        /// <summary>Loads the settings for the web application and registers the OIDC module.</summary>
        public static void PreApplicationStart(string sWebAppUrl)
        {
            m_instance = new OidcConfig(sWebAppUrl);
            DynamicModuleUtility.RegisterModule(typeof(OidcAuthenticationModule));
        }

        private OidcConfig(string sWebAppUrl)
        {
            WebAppUrl = sWebAppUrl;
            ClientId = Load("OIDC-CLIENTID");
            ClientSecret = Load("OIDC-CLIENTSECRET");
            MetadataUrl = Load("OIDC-METADATAURL");
            RedirectPage = Load("OIDC-AUTHREDIRECTPAGE") ?? "OidcAuth.ashx";
            CookieHandlerPath = Load("OIDC-COOKIEHANDLERPATH");
            LoadMetadata();
        }

        private static string Load(string sName)
        {
            if (OnLoadConfigSetting == null)
                return null;
            AdfsConfigEventArgs args = new AdfsConfigEventArgs { Name = sName, ValueType = typeof(string) };
            OnLoadConfigSetting(null, args);
            string sValue = args.Value as string;
            return string.IsNullOrEmpty(sValue) ? null : sValue;
        }

        private void LoadMetadata()
        {
            if (MetadataUrl == null)
                return;
            try
            {
                using (WebClient client = new WebClient())
                {
                    JObject metadata = JObject.Parse(client.DownloadString(MetadataUrl));
                    Issuer = (string)metadata["issuer"];
                    AuthorizationEndpoint = (string)metadata["authorization_endpoint"];
                    TokenEndpoint = (string)metadata["token_endpoint"];
                    UserInfoEndpoint = (string)metadata["userinfo_endpoint"];
                    JwksUri = (string)metadata["jwks_uri"];
                    LogoutEndpoint = (string)metadata["end_session_endpoint"];
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("OIDC metadata not read from " + MetadataUrl + ": " + ex.Message, "WARNING");
            }
        }

        public string WebAppUrl { get; private set; }
        public string ClientId { get; private set; }
        public string ClientSecret { get; private set; }
        public string MetadataUrl { get; private set; }
        public string RedirectPage { get; private set; }
        public string CookieHandlerPath { get; private set; }
        public string Issuer { get; private set; }
        public string AuthorizationEndpoint { get; private set; }
        public string TokenEndpoint { get; private set; }
        public string UserInfoEndpoint { get; private set; }
        public string JwksUri { get; private set; }
        public string LogoutEndpoint { get; private set; }
        public string LogoutRedirectUrl { get; set; }

        /// <summary>The URL of the page the provider sends the user back to.</summary>
        public string RedirectUrl
        {
            get { return (WebAppUrl ?? string.Empty).TrimEnd('/') + "/" + RedirectPage.TrimStart('/'); }
        }
    }

    /// <summary>The OpenID Connect client: the authorization request URL and the provider's token, user info and key endpoints.</summary>
    public class Client
    {
        private static readonly Client m_instance = new Client();

        public static Client Instance
        {
            get { return m_instance; }
        }

        private static OidcConfig Config
        {
            get { return OidcConfig.Instance; }
        }

        public string GetAuthnReqUrl()
        {
            return Config.AuthorizationEndpoint + "?response_type=code&scope=openid%20profile%20email" +
                "&client_id=" + Uri.EscapeDataString(Config.ClientId ?? string.Empty) +
                "&redirect_uri=" + Uri.EscapeDataString(Config.RedirectUrl);
        }

        /// <summary>Exchanges an authorization code for the provider's token response (JSON).</summary>
        public string GetToken(string sCode)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return client.UploadString(Config.TokenEndpoint,
                    "grant_type=authorization_code&code=" + Uri.EscapeDataString(sCode ?? string.Empty) +
                    "&redirect_uri=" + Uri.EscapeDataString(Config.RedirectUrl) +
                    "&client_id=" + Uri.EscapeDataString(Config.ClientId ?? string.Empty) +
                    "&client_secret=" + Uri.EscapeDataString(Config.ClientSecret ?? string.Empty));
            }
        }

        public string GetUserInfo(string sAccessToken)
        {
            if (string.IsNullOrEmpty(Config.UserInfoEndpoint) || string.IsNullOrEmpty(sAccessToken))
                return null;
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.Authorization] = "Bearer " + sAccessToken;
                return client.DownloadString(Config.UserInfoEndpoint);
            }
        }

        public string GetJwsk()
        {
            if (string.IsNullOrEmpty(Config.JwksUri))
                return null;
            using (WebClient client = new WebClient())
                return client.DownloadString(Config.JwksUri);
        }
    }
}

namespace Dorneno.OidcClient
{
    /// <summary>An ID token that fails validation (key, issuer or signature).</summary>
    public class JwtValidationException : System.Exception
    {
        public JwtValidationException(string message) : base(message)
        {
        }
    }
}
