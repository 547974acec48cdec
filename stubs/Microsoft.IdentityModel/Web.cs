// Stand-in for Windows Identity Foundation 3.5 (Microsoft.IdentityModel), which is not served here: the WS-Federation and session HTTP modules, cookie handlers and transforms. The module redirects an unauthorised request to the issuer's WS-Federation sign-in URL and keeps the signed-in session in a cookie; a sign-in response from an issuer is not validated here (no sign-in service is rebuilt): it is reported as a sign-in error.
using System;
using System.ComponentModel;
using System.IdentityModel.Tokens;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;
using Microsoft.IdentityModel.Claims;
using Microsoft.IdentityModel.Configuration;
using Microsoft.IdentityModel.Protocols.WSFederation;
using Microsoft.IdentityModel.Tokens;
using Microsoft.IdentityModel.Web.Configuration;

namespace Microsoft.IdentityModel.Web
{
    public abstract class CookieTransform
    {
        public abstract byte[] Decode(byte[] encoded);
        public abstract byte[] Encode(byte[] value);
    }

    public class DeflateCookieTransform : CookieTransform
    {
        public override byte[] Encode(byte[] value)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (DeflateStream ds = new DeflateStream(ms, CompressionMode.Compress, true)) ds.Write(value, 0, value.Length);
                return ms.ToArray();
            }
        }

        public override byte[] Decode(byte[] encoded)
        {
            using (DeflateStream ds = new DeflateStream(new MemoryStream(encoded), CompressionMode.Decompress))
            using (MemoryStream ms = new MemoryStream())
            {
                ds.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }

    public abstract class CookieHandler
    {
        public string Domain { get; set; }
        public string Path { get; set; }
        public bool RequireSsl { get; set; }
        public bool HideFromClientScript { get; set; } = true;
        public string Name { get; set; } = "FedAuth";

        public byte[] Read() { return Read(Name); }
        public byte[] Read(string name) { return Read(name, HttpContext.Current); }
        public byte[] Read(string name, HttpContext context) { return ReadCore(name, context); }
        public void Write(byte[] value, string name, DateTime expirationTime) { Write(value, name, expirationTime, HttpContext.Current); }
        public void Write(byte[] value, string name, DateTime expirationTime, HttpContext context)
        {
            WriteCore(value, name, Path ?? context.Request.ApplicationPath, Domain, expirationTime, RequireSsl, HideFromClientScript, context);
        }
        public void Delete() { Delete(Name); }
        public void Delete(string name) { Delete(name, HttpContext.Current); }
        public void Delete(string name, HttpContext context) { DeleteCore(name, Path ?? context.Request.ApplicationPath, Domain, context); }

        protected abstract byte[] ReadCore(string name, HttpContext context);
        protected abstract void WriteCore(byte[] value, string name, string path, string domain, DateTime expirationTime, bool secure, bool httpOnly, HttpContext context);
        protected abstract void DeleteCore(string name, string path, string domain, HttpContext context);
    }

    /// <summary>Writes a value as base64 over as many cookies (name, name1, name2...) as its length needs.</summary>
    public class ChunkedCookieHandler : CookieHandler
    {
        public const int DefaultChunkSize = 2000;

        public ChunkedCookieHandler() : this(DefaultChunkSize) { }
        public ChunkedCookieHandler(int chunkSize) { ChunkSize = chunkSize; }

        public int ChunkSize { get; private set; }

        private static string ChunkName(string name, int i) { return i == 0 ? name : name + i; }

        protected override byte[] ReadCore(string name, HttpContext context)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; ; i++)
            {
                HttpCookie c = context.Request.Cookies[ChunkName(name, i)];
                if (c == null || string.IsNullOrEmpty(c.Value)) break;
                sb.Append(c.Value);
            }
            return sb.Length == 0 ? null : Convert.FromBase64String(sb.ToString());
        }

        protected override void WriteCore(byte[] value, string name, string path, string domain, DateTime expirationTime, bool secure, bool httpOnly, HttpContext context)
        {
            string text = Convert.ToBase64String(value);
            int count = 0;
            for (int start = 0; start < text.Length; start += ChunkSize, count++)
            {
                HttpCookie c = new HttpCookie(ChunkName(name, count), text.Substring(start, Math.Min(ChunkSize, text.Length - start)))
                { Path = path, Secure = secure, HttpOnly = httpOnly };
                if (domain != null) c.Domain = domain;
                if (expirationTime != DateTime.MinValue) c.Expires = expirationTime;
                context.Response.Cookies.Set(c);
            }
            for (int i = count; context.Request.Cookies[ChunkName(name, i)] != null; i++)
                DeleteOne(ChunkName(name, i), path, domain, context);
        }

        protected override void DeleteCore(string name, string path, string domain, HttpContext context)
        {
            DeleteOne(name, path, domain, context);
            for (int i = 1; context.Request.Cookies[ChunkName(name, i)] != null; i++)
                DeleteOne(ChunkName(name, i), path, domain, context);
        }

        private static void DeleteOne(string name, string path, string domain, HttpContext context)
        {
            HttpCookie c = new HttpCookie(name, string.Empty) { Path = path, Expires = DateTime.UtcNow.AddDays(-1) };
            if (domain != null) c.Domain = domain;
            context.Response.Cookies.Set(c);
        }
    }

    public class SecurityTokenReceivedEventArgs : CancelEventArgs
    {
        public SecurityTokenReceivedEventArgs(SecurityToken securityToken) { SecurityToken = securityToken; }
        public SecurityToken SecurityToken { get; set; }
    }

    public class SecurityTokenValidatedEventArgs : CancelEventArgs
    {
        public SecurityTokenValidatedEventArgs(IClaimsPrincipal claimsPrincipal) { ClaimsPrincipal = claimsPrincipal; }
        public IClaimsPrincipal ClaimsPrincipal { get; set; }
    }

    public class AuthorizationFailedEventArgs : EventArgs
    {
        public bool RedirectToIdentityProvider { get; set; } = true;
    }

    public class SessionSecurityTokenReceivedEventArgs : CancelEventArgs
    {
        public SessionSecurityTokenReceivedEventArgs(SessionSecurityToken sessionToken) { SessionToken = sessionToken; }
        public SessionSecurityToken SessionToken { get; set; }
        public bool ReissueCookie { get; set; }
    }

    public class SessionSecurityTokenCreatedEventArgs : EventArgs
    {
        public SessionSecurityTokenCreatedEventArgs(SessionSecurityToken sessionToken) { SessionToken = sessionToken; }
        public SessionSecurityToken SessionToken { get; set; }
        public bool WriteSessionCookie { get; set; } = true;
    }

    public abstract class HttpModuleBase : IHttpModule
    {
        public ServiceConfiguration ServiceConfiguration { get; set; }

        public void Init(HttpApplication context)
        {
            InitializePropertiesFromConfiguration(null);
            if (ServiceConfiguration == null) ServiceConfiguration = FederatedAuthentication.ServiceConfiguration;
            InitializeModule(context);
        }

        public virtual void Dispose() { }
        protected abstract void InitializeModule(HttpApplication context);
        protected abstract void InitializePropertiesFromConfiguration(string serviceName);
    }

    public class SessionAuthenticationModule : HttpModuleBase
    {
        private CookieHandler m_cookieHandler = new ChunkedCookieHandler();

        public CookieHandler CookieHandler { get { return m_cookieHandler; } set { m_cookieHandler = value; } }
        public bool IsSessionMode { get; set; }

        public SessionSecurityToken ContextSessionSecurityToken
        {
            get { return HttpContext.Current == null ? null : HttpContext.Current.Items[typeof(SessionSecurityToken)] as SessionSecurityToken; }
        }

        protected override void InitializePropertiesFromConfiguration(string serviceName) { }

        protected override void InitializeModule(HttpApplication context)
        {
            FederatedAuthentication.SetSessionAuthenticationModule(this);
            context.AuthenticateRequest += OnAuthenticateRequest;
            context.PostAuthenticateRequest += (s, e) => FederatedAuthentication.SetSessionAuthenticationModule(this);
        }

        private SessionSecurityTokenHandler Handler
        {
            get
            {
                ServiceConfiguration sc = ServiceConfiguration ?? FederatedAuthentication.ServiceConfiguration;
                return sc.SecurityTokenHandlers[typeof(SessionSecurityToken)] as SessionSecurityTokenHandler ?? new SessionSecurityTokenHandler();
            }
        }

        public SessionSecurityToken CreateSessionSecurityToken(IClaimsPrincipal principal, string context, DateTime validFrom, DateTime validTo, bool isPersistent)
        {
            return new SessionSecurityToken(principal, null, null, context, validFrom, validTo, isPersistent) { IsSessionMode = IsSessionMode };
        }

        public bool TryReadSessionTokenFromCookie(out SessionSecurityToken sessionToken)
        {
            sessionToken = null;
            byte[] cookie = CookieHandler.Read();
            if (cookie == null) return false;
            sessionToken = (SessionSecurityToken)Handler.ReadToken(cookie);
            return true;
        }

        public void WriteSessionTokenToCookie(SessionSecurityToken sessionToken)
        {
            CookieHandler.Write(Handler.WriteToken(sessionToken), CookieHandler.Name, sessionToken.IsPersistent ? sessionToken.ValidTo : DateTime.MinValue);
        }

        public void AuthenticateSessionSecurityToken(SessionSecurityToken sessionToken, bool writeCookie)
        {
            SessionSecurityTokenCreatedEventArgs created = new SessionSecurityTokenCreatedEventArgs(sessionToken) { WriteSessionCookie = writeCookie };
            OnSessionSecurityTokenCreated(created);
            SetPrincipalFromSessionToken(created.SessionToken);
            if (created.WriteSessionCookie) WriteSessionTokenToCookie(created.SessionToken);
        }

        protected virtual void OnAuthenticateRequest(object sender, EventArgs eventArgs)
        {
            SessionSecurityToken token;
            if (!TryReadSessionTokenFromCookie(out token)) return;
            SessionSecurityTokenReceivedEventArgs args = new SessionSecurityTokenReceivedEventArgs(token);
            OnSessionSecurityTokenReceived(args);
            if (args.Cancel) return;
            Handler.ValidateToken(args.SessionToken);
            SetPrincipalFromSessionToken(args.SessionToken);
            if (args.ReissueCookie) WriteSessionTokenToCookie(args.SessionToken);
        }

        protected virtual void OnSessionSecurityTokenReceived(SessionSecurityTokenReceivedEventArgs args)
        {
            SessionSecurityTokenReceived?.Invoke(this, args);
        }

        protected virtual void OnSessionSecurityTokenCreated(SessionSecurityTokenCreatedEventArgs args)
        {
            SessionSecurityTokenCreated?.Invoke(this, args);
        }

        protected void SetPrincipalFromSessionToken(SessionSecurityToken sessionToken)
        {
            HttpContext.Current.User = sessionToken.ClaimsPrincipal;
            Thread.CurrentPrincipal = sessionToken.ClaimsPrincipal;
            HttpContext.Current.Items[typeof(SessionSecurityToken)] = sessionToken;
        }

        public void DeleteSessionTokenCookie() { CookieHandler.Delete(); }

        public void SignOut()
        {
            DeleteSessionTokenCookie();
            if (HttpContext.Current != null) HttpContext.Current.Items.Remove(typeof(SessionSecurityToken));
            SignedOut?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<SessionSecurityTokenReceivedEventArgs> SessionSecurityTokenReceived;
        public event EventHandler<SessionSecurityTokenCreatedEventArgs> SessionSecurityTokenCreated;
        public event EventHandler SignedOut;
    }

    public class WSFederationAuthenticationModule : HttpModuleBase
    {
        public string Issuer { get; set; }
        public string Realm { get; set; }
        public string Reply { get; set; }
        public bool PassiveRedirectEnabled { get; set; }
        public bool RequireHttps { get; set; }

        public event EventHandler<SecurityTokenReceivedEventArgs> SecurityTokenReceived;
        public event EventHandler<SecurityTokenValidatedEventArgs> SecurityTokenValidated;
        public event EventHandler<Controls.ErrorEventArgs> SignInError;
        public event EventHandler SignedIn;
        public event EventHandler SignedOut;
        public event EventHandler<AuthorizationFailedEventArgs> AuthorizationFailed;

        protected override void InitializePropertiesFromConfiguration(string serviceName) { }

        protected override void InitializeModule(HttpApplication context)
        {
            FederatedAuthentication.SetWSFederationAuthenticationModule(this);
            context.AuthenticateRequest += OnAuthenticateRequest;
            context.EndRequest += OnEndRequest;
        }

        public bool IsSignInResponse(HttpRequest request)
        {
            return request.HttpMethod == "POST" && request.Form["wa"] == WSFederationConstants.Actions.SignIn && !string.IsNullOrEmpty(request.Form["wresult"]);
        }

        public SignInResponseMessage GetSignInResponseMessage(HttpRequest request)
        {
            return new SignInResponseMessage(request.Url, request.Form["wresult"]) { Context = request.Form["wctx"] };
        }

        /// <summary>A sign-in response carries the issuer's token; its SAML token is not read here, so the sign-in ends in SignInError.</summary>
        protected virtual void OnAuthenticateRequest(object sender, EventArgs args)
        {
            HttpContext context = HttpContext.Current;
            if (context == null || !IsSignInResponse(context.Request)) return;
            Exception failure = new SecurityTokenException("ID4014: no security token handler here reads the sign-in response's token");
            Controls.ErrorEventArgs error = new Controls.ErrorEventArgs(false, failure);
            SignInError?.Invoke(this, error);
            if (!error.Cancel) throw failure;
        }

        /// <summary>An unauthorised answer (401) goes to the issuer's sign-in page, as WS-Federation's passive redirect does.</summary>
        protected virtual void OnEndRequest(object sender, EventArgs args)
        {
            HttpContext context = HttpContext.Current;
            if (context == null || context.Response.StatusCode != 401 || !PassiveRedirectEnabled || string.IsNullOrEmpty(Issuer)) return;
            AuthorizationFailedEventArgs failed = new AuthorizationFailedEventArgs();
            AuthorizationFailed?.Invoke(this, failed);
            if (!failed.RedirectToIdentityProvider) return;
            SignInRequestMessage request = new SignInRequestMessage(new Uri(Issuer), Realm) { Context = "ru=" + context.Request.RawUrl };
            if (!string.IsNullOrEmpty(Reply)) request.Reply = Reply;
            context.Response.Redirect(request.WriteQueryString(), false);
        }

        public static void FederatedSignOut(Uri signOutUrl, Uri replyUrl)
        {
            SignOutRequestMessage request = replyUrl == null ? new SignOutRequestMessage(signOutUrl) : new SignOutRequestMessage(signOutUrl, replyUrl.AbsoluteUri);
            FederatedAuthentication.SessionAuthenticationModule?.SignOut();
            HttpContext.Current.Response.Redirect(request.WriteQueryString(), false);
        }

        protected void OnSignedIn(EventArgs args) { SignedIn?.Invoke(this, args); }
        protected void OnSignedOut(EventArgs args) { SignedOut?.Invoke(this, args); }
        protected void OnSecurityTokenReceived(SecurityTokenReceivedEventArgs args) { SecurityTokenReceived?.Invoke(this, args); }
        protected void OnSecurityTokenValidated(SecurityTokenValidatedEventArgs args) { SecurityTokenValidated?.Invoke(this, args); }
    }

    /// <summary>The service configuration and the modules of the running application.</summary>
    public static class FederatedAuthentication
    {
        private static readonly object s_lock = new object();
        private static ServiceConfiguration s_serviceConfiguration;
        private static SessionAuthenticationModule s_sam;
        private static WSFederationAuthenticationModule s_fam;

        public static event EventHandler<ServiceConfigurationCreatedEventArgs> ServiceConfigurationCreated;

        public static ServiceConfiguration ServiceConfiguration
        {
            get
            {
                lock (s_lock)
                {
                    if (s_serviceConfiguration == null)
                    {
                        ServiceConfiguration sc = new ServiceConfiguration();
                        ServiceConfigurationCreated?.Invoke(null, new ServiceConfigurationCreatedEventArgs(sc));
                        s_serviceConfiguration = sc;
                    }
                    return s_serviceConfiguration;
                }
            }
        }

        public static SessionAuthenticationModule SessionAuthenticationModule { get { return s_sam; } }
        public static WSFederationAuthenticationModule WSFederationAuthenticationModule { get { return s_fam; } }
        internal static void SetSessionAuthenticationModule(SessionAuthenticationModule sam) { s_sam = sam; }
        internal static void SetWSFederationAuthenticationModule(WSFederationAuthenticationModule fam) { s_fam = fam; }
    }
}

