/*
 * Builds the default configuration variables for the Lync availability handler. GetSettingsList
 * resets the settingsList field, SetSettings appends eleven ConfigurationVariableDto entries to it
 * one after another, and the filled list is returned. Each entry carries a name, a default value,
 * a value type, help and display keys, and flags for encryption, visibility and environment
 * dependency. The Name strings match the keys HandlerSettings reads from its loaded dictionary,
 * and several defaults here match the fallbacks HandlerSettings uses when a stored value doesn't
 * parse.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Availability.Lync
{
    [Schema(ClassType.ENTITY)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Holds the list SetSettings appends to; SetSettings never creates it, so it is valid only
        /// after the reset in GetSettingsList.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        public DefaultConfigurationSettings() {                             

        }


        /// <summary>
        /// Each call creates a new list before filling it, so repeated calls return separate lists
        /// of the same eleven entries and never accumulate duplicates.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            settingsList = new List<ConfigurationVariableDto>();
            // Must follow the assignment above: SetSettings adds to settingsList and would hit a
            // null list on a first call without it.
            SetSettings();
            return settingsList;

        }

        private void SetSettings()
        {
            // One variable is reused for every entry; after each Add it is pointed at a new
            // object, so entries already added are not changed by the next block's assignments.
            ConfigurationVariableDto settings = new ConfigurationVariableDto();

            // The Name strings match the keys HandlerSettings looks up, such as
            // AppSettings["EMPLOYEEPICTURE"]; renaming an entry here without changing that lookup
            // breaks the match.
            settings.Name = "HANDLERENABLED";
            settings.Value = "FALSE";
            // This is the class's namespace, "Dorneno.Kcs.Availability.Lync", the same string
            // HandlerSettings passes to GetSettingsForHandler. Moving the class to another
            // namespace changes this value but not that string.
            settings.NamespaceFqdn = GetType().Namespace;
            settings.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.BOOLEAN;
            // DateTime.Now is local time and is read separately for each entry, so timestamps
            // within one list can differ slightly.
            settings.LastChangedDate = System.DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            // Every entry in this list is marked both visible and advanced.
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            settings.DisplayOrder = 1;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NOT_ENVIRONMENT_DEPENDANT;
            settingsList.Add(settings);

            settings = new ConfigurationVariableDto();          
            settings.Name = "USERDOMAIN";
            // USERDOMAIN, USERNAME, PASSWORD and USERURI start empty and are the four entries
            // flagged IsEncrypted; those four plus SERVERFQDN are the five marked environment
            // dependent.
            settings.Value = "";
            settings.NamespaceFqdn = GetType().Namespace;
            settings.HelpContextKey = "HELP_USERDOMAIN_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.STRING;
            settings.LastChangedDate = System.DateTime.Now;
            settings.IsEncrypted = true;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_USERDOMAIN";
            // Display orders repeat across entries: six use 2 and three use 3, while 1 and 4 are
            // each used once.
            settings.DisplayOrder = 2;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.ENVIRONMENT_DEPENDANT;
            settingsList.Add(settings);


            settings = new ConfigurationVariableDto();
            settings.Name = "USERNAME";
            settings.Value = "";
            settings.NamespaceFqdn = GetType().Namespace;
            settings.HelpContextKey = "HELP_USERNAME_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.STRING;
            settings.LastChangedDate = System.DateTime.Now;
            settings.IsEncrypted = true;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_USERNAME";
            settings.DisplayOrder = 2;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.ENVIRONMENT_DEPENDANT;
            settingsList.Add(settings);     
            
            
            settings = new ConfigurationVariableDto();
            settings.Name = "PASSWORD";
            settings.Value = "";
            settings.NamespaceFqdn = GetType().Namespace;
            settings.HelpContextKey = "HELP_PASSWORD_CONFIGURATION";
            // PASSWORD is the only entry with ValueType PASSWORD; HandlerSettings.Password returns
            // the stored dictionary value as is.
            settings.ValueType = ConfigurationValueType.PASSWORD;
            settings.LastChangedDate = System.DateTime.Now;
            settings.IsEncrypted = true;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_PASSWORD";
            settings.DisplayOrder = 3;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.ENVIRONMENT_DEPENDANT;
            settingsList.Add(settings);                         


            settings = new ConfigurationVariableDto();
            settings.Name = "USERURI";
            settings.Value = "";
            settings.NamespaceFqdn = GetType().Namespace;
            settings.HelpContextKey = "HELP_USERURI_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.STRING;
            settings.LastChangedDate = System.DateTime.Now;
            settings.IsEncrypted = true;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_USERURI";
            settings.DisplayOrder = 2;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.ENVIRONMENT_DEPENDANT;
            settingsList.Add(settings);


            settings = new ConfigurationVariableDto();
            settings.Name = "SERVERFQDN";
            settings.Value = "";
            settings.NamespaceFqdn = GetType().Namespace;
            settings.HelpContextKey = "HELP_SERVERFQDN_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.STRING;
            settings.LastChangedDate = System.DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_SERVERFQDN";
            settings.DisplayOrder = 2;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.ENVIRONMENT_DEPENDANT;
            settingsList.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = "UPDATETIMEINTERVAL";
            settings.Value = "2";
            settings.NamespaceFqdn = GetType().Namespace;
            settings.HelpContextKey = "HELP_UPDATETIMEINTERVAL_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.STRING;
            settings.LastChangedDate = System.DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_UPDATETIMEINTERVAL";
            settings.DisplayOrder = 2;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NOT_ENVIRONMENT_DEPENDANT;
            settingsList.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = "EMPLOYEEPICTURE";
            // HandlerSettings.EmployeePicture returns true when the stored text does not parse as
            // a boolean, so this FALSE default holds only while the value stays readable as false.
            settings.Value = "FALSE";
            settings.NamespaceFqdn = GetType().Namespace;
            settings.HelpContextKey = "HELP_EMPLOYEEPICTURE_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.BOOLEAN;
            settings.LastChangedDate = System.DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_EMPLOYEEPICTURE";
            settings.DisplayOrder = 2;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NOT_ENVIRONMENT_DEPENDANT;
            settingsList.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = "AVAILABILITYTYPE";
            // Default "0" matches the value HandlerSettings falls back to when this setting
            // doesn't parse as an integer.
            settings.Value = "0";
            settings.NamespaceFqdn = GetType().Namespace;
            // VariableParameter is set only here and on RETRYTIMEINTERVAL; here it holds the same
            // text as the AvailabilityType enum that HandlerSettings casts the parsed value to.
            settings.VariableParameter = "AvailabilityType";
            settings.HelpContextKey = "HELP_AVAILABILITYTYPE_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.ENUM;
            settings.LastChangedDate = System.DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_AVAILABILITYTYPE";
            settings.DisplayOrder = 3;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NOT_ENVIRONMENT_DEPENDANT;
            settingsList.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = "RETRYTIMEINTERVAL";
            // Default 60 matches the value HandlerSettings.RetryTimeInterval returns when the
            // stored text doesn't parse.
            settings.Value = "60";
            settings.NamespaceFqdn = GetType().Namespace;
            settings.VariableParameter = "RetryTimeInterval";
            settings.HelpContextKey = "HELP_RETRYTIMEINTERVAL_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.INTEGER;
            settings.LastChangedDate = System.DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_RETRYTIMEINTERVAL";
            settings.DisplayOrder = 3;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NOT_ENVIRONMENT_DEPENDANT;
            settingsList.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = "LOGGINGLEVEL";
            // Typed ENUM with default "0"; HandlerSettings.LoggingLevel converts the stored text
            // to a number and casts it straight to LoggingLevel.
            settings.Value = "0";
            settings.NamespaceFqdn = GetType().Namespace;
            settings.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.ENUM;
            settings.LastChangedDate = System.DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            settings.DisplayOrder = 4;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NOT_ENVIRONMENT_DEPENDANT;
            settingsList.Add(settings);


        }
    }
}
