/*
 * Supplies this handler's default settings as a list of configuration variables: five entries, in
 * display order 1 to 5, for the handler-enabled flag, the integration server address, the HTTP
 * port, phone-status support and the logging level. HandlerSettings reads values back under these
 * same names, and GetSettingsList rebuilds the list from scratch on every call.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Phone.Hps
{
    [Dorneno.Kcs.Core.Global.Schema(ClassType.Configuration)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Filled only by SetSettings; GetSettingsList sets it to a new list first, so each caller
        /// gets its own list and repeated calls never pile up duplicate entries.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;
        public DefaultConfigurationSettings()
        { }

        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            settingsList = new List<ConfigurationVariableDto>();
            // SetSettings adds to settingsList without creating it, so it must run after the
            // assignment above.
            SetSettings();

            return settingsList;
        }

        private void SetSettings()
        {
            ConfigurationVariableDto dto = new ConfigurationVariableDto();

            dto.Name = "HANDLERENABLED";
            dto.Value = "FALSE";
            // Every entry is owned by this class's own namespace, which is the same text
            // HandlerSettings.FillSettings passes to ConfigurationSettings.GetSettingsForHandler.
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.Boolean;
            // Each entry stamps its own DateTime.Now, so the five LastChangedDate values can
            // differ slightly.
            dto.LastChangedDate = DateTime.Now;
            dto.IsEncrypted = false;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            dto.DisplayOrder = 1;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();

            dto.Name = "HPSINTEGRATIONSERVER";
            dto.Value = "";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_PHONEHANDLERSHPS_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.String;
            dto.LastChangedDate = DateTime.Now;
            // Only this entry is marked encrypted; its loaded value is what
            // HandlerSettings.HpsIntegrationServer returns and SendMessage posts to as a URL.
            dto.IsEncrypted = true;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_HPSINTEGRATIONSERVER";
            dto.DisplayOrder = 2;
            // Unlike the handler-enabled, phone-status and logging entries, the server address and
            // the port are flagged as environment dependant.
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.Yes;

            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();

            dto.Name = "KCSHTTPSERVERPORTNUMBER";
            // Stored as text; HandlerSettings.KcsHttpServerPortNumber parses it with int.TryParse,
            // so a value that is not a whole number reads back as 0.
            dto.Value = "12345";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_PHONEHANDLERSHPS_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.Number;
            dto.LastChangedDate = DateTime.Now;
            dto.IsEncrypted = false;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_KCSHTTPSERVERPORTNUMBER";
            dto.DisplayOrder = 3;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.Yes;

            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();

            dto.Name = "ENABLEPHONESTATUS";
            // false.ToString() gives "False", which bool.TryParse in
            // HandlerSettings.EnablePhoneStatus reads back as false; while it stays false,
            // FetchPhoneStatusHandler sends no reply.
            dto.Value = false.ToString();
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_ENABLEPHONESTATUS_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.Boolean;
            dto.LastChangedDate = DateTime.Now;
            dto.IsEncrypted = false;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_ENABLEPHONESTATUS";
            dto.DisplayOrder = 4;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            settingsList.Add(dto);
            
            dto = new ConfigurationVariableDto();

            dto.Name = "LOGGINGLEVEL";
            // Kept as an integer in text; HandlerSettings.LoggingLevel converts its value with
            // Convert.ToInt32 and casts it to the LoggingLevel enum, so a level name instead of a
            // number falls back to None.
            dto.Value = "0";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.LoggingLevel;
            dto.LastChangedDate = DateTime.Now;
            dto.IsEncrypted = false;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            dto.DisplayOrder = 5;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            settingsList.Add(dto);
        }
    }
}
