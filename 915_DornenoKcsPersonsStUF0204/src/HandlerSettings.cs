using System.Collections.Generic;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Persons.StUF0204
{
    /// <summary>
    /// This program's handler settings, keyed by its namespace, read once and handed to the
    /// support classes with each message.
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
    }
}
