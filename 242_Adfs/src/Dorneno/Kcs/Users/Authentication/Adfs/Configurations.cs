/*
 * Declares this handler's default configuration variables and holds its live setting values.
 * DefaultConfigurationSettings builds a new list on each request with three entries: an enabled
 * flag set to FALSE, a logging level of 0 and an empty server URL, all tagged with this namespace.
 * HandlerSettings loads a static dictionary on first access to AppSettings. RefreshAppSettings
 * reloads that dictionary and passes the old and new logging levels to
 * XmlFunctions.ChangeLoggingLevel for logging.config. The static state has no locking.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Users.Authentication.Adfs
{
    [Schema(ClassType.DefaultSettings)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Reassigned by every GetSettingsList call before SetSettings runs, since SetSettings adds
        /// to it and would fail on null.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }

        private void SetSettings()
        {
            ConfigurationVariableDto variable1 = new ConfigurationVariableDto();
            variable1.Name = "HANDLERENABLED";
            variable1.Value = "FALSE";
            // This evaluates to the same namespace string that FillSettings passes when it fetches
            // the values.
            variable1.NamespaceFqdn = this.GetType().Namespace;
            variable1.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            variable1.ValueType = ConfigurationValueType.Boolean;
            variable1.LastChangedDate = DateTime.Now;
            variable1.IsEncrypted = false;
            variable1.IsSettingVisible = true;
            variable1.IsAdvanced = true;
            variable1.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            variable1.DisplayOrder = 1;
            variable1.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(variable1);

            variable1 = new ConfigurationVariableDto();
            variable1.Name = "LOGGINGLEVEL";
            variable1.Value = "0";
            variable1.NamespaceFqdn = this.GetType().Namespace;
            variable1.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            variable1.ValueType = ConfigurationValueType.LoggingLevel;
            variable1.LastChangedDate = DateTime.Now;
            variable1.IsEncrypted = false;
            variable1.IsSettingVisible = true;
            variable1.IsAdvanced = true;
            variable1.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            // DisplayOrder does not follow list order: the entries are added as 1, 4, 3.
            variable1.DisplayOrder = 4;
            variable1.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(variable1);

            variable1 = new ConfigurationVariableDto();
            variable1.Name = "SERVERURL";
            variable1.Value = "";
            variable1.NamespaceFqdn = this.GetType().Namespace;
            variable1.HelpContextKey = "HELP_SERVERURL_CONFIGURATION";
            variable1.ValueType = ConfigurationValueType.String;
            variable1.LastChangedDate = DateTime.Now;
            variable1.IsEncrypted = false;
            variable1.IsSettingVisible = true;
            variable1.IsAdvanced = true;
            variable1.NameKey = "HANDLERSETTINGNAME_SERVERURL";
            variable1.DisplayOrder = 3;
            variable1.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(variable1);
        }
    }

    internal class HandlerSettings
    {
        /// <summary>
        /// The cache is shared by all users of HandlerSettings, and null means it has not been
        /// loaded yet.
        /// </summary>
        private static IDictionary<string, string> _settings = null;
        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }

        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Users.Authentication.Adfs");
        }

        public static void RefreshAppSettings()
        {
            // Reading LoggingLevel goes through AppSettings, which loads `_settings` when it is
            // null. The check below therefore returns only if that load produced null, and a first
            // refresh loads the settings twice.
            var currentLoggingLevel = LoggingLevel;

            if (_settings == null)
            {
                return;
            }

            FillSettings();

            // The level read before the reload is passed as the old level and the freshly read one
            // as the new level.
            XmlFunctions.ChangeLoggingLevel(currentLoggingLevel, LoggingLevel, "logging.config", "");
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.Minimal;
                try
                {
                    // Any exception, such as a missing key or a non-numeric value, leaves Minimal.
                    // A number outside the enum range is cast without any check.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }
                return loggingLevel;
            }
        }
    }
}
