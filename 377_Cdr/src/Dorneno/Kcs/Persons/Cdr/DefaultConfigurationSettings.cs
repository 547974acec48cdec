/*
 * Supplies the default configuration variables for this handler namespace: handler enabled,
 * add-operation responsibility, results per response and logging level. GetSettingsList rebuilds
 * the list on each call and fills it in SetDbConnectionSettings. Every entry is stamped with this
 * class's namespace, marked visible, advanced and unencrypted, and given the local time as its
 * last-changed date.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using System;
using System.Collections.Generic;


namespace Dorneno.Kcs.Persons.Cdr
{
    [Schema(ClassType.Configuration)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// The list is replaced with a new one on every GetSettingsList call, so repeated calls
        /// return four entries each time instead of accumulating copies.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;
        public DefaultConfigurationSettings() { }

        /// <summary>
        /// Gets the Settings List
        /// </summary>
        /// <returns>Settings List</returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            settingsList = new List<ConfigurationVariableDto>();
            SetDbConnectionSettings();
          
            return settingsList;
        }
     

        /// <summary>
        /// Set the Db Connection Settings
        /// </summary>

        private void SetDbConnectionSettings()
        {
            // The handler-enabled flag defaults to "TRUE", a Boolean value, and is shown first.
            ConfigurationVariableDto setting = new ConfigurationVariableDto();
            setting.Name = ConfigurationPropertyNames.HANDLERENABLED.ToString();
            setting.Value = "TRUE";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Boolean;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            setting.DisplayOrder = 1;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(setting);

            // The add-operation responsibility flag defaults to "False". It is a separate object
            // from the previous one because the previous object is already in the list and must
            // not be changed.
            setting = new ConfigurationVariableDto();
            setting.Name = ConfigurationPropertyNames.IAMRESPONSIBLEFORADDOPERATION.ToString();
            setting.Value = "False";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_PERSONHANDLERSCDR_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Boolean;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_IAMRESPONSIBLEFORADDOPERATION";
            setting.DisplayOrder = 3;

            settingsList.Add(setting);

            // Results per response is stored as the string "20" with a Number value type.
            setting = new ConfigurationVariableDto();
            setting.Name = ConfigurationPropertyNames.RESULTPERRESPONSE.ToString();
            setting.Value = "20";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Number;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            setting.DisplayOrder = 4;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(setting);

            // The logging level defaults to "0" and uses the LoggingLevel value type.
            setting = new ConfigurationVariableDto();
            setting.Name = ConfigurationPropertyNames.LOGGINGLEVEL.ToString();
            setting.Value = "0";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.LoggingLevel;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            setting.DisplayOrder = 5;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(setting);
        }
    }
}
