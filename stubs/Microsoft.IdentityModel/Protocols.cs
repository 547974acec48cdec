// Stand-in for Windows Identity Foundation 3.5 (Microsoft.IdentityModel), which is not served here: WS-Federation request and response messages (written as query strings) and federation metadata (written as XML).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IdentityModel.Tokens;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Web;
using System.Xml;
using Microsoft.IdentityModel.Protocols.WSIdentity;

namespace Microsoft.IdentityModel.Protocols.WSFederation
{
    public static class WSFederationConstants
    {
        public static class Actions
        {
            public const string SignIn = "wsignin1.0";
            public const string SignOut = "wsignout1.0";
        }
    }

    public abstract class WSFederationMessage
    {
        protected WSFederationMessage(Uri baseUrl, string action) { BaseUri = baseUrl; SetParameter("wa", action); }

        public Uri BaseUri { get; set; }
        public IDictionary<string, string> Parameters { get; } = new Dictionary<string, string>();

        protected string GetParameter(string name) { string v; return Parameters.TryGetValue(name, out v) ? v : null; }
        protected void SetParameter(string name, string value)
        {
            if (value == null) Parameters.Remove(name); else Parameters[name] = value;
        }

        public string Context { get { return GetParameter("wctx"); } set { SetParameter("wctx", value); } }

        public string WriteQueryString()
        {
            string query = string.Join("&", Parameters.Select(p => HttpUtility.UrlEncode(p.Key) + "=" + HttpUtility.UrlEncode(p.Value)));
            string baseUrl = BaseUri.AbsoluteUri;
            return baseUrl + (baseUrl.IndexOf('?') < 0 ? "?" : "&") + query;
        }
    }

    public class SignInRequestMessage : WSFederationMessage
    {
        public SignInRequestMessage(Uri baseUrl, string realm) : base(baseUrl, WSFederationConstants.Actions.SignIn) { Realm = realm; }
        public string Realm { get { return GetParameter("wtrealm"); } set { SetParameter("wtrealm", value); } }
        public string Reply { get { return GetParameter("wreply"); } set { SetParameter("wreply", value); } }
        public string HomeRealm { get { return GetParameter("whr"); } set { SetParameter("whr", value); } }
        public string Freshness { get { return GetParameter("wfresh"); } set { SetParameter("wfresh", value); } }
    }

    public class SignOutRequestMessage : WSFederationMessage
    {
        public SignOutRequestMessage(Uri baseUrl) : base(baseUrl, WSFederationConstants.Actions.SignOut) { }
        public SignOutRequestMessage(Uri baseUrl, string reply) : this(baseUrl) { Reply = reply; }
        public string Reply { get { return GetParameter("wreply"); } set { SetParameter("wreply", value); } }
    }

    public class SignInResponseMessage : WSFederationMessage
    {
        public SignInResponseMessage(Uri baseUrl, string result) : base(baseUrl, WSFederationConstants.Actions.SignIn) { Result = result; }
        public string Result { get { return GetParameter("wresult"); } set { SetParameter("wresult", value); } }
    }
}

namespace Microsoft.IdentityModel.Protocols.WSIdentity
{
    public class DisplayClaim
    {
        public DisplayClaim(string claimType, string displayTag, string description, string displayValue, bool optional)
        {
            ClaimType = claimType; DisplayTag = displayTag; Description = description; DisplayValue = displayValue; Optional = optional;
        }
        public string ClaimType { get; private set; }
        public string DisplayTag { get; set; }
        public string Description { get; set; }
        public string DisplayValue { get; set; }
        public bool Optional { get; set; }
    }
}

namespace Microsoft.IdentityModel.Protocols.WSTrust
{
    public static class WSTrustConstants
    {
        public const string NamespaceURI = "http://docs.oasis-open.org/ws-sx/ws-trust/200512";
    }
}

