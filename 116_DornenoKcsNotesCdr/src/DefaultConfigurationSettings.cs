/*
 * Builds the default configuration variables for the note handlers: a handler on/off switch,
 * results per response, a default due-date state flag, a schedule time, a logging level, a
 * notification chunk size and a flag for showing descriptions in notifications. GetSettingsList
 * replaces the settingsList field with a new list. It then has SetSettings append seven
 * ConfigurationVariableDto objects in a fixed order and returns that list. Each entry stores its
 * value as a string whose meaning is given by ValueType and is tagged with the runtime type's
 * namespace. Each one is also marked visible, advanced, unencrypted and not environment dependent.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Resources;

namespace Dorneno.Kcs.Notes.Cdr
{
    /// <summary>
    /// Represents the default configuration settings
    /// </summary>
    [Schema(ClassType.SettingsDto)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Shared between GetSettingsList and SetSettings. SetSettings adds to this list without
        /// creating it, so calling SetSettings before the field is assigned would throw a
        /// NullReferenceException.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        ///<summary>
        /// Represents the DefaultConfigurationSetting Constructor
        ///</summary>
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// To get the Settings List
        /// </summary>
        /// <returns>IList of ConfigurationVariableDto</returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list on each call keeps repeated calls from piling up copies: two calls return
            // two separate lists of seven entries each, not one list of fourteen.
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }

        /// <summary>
        /// To set the setting list
        /// </summary>
        private void SetSettings()
        {
            // NamespaceFqdn comes from GetType(), so for this class it is Dorneno.Kcs.Notes.Cdr,
            // while a derived class would tag the entries with its own namespace. LastChangedDate
            // is the local time at which the list is built, so it changes on every call.
            ConfigurationVariableDto handlerEnabled = new ConfigurationVariableDto
            {
                Name = "HANDLERENABLED",
                Value = "TRUE",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                ValueType =  ConfigurationValueType.YesNo,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                DisplayOrder = 1,
                IsEnvironmentDependant = Core.Global.EnvironmentDependancyStatus.False
            };
            settingsList.Add(handlerEnabled);

            // The DisplayOrder values across the list are 1, 2, 5, 7, 8, 9 and 10. The gaps stay
            // as written, and they leave free numbers between the existing entries.
            ConfigurationVariableDto resultsPerResponse = new ConfigurationVariableDto
            {
                Name = "RESULTPERRESPONSE",
                Value = "20",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_NOTEHANDLERSCDR_RESULTPERRESPONSE",
                ValueType = ConfigurationValueType.Number,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                DisplayOrder = 2,
                IsEnvironmentDependant = Core.Global.EnvironmentDependancyStatus.False
            };
            settingsList.Add(resultsPerResponse);

            // Yes/No values are written with differing case: TRUE for the handler switch, and
            // False here and in the description flag below. All of them use the YesNo value type.
            ConfigurationVariableDto setDefaultdueDateState = new ConfigurationVariableDto
            {
                Name = "SETDEFAULTDUEDATESTATE",
                Value = "False",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_SETDEFAULTDUEDATESTATE_CONFIGURATION",
                ValueType = ConfigurationValueType.YesNo,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SETDEFAULTDUEDATESTATE",
                DisplayOrder = 5,
                IsEnvironmentDependant = Core.Global.EnvironmentDependancyStatus.False
            };
            settingsList.Add(setDefaultdueDateState);

            // The value is a time of day in hours, minutes and seconds. This is the only one of
            // the seven entries typed as Time.
            ConfigurationVariableDto scheduleTime = new ConfigurationVariableDto
            {
                Name = "SCHEDULETIME",
                Value = "19:00:00",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_SCHEDULETIME",
                ValueType = ConfigurationValueType.Time,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                LastChangedDate = System.DateTime.Now,
                NameKey = "HANDLERSETTINGNAME_SCHEDULETIME",
                DisplayOrder = 7,
                IsEnvironmentDependant = Core.Global.EnvironmentDependancyStatus.False
            };
            settingsList.Add(scheduleTime);

            // The logging level defaults to the string 0 and uses the Decoslog_6934 value type as
            // it stands.
            ConfigurationVariableDto loggingLevel = new ConfigurationVariableDto
            {
                Name = "LOGGINGLEVEL",
                Value = "0",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                ValueType = ConfigurationValueType.Decoslog_6934,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                DisplayOrder = 8,
                IsEnvironmentDependant = Core.Global.EnvironmentDependancyStatus.False
            };
            settingsList.Add(loggingLevel);

            // The value "20" is stored with the Number value type, as written here.
            ConfigurationVariableDto createNoticationInChunk = new ConfigurationVariableDto
            {
                Name = "NOTIFICATIONINCHUNK",
                Value = "20",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_NOTIFICATIONINCHUNK_CONFIGURATION",
                ValueType = ConfigurationValueType.Number,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_NOTIFICATIONINCHUNK",
                DisplayOrder = 9,
                IsEnvironmentDependant = Core.Global.EnvironmentDependancyStatus.False
            };
            // Appended sixth. List order follows the Add calls rather than DisplayOrder, although
            // in this list the two run in the same ascending order.
            settingsList.Add(createNoticationInChunk);

            ConfigurationVariableDto isDescriptionVisibleInNotification = new ConfigurationVariableDto
            {
                Name = "ISALLOWEDDESCRIPTIONINNOTICATION",
                Value = "False",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_ISALLOWEDDESCRIPTIONINNOTICATION_CONFIGURATION",
                ValueType = ConfigurationValueType.YesNo,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ISALLOWEDDESCRIPTIONINNOTICATION",
                DisplayOrder = 10,
                IsEnvironmentDependant = Core.Global.EnvironmentDependancyStatus.False
            };
            // Last entry. After this Add the list holds exactly seven settings, which
            // GetSettingsList returns.
            settingsList.Add(isDescriptionVisibleInNotification);
        }
    }
}
