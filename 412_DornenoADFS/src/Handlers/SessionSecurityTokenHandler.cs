using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;

using System.Security.Cryptography.Xml;
using System.Xml;

using Dorneno.ADFS;

using Microsoft.IdentityModel.Tokens.Saml2;
using Microsoft.IdentityModel.Tokens;
using Microsoft.IdentityModel.Claims;
using Microsoft.IdentityModel.Web;

using System;
using System.IdentityModel;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.Xml;
using System.Collections.ObjectModel;
using System.Runtime;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.ServiceModel.Security.Tokens;
using Microsoft.IdentityModel.Tokens;
using Microsoft.IdentityModel.Claims;


namespace Dorneno.ADFS.Handlers
{
    public class SessionSecurityTokenHandler : Microsoft.IdentityModel.Tokens.SessionSecurityTokenHandler
    {
        public static readonly ReadOnlyCollection<CookieTransform> DefaultCookieTransforms;

        // This is a singleton instance field
        private static readonly PersistentTokenCache PersistentTokenCache = new PersistentTokenCache();

        static SessionSecurityTokenHandler()
        {
            // Create DEFLATE transform (compress cookie)
            CookieTransform deflateTransform = new DeflateCookieTransform();
            // Add the custom cookie transform
            CookieTransform dpApiTransform = new DornenoCookieTransform();

            CookieTransform[] defaultTransforms = new CookieTransform[] { deflateTransform, dpApiTransform };
            DefaultCookieTransforms = new List<CookieTransform>(defaultTransforms).AsReadOnly();
        }

        public SessionSecurityTokenHandler()
            : base(DefaultCookieTransforms, CreateTokenCache(), DefaultLifetime)
        {
        }

        private static SecurityTokenCache CreateTokenCache()
        {
            return PersistentTokenCache.IsRegistered ? PersistentTokenCache : (SecurityTokenCache) new Microsoft.IdentityModel.MruSecurityTokenCache();
        }

        public void InitializePersistentTokenCache()
        {
            // this is a hack because this is the safest location to override the TokenCache in the base type
            // It is called from ValidateToken() and ReadToken()
            if (PersistentTokenCache.IsRegistered && !(TokenCache is PersistentTokenCache))
                TokenCache = PersistentTokenCache;
        }

        public override ClaimsIdentityCollection ValidateToken(SecurityToken token)
        {
            InitializePersistentTokenCache();

            SessionSecurityToken sessionToken = token as SessionSecurityToken;
            if (sessionToken == null)
            {
                throw new ArgumentNullException();
            }
            return base.ValidateToken(sessionToken);
        }

