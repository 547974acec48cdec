using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.Native
{
    /// <summary>
    /// <para>It will serve as single object model for AppSettings array of the DLL.</para>
    /// </summary>
    internal static class HandlerSettings
    {
        /// <summary>
        /// Cached settings; null means not yet loaded.
        /// </summary>
        private static IDictionary<string, string> _settings = null;

        /// <summary>
        /// Return value for the key specified in AppSetting keys of the app.config
        /// </summary>
        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                if (_settings == null)
                    FillSettings();
                return _settings;
            }
        }

        /// <summary>
        /// Loading the assembly configuration settings
        /// </summary>
        internal static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Employees.Native");
        }

        /// <summary>
        /// Refresh the assembly configuration settings
        /// </summary>
        internal static void RefreshAppSettings()
        {
            // The old level must be read before the cache is cleared so the change can be
            // detected.
            LoggingLevel oldLevel = LoggingLevel;

            // make sure they still have been loaded
            if (_settings == null)
                return;

            // The cache is replaced, never cleared, so a concurrent reader never sees null.
            FillSettings();

            // when the logging level has been changed update the logging.config
            XmlFunctions.ChangeLoggingLevel(oldLevel, LoggingLevel, "logging.config", string.Empty);
        }

        /// <summary>
        /// Loggging level
        /// </summary>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                var value = LoggingLevel.Off;
                try
                {
                    // A missing key or non-numeric value leaves the level at Off.
                    value = (LoggingLevel)System.Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }

                return value;
            }
        }
    }
}
