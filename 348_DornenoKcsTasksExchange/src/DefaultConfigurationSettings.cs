using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tasks.Exchange
{
    /// <summary>
    /// Supplies the default settings that HandlerSettings reads for the Exchange task source; the
    /// configuration manager imports them under this namespace.
    /// </summary>
    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        #region Private Fields

        private IList<ConfigurationVariableDto> settingsList;

        #endregion Private Fields

        #region IDefaultConfigurationSettings Members

        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            settingsList = new List<ConfigurationVariableDto>();
            SetHandlerSettings();
            return settingsList;
        }

        /// <summary>
        /// Server, logon name, password and domain are stored encrypted. REQUIREDTASKSTATUS lists
        /// the Exchange task states fetched, separated by ';' (all but Completed, 2).
        /// </summary>
        private void SetHandlerSettings()
        {
            var newSetting = new ConfigurationVariableDto();
            newSetting.Name = "HANDLERENABLED";
            newSetting.Value = "TRUE";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Boolean;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = false;
            newSetting.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            newSetting.DisplayOrder = 1;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "EXCHANGESERVER";
            newSetting.Value = "";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_EXCHANGESERVER_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.String;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = true;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_EXCHANGESERVER";
            newSetting.DisplayOrder = 2;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "EXCHANGELOGONNAME";
            newSetting.Value = "";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_EXCHANGELOGONNAME_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.String;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = true;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_EXCHANGELOGONNAME";
            newSetting.DisplayOrder = 3;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "EXCHANGEPASSWORD";
            newSetting.Value = "";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_EXCHANGEPASSWORD_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Password;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = true;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_EXCHANGEPASSWORD";
            newSetting.DisplayOrder = 4;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "EXCHANGEDOMAIN";
            newSetting.Value = "";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_EXCHANGEDOMAIN_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.String;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = true;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_EXCHANGEDOMAIN";
            newSetting.DisplayOrder = 5;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "IGNORESSLERRORS";
            newSetting.Value = "FALSE";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_IGNORESSLERRORS_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Boolean;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_IGNORESSLERRORS";
            newSetting.DisplayOrder = 6;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "REQUIREDTASKSTATUS";
            newSetting.Value = "0;1;3;4";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_REQUIREDTASKSTATUS_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.String;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_REQUIREDTASKSTATUS";
            newSetting.DisplayOrder = 7;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "LOGGINGLEVEL";
            newSetting.Value = "0";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Enum;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            newSetting.DisplayOrder = 8;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);
        }

        #endregion
    }
}
