// Stand-in for Windows Identity Foundation 3.5 (Microsoft.IdentityModel), which is not served here: token handlers, the session token and its cookie serializer, token caches and issuer registry. SAML tokens are not read or validated here (a sign-in service is not rebuilt).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.IO;
using System.Linq;
using System.ServiceModel.Security;
using System.ServiceModel.Security.Tokens;
using System.Xml;
using Microsoft.IdentityModel.Claims;
using Microsoft.IdentityModel.Web;

namespace Microsoft.IdentityModel.Tokens
{
    public class AudienceUriValidationFailedException : SecurityTokenValidationException
    {
        public AudienceUriValidationFailedException(string message) : base(message) { }
    }

    public class SecurityTokenReplayDetectedException : SecurityTokenValidationException
    {
        public SecurityTokenReplayDetectedException(string message) : base(message) { }
    }

    public class AudienceRestriction
    {
        public AudienceRestriction(AudienceUriMode mode) { AudienceMode = mode; AllowedAudienceUris = new Collection<Uri>(); }
        public AudienceUriMode AudienceMode { get; set; }
        public Collection<Uri> AllowedAudienceUris { get; private set; }
    }

    public abstract class IssuerNameRegistry
    {
        public abstract string GetIssuerName(SecurityToken securityToken);
    }

    public class ConfigurationBasedIssuerNameRegistry : IssuerNameRegistry
    {
        private readonly Dictionary<string, string> m_issuers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public IDictionary<string, string> ConfiguredTrustedIssuers { get { return m_issuers; } }
        public void AddTrustedIssuer(string certificateThumbprint, string name) { m_issuers[certificateThumbprint] = name; }
        public override string GetIssuerName(SecurityToken securityToken)
        {
            X509SecurityToken x509 = securityToken as X509SecurityToken;
            string name;
            return x509 != null && m_issuers.TryGetValue(x509.Certificate.Thumbprint, out name) ? name : null;
        }
    }

    public abstract class SecurityTokenHandler
    {
        public X509CertificateValidator CertificateValidator { get; set; }
        public abstract Type TokenType { get; }
        public virtual bool CanReadToken(XmlReader reader) { return false; }
        public virtual SecurityToken ReadToken(XmlReader reader) { throw new NotSupportedException(GetType().Name + " reads no tokens here"); }
        public virtual SecurityToken ReadToken(XmlReader reader, SecurityTokenResolver tokenResolver) { return ReadToken(reader); }
        public virtual void WriteToken(XmlWriter writer, SecurityToken token) { throw new NotSupportedException(GetType().Name + " writes no tokens here"); }
        public virtual ClaimsIdentityCollection ValidateToken(SecurityToken token) { throw new NotSupportedException(GetType().Name + " validates no tokens here"); }
    }

    public class SecurityTokenHandlerCollection : Collection<SecurityTokenHandler>
    {
        public SecurityTokenHandler this[Type tokenType]
        {
            get { return this.FirstOrDefault(h => h.TokenType == tokenType); }
        }

