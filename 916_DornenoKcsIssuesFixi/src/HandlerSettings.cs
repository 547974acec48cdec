using System.Collections.Generic;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Issues.Fixi
{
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

        /// <summary>The address of Fixi's API (its issues are read at APIURL/issues).</summary>
        internal static string ApiUrl
        {
            get { return AppSettings["APIURL"]; }
        }
    }
}
