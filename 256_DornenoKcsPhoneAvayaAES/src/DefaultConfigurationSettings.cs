namespace Dorneno.Kcs.Phone.AvayaAES
{
    using System.Collections.Generic;
    using Dorneno.Kcs.Configuration;
    using Dorneno.Kcs.Configuration.Dtos;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    /// Inserts default configuration settings for the Phone.AvayaAES assembly (the names HandlerSettings reads).
    /// </summary>
    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        private IList<ConfigurationVariableDto> settingsList;

        /// <summary>
        /// Get the supported configuration setting list of the assembly.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            this.settingsList = new List<ConfigurationVariableDto>();
            this.SetSettings();
            return this.settingsList;
        }

        private void SetSettings()
        {
            this.Add("HANDLERENABLED", "FALSE", ConfigurationValueType.Boolean, false);
            this.Add("SERVERIP", string.Empty, ConfigurationValueType.String, false);
            this.Add("SERVERPORT", "4721", ConfigurationValueType.Integer, false);
            this.Add("USESSL", "FALSE", ConfigurationValueType.Boolean, false);
            this.Add("SWITCHNAME", string.Empty, ConfigurationValueType.String, false);
            this.Add("APPLICATIONNAME", "KCS", ConfigurationValueType.String, false);
            this.Add("USERNAME", string.Empty, ConfigurationValueType.String, false);
            this.Add("USERPASSWORD", string.Empty, ConfigurationValueType.Password, true);
            this.Add("PROTOCOLVERSION", "6.3.3", ConfigurationValueType.String, false);
            this.Add("SESSIONCLEANUPDELAY", "60", ConfigurationValueType.Integer, false);
            this.Add("SESSIONDURATION", "180", ConfigurationValueType.Integer, false);
            this.Add("ALLOWEDEXTENSIONS", string.Empty, ConfigurationValueType.String, false);
            this.Add("VDNNUMBERS", string.Empty, ConfigurationValueType.String, false);
            this.Add("ENABLEPHONESTATUS", "FALSE", ConfigurationValueType.Boolean, false);
            this.Add("ISAVAILABILITYCOMPONENTENABLED", "FALSE", ConfigurationValueType.Boolean, false);
            this.Add("MONITORINGAGENTLIST", string.Empty, ConfigurationValueType.String, false);
            this.Add("SCHEDULETIME", "19:00:00", ConfigurationValueType.String, false);
            this.Add("LOGGINGLEVEL", "0", ConfigurationValueType.EnumCombo, false);
        }

        private void Add(string name, string value, ConfigurationValueType valueType, bool encrypted)
        {
            this.settingsList.Add(new ConfigurationVariableDto
            {
                Name = name,
                Value = value,
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_" + name + "_CONFIGURATION",
                ValueType = valueType,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = encrypted,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_" + name,
                DisplayOrder = this.settingsList.Count + 1,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            });
        }
    }
}