        public void AddOrReplace(SecurityTokenHandler handler)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].TokenType == handler.TokenType) { this[i] = handler; return; }
            Add(handler);
        }
    }

    public class SecurityTokenCacheKey
    {
        public SecurityTokenCacheKey(string endpointId, UniqueId contextId, UniqueId keyGeneration)
        {
            EndpointId = endpointId; ContextId = contextId; KeyGeneration = keyGeneration;
        }
        public string EndpointId { get; private set; }
        public UniqueId ContextId { get; private set; }
        public UniqueId KeyGeneration { get; private set; }
    }

    public abstract class SecurityTokenCache
    {
        public abstract bool TryAddEntry(object key, SecurityToken value);
        public abstract bool TryGetEntry(object key, out SecurityToken value);
        public abstract bool TryRemoveEntry(object key);
        public abstract bool TryReplaceEntry(object key, SecurityToken newValue);
        public abstract bool TryGetAllEntries(object key, out IList<SecurityToken> tokens);
        public abstract bool TryRemoveAllEntries(object key);
        public abstract void ClearEntries();
    }

    /// <summary>The session token: the signed-in principal, its lifetime and the sign-in context.</summary>
    public class SessionSecurityToken : SecurityToken
    {
        private readonly string m_id;
        private readonly DateTime m_validFrom, m_validTo;

        public SessionSecurityToken(IClaimsPrincipal claimsPrincipal, UniqueId contextId, string id, string context, DateTime validFrom, DateTime validTo, bool isPersistent)
        {
            ClaimsPrincipal = claimsPrincipal;
            ContextId = contextId ?? new UniqueId();
            m_id = id ?? "_" + Guid.NewGuid().ToString("N");
            Context = context;
            m_validFrom = validFrom;
            m_validTo = validTo;
            IsPersistent = isPersistent;
            EndpointId = string.Empty;
        }

        public SessionSecurityToken(IClaimsPrincipal claimsPrincipal, string context, DateTime validFrom, DateTime validTo)
            : this(claimsPrincipal, null, null, context, validFrom, validTo, false) { }

        public SessionSecurityToken(SecurityContextSecurityToken sct, SecureConversationVersion version)
            : this(new ClaimsPrincipal(new ClaimsIdentity("Federation")), sct.ContextId, sct.Id, null, sct.ValidFrom, sct.ValidTo, false)
        {
            KeyGeneration = sct.KeyGeneration;
        }

        public IClaimsPrincipal ClaimsPrincipal { get; private set; }
        public string Context { get; private set; }
        public UniqueId ContextId { get; private set; }
        public UniqueId KeyGeneration { get; private set; }
        public string EndpointId { get; private set; }
        public bool IsPersistent { get; set; }
        public bool IsSessionMode { get; set; }
        public override string Id { get { return m_id; } }
        public override ReadOnlyCollection<SecurityKey> SecurityKeys { get { return new List<SecurityKey>().AsReadOnly(); } }
        public override DateTime ValidFrom { get { return m_validFrom; } }
        public override DateTime ValidTo { get { return m_validTo; } }
    }

    /// <summary>Writes a session token's principal, lifetime and context as bytes, and reads them back.</summary>
    public class SessionSecurityTokenCookieSerializer
    {
        public virtual byte[] Serialize(SessionSecurityToken token)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                w.Write(token.Id);
                w.Write(token.ContextId.ToString());
                w.Write(token.Context ?? string.Empty);
                w.Write(token.ValidFrom.ToBinary());
                w.Write(token.ValidTo.ToBinary());
                w.Write(token.IsPersistent);
                w.Write(token.IsSessionMode);
                w.Write(token.ClaimsPrincipal.Identities.Count);
                foreach (IClaimsIdentity identity in token.ClaimsPrincipal.Identities)
                {
                    w.Write(identity.AuthenticationType ?? string.Empty);
                    w.Write(identity.NameClaimType);
                    w.Write(identity.RoleClaimType);
                    w.Write(identity.Claims.Count);
                    foreach (Claim c in identity.Claims) { w.Write(c.ClaimType); w.Write(c.Value ?? string.Empty); }
                }
                w.Flush();
                return ms.ToArray();
            }
        }

        public virtual SessionSecurityToken Deserialize(byte[] serializedToken)
        {
            using (BinaryReader r = new BinaryReader(new MemoryStream(serializedToken)))
            {
                string id = r.ReadString();
                UniqueId contextId = new UniqueId(r.ReadString());
                string context = r.ReadString();
                DateTime validFrom = DateTime.FromBinary(r.ReadInt64());
                DateTime validTo = DateTime.FromBinary(r.ReadInt64());
                bool persistent = r.ReadBoolean();
                bool sessionMode = r.ReadBoolean();
                ClaimsIdentityCollection identities = new ClaimsIdentityCollection();
                for (int i = r.ReadInt32(); i > 0; i--)
                {
                    string authType = r.ReadString();
                    ClaimsIdentity identity = new ClaimsIdentity(authType.Length == 0 ? null : authType, r.ReadString(), r.ReadString());
                    for (int j = r.ReadInt32(); j > 0; j--)
                        identity.Claims.Add(new Claim(r.ReadString(), r.ReadString()));
                    identities.Add(identity);
                }
                return new SessionSecurityToken(new Microsoft.IdentityModel.Claims.ClaimsPrincipal(identities), contextId, id, context.Length == 0 ? null : context, validFrom, validTo, persistent) { IsSessionMode = sessionMode };
            }
        }
    }

    /// <summary>The WS-SecureConversation dictionary names that the session token XML uses.</summary>
    public class SessionDictionary
    {
        public static readonly SessionDictionary Instance = new SessionDictionary();
    }

    /// <summary>Writes and reads the session token as a SecurityContextToken element whose Cookie holds the serialized token, passed through the cookie transforms.</summary>
    public class SessionSecurityTokenHandler : SecurityTokenHandler
    {
        public static readonly TimeSpan DefaultLifetime = TimeSpan.FromHours(10);
        public static readonly ReadOnlyCollection<CookieTransform> DefaultCookieTransforms =
            new List<CookieTransform> { new DeflateCookieTransform() }.AsReadOnly();
        protected const string Wssc13Namespace = "http://docs.oasis-open.org/ws-sx/ws-secureconversation/200512";
        protected const string WsuNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";

        private readonly ReadOnlyCollection<CookieTransform> m_transforms;

        public SessionSecurityTokenHandler() : this(DefaultCookieTransforms, new MruSecurityTokenCache(), DefaultLifetime) { }
        public SessionSecurityTokenHandler(ReadOnlyCollection<CookieTransform> transforms, SecurityTokenCache tokenCache, TimeSpan tokenLifetime)
        {
            m_transforms = transforms;
            TokenCache = tokenCache;
            TokenLifetime = tokenLifetime;
        }

        public SecurityTokenCache TokenCache { get; set; }
        public TimeSpan TokenLifetime { get; set; }
        public virtual string CookieElementName { get { return "Cookie"; } }
        public virtual string CookieNamespace { get { return "http://schemas.microsoft.com/ws/2006/05/security"; } }
        public override Type TokenType { get { return typeof(SessionSecurityToken); } }

        protected virtual SessionSecurityTokenCookieSerializer CreateCookieSerializer() { return new SessionSecurityTokenCookieSerializer(); }

        protected virtual byte[] ApplyTransforms(byte[] cookie, bool outbound)
        {
            byte[] result = cookie;
            if (outbound)
                for (int i = 0; i < m_transforms.Count; i++) result = m_transforms[i].Encode(result);
            else
                for (int i = m_transforms.Count - 1; i >= 0; i--) result = m_transforms[i].Decode(result);
            return result;
        }

        public override bool CanReadToken(XmlReader reader) { return reader.IsStartElement("SecurityContextToken", Wssc13Namespace); }

        public override void WriteToken(XmlWriter writer, SecurityToken token)
        {
            SessionSecurityToken session = (SessionSecurityToken)token;
            writer.WriteStartElement("SecurityContextToken", Wssc13Namespace);
            writer.WriteAttributeString("Id", WsuNamespace, session.Id);
            writer.WriteElementString("Identifier", Wssc13Namespace, session.ContextId.ToString());
            writer.WriteStartElement(CookieElementName, CookieNamespace);
            byte[] cookie = ApplyTransforms(CreateCookieSerializer().Serialize(session), true);
            writer.WriteBase64(cookie, 0, cookie.Length);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        public virtual SecurityToken ReadToken(byte[] token)
        {
            using (XmlReader reader = XmlReader.Create(new MemoryStream(token)))
                return ReadToken(reader, EmptyResolver.Instance);
        }

        public override SecurityToken ReadToken(XmlReader reader, SecurityTokenResolver tokenResolver)
        {
            XmlDictionaryReader r = XmlDictionaryReader.CreateDictionaryReader(reader);
            r.ReadStartElement("SecurityContextToken", Wssc13Namespace);
            r.ReadElementContentAsUniqueId();
            SessionSecurityToken token = CreateCookieSerializer().Deserialize(ApplyTransforms(r.ReadElementContentAsBase64(), false));
            r.ReadEndElement();
            return token;
        }

        public virtual byte[] WriteToken(SessionSecurityToken token)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { OmitXmlDeclaration = true }))
                    WriteToken(w, token);
                return ms.ToArray();
            }
        }

        public override ClaimsIdentityCollection ValidateToken(SecurityToken token)
        {
            SessionSecurityToken session = token as SessionSecurityToken;
            if (session == null) throw new ArgumentException("SessionSecurityToken expected", "token");
            if (session.ValidTo < DateTime.UtcNow) throw new SecurityTokenExpiredException("ID4255: the session token has expired");
            return session.ClaimsPrincipal.Identities;
        }

        private class EmptyResolver : SecurityTokenResolver
        {
            public static readonly EmptyResolver Instance = new EmptyResolver();
            protected override bool TryResolveSecurityKeyCore(SecurityKeyIdentifierClause keyIdentifierClause, out SecurityKey key) { key = null; return false; }
            protected override bool TryResolveTokenCore(SecurityKeyIdentifier keyIdentifier, out SecurityToken token) { token = null; return false; }
            protected override bool TryResolveTokenCore(SecurityKeyIdentifierClause keyIdentifierClause, out SecurityToken token) { token = null; return false; }
        }
    }

    public class SamlSecurityTokenRequirement
    {
        public string NameClaimType { get; set; } = ClaimTypes.Name;
        public string RoleClaimType { get; set; } = ClaimTypes.Role;
    }
}

