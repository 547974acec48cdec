/*
 * Defines the callback shapes and the setting request passed to configuration handlers: ConfigType
 * names a setting, and ConfigArgs carries it with an optional index, the expected value type and a
 * writable Value.
 */
using System;

namespace Dorneno.Saml2.Event {

    public delegate string LoggedIn(string sRedirectUrl);
    public delegate void LoggedOut();
    public delegate void Config(ConfigArgs e);

    public enum ConfigType {
        Enabled,
        IdPCount,
        IdPMetadataLocation,
        IdPEntityId,
        ServiceCertificate,
        LogoutRedirectUrl,
        NameClaimType,
        ProtocolLogging,
        TrustedIdp,
        TrustedIdpEntityID,
        TrustedIdpMetadataUrl,
        SloEndpointPath,
    }

    public class ConfigArgs {
        public ConfigType Type { get; internal set; }
        public int? Index { get; internal set; }
        public object ApplicationContext = null;
        public Type ValueType { get; internal set; }
        /// <summary>
        /// Holds the default on load or the value being saved; a load handler replaces it with the
        /// stored value.
        /// </summary>
        public object Value = null;
    }

}