namespace Microsoft.IdentityModel.Protocols.WSFederation.Metadata
{
    public class EntityId
    {
        public EntityId(string id) { Id = id; }
        public string Id { get; set; }
    }

    public enum KeyType { Unspecified, Encryption, Signing }

    public class KeyDescriptor
    {
        public KeyDescriptor(SecurityKeyIdentifier ski) { KeyInfo = ski; }
        public SecurityKeyIdentifier KeyInfo { get; set; }
        public KeyType Use { get; set; }
    }

    public abstract class RoleDescriptor
    {
        public Collection<Uri> ProtocolsSupported { get; } = new Collection<Uri>();
        public Collection<KeyDescriptor> Keys { get; } = new Collection<KeyDescriptor>();
        public string ServiceDisplayName { get; set; }
    }

    public class ApplicationServiceDescriptor : RoleDescriptor
    {
        public Collection<DisplayClaim> ClaimTypesRequested { get; } = new Collection<DisplayClaim>();
        public Collection<EndpointAddress> PassiveRequestorEndpoints { get; } = new Collection<EndpointAddress>();
        public Collection<EndpointAddress> TargetScopes { get; } = new Collection<EndpointAddress>();
    }

    public class EntityDescriptor
    {
        public EntityId EntityId { get; set; }
        public Collection<RoleDescriptor> RoleDescriptors { get; } = new Collection<RoleDescriptor>();
    }

    /// <summary>Writes an entity descriptor as SAML 2.0 metadata with the WS-Federation application service role.</summary>
    public class MetadataSerializer
    {
        private const string Md = "urn:oasis:names:tc:SAML:2.0:metadata";
        private const string Fed = "http://docs.oasis-open.org/wsfed/federation/200706";
        private const string Auth = "http://docs.oasis-open.org/wsfed/authorization/200706";
        private const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        private const string Wsa = "http://www.w3.org/2005/08/addressing";

        public void WriteMetadata(Stream stream, EntityDescriptor entity)
        {
            using (XmlWriter w = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("EntityDescriptor", Md);
                w.WriteAttributeString("entityID", entity.EntityId.Id);
                foreach (RoleDescriptor role in entity.RoleDescriptors)
                {
                    w.WriteStartElement("RoleDescriptor", Md);
                    w.WriteAttributeString("xsi", "type", Xsi, "fed:ApplicationServiceType");
                    w.WriteAttributeString("xmlns", "fed", null, Fed);
                    w.WriteAttributeString("protocolSupportEnumeration", string.Join(" ", role.ProtocolsSupported.Select(u => u.AbsoluteUri)));
                    if (role.ServiceDisplayName != null) w.WriteAttributeString("ServiceDisplayName", Fed, role.ServiceDisplayName);
                    ApplicationServiceDescriptor app = role as ApplicationServiceDescriptor;
                    if (app != null)
                    {
                        w.WriteStartElement("ClaimTypesRequested", Fed);
                        foreach (DisplayClaim c in app.ClaimTypesRequested)
                        {
                            w.WriteStartElement("ClaimType", Auth);
                            w.WriteAttributeString("Uri", c.ClaimType);
                            w.WriteAttributeString("Optional", c.Optional ? "true" : "false");
                            w.WriteElementString("DisplayName", Auth, c.DisplayTag);
                            w.WriteElementString("Description", Auth, c.Description);
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                        WriteEndpoints(w, "TargetScopes", app.TargetScopes);
                        WriteEndpoints(w, "PassiveRequestorEndpoint", app.PassiveRequestorEndpoints);
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        private static void WriteEndpoints(XmlWriter w, string name, IEnumerable<EndpointAddress> endpoints)
        {
            foreach (EndpointAddress e in endpoints)
            {
                w.WriteStartElement(name, Fed);
                w.WriteStartElement("EndpointReference", Wsa);
                w.WriteElementString("Address", Wsa, e.Uri.AbsoluteUri);
                w.WriteEndElement();
                w.WriteEndElement();
            }
        }
    }
}
