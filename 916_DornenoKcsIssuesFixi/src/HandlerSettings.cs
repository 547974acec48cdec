using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Issues.Fixi
{
    /// <summary>
    /// This component's handler settings, keyed by its namespace, read once.
    /// </summary>
    internal static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;

        internal static IDictionary<string, string> AppSettings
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

        /// <summary>The Fixi service's Open311 address.</summary>
        internal static string FixiUrl => Value("FIXIURL");

        internal static string ApiKey => Value("APIKEY");

        internal static int ResultPerResponse
        {
            get
            {
                int result;
                return int.TryParse(Value("RESULTPERRESPONSE"), out result) && result > 0 ? result : 20;
            }
        }

        private static string Value(string name)
        {
            string value;
            return AppSettings.TryGetValue(name, out value) ? value : string.Empty;
        }
    }
}
