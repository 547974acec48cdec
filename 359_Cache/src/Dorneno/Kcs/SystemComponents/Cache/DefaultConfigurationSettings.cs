/*
 * Supplies the default configuration variables for this handler's namespace, which is the
 * namespace whose settings HandlerSettings loads. Each call to GetSettingsList builds a new list
 * of five entries: an enabled flag, a popular-record count, two defer times and a logging level.
 * Every entry is advanced, visible, unencrypted and not environment dependent, and each has its
 * own help key and name key; the logging level is a Select value shown second, and the other four
 * share display order 1.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SystemComponents.Cache
{
    [Schema(ClassType.ProcessRouting)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        private IList<ConfigurationVariableDto> settingsList;

        public DefaultConfigurationSettings()
        {

        }

        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list is made on every call, so repeated calls do not pile up duplicate
            // entries.
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }

        private void SetSettings()
        {
            var configurationSettings = new ConfigurationVariableDto();
            configurationSettings.Name = "HANDLERENABLED";
            configurationSettings.Value = "TRUE";
            // GetType().Namespace gives "Dorneno.Kcs.SystemComponents.Cache", the same string
            // HandlerSettings.FillSettings passes to GetSettingsForHandler, which is how these
            // defaults line up with the settings the handlers read.
            configurationSettings.NamespaceFqdn = GetType().Namespace;
            configurationSettings.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationSettings.ValueType = ConfigurationValueType.Boolean;
            // Each call stamps the local time at which the list was built, not a fixed date.
            configurationSettings.LastChangedDate = DateTime.Now;
            configurationSettings.IsEncrypted = false;
            configurationSettings.IsSettingVisible = true;
            configurationSettings.IsAdvanced = true;
            configurationSettings.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configurationSettings.DisplayOrder = 1;
            configurationSettings.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationSettings);

            configurationSettings = new ConfigurationVariableDto();
            // CachePopularEntity keeps a fixed three items per object type and does not read this
            // value.
            configurationSettings.Name = "SHOWNUMBEROFPOPULARRECORDS";
            configurationSettings.Value = "5";
            configurationSettings.NamespaceFqdn = GetType().Namespace;
            configurationSettings.HelpContextKey = "HELP_POPULARHANDLERS_SHOWNUMBEROFPOPULARRECORDS";
            configurationSettings.ValueType = ConfigurationValueType.Integer;
            configurationSettings.LastChangedDate = DateTime.Now;
            configurationSettings.IsEncrypted = false;
            configurationSettings.IsSettingVisible = true;
            configurationSettings.IsAdvanced = true;
            configurationSettings.NameKey = "HANDLERSETTINGNAME_SHOWNUMBEROFPOPULARRECORDS";
            configurationSettings.DisplayOrder = 1;
            configurationSettings.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationSettings);

            configurationSettings = new ConfigurationVariableDto();
            // The key's spelling must match the one HandlerSettings.CacheKewordPopularDeferTime
            // looks up; its default of 60 matches the fallback that property uses.
            configurationSettings.Name = "CACHEKEWORDPOPULARDEFERTIME";
            configurationSettings.Value = "60";
            configurationSettings.NamespaceFqdn = GetType().Namespace;
            configurationSettings.HelpContextKey = "HELP_CACHEKEWORDPOPULARDEFERTIME";
            configurationSettings.ValueType = ConfigurationValueType.Integer;
            configurationSettings.LastChangedDate = DateTime.Now;
            configurationSettings.IsEncrypted = false;
            configurationSettings.IsSettingVisible = true;
            configurationSettings.IsAdvanced = true;
            configurationSettings.NameKey = "HANDLERSETTINGNAME_CACHEKEWORDPOPULARDEFERTIME";
            configurationSettings.DisplayOrder = 1;
            configurationSettings.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationSettings);

            configurationSettings = new ConfigurationVariableDto();
            // CachePopularEntity reads this value as a number of hours, so the default of 4
            // refreshes the popular-entity cache every four hours, and setting it to 0 stops the
            // chain.
            configurationSettings.Name = "CACHEPOPULARDEFERTIME";
            configurationSettings.Value = "4";
            configurationSettings.NamespaceFqdn = GetType().Namespace;
            configurationSettings.HelpContextKey = "HELP_CACHEPOPULARDEFERTIME";
            configurationSettings.ValueType = ConfigurationValueType.Integer;
            configurationSettings.LastChangedDate = DateTime.Now;
            configurationSettings.IsEncrypted = false;
            configurationSettings.IsSettingVisible = true;
            configurationSettings.IsAdvanced = true;
            configurationSettings.NameKey = "HANDLERSETTINGNAME_CACHEPOPULARDEFERTIME";
            configurationSettings.DisplayOrder = 1;
            configurationSettings.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationSettings);

            configurationSettings = new ConfigurationVariableDto();
            configurationSettings.Name = "LOGGINGLEVEL";
            // HandlerSettings converts this text to an integer and casts it to the LoggingLevel
            // enum; a value that will not convert falls back to Error.
            configurationSettings.Value = "0";
            configurationSettings.NamespaceFqdn = GetType().Namespace;
            configurationSettings.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configurationSettings.ValueType = ConfigurationValueType.Select;
            configurationSettings.LastChangedDate = DateTime.Now;
            configurationSettings.IsEncrypted = false;
            configurationSettings.IsSettingVisible = true;
            configurationSettings.IsAdvanced = true;
            configurationSettings.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configurationSettings.DisplayOrder = 2;
            configurationSettings.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationSettings);
        }
    }
}
