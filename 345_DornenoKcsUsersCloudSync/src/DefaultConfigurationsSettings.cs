/*
 * Builds this handler's default configuration variables: an enable switch, a schedule time, a user
 * chunk size and a logging level. Each entry is a ConfigurationVariableDto filled with the same
 * pattern: a name, a default value kept as text, a value type, help and display name keys, and
 * flags marking it visible, advanced, unencrypted and not environment dependent. The entries are
 * added in DisplayOrder 1 to 4, and a new list is built on every call.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Users.CloudSync
{
    [SchemaAttribute(ClassType.Configuration)]
    public class DefaultConfigurationsSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Returns a new list on each call, so callers can change it without affecting later calls.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            var settings = new List<ConfigurationVariableDto>();

            var settingsDetail = new ConfigurationVariableDto();
            settingsDetail.Name = "HANDLERENABLED";
            // Values are always stored as strings, and ValueType tells consumers how to read them,
            // so "True" is read as a Boolean here.
            settingsDetail.Value = "True";
            // GetType() returns the runtime type, so for this class the namespace is
            // "Dorneno.Kcs.Users.CloudSync". That is the same text HandlerSettings passes to
            // GetSettingsForHandler.
            settingsDetail.NamespaceFqdn = GetType().Namespace;
            settingsDetail.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            settingsDetail.ValueType = ConfigurationValueType.Boolean;
            // DateTime.Now is local time and is read separately for each entry, so the four
            // timestamps can differ slightly.
            settingsDetail.LastChangedDate = DateTime.Now;
            settingsDetail.IsEncrypted = false;
            settingsDetail.IsSettingVisible = true;
            settingsDetail.IsAdvanced = true;
            settingsDetail.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            settingsDetail.DisplayOrder = 1;
            settingsDetail.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            settings.Add(settingsDetail);

            settingsDetail = new ConfigurationVariableDto();
            settingsDetail.Name = "SCHEDULETIME";
            // The text is in hh:mm:ss form. It differs from the "19:00:00" that
            // HandlerSettings.ScheduleTime returns only when the lookup throws.
            settingsDetail.Value = "19:30:00";
            settingsDetail.NamespaceFqdn = GetType().Namespace;
            settingsDetail.HelpContextKey = "HELP_SCHEDULETIME";
            settingsDetail.ValueType = ConfigurationValueType.DateTime;
            settingsDetail.IsEncrypted = false;
            settingsDetail.IsSettingVisible = true;
            settingsDetail.IsAdvanced = true;
            settingsDetail.LastChangedDate = DateTime.Now;
            settingsDetail.NameKey = "HANDLERSETTINGNAME_SCHEDULETIME";
            settingsDetail.DisplayOrder = 2;
            settingsDetail.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            settings.Add(settingsDetail);

            settingsDetail = new ConfigurationVariableDto();
            settingsDetail.Name = "SYNCUSERSINCHUNK";
            // This matches the 500 fallback that HandlerSettings.SyncUsersInChunk uses when the
            // stored text is missing or cannot be parsed.
            settingsDetail.Value = "500";
            settingsDetail.NamespaceFqdn = GetType().Namespace;
            settingsDetail.HelpContextKey = "HELP_SYNCUSERSINCHUNK";
            settingsDetail.ValueType = ConfigurationValueType.Number;
            settingsDetail.IsEncrypted = false;
            settingsDetail.IsSettingVisible = true;
            settingsDetail.IsAdvanced = true;
            settingsDetail.LastChangedDate = DateTime.Now;
            settingsDetail.NameKey = "HANDLERSETTINGNAME_SYNCUSERSINCHUNK";
            settingsDetail.DisplayOrder = 3;
            settingsDetail.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            settings.Add(settingsDetail);

            settingsDetail = new ConfigurationVariableDto();
            settingsDetail.Name = "LOGGINGLEVEL";
            // The level is stored as integer text. HandlerSettings.LoggingLevel converts such text
            // with Convert.ToInt32 and casts it to the LoggingLevel enum.
            settingsDetail.Value = "0";
            settingsDetail.NamespaceFqdn = GetType().Namespace;
            settingsDetail.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            settingsDetail.ValueType = ConfigurationValueType.LoggingLevel;
            settingsDetail.LastChangedDate = DateTime.Now;
            settingsDetail.IsEncrypted = false;
            settingsDetail.IsSettingVisible = true;
            settingsDetail.IsAdvanced = true;
            settingsDetail.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            settingsDetail.DisplayOrder = 4;
            settingsDetail.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            settings.Add(settingsDetail);

             return settings;
        }
    }
}
