/*
 * Builds the default configuration entries for this handler's namespace: eight settings for
 * enabling it, its database connection and table space, available signs, update interval,
 * availability type, fetch duration and logging level. GetSettingsList creates a new list and
 * SetSettings fills it, so every call returns a fresh set stamped with the current time.
 * HandlerSettings reads the stored values of these entries by key and parses some of them, with
 * its own fallbacks when a value does not parse.
 */
using Dorneno.Kcs.Configuration.Dtos;
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Availability.PCTime
{
    /// <summary>
    /// Default Configuration Settings.
    /// </summary>
    [Core.Global.Schema(Core.Global.ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Shared between GetSettingsList and SetSettings. It is replaced on every call, so it only
        /// holds the entries from the most recent call.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultConfigurationSettings" /> class.
        /// </summary>
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// Function to Get Settings.
        /// </summary>
        /// <returns>Returns Setttings List.</returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // The list must exist before SetSettings runs, because SetSettings adds to it. A new
            // list on each call means repeated calls never pile up duplicate entries.
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }

        private void SetSettings()
        {
            // Each entry is a separate object. Reassigning settingsDto to a new instance before
            // each block leaves the entries already added unchanged.
            ConfigurationVariableDto settingsDto = new ConfigurationVariableDto();
            settingsDto.Name = "HANDLERENABLED";
            settingsDto.Value = "FALSE";
            // Resolves to "Dorneno.Kcs.Availability.PCTime", the same namespace string that
            // HandlerSettings.FillSettings passes when it loads this handler's settings.
            settingsDto.NamespaceFqdn = this.GetType().Namespace;
            settingsDto.HelpContextKey = "HELP_EMPLOYEEHANDLERSPCTIME_HANDLERENABLED";
            settingsDto.ValueType = Core.Global.ConfigurationValueType.Boolean;
            // LastChangedDate takes the time of this call, so two calls give different timestamps
            // for otherwise equal entries.
            settingsDto.LastChangedDate = DateTime.Now;
            settingsDto.IsEncrypted = false;
            settingsDto.IsSettingVisible = true;
            settingsDto.IsAdvanced = true;
            settingsDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            settingsDto.DisplayOrder = 1;
            settingsDto.IsEnvironmentDependant = Core.Global.EnvironmentDependancyStatus.No;
            settingsList.Add(settingsDto);

            // HandlerSettings.ConnectionString returns this entry's stored value as it is, with no
            // parsing or fallback.
            settingsDto = new ConfigurationVariableDto();
            settingsDto.Name = "CONNECTIONSTRING";
            settingsDto.Value = "Driver={Oracle ODBC Driver};Dbq=myDataBase;Uid=UserName;Pwd=Secret";
            // IsEncrypted is set to true here and again below, so this entry ends up marked
            // encrypted.
            settingsDto.IsEncrypted = true;
            settingsDto.NamespaceFqdn = this.GetType().Namespace;
            settingsDto.HelpContextKey = "HELP_EMPLOYEEHANDLERSPCTIME_CONNECTIONSTRING";
            settingsDto.ValueType = Core.Global.ConfigurationValueType.String;
            settingsDto.LastChangedDate = DateTime.Now;
            settingsDto.IsEncrypted = true;
            settingsDto.IsSettingVisible = true;
            settingsDto.IsAdvanced = true;
            settingsDto.NameKey = "HANDLERSETTINGNAME_CONNECTIONSTRING";
            settingsDto.DisplayOrder = 2;
            settingsDto.IsEnvironmentDependant = Core.Global.EnvironmentDependancyStatus.No;
            settingsList.Add(settingsDto);

            // This entry starts with an empty value. HandlerSettings.DatabaseTableSpace returns it
            // as a raw string.
            settingsDto = new ConfigurationVariableDto();
            settingsDto.Name = "DATABASETABLESPACE";
            settingsDto.Value = "";
            // The later assignment to false wins, so this entry is stored as not encrypted.
            // AVAILABLESIGNS below follows the same pattern.
            settingsDto.IsEncrypted = true;
            settingsDto.NamespaceFqdn = this.GetType().Namespace;
            settingsDto.HelpContextKey = "HELP_EMPLOYEEHANDLERSPCTIME_DATABASETABLESPACE";
            settingsDto.ValueType = Core.Global.ConfigurationValueType.Integer;
            settingsDto.LastChangedDate = DateTime.Now;
            settingsDto.IsEncrypted = false;
            settingsDto.IsSettingVisible = true;
            settingsDto.IsAdvanced = true;
            settingsDto.NameKey = "HANDLERSETTINGNAME_DATABASETABLESPACE";
            // Several entries share DisplayOrder 2, so DisplayOrder alone does not fix their order
            // among themselves.
            settingsDto.DisplayOrder = 2;
            settingsDto.IsEnvironmentDependant = Core.Global.EnvironmentDependancyStatus.No;
            settingsList.Add(settingsDto);

            settingsDto = new ConfigurationVariableDto();
            settingsDto.Name = "AVAILABLESIGNS";
            // HandlerSettings.AvailableSigns returns this value as an unparsed string, even though
            // its type is declared as Integer.
            settingsDto.Value = "1";
            settingsDto.IsEncrypted = true;
            settingsDto.NamespaceFqdn = this.GetType().Namespace;
            settingsDto.HelpContextKey = "HELP_EMPLOYEEHANDLERSPCTIME_AVAILABLESIGNS";
            settingsDto.ValueType = Core.Global.ConfigurationValueType.Integer;
            settingsDto.LastChangedDate = DateTime.Now;
            settingsDto.IsEncrypted = false;
            settingsDto.IsSettingVisible = true;
            settingsDto.IsAdvanced = true;
            settingsDto.NameKey = "HANDLERSETTINGNAME_AVAILABLESIGNS";
            settingsDto.DisplayOrder = 2;
            settingsDto.IsEnvironmentDependant = Core.Global.EnvironmentDependancyStatus.No;
            settingsList.Add(settingsDto);

            settingsDto = new ConfigurationVariableDto();
            settingsDto.Name = "UPDATETIMEINTERVAL";
            // CacheAvailabilityHandler defers its next run by TimeSpan.FromMinutes of this parsed
            // value. With the default "2", availability is refreshed every two minutes. If the
            // value does not parse, HandlerSettings returns 0.
            settingsDto.Value = "2";
            settingsDto.NamespaceFqdn = this.GetType().Namespace;
            settingsDto.HelpContextKey = "HELP_UPDATETIMEINTERVAL_CONFIGURATION";
            settingsDto.ValueType = Core.Global.ConfigurationValueType.Integer;
            settingsDto.LastChangedDate = DateTime.Now;
            settingsDto.IsEncrypted = false;
            settingsDto.IsSettingVisible = true;
            settingsDto.IsAdvanced = true;
            settingsDto.NameKey = "HANDLERSETTINGNAME_UPDATETIMEINTERVAL";
            settingsDto.DisplayOrder = 2;
            settingsDto.IsEnvironmentDependant = Core.Global.EnvironmentDependancyStatus.No;
            settingsList.Add(settingsDto);

            settingsDto = new ConfigurationVariableDto();
            settingsDto.Name = "AVAILABILITYTYPE";
            // HandlerSettings parses this value as an int and casts it to AvailabilityType. If the
            // value does not parse, it falls back to BookedTimeSpot.
            settingsDto.Value = "0";
            settingsDto.NamespaceFqdn = this.GetType().Namespace;
            settingsDto.VariableParameter = "AvailabilityType";
            settingsDto.HelpContextKey = "HELP_AVAILABILITYTYPE_CONFIGURATION";
            settingsDto.ValueType = Core.Global.ConfigurationValueType.DropdownList;
            settingsDto.LastChangedDate = DateTime.Now;
            settingsDto.IsEncrypted = false;
            settingsDto.IsSettingVisible = true;
            settingsDto.IsAdvanced = true;
            settingsDto.NameKey = "HANDLERSETTINGNAME_AVAILABILITYTYPE";
            settingsDto.DisplayOrder = 3;
            settingsDto.IsEnvironmentDependant = Core.Global.EnvironmentDependancyStatus.No;
            settingsList.Add(settingsDto);

            settingsDto = new ConfigurationVariableDto();
            settingsDto.Name = "DURATIONTIMETOFETCHAVAILABILITY";
            // This value is the length of the window, in minutes, that CacheAvailabilityHandler
            // keeps after the start of the current 15-minute slot. At 10:07 with 60, entries from
            // 10:00 to 11:00 are kept. HandlerSettings also uses 60 when its lookup fails or does
            // not parse.
            settingsDto.Value = "60";
            settingsDto.NamespaceFqdn = this.GetType().Namespace;
            settingsDto.VariableParameter = "DurationTimeToFetchAvailability";
            settingsDto.HelpContextKey = "HELP_DURATIONTIMETOFETCHAVAILABILITY_CONFIGURATION";
            settingsDto.ValueType = Core.Global.ConfigurationValueType.TimeSpan;
            settingsDto.LastChangedDate = DateTime.Now;
            settingsDto.IsEncrypted = false;
            settingsDto.IsSettingVisible = true;
            settingsDto.IsAdvanced = true;
            settingsDto.NameKey = "HANDLERSETTINGNAME_DURATIONTIMETOFETCHAVAILABILITY";
            settingsDto.DisplayOrder = 3;
            settingsDto.IsEnvironmentDependant = Core.Global.EnvironmentDependancyStatus.No;
            settingsList.Add(settingsDto);

            settingsDto = new ConfigurationVariableDto();
            settingsDto.Name = "LOGGINGLEVEL";
            // HandlerSettings.LoggingLevel converts its stored value to LoggingLevel and falls
            // back to Info on any conversion error. RefreshAppSettings compares the old and new
            // level to rewrite logging.config.
            settingsDto.Value = "0";
            settingsDto.NamespaceFqdn = this.GetType().Namespace;
            settingsDto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            settingsDto.ValueType = Core.Global.ConfigurationValueType.DropdownList;
            settingsDto.LastChangedDate = DateTime.Now;
            settingsDto.IsEncrypted = false;
            settingsDto.IsSettingVisible = true;
            settingsDto.IsAdvanced = true;
            settingsDto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            settingsDto.DisplayOrder = 4;
            settingsDto.IsEnvironmentDependant = Core.Global.EnvironmentDependancyStatus.No;
            settingsList.Add(settingsDto);
        }
    }
}
