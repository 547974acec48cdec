using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Notes.Cdr
{
    /// <summary>
    /// The handler settings of the notes store (its DefaultConfigurationSettings), read from the
    /// Native database as its sibling stores read theirs.
    /// </summary>
    public static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;

        public static IDictionary<string, string> AppSettings
        {
            get
            {
                if (_settings == null)
                    _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Notes.Cdr");
                return _settings;
            }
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

        internal static string ScheduleTime
        {
            get
            {
                string value;
                return AppSettings.TryGetValue("SCHEDULETIME", out value) ? value : null;
            }
        }
    }
}
