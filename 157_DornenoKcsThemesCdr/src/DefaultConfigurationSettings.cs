/*
 * Supplies this handler's default configuration variables as six settings. Each one is stamped
 * with this class's namespace and the current time when it is built. GetSettingsList builds a new
 * list on every call. The order of the list is not the DisplayOrder: RESULTPERRESPONSE (3) is
 * added before RECENTLYADDEDDURATION (2).
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Themes.Cdr
{
    [Schema(ClassType.ConfigurationValues)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Replaced on each GetSettingsList call; SetSettings only appends to it, so the list must
        /// already exist when that runs.
        /// </summary>
        private IList<ConfigurationVariableDto> _settingsList;

        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Creating the list before SetSettings means it is never null there, and repeated
            // calls do not pile up duplicate entries.
            _settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return _settingsList;
        }

        private void SetSettings()
        {
            // Boolean setting whose default is the string "TRUE"; it is advanced and not
            // environment-dependent.
            var isHandlerEnabled = new ConfigurationVariableDto()
            {
                Name = "HANDLERENABLED",
                Value = "TRUE",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                ValueType = ConfigurationValueType.BooleanType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                DisplayOrder = 1,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotRequired
            };
            _settingsList.Add(isHandlerEnabled);

            // Integer defaults are stored as strings; ValueType tells consumers to read "20" as an
            // integer.
            var resultperresponse = new ConfigurationVariableDto()
            {
                Name = "RESULTPERRESPONSE",
                Value = "20",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION",
                ValueType = ConfigurationValueType.IntegerType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                DisplayOrder = 3,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotRequired
            };
            _settingsList.Add(resultperresponse);

            // Its display order of 2 puts it before RESULTPERRESPONSE even though it is added
            // after it.
            var recentlyAddedDuration = new ConfigurationVariableDto()
            {
                Name = "RECENTLYADDEDDURATION",
                Value = "1",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_RECENTLYADDEDDURATION_CONFIGURATION",
                ValueType = ConfigurationValueType.IntegerType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RECENTLYADDEDDURATION",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotRequired
            };
            _settingsList.Add(recentlyAddedDuration);
            // The source and style settings default to empty values. They are the only
            // non-advanced entries and the only ones marked Recommended for environment
            // dependency.
            var source = new ConfigurationVariableDto()
            {
                Name = "SOURCECONFIGURATION",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_THEMESOURCE_CONFIGURATION",
                ValueType = ConfigurationValueType.WidgetSourceConf,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_THEMESOURCE",
                DisplayOrder = 4,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Recommended
            };
            _settingsList.Add(source);
            var style = new ConfigurationVariableDto()
            {
                Name = "STYLECONFIGURATION",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_THEMESTYLE_CONFIGURATION",
                ValueType = ConfigurationValueType.WidgetStyleConf,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_THEMESTYLE",
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Recommended
            };

            _settingsList.Add(style);
            //// new configuration setting added for default local group to block access
            var defaultGroupBlockAcess = new ConfigurationVariableDto()
            {
                Name = "DEFAULTLOCALGROUPBLOCKACCESS",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DEFAULTLOCALGROUPBLOCKACCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.TextType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_DEFAULTLOCALGROUPBLOCKACCESS",
                DisplayOrder = 6,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotRequired
            };
            _settingsList.Add(defaultGroupBlockAcess);
        }
    }
}
