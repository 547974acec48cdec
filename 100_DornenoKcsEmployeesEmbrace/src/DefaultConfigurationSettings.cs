using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.Embrace
{
    /// <summary>
    /// Default settings for this handler; each Name must match a key that HandlerSettings reads.
    /// </summary>
    [Schema(ClassType.DefaultConfigurationSettings)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        IList<ConfigurationVariableDto> settingsList;
        public DefaultConfigurationSettings()
        {
        }
        #region IDefaultConfigurationSettings Members
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list is built on every call, so callers never share an instance.
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }

        #endregion
        private void SetSettings()
        {
            ConfigurationVariableDto variableDto;
            //1
            variableDto = new ConfigurationVariableDto();
            // Disabled by default.
            variableDto.Name = "HANDLERENABLED";
            variableDto.Value = "FALSE";
            variableDto.NamespaceFqdn = GetType().Namespace;
            variableDto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            variableDto.ValueType = ConfigurationValueType.Display;
            variableDto.LastChangedDate = System.DateTime.Now;
            variableDto.IsEncrypted = false;
            variableDto.IsSettingVisible = true;
            variableDto.IsAdvanced = true;
            variableDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            variableDto.DisplayOrder = 1;
            variableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            settingsList.Add(variableDto);
            //2
            variableDto = new ConfigurationVariableDto();
            variableDto.Name = "TOKEN";
            // URLs and credentials are empty by default and stored encrypted.
            variableDto.Value = "";
            variableDto.NamespaceFqdn = GetType().Namespace;
            variableDto.HelpContextKey = "HELP_TOKEN_CONFIGURATION";
            variableDto.ValueType = ConfigurationValueType.String;
            variableDto.IsEncrypted = true;
            variableDto.IsSettingVisible = true;
            variableDto.IsAdvanced = true;
            variableDto.LastChangedDate = System.DateTime.Now;
            variableDto.NameKey = "HANDLERSETTINGNAME_TOKEN";
            // This shares display order 1 with HANDLERENABLED.
            variableDto.DisplayOrder = 1;
            variableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            settingsList.Add(variableDto);
            //3
            variableDto = new ConfigurationVariableDto();
            variableDto.Name = "APIURL";
            variableDto.Value = "";
            variableDto.NamespaceFqdn = GetType().Namespace;
            variableDto.HelpContextKey = "HELP_APIURL_CONFIGURATION";
            variableDto.ValueType = ConfigurationValueType.String;
            variableDto.IsEncrypted = true;
            variableDto.IsSettingVisible = true;
            variableDto.IsAdvanced = true;
            variableDto.LastChangedDate = System.DateTime.Now;
            variableDto.NameKey = "HANDLERSETTINGNAME_APIURL";
            variableDto.DisplayOrder = 2;
            variableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            settingsList.Add(variableDto);
            //4
            variableDto = new ConfigurationVariableDto();
            variableDto.Name = "SYNCFIELDS";
            variableDto.Value = "Skills,WorkingHours,Proxy";
            variableDto.NamespaceFqdn = GetType().Namespace;
            variableDto.HelpContextKey = "HELP_SYNCFIELDS_CONFIGURATION";
            variableDto.ValueType = ConfigurationValueType.String;
            variableDto.IsEncrypted = false;
            variableDto.IsSettingVisible = true;
            variableDto.IsAdvanced = true;
            variableDto.LastChangedDate = System.DateTime.Now;
            variableDto.NameKey = "HANDLERSETTINGNAME_USERNAME";
            variableDto.DisplayOrder = 3;
            variableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            settingsList.Add(variableDto);
            //5
            //6
            variableDto = new ConfigurationVariableDto();
            variableDto.Name = "SCHEDULETIME";
            // Time-of-day string passed to AppConfigManager.GetScheduleTime to find the next run.
            variableDto.Value = "19:30:00";
            variableDto.NamespaceFqdn = GetType().Namespace;
            variableDto.HelpContextKey = "HELP_SCHEDULETIME";
            // This uses the UserName value type even though it holds a time.
            variableDto.ValueType = ConfigurationValueType.UserName;
            variableDto.IsEncrypted = false;
            variableDto.IsSettingVisible = true;
            variableDto.IsAdvanced = true;
            variableDto.LastChangedDate = System.DateTime.Now;
            variableDto.NameKey = "HANDLERSETTINGNAME_SCHEDULETIME";
            variableDto.DisplayOrder = 5;
            variableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            settingsList.Add(variableDto);
            //7
            variableDto = new ConfigurationVariableDto();
            variableDto.Name = "STARTUPTIME";
            // Startup delay value passed to AppConfigManager.GetStartupTime before the first run.
            variableDto.Value = "15";
            variableDto.NamespaceFqdn = GetType().Namespace;
            variableDto.HelpContextKey = "HELP_STARTUPTIME";
            variableDto.ValueType = ConfigurationValueType.Integer;
            variableDto.LastChangedDate = System.DateTime.Now;
            variableDto.IsEncrypted = false;
            variableDto.IsSettingVisible = true;
            variableDto.IsAdvanced = true;
            variableDto.NameKey = "HANDLERSETTINGNAME_STARTUPTIME";
            variableDto.DisplayOrder = 6;
            variableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            settingsList.Add(variableDto);
            //8
            variableDto = new ConfigurationVariableDto();
            variableDto.Name = "LOGGINGLEVEL";
            // Read back as an integer by HandlerSettings.LoggingLevel.
            variableDto.Value = "0";
            variableDto.NamespaceFqdn = GetType().Namespace;
            variableDto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            variableDto.ValueType = ConfigurationValueType.LoggingLevel;
            variableDto.LastChangedDate = System.DateTime.Now;
            variableDto.IsEncrypted = false;
            variableDto.IsSettingVisible = true;
            variableDto.IsAdvanced = true;
            variableDto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            variableDto.DisplayOrder = 7;
            variableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            settingsList.Add(variableDto);
        }
    }
}
