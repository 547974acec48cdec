/*
 * Supplies the default configuration entries for this handler's namespace as
 * ConfigurationVariableDto records. GetSettingsList starts a fresh list, and
 * SetDbConnectionSettings appends four settings to it: handler enabled, results per response,
 * responsibility for add operations and logging level. Each value is stored as a string, with
 * ValueType naming how it is to be read. HandlerSettings reads HANDLERENABLED, RESULTPERRESPONSE
 * and IAMRESPONSIBLEFORADDOPERATION by these names.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Configuration;
namespace Dorneno.Kcs.Organizations.Cdr
{
    [Schema(ClassType.Processor)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Filled only inside GetSettingsList; SetDbConnectionSettings relies on it having been
        /// created first.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;
        public DefaultConfigurationSettings()
        {
        }
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list per call keeps repeated calls from adding the four entries twice;
            // LastChangedDate is also stamped with the local time of each call.
            settingsList = new List<ConfigurationVariableDto>();
            SetDbConnectionSettings();
            return settingsList;
        }
        /// <summary>
        /// Adds every entry under this class's namespace; DisplayOrder values 1, 7, 11 and 12 set
        /// their order with gaps between them.
        /// </summary>
        private void SetDbConnectionSettings()
        {
            ConfigurationVariableDto config = new ConfigurationVariableDto();
            config.Name = "HANDLERENABLED";
            config.Value = "TRUE";
            config.NamespaceFqdn = GetType().Namespace;
            config.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            config.ValueType = ConfigurationValueType.Bool;
            config.LastChangedDate = DateTime.Now;
            config.IsEncrypted = false;
            config.IsSettingVisible = true;
            config.IsAdvanced = true;
            config.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            config.DisplayOrder = 1;
            config.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(config);

            config = new ConfigurationVariableDto();
            config.Name = "RESULTPERRESPONSE";
            // Matches the fallback of 20 that HandlerSettings.ResultPerResponse uses when the
            // stored value cannot be parsed.
            config.Value = "20";
            config.NamespaceFqdn = GetType().Namespace;
            config.HelpContextKey = "HELP_CONTACTHISTORYHANDLERSCDR_RESULTPERRESPONSE";
            config.ValueType = ConfigurationValueType.Integer;
            config.LastChangedDate = DateTime.Now;
            config.IsEncrypted = false;
            config.IsSettingVisible = true;
            config.IsAdvanced = true;
            config.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            config.DisplayOrder = 7;
            config.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(config);

            config = new ConfigurationVariableDto();
            config.Name = "IAMRESPONSIBLEFORADDOPERATION";
            // Lower-case "false" still parses, since bool.TryParse ignores case.
            config.Value = "false";
            config.NamespaceFqdn = GetType().Namespace;
            config.HelpContextKey = "HELP_IAMRESPONSIBLEFORADDOPERATION_CONFIGURATION";
            config.ValueType = ConfigurationValueType.Bool;
            config.LastChangedDate = DateTime.Now;
            config.IsEncrypted = false;
            config.IsSettingVisible = true;
            config.IsAdvanced = true;
            config.NameKey = "HANDLERSETTINGNAME_IAMRESPONSIBLEFORADDOPERATION";
            config.DisplayOrder = 11;
            config.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(config);

            config = new ConfigurationVariableDto();
            config.Name = "LOGGINGLEVEL";
            config.Value = "0";
            config.NamespaceFqdn = GetType().Namespace;
            config.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            config.ValueType = ConfigurationValueType.LoggingLevel;
            config.LastChangedDate = DateTime.Now;
            config.IsEncrypted = false;
            config.IsSettingVisible = true;
            config.IsAdvanced = true;
            config.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            config.DisplayOrder = 12;
            config.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(config);
        }
    }
}