namespace Microsoft.IdentityModel.Tokens.Saml11
{
    public class Saml11Assertion : SamlAssertion
    {
        public SecurityToken IssuerToken { get; set; }
    }

    public class Saml11SecurityTokenHandler : SecurityTokenHandler
    {
        public SamlSecurityTokenRequirement SamlSecurityTokenRequirement { get; set; } = new SamlSecurityTokenRequirement();
        public override Type TokenType { get { return typeof(SamlSecurityToken); } }
        protected virtual IClaimsIdentity CreateClaims(SamlSecurityToken samlSecurityToken)
        {
            ClaimsIdentity identity = new ClaimsIdentity("Federation", SamlSecurityTokenRequirement.NameClaimType, SamlSecurityTokenRequirement.RoleClaimType);
            foreach (SamlStatement statement in samlSecurityToken.Assertion.Statements)
            {
                SamlAttributeStatement attributes = statement as SamlAttributeStatement;
                if (attributes != null)
                    foreach (SamlAttribute a in attributes.Attributes)
                        foreach (string v in a.AttributeValues)
                            identity.Claims.Add(new Claim(a.Namespace + "/" + a.Name, v));
            }
            return identity;
        }
    }
}

namespace Microsoft.IdentityModel.Tokens.Saml2
{
    public class Saml2NameIdentifier
    {
        public Saml2NameIdentifier(string name) { Value = name; }
        public string Value { get; set; }
    }

