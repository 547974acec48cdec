/*
 * Builds the default configuration settings for the WhatsApp handler as a new list of eleven
 * ConfigurationVariableDto entries on every call to GetSettingsList. Each entry holds a key, a
 * default value stored as a string, a value type, localization keys for its label and help, and
 * flags for visibility, encryption, advanced status and environment dependence. HandlerSettings
 * reads these values back. It loads the handler's settings by the namespace recorded on each entry
 * and then parses the strings by key. Renaming a key or changing the format of a default therefore
 * changes what those properties return.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    /// <summary>
    /// All SocialMedia.WhatsApp configuration settings
    /// </summary>
    [Schema(ClassType.Other)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Create the configuration-settings for the SocialMedia.WhatsApp-handler.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Entries are added in the same order as their DisplayOrder values, 1 through 11, so
            // list order and display order agree. Keep both in step when inserting a setting.
            var configSettings = new List<ConfigurationVariableDto>();

            // NamespaceFqdn comes from GetType().Namespace. That is the same handler namespace
            // string HandlerSettings.FillSettings passes to GetSettingsForHandler, so moving this
            // class to another namespace would file every setting under a different handler.
            // LastChangedDate is taken from DateTime.Now for each entry, so every call stamps
            // fresh times.
            var handlerEnabled = new ConfigurationVariableDto
            {
                Name = "HANDLERENABLED",
                Value = "TRUE",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                DisplayOrder = 1,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            configSettings.Add(handlerEnabled);

            // The default "20" matches the fallback that HandlerSettings.ResultPerResponse returns
            // when the value cannot be parsed, so an unreadable value behaves like the default.
            var resultPerResponse = new ConfigurationVariableDto
            {
                Name = "RESULTPERRESPONSE",
                Value = "20",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            configSettings.Add(resultPerResponse);

            var autoUpdateTimeDuration = new ConfigurationVariableDto
            {
                Name = "AUTOUPDATETIMEDURATION",
                Value = "15000",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_AUTOUPDATETIMEDURATION_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_AUTOUPDATETIMEDURATION",
                DisplayOrder = 3,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            configSettings.Add(autoUpdateTimeDuration);

            // Starts empty. HandlerSettings passes this raw string to the WhatsAppSettings
            // constructor, which provides the account list the message handlers search, so the
            // value must be in whatever form that constructor accepts.
            var configureWhatsAppAccounts = new ConfigurationVariableDto
            {
                Name = "CONFIGUREWHATSAPPACCOUNTS",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_CONFIGUREWHATSAPPACCOUNTS_CONFIGURATION",
                ValueType = ConfigurationValueType.WhatsAppConfiguration,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_CONFIGUREWHATSAPPACCOUNTS",
                DisplayOrder = 4,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            configSettings.Add(configureWhatsAppAccounts);

            // HandlerSettings.LoggingLevel converts this value with Convert.ToInt32 and casts it
            // to the LoggingLevel enum. Any value that fails to convert falls back to
            // LoggingLevel.None.
            var loggingLevel = new ConfigurationVariableDto
            {
                Name = "LOGGINGLEVEL",
                Value = "0",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                ValueType = ConfigurationValueType.LoggingLevel,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            configSettings.Add(loggingLevel);

            // Empty by default. HandlerSettings.WebHookPortNumber uses int.TryParse, so the empty
            // string yields port 0 rather than an exception.
            var webhookPortNumber = new ConfigurationVariableDto
            {
                Name = "WEBHOOKPORTNUMBER",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_WEBHOOKPORTNUMBER_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_WEBHOOKPORTNUMBER",
                DisplayOrder = 6,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            configSettings.Add(webhookPortNumber);

            // HandlerSettings returns this value and the other two media storage values as raw
            // strings, with no parsing or fallback.
            var mediaStorageUrl = new ConfigurationVariableDto
            {
                Name = "MEDIASTORAGEURL",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_MEDIASTORAGEURL_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_MEDIASTORAGEURL",
                DisplayOrder = 7,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            configSettings.Add(mediaStorageUrl);

            // This is the only entry flagged IsEncrypted and typed SecretString. Every other
            // setting here is stored unencrypted.
            var mediaStorageConnectionString = new ConfigurationVariableDto
            {
                Name = "MEDIASTORAGECONNECTIONSTRING",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_MEDIASTORAGECONNECTIONSTRING_CONFIGURATION",
                ValueType = ConfigurationValueType.SecretString,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_MEDIASTORAGECONNECTIONSTRING",
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            configSettings.Add(mediaStorageConnectionString);

            var mediaStorageContainer = new ConfigurationVariableDto
            {
                Name = "MEDIASTORAGECONTAINER",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_MEDIASTORAGECONTAINER_CONFIGURATION",
                ValueType = ConfigurationValueType.Text,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_MEDIASTORAGECONTAINER",
                DisplayOrder = 9,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            configSettings.Add(mediaStorageContainer);

            // The value must match the exact "HH:mm:ss" pattern that
            // HandlerSettings.StartWorkingHour parses with the invariant culture. "09:00:00"
            // becomes 09:00 today, and text that fails to parse, such as "9:00", falls back to the
            // same 09:00. This entry and the next are the only ones marked
            // EnvironmentDependancyStatus.Maybe.
            var startWorkingHours = new ConfigurationVariableDto
            {
                Name = "WORKINGHOURSTARTTIME",
                Value = "09:00:00",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_WORKINGHOURSTARTTIME_CONFIGURATION",
                ValueType = ConfigurationValueType.Text,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_WORKINGHOURSTARTTIME",
                DisplayOrder = 10,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Maybe
            };
            configSettings.Add(startWorkingHours);

            // HandlerSettings.EndWorkingHour parses this the same way. "18:00:00" gives 18:00
            // today, which is also its fallback.
            var endWorkingHours = new ConfigurationVariableDto
            {
                Name = "WORKINGHOURENDTIME",
                Value = "18:00:00",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_WORKINGHOURENDTIME_CONFIGURATION",
                ValueType = ConfigurationValueType.Text,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_WORKINGHOURENDTIME",
                DisplayOrder = 11,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Maybe
            };
            configSettings.Add(endWorkingHours);

            // Every call returns a newly built list, so a caller can modify it without affecting
            // later calls.
            return configSettings;
        }
    }
}
