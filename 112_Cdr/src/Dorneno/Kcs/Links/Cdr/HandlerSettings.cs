using Dorneno.Kcs.Configuration;
using System.Collections.Generic;

namespace Dorneno.Kcs.Links.Cdr
{
    /// <summary>
    /// The links store's handler settings, read from the Native database as its sibling stores
    /// read theirs.
    /// </summary>
    public static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;

        public static IDictionary<string, string> AppSettings
        {
            get
            {
                if (_settings == null)
                    _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Links.Cdr");
                return _settings;
            }
        }

        public static void RefreshAppSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Links.Cdr");
        }

        internal static int ResultPerResponse
        {
            get
            {
                int result;
                string value;
                return AppSettings.TryGetValue("RESULTPERRESPONSE", out value) && int.TryParse(value, out result) ? result : 20;
            }
        }
    }
}
