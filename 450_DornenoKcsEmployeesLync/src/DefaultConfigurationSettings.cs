/*
 * Builds this handler's default configuration variables as a list of DTOs. GetSettingsList creates
 * a new list, SetSettings appends one DTO per setting, and the same list is returned. Each entry
 * holds a name, a default value written as a string, a value type, localisation keys, a display
 * order, and flags for encryption, visibility and environment dependency. Every entry also carries
 * this class's namespace, taken from GetType().Namespace. HandlerSettings reads values back under
 * the same upper-case names, such as HANDLERENABLED and SCHEDULETIME.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Employees.Lync
{
    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Each call to GetSettingsList assigns a new list here, so a list returned by an earlier
        /// call is not touched by later calls.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        /// <summary>
        /// Every call returns the same ten entries in the same fixed order. LastChangedDate is
        /// stamped with the local time at the moment of the call, so two calls give different
        /// dates.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // This must run before SetSettings, because SetSettings adds straight to this field;
            // on a first call with no list assigned, the first Add would fail on null.
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }

        /// <summary>
        /// Entries are added in a fixed sequence, and that sequence is the list order. DisplayOrder
        /// is a separate value: most entries share 2, PASSWORD and LOGGINGLEVEL use 3, and only
        /// HANDLERENABLED uses 1.
        /// </summary>
        private void SetSettings()
        {
            //Handler Settings

            //Is Handler Enabled
            var configSetting = new ConfigurationVariableDto
            {
                Name = "HANDLERENABLED",
                Value = "FALSE",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,                
                NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                DisplayOrder = 1,
                IsEnvironmentDependant = EnvironmentDependancyStatus.DirectAccess
            };
            // The default "FALSE" parses to false with bool.TryParse, which ignores case.
            // HandlerSettings.IsHandlerEnabled reads any value that fails to parse, such as "" or
            // "no", as enabled.
            settingsList.Add(configSetting);

            //Handler Settings

            //USerDomain
            configSetting = new ConfigurationVariableDto
            {
                Name = "USERDOMAIN",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_USERDOMAIN_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_USERDOMAIN",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Password
            };
            // The credential entries (domain, user name, password, URI) start empty, are flagged
            // encrypted and are marked with the Password environment dependency.
            settingsList.Add(configSetting);
            //UserName
            configSetting = new ConfigurationVariableDto
            {
                Name = "USERNAME",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_USERNAME_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,               
                NameKey = "HANDLERSETTINGNAME_USERNAME",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Password
            };
            // The user name is a plain String type, like the domain, but it is still stored
            // encrypted.
            settingsList.Add(configSetting);
            //Password
            configSetting = new ConfigurationVariableDto
            {
                Name = "PASSWORD",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_PASSWORD_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_PASSWORD",
                DisplayOrder = 3,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Password
            };
            // Only this credential entry uses ValueType Password rather than String. It is also
            // the only one of them with DisplayOrder 3.
            settingsList.Add(configSetting);
            //USerUri
            configSetting = new ConfigurationVariableDto
            {
                Name = "USERURI",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_USERURI_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_USERURI",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Password
            };
            // HandlerSettings.Useruri returns this value unchanged, and it is passed on as the
            // endpoint's user URI.
            settingsList.Add(configSetting);
            //ServerFqdn
            configSetting = new ConfigurationVariableDto
            {
                Name = "SERVERFQDN",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_SERVERFQDN_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,                
                NameKey = "HANDLERSETTINGNAME_SERVERFQDN",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Password
            };
            // The server FQDN is the one entry in this group stored unencrypted, although it keeps
            // the Password environment dependency.
            settingsList.Add(configSetting);

            //Handler Settings

            //UPDATETIMEINTERVAL
            configSetting = new ConfigurationVariableDto
            {
                Name = "UPDATETIMEINTERVAL",
                Value = "2",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_UPDATETIMEINTERVAL_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,                
                NameKey = "HANDLERSETTINGNAME_UPDATETIMEINTERVAL",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.DirectAccess
            };
            // Typed as String even though HandlerSettings.UpdateTimeInterval parses it as an int.
            // The default "2" reads as 2, and any value that is not an integer reads as 0.
            settingsList.Add(configSetting);

            //Handler Settings

            //Employee Picture
            configSetting = new ConfigurationVariableDto
            {
                Name = "EMPLOYEEPICTURE",
                Value = "FALSE",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_EMPLOYEEPICTURE_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,                
                NameKey = "HANDLERSETTINGNAME_EMPLOYEEPICTURE",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.DirectAccess
            };
            // Like HANDLERENABLED, the default "FALSE" parses to false, and
            // HandlerSettings.EmployeePicture treats a value it cannot parse as true.
            settingsList.Add(configSetting);

            //ScheduleTime

            configSetting = new ConfigurationVariableDto
            {
                Name = "SCHEDULETIME",
                Value = "19:30:00",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_SCHEDULETIME",
                ValueType = ConfigurationValueType.String,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                LastChangedDate = DateTime.Now,
                NameKey = "HANDLERSETTINGNAME_SCHEDULETIME",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.DirectAccess
            };
            // The default "19:30:00" is kept as a plain String, and HandlerSettings returns it
            // without parsing, so neither class checks its format.
            settingsList.Add(configSetting);
            //LOGGING LEVEL
            configSetting = new ConfigurationVariableDto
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
                DisplayOrder = 3,
                IsEnvironmentDependant = EnvironmentDependancyStatus.DirectAccess
            };
            // The default "0" is typed LoggingLevel. HandlerSettings converts the stored value to
            // the LoggingLevel enum with Convert.ToInt32.
            settingsList.Add(configSetting);
        }
    }
}