    public class Saml2Subject
    {
        public Saml2NameIdentifier NameId { get; set; }
    }

    public abstract class Saml2Statement { }

    public class Saml2Attribute
    {
        public Saml2Attribute(string name) { Name = name; Values = new Collection<string>(); }
        public string Name { get; private set; }
        public Collection<string> Values { get; private set; }
    }

    public class Saml2AttributeStatement : Saml2Statement
    {
        public Collection<Saml2Attribute> Attributes { get; } = new Collection<Saml2Attribute>();
    }

    public class Saml2Assertion
    {
        public Saml2Assertion(Saml2NameIdentifier issuer) { Issuer = issuer; }
        public Saml2NameIdentifier Issuer { get; private set; }
        public Saml2Subject Subject { get; set; }
        public Collection<Saml2Statement> Statements { get; } = new Collection<Saml2Statement>();
    }

    public class Saml2SecurityToken : SecurityToken
    {
        public Saml2SecurityToken(Saml2Assertion assertion, SecurityToken issuerToken) { Assertion = assertion; IssuerToken = issuerToken; }
        public Saml2Assertion Assertion { get; private set; }
        public SecurityToken IssuerToken { get; private set; }
        public override string Id { get { return "_saml2"; } }
        public override ReadOnlyCollection<SecurityKey> SecurityKeys { get { return new List<SecurityKey>().AsReadOnly(); } }
        public override DateTime ValidFrom { get { return DateTime.MinValue; } }
        public override DateTime ValidTo { get { return DateTime.MaxValue; } }
    }

