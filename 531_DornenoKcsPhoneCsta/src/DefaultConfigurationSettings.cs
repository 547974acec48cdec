/*
 * Supplies the default configuration variables of the CSTA phone handler. GetSettingsList starts a
 * new list on each call, and SetSettings appends sixteen ConfigurationVariableDto entries in a
 * fixed order. Each entry carries the namespace of this object's runtime type, a name and a
 * localisation key, a help key, a value type, visibility, encryption and advanced flags, a display
 * order and the current time. All entries use EnvironmentDependancyStatus.None, and every default
 * is stored as a string whatever its ValueType.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Phone.Csta
{
    [Schema(ClassType.BusinessLogic)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Holds the list being built. It is replaced on every GetSettingsList call, so a list
        /// handed out earlier is not appended to by later calls.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        #region constructors

        public DefaultConfigurationSettings()
        {
        }

        #endregion

        #region Implementation of IDefaultConfigurationSettings

        /// <summary>
        /// Each call returns a fresh list of the same defaults; because LastChangedDate comes from
        /// DateTime.Now, two lists differ only in those timestamps.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }

        /// <summary>
        /// A new ConfigurationVariableDto is created before each block because the list stores
        /// references. Filling the same instance again would make every entry show the last
        /// setting's values.
        /// </summary>
        private void SetSettings()
        {
            // Boolean with "FALSE" as default and display order 1; it has its own help key, unlike
            // the three PBX entries after it.
            ConfigurationVariableDto settingDto= new ConfigurationVariableDto();
            settingDto.Name = "HANDLERENABLED";
            settingDto.Value = "FALSE";
            // GetType() is resolved at run time, so a subclass declared in another namespace would
            // register these settings under its own namespace.
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.Boolean;
            // DateTime.Now is read separately for each entry, so timestamps within one list can
            // differ slightly.
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            settingDto.DisplayOrder = 1;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "PBXIPADDRESS";
            settingDto.Value = "";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_PHONEHANDLERSCSTA_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.String;
            settingDto.LastChangedDate = DateTime.Now;
            // PBXIPADDRESS is one of only two encrypted entries, the other being the ACSE
            // password; its default is empty.
            settingDto.IsEncrypted = true;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_PBXIPADDRESS";
            settingDto.DisplayOrder = 2;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "PBXPORT";
            settingDto.Value = "";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_PHONEHANDLERSCSTA_CONFIGURATION";
            // Typed Int although its default is the empty string rather than a number.
            settingDto.ValueType = ConfigurationValueType.Int;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_PBXPORT";
            settingDto.DisplayOrder = 3;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(settingDto);

            // A plain string with an empty default; together with the address and port it forms
            // display orders 2 to 4 under the shared PBX help key.
            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "PBXTYPE";
            settingDto.Value = "";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_PHONEHANDLERSCSTA_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.String;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_PBXTYPE";
            settingDto.DisplayOrder = 4;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "ENABLEHEALTHCHECK";
            settingDto.Value = "FALSE";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_PHONEHANDLERSCSTA_ENABLEHEALTHCHECK";
            settingDto.ValueType = ConfigurationValueType.Boolean;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            // ENABLEHEALTHCHECK and the search query that follows are the only two entries with
            // IsSettingVisible false, so both are hidden while still marked advanced.
            settingDto.IsSettingVisible = false;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_ENABLEHEALTHCHECK";
            settingDto.DisplayOrder = 5;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(settingDto);

            // A string with an empty default, paired with the hidden health-check switch before
            // it.
            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "SEARCHQUERYFORHEALTHCHECK";
            settingDto.Value = "";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_SEARCHQUERYFORHEALTHCHECK_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.String;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = false;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_SEARCHQUERYFORHEALTHCHECK";
            settingDto.DisplayOrder = 6;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "ENABLEPHONESTATUS";
            // This Boolean default is spelled "False", while the other Boolean defaults use
            // "FALSE".
            settingDto.Value = "False";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_ENABLEPHONESTATUS_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.Boolean;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_ENABLEPHONESTATUS";
            settingDto.DisplayOrder = 7;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "AGENTLIST";
            settingDto.Value = "";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_AGENTLIST_CONFIGURATION";
            // Pairs value type with an empty default; MONITORINGAGENTLIST at the end uses the same
            // type.
            settingDto.ValueType = ConfigurationValueType.Pairs;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_AGENTLIST";
            settingDto.DisplayOrder = 8;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(settingDto);

            // A string with an empty default; AGENTAVAILABLENUMBER follows it with display order
            // 10 and the same shape.
            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "AGENTBUSYNUMBER";
            settingDto.Value = "";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_AGENTBUSYNUMBER_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.String;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_AGENTBUSYNUMBER";
            settingDto.DisplayOrder = 9;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "AGENTAVAILABLENUMBER";
            settingDto.Value = "";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_AGENTAVAILABLENUMBER_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.String;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_AGENTAVAILABLENUMBER";
            settingDto.DisplayOrder = 10;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "SCHEDULETIME";
            // The default "20:58:00" is kept as a String, not a time type. LastChangedDate is
            // assigned after the flags in this block, which does not change the result.
            settingDto.Value = "20:58:00";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_SCHEDULETIME";
            settingDto.ValueType = ConfigurationValueType.String;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.NameKey = "HANDLERSETTINGNAME_SCHEDULETIME";
            settingDto.DisplayOrder = 11;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
           
            settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "LOGGINGLEVEL";
            settingDto.Value = "0";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            // Typed Enum, with the text "0" as its default.
            settingDto.ValueType = ConfigurationValueType.Enum;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            settingDto.DisplayOrder = 12;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "ACSEASSOCIATIONUSERNAME";
            settingDto.Value = "";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_ACSEASSOCIATIONUSERNAME_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.String;
            settingDto.LastChangedDate = DateTime.Now;
            // The ACSE user name is a plain, unencrypted string, while the matching password below
            // is encrypted.
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_ACSEASSOCIATIONUSERNAME";
            settingDto.DisplayOrder = 13;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "ACSEASSOCIATIONPASSWORD";
            settingDto.Value = "";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_ACSEASSOCIATIONPASSWORD_CONFIGURATION";
            // Password value type together with IsEncrypted true; PBXIPADDRESS is the only other
            // encrypted entry.
            settingDto.ValueType = ConfigurationValueType.Password;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = true;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_ACSEASSOCIATIONPASSWORD";
            settingDto.DisplayOrder = 14;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "LICENSEFILEFOLDER";
            settingDto.Value = @"C:\JOINKLANTCONTACT\Resources\Licenses";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_LICENSEFILEFOLDER_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.String;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            // LICENSEFILEFOLDER is the only entry with IsAdvanced false, and its default is a
            // fixed local folder path instead of an empty value.
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_LICENSEFILEFOLDER";
            settingDto.DisplayOrder = 15;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "MONITORINGAGENTLIST";
            settingDto.Value = "";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_MONITORINGAGENTLIST_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.Pairs;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_MONITORINGAGENTLIST";
            // DisplayOrder jumps from 15 to 21 here, so 16 to 20 are not used by this list.
            settingDto.DisplayOrder = 21;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(settingDto);            
        }
        #endregion
    }
}
