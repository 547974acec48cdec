/*
 * Builds the default configuration variables for this component as a fresh list on each request.
 * GetSettingsList resets the shared settingsList field and then has SetSettings append five
 * entries in a fixed order, so the field only holds the result of the latest call. Each entry
 * takes its NamespaceFqdn from the namespace of the runtime type and gets a LastChangedDate of the
 * local time at which the list was built.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.SystemComponents.Native
{
    [Schema(ClassType.DefaultConfigurationSettings)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Null until GetSettingsList has run once; SetSettings adds to it without checking, so it
        /// depends on that method creating the list first.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        #region Constructors

        public DefaultConfigurationSettings()
        {
        }

        #endregion

        #region IDefaultConfigurationSettings Members

        /// <summary>
        /// Each call creates a new list before filling it, so repeated calls return separate lists.
        /// Each holds the five entries HANDLERENABLED, SCHEDULETIME, LOGGINGLEVEL,
        /// SAGADATACLEANUPINTERVAL and SCHEDULETIMEFORCLEANUPFILE, in that order.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Must come before SetSettings, which appends to this field; without it a second call
            // would not add entries to an old list, but a first call would fail on null.
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }

        #endregion IDefaultConfigurationSettings Members

        #region Private Methods

        /// <summary>
        /// Entries are added in insertion order with DisplayOrder values 1, 4, 5, 6 and 7, so the
        /// display order follows the list order but the numbers are not consecutive.
        /// </summary>
        private void SetSettings()
        {
            // One variable is reused for every entry, and it is given a new dto before each entry,
            // so entries already added to the list keep their values.
            ConfigurationVariableDto configurationSetting = new ConfigurationVariableDto();
            configurationSetting.Name = "HANDLERENABLED";
            configurationSetting.Value = "TRUE";
            // GetType() gives the runtime type, so a derived class would put its own namespace
            // here rather than this class's namespace.
            configurationSetting.NamespaceFqdn = this.GetType().Namespace;
            configurationSetting.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationSetting.ValueType = ConfigurationValueType.Boolean;
            // DateTime.Now is read separately for each entry, so the timestamps of the five
            // entries can differ slightly and are in local time.
            configurationSetting.LastChangedDate = DateTime.Now;
            configurationSetting.IsEncrypted = false;
            configurationSetting.IsSettingVisible = true;
            configurationSetting.IsAdvanced = true;
            configurationSetting.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configurationSetting.DisplayOrder = 1;
            configurationSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationSetting);

            configurationSetting = new ConfigurationVariableDto();
            configurationSetting.Name = "SCHEDULETIME";
            // Time values are stored as "hh:mm:ss" text and marked with ValueType Time; the text
            // itself is not parsed here.
            configurationSetting.Value = "19:00:00";
            configurationSetting.NamespaceFqdn = this.GetType().Namespace;
            configurationSetting.HelpContextKey = "HELP_SCHEDULETIME";
            configurationSetting.ValueType = ConfigurationValueType.Time;
            configurationSetting.IsEncrypted = false;
            configurationSetting.IsSettingVisible = true;
            configurationSetting.IsAdvanced = true;
            configurationSetting.LastChangedDate = DateTime.Now;
            configurationSetting.NameKey = "HANDLERSETTINGNAME_SCHEDULETIME";
            configurationSetting.DisplayOrder = 4;
            configurationSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationSetting);

            configurationSetting = new ConfigurationVariableDto();
            configurationSetting.Name = "LOGGINGLEVEL";
            // Stored as the text "0" and typed as LoggingLevel; every value in this list is a
            // string whatever its ValueType.
            configurationSetting.Value = "0";
            configurationSetting.NamespaceFqdn = this.GetType().Namespace;
            configurationSetting.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configurationSetting.ValueType = ConfigurationValueType.LoggingLevel;
            configurationSetting.LastChangedDate = DateTime.Now;
            configurationSetting.IsEncrypted = false;
            configurationSetting.IsSettingVisible = true;
            configurationSetting.IsAdvanced = true;
            configurationSetting.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configurationSetting.DisplayOrder = 5;
            configurationSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationSetting);

            configurationSetting = new ConfigurationVariableDto();
            configurationSetting.Name = "SAGADATACLEANUPINTERVAL";
            // The number is held as the text "30" with ValueType Integer, in the same way as the
            // other values.
            configurationSetting.Value = "30";
            configurationSetting.NamespaceFqdn = this.GetType().Namespace;
            configurationSetting.HelpContextKey = "HELP_LOGGINGLEVEL_SAGADATACLEANUPINTERVAL";
            configurationSetting.ValueType = ConfigurationValueType.Integer;
            configurationSetting.LastChangedDate = DateTime.Now;
            configurationSetting.IsEncrypted = false;
            configurationSetting.IsSettingVisible = true;
            configurationSetting.IsAdvanced = true;
            configurationSetting.NameKey = "HANDLERSETTINGNAME_SAGADATACLEANUPINTERVAL";
            configurationSetting.DisplayOrder = 6;
            configurationSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationSetting);

            configurationSetting = new ConfigurationVariableDto();
            configurationSetting.Name = "SCHEDULETIMEFORCLEANUPFILE";
            configurationSetting.Value = "22:00:00";
            configurationSetting.NamespaceFqdn = this.GetType().Namespace;
            // Uses the same help key as the SCHEDULETIME entry, while its NameKey is its own.
            configurationSetting.HelpContextKey = "HELP_SCHEDULETIME";
            configurationSetting.ValueType = ConfigurationValueType.Time;
            configurationSetting.IsEncrypted = false;
            configurationSetting.IsSettingVisible = true;
            configurationSetting.IsAdvanced = true;
            configurationSetting.LastChangedDate = DateTime.Now;
            configurationSetting.NameKey = "HANDLERSETTINGNAME_SCHEDULETIMEFORCLEANUPFILE";
            configurationSetting.DisplayOrder = 7;
            configurationSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationSetting);
        }

        #endregion Private Methods
    }
}
