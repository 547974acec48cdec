/*
 * Builds the default configuration entries for this handler assembly: eight settings covering the
 * enable switch, API endpoint and key, webhook port, URL and identifier, default login type and
 * logging level. GetSettingsList creates a fresh list in the shared field and then calls
 * SetSettings to fill it, so SetSettings relies on that field already holding a list. Every entry
 * is stamped with the runtime type's namespace and the current local time. Defaults are stored as
 * strings whatever their declared value type, for example "FALSE" for a Boolean and "0" for an
 * enum combo.
 */
namespace Dorneno.Kcs.Phone.Unexus
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Dorneno.Kcs.Configuration;
    using Dorneno.Kcs.Configuration.Dtos;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    /// Inserts default configuration settings for the Phone.Unexus assembly
    /// </summary>
    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Working list that SetSettings appends to; it is null until GetSettingsList first runs,
        /// and it is replaced on each later call.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultConfigurationSettings"/> class.
        /// </summary>
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// Get the supported configuration setting list of the assembly.
        /// </summary>
        /// <returns>Returns an instance of <see cref="IList{ConfigurationVariableDto}"/>
        /// object with all supported settings.</returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list on every call means repeated calls never pile up duplicate entries, and a
            // list returned earlier is not changed by a later call.
            this.settingsList = new List<ConfigurationVariableDto>();
            this.SetSettings();
            return this.settingsList;
        }

        /// <summary>
        /// Appends the entries in a fixed order; DisplayOrder, not the order in the list, carries
        /// the intended position of each setting.
        /// </summary>
        private void SetSettings()
        {
            // Uses GetType() rather than typeof, so a derived class in another namespace would
            // stamp its own namespace on every entry; for this class it is
            // "Dorneno.Kcs.Phone.Unexus".
            ConfigurationVariableDto variableDto = new ConfigurationVariableDto
            {
                Name = "HANDLERENABLED",
                Value = "FALSE",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                DisplayOrder = 1,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };
            this.settingsList.Add(variableDto);

            // ValueType is left at the enum's default (zero) value, unlike the other entries,
            // which name an explicit member.
            variableDto = new ConfigurationVariableDto
            {
                Name = "APIURL",
                Value = string.Empty,
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_APIURL_CONFIGURATION",
                ValueType = default(ConfigurationValueType),
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_APIURL",
                DisplayOrder = 2,
				IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };
            this.settingsList.Add(variableDto);

            // This is the only entry marked environment-dependent; like APIURL it is flagged for
            // encryption, and it starts empty so it must be filled in before use.
            variableDto = new ConfigurationVariableDto
            {
                Name = "APIKEY",
                Value = string.Empty,
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_APIKEY_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_APIKEY",
                DisplayOrder = 3,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };
            this.settingsList.Add(variableDto);
			
            // The Integer setting defaults to an empty string rather than a number, so readers of
            // this value must handle the unset case.
            variableDto = new ConfigurationVariableDto
            {
                Name = "WEBHOOKPORTNUMBER",
                Value = string.Empty,
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_WEBHOOKPORTNUMBER_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_WEBHOOKPORTNUMBER",
                DisplayOrder = 3,
				IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };
            this.settingsList.Add(variableDto);

            // The braces in the default value are literal text for an administrator to replace;
            // nothing here substitutes a domain or port.
            variableDto = new ConfigurationVariableDto
            {
                Name = "WEBHOOKURL",
                Value = "https://{domain:port}/api/phone/webhook",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_WEBHOOKURL_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_WEBHOOKURL",
                DisplayOrder = 4,
				IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };
            this.settingsList.Add(variableDto);

            // A new GUID is generated on each GetSettingsList call, so two calls give different
            // defaults; format "N" yields 32 hex digits with no hyphens. This is the only entry
            // with IsSettingVisible set to false.
            variableDto = new ConfigurationVariableDto
            {
                Name = "WEBHOOKUID",
                Value = System.Guid.NewGuid().ToString("N").ToLowerInvariant(),
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_WEBHOOKUID_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = false,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_WEBHOOKUID",
                DisplayOrder = 5,
				IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };
            this.settingsList.Add(variableDto);
			
            // Both enum-combo defaults are the string "0"; which option that selects depends on
            // how the combo is defined elsewhere.
            variableDto = new ConfigurationVariableDto
            {
                Name = "DEFAULTLOGINTYPE",
                Value = "0",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DEFAULTLOGINTYPE_CONFIGURATION",
                ValueType = ConfigurationValueType.EnumCombo,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_DEFAULTLOGINTYPE",
                DisplayOrder = 6,
				IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };
            this.settingsList.Add(variableDto);

            variableDto = new ConfigurationVariableDto
            {
                Name = "LOGGINGLEVEL",
                Value = "0",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                ValueType = ConfigurationValueType.EnumCombo,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                DisplayOrder = 7,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };
            this.settingsList.Add(variableDto);
        }
    }
}
