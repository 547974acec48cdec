using System.Collections.Generic;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Faqs.SimSite
{
    /// <summary>
    /// The SimSite connector's handler settings (ConfigurationVariable rows with this namespace as
    /// Fqdn), read once from the Native database as its sibling connectors read theirs.
    /// </summary>
    static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;

        public static IDictionary<string, string> AppSettings
        {
            get
            {
                if (_settings == null)
                {
                    _settings = ConfigurationSettings.GetSettingsForHandler(typeof(HandlerSettings).Namespace);
                }
                return _settings;
            }
        }

        /// <summary>
        /// The site's search URL, with %query%, %page%, %pageSize% and %customerid%.
        /// </summary>
        internal static string OpenSearchUrl => Get("OPENSEARCHURL");

        /// <summary>
        /// The site's detail URL, with %id% and %customerid%.
        /// </summary>
        internal static string XmlUrl => Get("XMLURL");

        internal static string CustomerId => Get("CUSTOMERID");

        internal static string Xslt => Get("XSLT");

        internal static string InternalXslt => Get("INTERNALXSLT");

        /// <summary>
        /// Results per response message; 20 when the setting is missing or not a number.
        /// </summary>
        internal static int ResultPerResponse
        {
            get
            {
                int value;
                return int.TryParse(Get("RESULTPERRESPONSE"), out value) ? value : 20;
            }
        }

        private static string Get(string name)
        {
            string value;
            return AppSettings.TryGetValue(name, out value) && value != null ? value : string.Empty;
        }
    }
}
