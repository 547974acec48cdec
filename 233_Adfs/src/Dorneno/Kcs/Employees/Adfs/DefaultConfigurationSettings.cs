/*
 * Builds the default configuration variables for the employee handler in this namespace.
 * GetSettingsList puts a new list in the settingsList field, SetXSLTTemplateSettings appends one
 * ConfigurationVariableDto per setting in display order, and the filled list is returned. Every
 * entry gets the runtime type's namespace as NamespaceFqdn and the current local time as
 * LastChangedDate, and is marked visible, advanced and not environment dependent. The Name values
 * are the keys that HandlerSettings reads back from the stored configuration, so a renamed key
 * here needs the same change there. Values are text that HandlerSettings later parses into
 * booleans, integers, lists or a logging level.
 */
namespace Dorneno.Kcs.Employees.Adfs
{
    using Dorneno.Kcs.Configuration;
    using Dorneno.Kcs.Configuration.Dtos;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Global;
    using System;
    using System.Collections.Generic;

    [Schema(ClassType.HandlerService)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Holds the list being built. Only GetSettingsList assigns it, so SetXSLTTemplateSettings
        /// must run after that assignment or it would add to a null or earlier list.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        public DefaultConfigurationSettings()
        {

        }

        /// <summary>
        /// Replaces settingsList with a new list before filling it, so each call returns a fresh
        /// list of the same entries and later calls do not change lists returned earlier.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {

            settingsList = new List<ConfigurationVariableDto>();

            SetXSLTTemplateSettings();

            return settingsList;
        }

        /// <summary>
        /// Each block creates a new ConfigurationVariableDto instead of reusing the previous one,
        /// because the previous object is already in the list and changing it would change that
        /// entry too.
        /// </summary>
        private void SetXSLTTemplateSettings()
        {
            var configVariable = new ConfigurationVariableDto();
            configVariable.Name = "HANDLERENABLED";
            // Boolean defaults are stored as text. bool.TryParse in HandlerSettings ignores case,
            // so TRUE, FALSE and false all parse.
            configVariable.Value = "TRUE";
            configVariable.NamespaceFqdn = GetType().Namespace;
            configVariable.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configVariable.ValueType = ConfigurationValueType.Boolean;
            configVariable.LastChangedDate = DateTime.Now;
            configVariable.IsEncrypted = false;
            configVariable.IsSettingVisible = true;
            configVariable.IsAdvanced = true;
            configVariable.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configVariable.DisplayOrder = 1;
            configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configVariable);

