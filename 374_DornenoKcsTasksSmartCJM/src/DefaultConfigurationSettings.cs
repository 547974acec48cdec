/*
 * Supplies the default definitions of the four settings this module reads through HandlerSettings:
 * an enabled flag, the API base URL, an API key and a logging level. GetSettingsList creates a new
 * list and has SetSettings append one ConfigurationVariableDto per setting, with DisplayOrder 1 to
 * 4, before returning it. Each definition carries its default value, value type, help and name
 * keys, visibility, encryption flag and whether it varies per environment.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Tasks.SmartCJM
{
    [Schema(ClassType.HANDLER)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Holds only the list built by the latest GetSettingsList call. SetSettings appends to it,
        /// so it must be assigned before SetSettings runs.
        /// </summary>
        IList<ConfigurationVariableDto> settingsList;
        public DefaultConfigurationSettings() { }
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Creating a new list on every call keeps repeated calls from piling up duplicate
            // entries.
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }

        private void SetSettings()
        {
            ConfigurationVariableDto HandlerEnabled = new ConfigurationVariableDto();
            HandlerEnabled.Name = "HANDLERENABLED";
            // Defaults to FALSE, so handlers that check IsHandlerEnabled do nothing until the
            // setting is changed. HandlerSettings itself treats a missing key as enabled.
            HandlerEnabled.Value = "FALSE";
            // GetType().Namespace gives the runtime class's namespace. For this class that is the
            // same string HandlerSettings passes to GetSettingsForHandler.
            HandlerEnabled.NamespaceFqdn = GetType().Namespace;
            HandlerEnabled.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            HandlerEnabled.ValueType = ConfigurationValueType.BOOLEAN;
            // Stamped with the local time at which the list is built.
            HandlerEnabled.LastChangedDate = DateTime.Now;
            HandlerEnabled.IsEncrypted = false;
            HandlerEnabled.IsSettingVisible = true;
            HandlerEnabled.IsAdvanced = true;
            HandlerEnabled.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            HandlerEnabled.DisplayOrder = 1;
            HandlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.Global;
            settingsList.Add(HandlerEnabled);

            ConfigurationVariableDto apiURL = new ConfigurationVariableDto();
            apiURL.Name = "APIURL";
            // Empty by default. The handlers append paths such as /appointment/get directly to
            // this value, with no separator added.
            apiURL.Value = "";
            apiURL.NamespaceFqdn = GetType().Namespace;
            apiURL.HelpContextKey = "HELP_APIURL_CONFIGURATION";
            apiURL.ValueType = ConfigurationValueType.STRING;
            apiURL.LastChangedDate = DateTime.Now;
            apiURL.IsEncrypted = true;
            apiURL.IsSettingVisible = true;
            apiURL.IsAdvanced = true;
            apiURL.NameKey = "HANDLERSETTINGNAME_APIURL";
            apiURL.DisplayOrder = 2;
            // Marked as environment-dependent, unlike the enabled flag and the logging level,
            // which are global.
            apiURL.IsEnvironmentDependant = EnvironmentDependancyStatus.Environment;
            settingsList.Add(apiURL);

            ConfigurationVariableDto apiKey = new ConfigurationVariableDto();
            apiKey.Name = "APIKEY";
            apiKey.Value = "";
            apiKey.NamespaceFqdn = GetType().Namespace;
            apiKey.HelpContextKey = "HELP_APIKEY_CONFIGURATION";
            apiKey.ValueType = ConfigurationValueType.Encrypted;
            apiKey.LastChangedDate = DateTime.Now;
            apiKey.IsEncrypted = true;
            apiKey.IsSettingVisible = true;
            apiKey.IsAdvanced = true;
            apiKey.NameKey = "HANDLERSETTINGNAME_APIKEY";
            apiKey.DisplayOrder = 3;
            apiKey.IsEnvironmentDependant = EnvironmentDependancyStatus.Environment;
            settingsList.Add(apiKey);

            ConfigurationVariableDto logginglevel = new ConfigurationVariableDto();
            logginglevel.Name = "LOGGINGLEVEL";
            // Stored as a string. HandlerSettings.LoggingLevel converts it with Convert.ToInt32
            // and casts the result to LoggingLevel.
            logginglevel.Value = "0";
            logginglevel.NamespaceFqdn = GetType().Namespace;
            logginglevel.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            logginglevel.ValueType = ConfigurationValueType.LoggingLevel;
            logginglevel.LastChangedDate = DateTime.Now;
            logginglevel.IsEncrypted = false;
            logginglevel.IsSettingVisible = true;
            logginglevel.IsAdvanced = true;
            logginglevel.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            logginglevel.DisplayOrder = 4;
            logginglevel.IsEnvironmentDependant = EnvironmentDependancyStatus.Global;
            settingsList.Add(logginglevel);

        }
    }
}