namespace Microsoft.IdentityModel.Web.Controls
{
    public class ErrorEventArgs : CancelEventArgs
    {
        public ErrorEventArgs(bool cancel, Exception exception) : base(cancel) { Exception = exception; }
        public Exception Exception { get; private set; }
    }
}

namespace Microsoft.IdentityModel.Web.Configuration
{
    public class ServiceConfigurationCreatedEventArgs : EventArgs
    {
        public ServiceConfigurationCreatedEventArgs(ServiceConfiguration serviceConfiguration) { ServiceConfiguration = serviceConfiguration; }
        public ServiceConfiguration ServiceConfiguration { get; set; }
    }
}

namespace Microsoft.IdentityModel.Configuration
{
    public class ServiceConfiguration
    {
        public ServiceConfiguration()
        {
            SecurityTokenHandlers = new SecurityTokenHandlerCollection
            {
                new SessionSecurityTokenHandler(),
                new Microsoft.IdentityModel.Tokens.Saml11.Saml11SecurityTokenHandler(),
                new Microsoft.IdentityModel.Tokens.Saml2.Saml2SecurityTokenHandler(),
            };
            AudienceRestriction = new AudienceRestriction(System.IdentityModel.Selectors.AudienceUriMode.Always);
            IssuerNameRegistry = new ConfigurationBasedIssuerNameRegistry();
        }

        public AudienceRestriction AudienceRestriction { get; set; }
        public IssuerNameRegistry IssuerNameRegistry { get; set; }
        public System.ServiceModel.Security.X509CertificateValidationMode CertificateValidationMode { get; set; }
        public SecurityTokenHandlerCollection SecurityTokenHandlers { get; private set; }
    }
}
