using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;
using System.Xml.Serialization;
using Microsoft.IdentityModel.Claims;
using Microsoft.IdentityModel.Web;
using Microsoft.Win32;

namespace Dorneno.ADFS
{
    /// <summary>
    /// URL, cookie, certificate and settings helpers shared by the federation configuration and the modules.
    /// </summary>
    public static partial class AdfsCommon
    {
        private const string FederationMetadataSuffix = "FederationMetadata/2007-06/FederationMetadata.xml";
        private static readonly string[] AadHosts = { "login.microsoftonline.com", "login.windows.net", "sts.windows.net" };

        /// <summary>Lets an authentication module add its user's claims to the list that the claims page shows.</summary>
        public static event FillUserClaimsList OnFillUserClaimsList;

        /// <summary>Adds a name and value to a claims list; an existing name gets the value unless bKeepExisting.</summary>
        public static void AddToList(List<KeyValuePair<string, string>> list, string sName, string sValue, bool bKeepExisting)
        {
            int i = list.FindIndex(kv => string.Equals(kv.Key, sName, StringComparison.OrdinalIgnoreCase));
            if (i < 0)
                list.Add(new KeyValuePair<string, string>(sName, sValue));
            else if (!bKeepExisting)
                list[i] = new KeyValuePair<string, string>(sName, sValue);
        }

        /// <summary>The text of a directory property value: a list is joined with "; ", bytes as base64.</summary>
        public static string LdapPropToString(object value)
        {
            if (value == null)
                return string.Empty;
            if (value is byte[])
                return Convert.ToBase64String((byte[])value);
            if (value is System.Collections.IEnumerable && !(value is string))
                return string.Join("; ", ((System.Collections.IEnumerable)value).Cast<object>().Select(LdapPropToString));
            return value.ToString();
        }

        /// <summary>Scheme and authority of the site (no trailing slash); null until the application sets it.</summary>
        public static string SiteRootUrl { get; set; }

        public static string ApplicationRootUrl
        {
            get { return GetApplicationRootUrl(); }
        }

        /// <summary>Scheme, host and port of a URL, without a trailing slash; empty when it is no absolute URL.</summary>
        public static string GetUrlAuthority(string sUrl)
        {
            Uri uri;
            if (string.IsNullOrEmpty(sUrl) || !Uri.TryCreate(sUrl, UriKind.Absolute, out uri))
                return string.Empty;
            return uri.GetLeftPart(UriPartial.Authority);
        }

        /// <summary>The application's root URL ending in '/': the site root (or the request's authority) and the application path; outside a request the realm.</summary>
        public static string GetApplicationRootUrl(string sRpRealm = null)
        {
            HttpContext hc = HttpContext.Current;
            if (hc == null || hc.Request == null)
                return string.IsNullOrEmpty(sRpRealm) ? null : sRpRealm.TrimEnd('/') + "/";

            string sAuthority = !string.IsNullOrEmpty(SiteRootUrl) ? SiteRootUrl : GetUrlAuthority(hc.Request.Url.AbsoluteUri);
            return DornenoGlobal.AssembleUrl(sAuthority, hc.Request.ApplicationPath).TrimEnd('/') + "/";
        }

        /// <summary>A URL without query, fragment and trailing slash.</summary>
        public static string GetBaseUrl(string sUrl)
        {
            if (string.IsNullOrEmpty(sUrl))
                return sUrl;
            int i = sUrl.IndexOfAny(new[] { '?', '#' });
            if (i >= 0)
                sUrl = sUrl.Substring(0, i);
            return sUrl.TrimEnd('/');
        }

        public static string CorrectHttpUrl(string sUrl)
        {
            return string.IsNullOrEmpty(sUrl) ? sUrl : sUrl.TrimEnd('/') + "/";
        }

        public static void AddUrlToAudience(Microsoft.IdentityModel.Configuration.ServiceConfiguration sc, string sUrl)
        {
            Uri uri;
            if (string.IsNullOrEmpty(sUrl) || !Uri.TryCreate(sUrl, UriKind.Absolute, out uri))
                return;
            if (sc == null)
                sc = FederatedAuthentication.ServiceConfiguration;
            if (sc == null || sc.AudienceRestriction == null)
                return;
            lock (sc.AudienceRestriction)
            {
                if (!sc.AudienceRestriction.AllowedAudienceUris.Any(u => u.OriginalString == uri.OriginalString))
                    sc.AudienceRestriction.AllowedAudienceUris.Add(uri);
            }
        }