            configVariable = new ConfigurationVariableDto();
            // Empty by default and stored encrypted. HandlerSettings.AdfsConfig passes it as the
            // Url of the GraphConfig that GetEmployeeList uses to reach the directory.
            configVariable.Name = "SERVERURL";
            configVariable.Value = "";
            configVariable.NamespaceFqdn = GetType().Namespace;
            configVariable.HelpContextKey = "HELP_SERVERURL_CONFIGURATION";
            configVariable.ValueType = ConfigurationValueType.String;
            configVariable.LastChangedDate = DateTime.Now;
            configVariable.IsEncrypted = true;
            configVariable.IsSettingVisible = true;
            configVariable.IsAdvanced = true;
            configVariable.NameKey = "HANDLERSETTINGNAME_SERVERURL";
            configVariable.DisplayOrder = 2;
            configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configVariable);

            configVariable = new ConfigurationVariableDto();
            // Password-typed and encrypted, like AADKEY below. Both values go into the same
            // GraphConfig as SERVERURL, as ClientId and ClientKey.
            configVariable.Name = "AADCLIENTID";
            configVariable.Value = "";
            configVariable.NamespaceFqdn = GetType().Namespace;
            configVariable.HelpContextKey = "HELP_AADCLIENTID_CONFIGURATION";
            configVariable.ValueType = ConfigurationValueType.Password;
            configVariable.LastChangedDate = DateTime.Now;
            configVariable.IsEncrypted = true;
            configVariable.IsSettingVisible = true;
            configVariable.IsAdvanced = true;
            configVariable.NameKey = "HANDLERSETTINGNAME_AADCLIENTID";
            configVariable.DisplayOrder = 3;
            configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configVariable);

            configVariable = new ConfigurationVariableDto();
            configVariable.Name = "AADKEY";
            configVariable.Value = "";
            configVariable.NamespaceFqdn = GetType().Namespace;
            configVariable.HelpContextKey = "HELP_AADKEY_CONFIGURATION";
            configVariable.ValueType = ConfigurationValueType.Password;
            configVariable.LastChangedDate = DateTime.Now;
            configVariable.IsEncrypted = true;
            configVariable.IsSettingVisible = true;
            configVariable.IsAdvanced = true;
            configVariable.NameKey = "HANDLERSETTINGNAME_AADKEY";
            configVariable.DisplayOrder = 4;
            configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configVariable);

            configVariable = new ConfigurationVariableDto();
            // Read by HandlerSettings as group names separated by ';' and matched exactly against
            // directory group names. Left empty, every group the directory returns is synced.
            configVariable.Name = "SYNCUSERGROUPS";
            configVariable.Value = "";
            configVariable.NamespaceFqdn = GetType().Namespace;
            configVariable.HelpContextKey = "HELP_SYNCUSERGROUPS_CONFIGURATION";
            configVariable.ValueType = ConfigurationValueType.List;
            configVariable.LastChangedDate = DateTime.Now;
            configVariable.IsEncrypted = false;
            configVariable.IsSettingVisible = true;
            configVariable.IsAdvanced = true;
            configVariable.NameKey = "HANDLERSETTINGNAME_SYNCUSERGROUPS";
            configVariable.DisplayOrder = 5;
            configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configVariable);

            configVariable = new ConfigurationVariableDto();
            // Entries take the form group|flag separated by ';', for example Sales|1;Support|0.
            // Members of Sales are marked NNP with notifications on, and members of Support are
            // marked NNP with notifications off.
            configVariable.Name = "NNPUSERGROUPS";
            configVariable.Value = "";
            configVariable.NamespaceFqdn = GetType().Namespace;
            configVariable.HelpContextKey = "HELP_NNPUSERGROUPS_CONFIGURATION";
            configVariable.ValueType = ConfigurationValueType.List;
            configVariable.LastChangedDate = DateTime.Now;
            configVariable.IsEncrypted = false;
            configVariable.IsSettingVisible = true;
            configVariable.IsAdvanced = true;
            configVariable.NameKey = "HANDLERSETTINGNAME_NNPUSERGROUPS";
            configVariable.DisplayOrder = 6;
            configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configVariable);

            configVariable = new ConfigurationVariableDto();
            // When true, an employee's email is the principal address instead of the alternate
            // address. With false, users who have no alternate address are skipped by the sync.
            configVariable.Name = "UPNASEMAILADDRESS";
            configVariable.Value = "false";
            configVariable.NamespaceFqdn = GetType().Namespace;
            configVariable.HelpContextKey = "HELP_UPNASEMAILADDRESS_CONFIGURATION";
            configVariable.ValueType = ConfigurationValueType.Boolean;
            configVariable.LastChangedDate = DateTime.Now;
            configVariable.IsEncrypted = false;
            configVariable.IsSettingVisible = true;
            configVariable.IsAdvanced = true;
            configVariable.NameKey = "HANDLERSETTINGNAME_UPNASEMAILADDRESS";
            configVariable.DisplayOrder = 6;
            configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configVariable);

            configVariable = new ConfigurationVariableDto();
            configVariable.Name = "ALLOWNUMBEROFDIGITSFOREXTENSION";
            // 0 turns extension trimming off. A positive value keeps only that many trailing
            // characters; for example, 4 turns +31201234567 into 4567.
            configVariable.Value = "0";
            configVariable.NamespaceFqdn = GetType().Namespace;
            configVariable.HelpContextKey = "HELP_ALLOWNUMBEROFDIGITSFOREXTENSION_CONFIGURATION";
            configVariable.ValueType = ConfigurationValueType.Integer;
            configVariable.LastChangedDate = DateTime.Now;
            configVariable.IsEncrypted = false;
            configVariable.IsSettingVisible = true;
            configVariable.IsAdvanced = true;
            configVariable.NameKey = "HANDLERSETTINGNAME_LDAPFIELDALLOWNUMBEROFDIGITSFOREXTENSION";
            configVariable.DisplayOrder = 7;
            configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configVariable);

            configVariable = new ConfigurationVariableDto();
            // Read as HandlerSettings.CacheOnStartup. Text that does not parse as a boolean gives
            // false.
            configVariable.Name = "CACHEEMPLOYEEONSTARTUP";
            configVariable.Value = "FALSE";
            configVariable.NamespaceFqdn = GetType().Namespace;
            configVariable.HelpContextKey = "HELP_CACHEEMPLOYEEONSTARTUP_CONFIGURATION";
            configVariable.ValueType = ConfigurationValueType.Boolean;
            configVariable.LastChangedDate = DateTime.Now;
            configVariable.IsEncrypted = false;
            configVariable.IsSettingVisible = true;
            configVariable.IsAdvanced = true;
            configVariable.NameKey = "HANDLERSETTINGNAME_CACHEEMPLOYEEONSTARTUP";
            configVariable.DisplayOrder = 8;
            configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configVariable);

            configVariable = new ConfigurationVariableDto();
            configVariable.Name = "RESULTPERRESPONSE";
            // Matches the fallback of 20 that HandlerSettings.ResultPerResponse returns when the
            // stored text cannot be read as an integer.
            configVariable.Value = "20";
            configVariable.NamespaceFqdn = GetType().Namespace;
            configVariable.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            configVariable.ValueType = ConfigurationValueType.Integer;
            configVariable.LastChangedDate = DateTime.Now;
            configVariable.IsEncrypted = false;
            configVariable.IsSettingVisible = true;
            configVariable.IsAdvanced = true;
            configVariable.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            configVariable.DisplayOrder = 9;
            configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configVariable);

            configVariable = new ConfigurationVariableDto();
            configVariable.Name = "SCHEDULETIME";
            // Written as hours:minutes:seconds. HandlerSettings.ScheduleTime returns this raw
            // string, so parsing it is left to whoever reads the property.
            configVariable.Value = "19:00:00";
            configVariable.NamespaceFqdn = GetType().Namespace;
            configVariable.HelpContextKey = "HELP_SCHEDULETIME";
            configVariable.ValueType = ConfigurationValueType.Time;
            configVariable.IsEncrypted = false;
            configVariable.IsSettingVisible = true;
            configVariable.IsAdvanced = true;
            configVariable.LastChangedDate = DateTime.Now;
            configVariable.NameKey = "HANDLERSETTINGNAME_SCHEDULETIME";
            configVariable.DisplayOrder = 10;
            configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configVariable);

            configVariable = new ConfigurationVariableDto();
            configVariable.Name = "REQUESTDELAYTIME";
            // Parsed with int.TryParse by HandlerSettings.RequestDelayTime, which yields 0 when
            // the text is not a whole number.
            configVariable.Value = "100";
            configVariable.NamespaceFqdn = GetType().Namespace;
            configVariable.HelpContextKey = "HELP_REQUESTDELAYTIME";
            configVariable.ValueType = ConfigurationValueType.Integer;
            configVariable.LastChangedDate = DateTime.Now;
            configVariable.IsEncrypted = false;
            configVariable.IsSettingVisible = true;
            configVariable.IsAdvanced = true;
            configVariable.NameKey = "HANDLERSETTINGNAME_REQUESTDELAYTIME";
            configVariable.DisplayOrder = 11;
            configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configVariable);

            configVariable = new ConfigurationVariableDto();
            configVariable.Name = "LOGGINGLEVEL";
            // Numeric text that HandlerSettings casts to the LoggingLevel enum. Text that cannot
            // be converted falls back to LoggingLevel.Off.
            configVariable.Value = "0";
            configVariable.NamespaceFqdn = GetType().Namespace;
            configVariable.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configVariable.ValueType = ConfigurationValueType.LoggingLevel;
            configVariable.LastChangedDate = DateTime.Now;
            configVariable.IsEncrypted = false;
            configVariable.IsSettingVisible = true;
            configVariable.IsAdvanced = true;
            configVariable.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configVariable.DisplayOrder = 12;
            configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configVariable);

            configVariable = new ConfigurationVariableDto();
            configVariable.Name = "TOKENEXPIRYDATE";
            // Starts empty with no default date, unlike the other typed entries, which all carry a
            // parseable default.
            configVariable.Value = "";
            configVariable.NamespaceFqdn = GetType().Namespace;
            configVariable.HelpContextKey = "HELP_TOKENEXPIRYDATE_CONFIGURATION";
            configVariable.ValueType = ConfigurationValueType.DateTime;
            configVariable.LastChangedDate = DateTime.Now;
            configVariable.IsEncrypted = false;
            configVariable.IsSettingVisible = true;
            configVariable.IsAdvanced = true;
            configVariable.NameKey = "HANDLERSETTINGNAME_TOKENEXPIRYDATE";
            configVariable.DisplayOrder = 13;
            configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configVariable);
        }
    }
}
