using System.Collections.Generic;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Products.Ixperion
{
    /// <summary>
    /// The Ixperion product source's handler settings (Fqdn Dorneno.Kcs.Products.Ixperion, as the
    /// installer writes them): the OpenSearch address (%Q%), the detail address (%ID%) and the two
    /// XSLTs that turn a product's XML into its public and internal descriptions.
    /// </summary>
    public static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;

        public static IDictionary<string, string> AppSettings
        {
            get { return _settings ?? (_settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Products.Ixperion")); }
            set { _settings = value; }
        }

        public static string OpenSearchUrl { get { return Get("OPENSEARCHURL"); } }

        public static string XmlUrl { get { return Get("XMLURL"); } }

        public static string Xslt { get { return Get("XSLT"); } }

        public static string InternalXslt { get { return Get("INTERNALXSLT"); } }

        private static string Get(string name)
        {
            string value;
            return AppSettings != null && AppSettings.TryGetValue(name, out value) ? value : string.Empty;
        }
    }
}