        public override SecurityToken ReadToken(XmlReader reader, SecurityTokenResolver tokenResolver)
        {
            InitializePersistentTokenCache();

            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            if (tokenResolver == null)
            {
                throw new ArgumentNullException("tokenResolver");
            }

            SecureConversationVersion version;
            byte[] wrappedKey = null;
            UniqueId contextId = null;
            UniqueId keyGeneration = null;
            string wsscNS;
            string wsscPrefix;
            string wsscInstance;
            SessionSecurityToken token = null;

            SessionDictionary dictionary =
                                      SessionDictionary.Instance;

            XmlDictionaryReader localReader =
                     XmlDictionaryReader.CreateDictionaryReader(reader);

            if (localReader.IsStartElement("SecurityContextToken", "http://schemas.xmlsoap.org/ws/2005/02/sc"))
            {
                version = SecureConversationVersion.WSSecureConversationFeb2005;
                wsscNS = "http://schemas.xmlsoap.org/ws/2005/02/sc";
                wsscPrefix = "Identifier";
                wsscInstance = "Instance";
            }
            else if (localReader.IsStartElement("SecurityContextToken", "http://docs.oasis-open.org/ws-sx/ws-secureconversation/200512"))
            {
                version = SecureConversationVersion.WSSecureConversation13;
                wsscNS = "http://docs.oasis-open.org/ws-sx/ws-secureconversation/200512";
                wsscPrefix = "Identifier";
                wsscInstance = "Instance";
            }
            else
            {
                string formatSRDisplayString0 =
                    "ID4230: " + "SecurityContextToken" + "," + localReader.Name;
                throw new SecurityTokenException(formatSRDisplayString0);
            }

            string wsuInstanceTemp = localReader.GetAttribute("Id", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd");
            localReader.ReadFullStartElement();

            // token id
            if (!localReader.IsStartElement(wsscPrefix, wsscNS))
            {
                throw new SecurityTokenException("ID4230: " + "Identifier" + "=" + localReader.Name);
            }
            contextId = localReader.ReadElementContentAsUniqueId();
            if (contextId == null ||
                String.IsNullOrEmpty(contextId.ToString()))
            {
                throw new SecurityTokenException("ID4242");
            }

            // optional key generation
            if (localReader.IsStartElement(wsscInstance, wsscNS))
            {
                keyGeneration = localReader.ReadElementContentAsUniqueId();
            }
            if (!localReader.IsStartElement(CookieElementName, CookieNamespace))
            {
                SecurityToken sscToken = null;
                SecurityContextKeyIdentifierClause keyClause = null;
                if (keyGeneration != null)
                {
                    keyClause = new SecurityContextKeyIdentifierClause(contextId, keyGeneration);
                }
                else
                {
                    keyClause = new SecurityContextKeyIdentifierClause(contextId);
                }

                tokenResolver.TryResolveToken(keyClause, out sscToken);
                if (sscToken != null)
                {
                    SecurityContextSecurityToken sctToken = sscToken as SecurityContextSecurityToken;
                    token = sctToken == null ? sscToken as SessionSecurityToken : new SessionSecurityToken(sctToken, version);
                }
            }
            else
            {
                SecurityToken sctToken = null;
                SecurityContextKeyIdentifierClause keyClause = null;
                if (keyGeneration != null)
                {
                    keyClause = new SecurityContextKeyIdentifierClause(contextId, keyGeneration);
                }
                else
                {
                    keyClause = new SecurityContextKeyIdentifierClause(contextId);
                }

                tokenResolver.TryResolveToken(keyClause, out sctToken);
                if (sctToken == null)
                {
                    wrappedKey = localReader.ReadElementContentAsBase64();
                    if (wrappedKey == null)
                    {
                        throw new SecurityTokenException("ID4237");
                    }

                    // decompress the session state
                    byte[] decompressed = ApplyTransforms(wrappedKey, false);

                    // deserialize the session state
                    token = CreateCookieSerializer().Deserialize(decompressed);

                    // perform some validation
                    if (token != null && token.ContextId != contextId)
                    {
                        string tokenContextIdText = (token.ContextId != null ?
                                       token.ContextId.ToString() : "null");
                        string contextIdText = (contextId != null ?
                                       contextId.ToString() : "null");
                        string formatSRDisplayString2 =
                            "ID4229: " + tokenContextIdText + "," + contextIdText;
                        throw new SecurityTokenException(formatSRDisplayString2);
                    }

                    if (token != null && token.Id != wsuInstanceTemp)
                    {
                        string tokenIdText = (token.Id != null ?
                                       token.Id : "null");
                        string instanceIdText = (wsuInstanceTemp != null ?
                                       wsuInstanceTemp : "null");
                        string formatSRDisplayString4 =
                            "ID4227: " + tokenIdText + "," + instanceIdText;
                        throw new SecurityTokenException(formatSRDisplayString4);
                    }
                }
                else
                {
                    SecurityContextSecurityToken sct = sctToken as SecurityContextSecurityToken;
                    token = sct == null ? sctToken as SessionSecurityToken : new SessionSecurityToken(sct, version);

                    // unwrapping the key is not required; skip it
                    localReader.Skip();
                }
            }

            localReader.ReadEndElement();

            if (token == null)
            {
                string contextIdText = contextId == null ? "[null]" : contextId.ToString();
                string keyGenerationText = keyGeneration == null ? "[null]" : keyGeneration.ToString();
                string formatSRDisplayString5 =
                    String.Format(null,
                                  "ID4243: uniquId={0}, uniqueId1={1}",
                                  contextIdText,
                                  keyGenerationText);
                throw new SecurityTokenException(formatSRDisplayString5);
            }

            return token;
        }
        
    }
}