        public static bool IsAAD(string sUrl)
        {
            Uri uri;
            return !string.IsNullOrEmpty(sUrl) && Uri.TryCreate(sUrl, UriKind.Absolute, out uri) &&
                AadHosts.Contains(uri.Host, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>A WS-Federation provider that is neither ADFS (served at the host's root or under /adfs) nor Azure AD.</summary>
        public static bool IsThirdPartyWsFedProvider(string sUrl)
        {
            Uri uri;
            if (string.IsNullOrEmpty(sUrl) || IsAAD(sUrl) || !Uri.TryCreate(sUrl, UriKind.Absolute, out uri))
                return false;
            string sPath = uri.AbsolutePath.Trim('/');
            return sPath.Length > 0 &&
                !sPath.StartsWith("adfs", StringComparison.OrdinalIgnoreCase) &&
                !sPath.StartsWith("FederationMetadata", StringComparison.OrdinalIgnoreCase);
        }

        public static string GetAdfsRootUrl(string sAdfsUrl, out bool bIsAAD)
        {
            string sAadClientId = null;
            return GetAdfsRootUrl(sAdfsUrl, out bIsAAD, ref sAadClientId);
        }

        /// <summary>
        /// The provider's root URL from a server or metadata URL: the metadata path and query are dropped
        /// (an "appid" in the query is handed back as the Azure AD client id); ADFS is served at the host's root.
        /// </summary>
        public static string GetAdfsRootUrl(string sAdfsUrl, out bool bIsAAD, ref string sAadClientId)
        {
            bIsAAD = IsAAD(sAdfsUrl);
            if (string.IsNullOrEmpty(sAdfsUrl))
                return sAdfsUrl;

            int iQuery = sAdfsUrl.IndexOf('?');
            if (iQuery >= 0)
            {
                string sAppId = HttpUtility.ParseQueryString(sAdfsUrl.Substring(iQuery))["appid"];
                if (!string.IsNullOrEmpty(sAppId))
                    sAadClientId = sAppId;
                sAdfsUrl = sAdfsUrl.Substring(0, iQuery);
            }

            int iMetadata = sAdfsUrl.IndexOf(FederationMetadataSuffix, StringComparison.OrdinalIgnoreCase);
            if (iMetadata >= 0)
                sAdfsUrl = sAdfsUrl.Substring(0, iMetadata);

            if (!bIsAAD && !IsThirdPartyWsFedProvider(sAdfsUrl) && GetUrlAuthority(sAdfsUrl).Length > 0)
                return GetUrlAuthority(sAdfsUrl);
            return sAdfsUrl.TrimEnd('/');
        }

        public static bool IsAllowedRpRealmUrl(string sUrl, bool bEnforceHttps)
        {
            Uri uri;
            if (string.IsNullOrEmpty(sUrl) || !Uri.TryCreate(sUrl, UriKind.Absolute, out uri))
                return false;
            if (uri.Scheme == Uri.UriSchemeHttps)
                return true;
            return uri.Scheme == Uri.UriSchemeHttp && !bEnforceHttps;
        }

        public static bool IsDnsHostUrl(string sUrl)
        {
            Uri uri;
            return !string.IsNullOrEmpty(sUrl) && Uri.TryCreate(sUrl, UriKind.Absolute, out uri) &&
                uri.HostNameType == UriHostNameType.Dns && uri.Host.IndexOf('.') > 0;
        }

        /// <summary>True when a proxy in front of the site took the request over HTTPS.</summary>
        public static bool ProxyForwardedHttps(HttpRequest request)
        {
            return request != null && string.Equals(request.Headers["X-Forwarded-Proto"], "https", StringComparison.OrdinalIgnoreCase);
        }

        public static bool ConvertProxyForwardedHttps(ref string sUrl, HttpContext hc)
        {
            if (hc == null || string.IsNullOrEmpty(sUrl) || !sUrl.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || !ProxyForwardedHttps(hc.Request))
                return false;
            sUrl = "https://" + sUrl.Substring("http://".Length);
            return true;
        }

        public static bool IsSecureConnection(HttpRequest request)
        {
            return request != null && (request.IsSecureConnection || ProxyForwardedHttps(request));
        }

        public static bool IsWindowsFormsWebBrowserControl(HttpContext hc)
        {
            string sUserAgent = hc == null || hc.Request == null ? null : hc.Request.UserAgent;
            return sUserAgent != null && sUserAgent.IndexOf("MSIE 7.0", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>The text of a web page, or null when it cannot be fetched within the time-out.</summary>
        public static string GetWebPageText(string sUrl, int iTimeoutMilliseconds)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sUrl);
                request.Timeout = iTimeoutMilliseconds;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    return reader.ReadToEnd();
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return null;
        }

        /// <summary>Adds the user name that the provider's sign-in page is prefilled with (qualified with the domain when it has none).</summary>
        public static void AddPrefillUserNameToSignInUrl(ref string sSignInUrl, string sPrefillUserName, string sDomain)
        {
            if (string.IsNullOrEmpty(sSignInUrl) || string.IsNullOrEmpty(sPrefillUserName))
                return;
            if (sPrefillUserName.IndexOfAny(new[] { '@', '\\' }) < 0 && !string.IsNullOrEmpty(sDomain))
                sPrefillUserName += "@" + sDomain;
            sSignInUrl += (sSignInUrl.IndexOf('?') < 0 ? "?" : "&") + "username=" + HttpUtility.UrlEncode(sPrefillUserName);
        }

        /// <summary>Sets the sign-in URL's wctx parameter (where the federation service returns to), replacing one it has.</summary>
        public static void AddOrReplaceWctx(ref string sSignInUrl, string sWctx)
        {
            if (string.IsNullOrEmpty(sSignInUrl))
                return;
            string sValue = "wctx=" + HttpUtility.UrlEncode(sWctx ?? string.Empty);
            int iQuery = sSignInUrl.IndexOf('?');
            if (iQuery < 0)
            {
                sSignInUrl += "?" + sValue;
                return;
            }
            List<string> lParts = sSignInUrl.Substring(iQuery + 1).Split('&').Where(p => !p.StartsWith("wctx=", StringComparison.OrdinalIgnoreCase)).ToList();
            lParts.Add(sValue);
            sSignInUrl = sSignInUrl.Substring(0, iQuery + 1) + string.Join("&", lParts.Where(p => p.Length > 0));
        }

        public static void ResetCookie(string sCookieName, HttpContext hc = null)
        {
            if (hc == null)
                hc = HttpContext.Current;
            if (hc == null)
                return;
            HttpCookie cookie = new HttpCookie(sCookieName, string.Empty) { Expires = DateTime.Now.AddDays(-1) };
            hc.Response.Cookies.Set(cookie);
        }

        public static string GetUserIdentityClaimsText(HttpContext hc)
        {
            StringBuilder sb = new StringBuilder();
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            OnFillUserClaimsList?.Invoke(list);
            foreach (KeyValuePair<string, string> kv in list)
                sb.AppendLine(kv.Key + ": " + kv.Value);
            IClaimsIdentity identity = hc.User == null ? null : hc.User.Identity as IClaimsIdentity;
            if (identity == null)
                return sb.Length > 0 || hc.User == null ? sb.ToString() : hc.User.Identity.Name;
            foreach (Claim claim in identity.Claims)
                sb.AppendLine(claim.ClaimType + ": " + claim.Value);
            return sb.ToString();
        }

        public static bool CertIsInStore(X509Certificate2 certificate, StoreName storeName, StoreLocation storeLocation)
        {
            if (certificate == null)
                return false;
            try
            {
                X509Store store = new X509Store(storeName, storeLocation);
                store.Open(OpenFlags.ReadOnly);
                try
                {
                    return store.Certificates.Find(X509FindType.FindByThumbprint, certificate.Thumbprint, false).Count > 0;
                }
                finally
                {
                    store.Close();
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        public static string CertToString(X509Certificate2 certificate)
        {
            if (certificate == null)
                return "[null]";
            return string.Format("{0}, thumbprint {1}, valid {2:d} - {3:d}", certificate.Subject, certificate.Thumbprint, certificate.NotBefore, certificate.NotAfter);
        }

        /// <summary>The text an enum value is written as (its XmlEnum name, else its name).</summary>
        public static string EnumToString(Enum value)
        {
            FieldInfo fi = value.GetType().GetField(value.ToString());
            XmlEnumAttribute attribute = fi == null ? null : (XmlEnumAttribute)Attribute.GetCustomAttribute(fi, typeof(XmlEnumAttribute));
            return attribute != null && attribute.Name != null ? attribute.Name : value.ToString();
        }

        public static bool RegKeyExists(RegistryKey hRoot, string sSubKey)
        {
            try
            {
                using (RegistryKey key = hRoot.OpenSubKey(sSubKey, false))
                    return key != null;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        /// <summary>The setting name of a field: "m_sRpRealm" is "RPREALM".</summary>
        private static string SettingName(string sFieldName)
        {
            return (sFieldName.StartsWith("m_") && sFieldName.Length > 3 ? sFieldName.Substring(3) : sFieldName).ToUpperInvariant();
        }

        private static FieldInfo ConfigField(object config, string sFieldName)
        {
            return config.GetType().GetField(sFieldName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }

        /// <summary>
        /// Loads the named fields of a configuration: each from the load callback when there is one, else from the registry key.
        /// False when there is neither, or nothing could be read.
        /// </summary>
        public static bool LoadConfigProperties(AdfsConfig config, RegistryKey hRegKey, string[] asFieldNames, AdfsConfigEvent evOnLoad)
        {
            if (hRegKey == null && evOnLoad == null)
                return false;

            bool bLoaded = false;
            foreach (string sFieldName in asFieldNames)
            {
                FieldInfo fi = ConfigField(config, sFieldName);
                if (fi == null)
                    continue;
                object value = null;
                if (evOnLoad != null)
                {
                    AdfsConfigEventArgs args = new AdfsConfigEventArgs { Host = config.RpRealmHost, Name = SettingName(sFieldName), ValueType = fi.FieldType };
                    evOnLoad(config, args);
                    value = args.Value;
                }
                else
                    value = hRegKey.GetValue(sFieldName);

                if (value == null || (value is string && ((string)value).Length == 0 && fi.FieldType != typeof(string)))
                    continue;
                try
                {
                    fi.SetValue(config, fi.FieldType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, fi.FieldType, System.Globalization.CultureInfo.InvariantCulture));
                    bLoaded = true;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("Setting {0} not loaded: {1}", sFieldName, ex.Message), "WARNING");
                }
            }
            return bLoaded;
        }

        /// <summary>
        /// Saves the named fields of a configuration: through the save callback (the global ones without a host) and into the registry key when there is one.
        /// </summary>
        public static bool CopyFieldsToRegistry(AdfsConfig config, RegistryKey hRegKey, string[] asFieldNames, string[] asGlobalFieldNames, AdfsConfigEvent evOnSave)
        {
            if (hRegKey == null && evOnSave == null)
                return false;

            foreach (string sFieldName in asFieldNames)
            {
                FieldInfo fi = ConfigField(config, sFieldName);
                if (fi == null)
                    continue;
                object value = fi.GetValue(config);
                if (evOnSave != null)
                {
                    bool bGlobal = Array.IndexOf(asGlobalFieldNames, sFieldName) >= 0;
                    evOnSave(config, new AdfsConfigEventArgs { Host = bGlobal ? null : config.RpRealmHost, Name = SettingName(sFieldName), Value = value, ValueType = fi.FieldType });
                }
                if (hRegKey != null)
                    hRegKey.SetValue(sFieldName, value == null ? string.Empty : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
            }
            return true;
        }
    }

    /// <summary>The way the current user signed in, and the hook that adds a user's groups to its identity. An instance is
    /// the identity a sign-in gave, read from the login result handler's answer (one "claim type: value" a line, see
    /// AdfsCommon.GetUserIdentityClaimsText).</summary>
    public partial class UserIdentity
    {
        public UserIdentity(string sClaimsText, AdfsConfig config)
        {
            Config = config;
            foreach (string sLine in (sClaimsText ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int iSep = sLine.IndexOf(": ", StringComparison.Ordinal);
                if (iSep > 0)
                    Claims.Add(new KeyValuePair<string, string>(sLine.Substring(0, iSep), sLine.Substring(iSep + 2)));
            }
        }

        public AdfsConfig Config { get; private set; }

        /// <summary>The claims as the handler listed them, in order.</summary>
        public List<KeyValuePair<string, string>> Claims { get; } = new List<KeyValuePair<string, string>>();

        /// <summary>The user's login name as the engine keeps it: the name claim, else the UPN, else the e-mail address.</summary>
        public string LoginName
        {
            get
            {
                foreach (string sType in new[] { "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name", "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/upn", "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/emailaddress" })
                    foreach (KeyValuePair<string, string> kv in Claims)
                        if (string.Equals(kv.Key, sType, StringComparison.OrdinalIgnoreCase) && kv.Value.Length > 0)
                            return NormalizeJoinLoginName(kv.Value);
                return string.Empty;
            }
        }

        /// <summary>Handed to OnResolveGroupId with each group id to resolve.</summary>
        public object OnResolveGroupIdContext;

        /// <summary>Resolves a group id of the identity's group claims to its group.</summary>
        public event AdfsResolveGroupId OnResolveGroupId;

        /// <summary>A login name as the engine keeps user names: without a domain part ("DOMAIN\\name"), trimmed, upper case.</summary>
        public static string NormalizeJoinLoginName(string sLoginName)
        {
            string sName = (sLoginName ?? string.Empty).Trim();
            int iSlash = sName.LastIndexOf('\\');
            if (iSlash >= 0)
                sName = sName.Substring(iSlash + 1);
            return sName.ToUpperInvariant();
        }

        public static event AddGroupClaimsToUserIdentity OnAddGroupClaimsToUserIdentity;

        public static AuthenticationType CurrentAuthenticationType
        {
            get
            {
                HttpContext hc = HttpContext.Current;
                if (hc == null || hc.User == null || hc.User.Identity == null || !hc.User.Identity.IsAuthenticated)
                    return AuthenticationType.NotAuthenticated;
                switch (hc.User.Identity.AuthenticationType)
                {
                    case "Forms": return AuthenticationType.Forms;
                    case "Federation": return AuthenticationType.Federation;
                    case "JWT": return AuthenticationType.JWT;
                    default: return AuthenticationType.Unknown;
                }
            }
        }
    }

    /// <summary>Date helpers that the configuration reads its stored dates with.</summary>
    internal static class DornenoDate
    {
        private static readonly string[] Formats = { "d-M-yyyy", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "d-M-yyyy H:mm:ss" };

        /// <summary>Seconds since 1970-01-01 UTC.</summary>
        public static long EpochSeconds
        {
            get { return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds; }
        }

        /// <summary>The date of a text, or DateTime.MinValue when it holds none.</summary>
        public static DateTime StringToDate(string sValue)
        {
            DateTime dt;
            if (string.IsNullOrWhiteSpace(sValue))
                return DateTime.MinValue;
            if (DateTime.TryParseExact(sValue.Trim(), Formats, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt) ||
                DateTime.TryParse(sValue, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt) ||
                DateTime.TryParse(sValue, out dt))
                return dt;
            return DateTime.MinValue;
        }
    }

    /// <summary>
    /// The session cookie handler: the session token in chunks of the given size; the text last read is kept
    /// (<see cref="CookieText"/>) so that a cookie that cannot be read can be reported.
    /// </summary>
    public partial class CookieHandler : ChunkedCookieHandler
    {
        public CookieHandler(int iChunkSize) : base(iChunkSize)
        {
        }

        public CookieHandler() : base()
        {
        }

        /// <summary>The last cookie read in this request, as base64 text; null when none was read.</summary>
        public string CookieText
        {
            get { return HttpContext.Current == null ? null : HttpContext.Current.Items[typeof(CookieHandler)] as string; }
        }

        protected override byte[] ReadCore(string name, HttpContext context)
        {
            byte[] value = base.ReadCore(name, context);
            context.Items[typeof(CookieHandler)] = value == null ? null : Convert.ToBase64String(value);
            return value;
        }
    }
}