    public class Saml2SecurityTokenHandler : SecurityTokenHandler
    {
        public SamlSecurityTokenRequirement SamlSecurityTokenRequirement { get; set; } = new SamlSecurityTokenRequirement();
        public override Type TokenType { get { return typeof(Saml2SecurityToken); } }

        protected virtual void ProcessSamlSubject(Saml2Subject assertionSubject, IClaimsIdentity subject, string issuer)
        {
            if (assertionSubject != null && assertionSubject.NameId != null)
                subject.Claims.Add(new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier", assertionSubject.NameId.Value));
        }

        protected virtual void ProcessStatement(Collection<Saml2Statement> statements, IClaimsIdentity subject, string issuer)
        {
            foreach (Saml2AttributeStatement statement in statements.OfType<Saml2AttributeStatement>())
                foreach (Saml2Attribute a in statement.Attributes)
                    foreach (string v in a.Values)
                        subject.Claims.Add(new Claim(a.Name, v));
        }

        protected virtual IClaimsIdentity CreateClaims(Saml2SecurityToken samlToken)
        {
            ClaimsIdentity identity = new ClaimsIdentity("Federation", SamlSecurityTokenRequirement.NameClaimType, SamlSecurityTokenRequirement.RoleClaimType);
            string issuer = samlToken.Assertion.Issuer == null ? null : samlToken.Assertion.Issuer.Value;
            ProcessSamlSubject(samlToken.Assertion.Subject, identity, issuer);
            ProcessStatement(samlToken.Assertion.Statements, identity, issuer);
            return identity;
        }
    }
}

namespace Microsoft.IdentityModel
{
    /// <summary>A most-recently-used token cache kept in memory.</summary>
    public class MruSecurityTokenCache : Microsoft.IdentityModel.Tokens.SecurityTokenCache
    {
        private readonly Dictionary<object, SecurityToken> m_items = new Dictionary<object, SecurityToken>();
        public override bool TryAddEntry(object key, SecurityToken value) { lock (m_items) m_items[key] = value; return true; }
        public override bool TryGetEntry(object key, out SecurityToken value) { lock (m_items) return m_items.TryGetValue(key, out value); }
        public override bool TryRemoveEntry(object key) { lock (m_items) return m_items.Remove(key); }
        public override bool TryReplaceEntry(object key, SecurityToken newValue) { lock (m_items) m_items[key] = newValue; return true; }
        public override bool TryGetAllEntries(object key, out IList<SecurityToken> tokens) { lock (m_items) tokens = m_items.Values.ToList(); return true; }
        public override bool TryRemoveAllEntries(object key) { lock (m_items) m_items.Clear(); return true; }
        public override void ClearEntries() { lock (m_items) m_items.Clear(); }
    }
}
