/*
 * Supplies defaults and display metadata for the handler's three settings: an enable flag, an
 * encrypted picture URL template and a daily schedule time. Each call to GetSettingsList builds a
 * fresh list, so repeated calls neither share nor accumulate entries. The setting names must match
 * the keys HandlerSettings reads.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Employees.BeltaLin
{

    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {

        private IList<ConfigurationVariableDto> settingsList;

        public DefaultConfigurationSettings() { }

        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Reset on each call; otherwise a second call would append duplicate entries to the
            // earlier list.
            settingsList = new List<ConfigurationVariableDto>();
            SetXSLTTemplateSettings();
            return settingsList;
        }

        private void SetXSLTTemplateSettings()
        {
            ConfigurationVariableDto dto = new ConfigurationVariableDto();

            dto.Name = "HANDLERENABLED";
            dto.Value = "TRUE";
            // HandlerSettings loads settings for the literal "Dorneno.Kcs.Employees.BeltaLin", so
            // this namespace must stay equal to that string for the defaults to apply.
            dto.NamespaceFqdn = GetType().Namespace;
            dto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.String;
            dto.LastChangedDate = DateTime.Now;
            dto.IsEncrypted = false;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            dto.DisplayOrder = 1;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();

            dto.Name = "EMPLOYEEPICTUREURL";
            // PictureDownloader replaces only "{0}", with the employee's logon name; "{token}"
            // stays as written in the URL.
            dto.Value = "http://<servername>/midetec/aspx/streamfile.aspx?UP={0}&UT={token}";
            dto.NamespaceFqdn = GetType().Namespace;
            dto.HelpContextKey = "HELP_EMPLOYEEPICTUREURL_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.Password;
            dto.LastChangedDate = DateTime.Now;
            dto.IsEncrypted = true;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_EMPLOYEEPICTUREURL";
            dto.DisplayOrder = 2;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.FullyDependant;

            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();

            dto.Name = "SCHEDULETIME";
            // Read through HandlerSettings.ScheduleTime and turned by
            // AppConfigManager.GetScheduleTime into the delay before the next picture refresh.
            dto.Value = "19:30:00";
            dto.NamespaceFqdn = GetType().Namespace;
            dto.HelpContextKey = "HELP_SCHEDULETIME";
            dto.ValueType = ConfigurationValueType.Time;
            dto.IsEncrypted = false;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.LastChangedDate = DateTime.Now;
            dto.NameKey = "HANDLERSETTINGNAME_SCHEDULETIME";
            dto.DisplayOrder = 3;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            settingsList.Add(dto);            

        }

    }

}
