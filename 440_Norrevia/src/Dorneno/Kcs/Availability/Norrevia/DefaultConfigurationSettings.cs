/*
 * Builds the default configuration rows for this handler's namespace. Each call to GetSettingsList
 * replaces the shared list field with a new empty list. SetSettings then appends six
 * ConfigurationVariableDto entries in a fixed order: handler enabled flag, connection string,
 * update interval, availability type, fetch duration and logging level. Every entry takes its
 * NamespaceFqdn from the runtime type's namespace and its LastChangedDate from the local clock at
 * the moment it is built. The list field is only valid after GetSettingsList has reset it, so
 * SetSettings must not run on its own.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Availability.Norrevia
{
    [SchemaAttribute(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Holds the rows being built and is replaced on every GetSettingsList call, so a list
        /// returned earlier is not altered by later calls, while two overlapping calls on one
        /// instance share this field.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        #region Constructor

        /// <summary>
        /// Nothing is set up here, so the list field stays null until the first GetSettingsList
        /// call.
        /// </summary>
        public DefaultConfigurationSettings()
        {
        }
        #endregion
        /// <summary>
        /// Returns a list of configuration variables that can be used to insert rows into the ConfigurationVariable DB table.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A fresh list per call keeps repeated calls from appending a second copy of every
            // row, and without it the first SetSettings call would add to a null field.
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;

        }

        private void SetSettings()
        {
            #region Normal variables
            //Handler enabled on the server
            ConfigurationVariableDto settingVariableDto = new ConfigurationVariableDto();
            settingVariableDto.Name = "HANDLERENABLED";
            settingVariableDto.Value = "TRUE";
            // GetType() gives the runtime type, so a subclass declared in another namespace would
            // stamp its own namespace on every row.
            settingVariableDto.NamespaceFqdn = GetType().Namespace;
            settingVariableDto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            settingVariableDto.ValueType = ConfigurationValueType.Boolean;
            // DateTime.Now is local time and is read separately for each row, so the six
            // timestamps can differ slightly.
            settingVariableDto.LastChangedDate = DateTime.Now;
            settingVariableDto.IsEncrypted = false;
            settingVariableDto.IsSettingVisible = true;
            settingVariableDto.IsAdvanced = true;
            settingVariableDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            settingVariableDto.DisplayOrder = 1;
            settingVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.false_Value;
            settingsList.Add(settingVariableDto);

            //DB Connection String
            settingVariableDto = new ConfigurationVariableDto();
            settingVariableDto.Name = "CONNECTION.CONNECTION_STRING";
            settingVariableDto.Value = "Data Source=10.180.10.97;Initial Catalog=Delta_T;User Id=sa;Password=<password>;";
            settingVariableDto.IsEncrypted = true;
            settingVariableDto.NamespaceFqdn = GetType().Namespace;
            settingVariableDto.HelpContextKey = "HELP_EMPLOYEEHANDLERSNATIVE_CONNECTIONSTRING";
            // This is the only row marked encrypted, hidden and of Password type; every other row
            // is unencrypted and visible.
            settingVariableDto.ValueType = ConfigurationValueType.Password;
            settingVariableDto.LastChangedDate = DateTime.Now;
            settingVariableDto.IsEncrypted = true;
            settingVariableDto.IsSettingVisible = false;
            settingVariableDto.IsAdvanced = true;
            settingVariableDto.NameKey = "HANDLERSETTINGNAME_CONNECTION.CONNECTION_STRING";
            settingVariableDto.DisplayOrder = 2;
            settingVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.false_Value;
            settingsList.Add(settingVariableDto);




            //Update time interval
            settingVariableDto = new ConfigurationVariableDto();
            settingVariableDto.Name = "UPDATETIMEINTERVAL";
            // Stored as text; HandlerSettings.UpdateTimeInterval parses it with Int32.TryParse, so
            // a non-numeric value reads back as 0.
            settingVariableDto.Value = "2";
            settingVariableDto.NamespaceFqdn = GetType().Namespace;
            settingVariableDto.HelpContextKey = "HELP_UPDATETIMEINTERVAL_CONFIGURATION";
            settingVariableDto.ValueType = ConfigurationValueType.Integer;
            settingVariableDto.LastChangedDate = DateTime.Now;
            settingVariableDto.IsEncrypted = false;
            settingVariableDto.IsSettingVisible = true;
            settingVariableDto.IsAdvanced = true;
            settingVariableDto.NameKey = "HANDLERSETTINGNAME_UPDATETIMEINTERVAL";
            settingVariableDto.DisplayOrder = 2;
            settingVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.false_Value;
            settingsList.Add(settingVariableDto);

            //AVAILABILITYTYPE
            settingVariableDto = new ConfigurationVariableDto();
            settingVariableDto.Name = "AVAILABILITYTYPE";
            // The default 0 is also the value HandlerSettings.AvailabilityType falls back to when
            // parsing fails, and it is cast to the AvailabilityType enum there.
            settingVariableDto.Value = "0";
            settingVariableDto.NamespaceFqdn = GetType().Namespace;
            // Only this row and the fetch-duration row set VariableParameter, each to the name of
            // an AvailabilityNames member.
            settingVariableDto.VariableParameter = AvailabilityNames.AvailabilityType.ToString();
            settingVariableDto.HelpContextKey = "HELP_AVAILABILITYTYPE_CONFIGURATION";
            settingVariableDto.ValueType = ConfigurationValueType.Enum;
            settingVariableDto.LastChangedDate = DateTime.Now;
            settingVariableDto.IsEncrypted = false;
            settingVariableDto.IsSettingVisible = true;
            settingVariableDto.IsAdvanced = true;
            settingVariableDto.NameKey = "HANDLERSETTINGNAME_AVAILABILITYTYPE";
            settingVariableDto.DisplayOrder = 3;
            settingVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.false_Value;
            settingsList.Add(settingVariableDto);

            //Time required to fetch availability
            settingVariableDto = new ConfigurationVariableDto();
            settingVariableDto.Name = "DURATIONTIMETOFETCHAVAILABILITY";
            // 60 matches the fallback HandlerSettings.DurationTimeToFetchAvailability returns when
            // the setting is missing or does not parse.
            settingVariableDto.Value = "60";
            settingVariableDto.NamespaceFqdn = GetType().Namespace;
            settingVariableDto.VariableParameter = AvailabilityNames.DurationTimeToFetchAvailability.ToString();
            settingVariableDto.HelpContextKey = "HELP_DURATIONTIMETOFETCHAVAILABILITY_CONFIGURATION";
            // HandlerSettings parses this value as a 32-bit int, so a stored value above
            // 2147483647 yields the default 60 there.
            settingVariableDto.ValueType = ConfigurationValueType.Long;
            settingVariableDto.LastChangedDate = DateTime.Now;
            settingVariableDto.IsEncrypted = false;
            settingVariableDto.IsSettingVisible = true;
            settingVariableDto.IsAdvanced = true;
            settingVariableDto.NameKey = "HANDLERSETTINGNAME_DURATIONTIMETOFETCHAVAILABILITY";
            settingVariableDto.DisplayOrder = 4;
            settingVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.false_Value;
            settingsList.Add(settingVariableDto);

            //logging level
            settingVariableDto = new ConfigurationVariableDto();
            settingVariableDto.Name = "LOGGINGLEVEL";
            // HandlerSettings.LoggingLevel casts this number to LoggingLevel, and text that cannot
            // be converted leaves that property at Verbose.
            settingVariableDto.Value = "0";
            settingVariableDto.NamespaceFqdn = GetType().Namespace;
            settingVariableDto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            settingVariableDto.ValueType = ConfigurationValueType.Enum;
            settingVariableDto.LastChangedDate = DateTime.Now;
            settingVariableDto.IsEncrypted = false;
            settingVariableDto.IsSettingVisible = true;
            settingVariableDto.IsAdvanced = true;
            settingVariableDto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            settingVariableDto.DisplayOrder = 5;
            settingVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.false_Value;
            settingsList.Add(settingVariableDto);
            #endregion


        }
    }
}
