/*
 * Supplies this handler's default configuration entries: the enabled flag, database connection
 * string, schedule time and logging level. Each entry is tagged with this class's namespace, the
 * same name HandlerSettings passes when it loads its settings group. GetSettingsList rebuilds the
 * list on every call, so each caller gets fresh objects stamped with the current time as
 * LastChangedDate.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.Norrevia
{
    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        private IList<ConfigurationVariableDto> settingsList;

        public DefaultConfigurationSettings()
        {
        }

        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list on each call keeps SetSettings from appending duplicates to an earlier
            // result.
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }

        private void SetSettings()
        {
            ConfigurationVariableDto setting = new ConfigurationVariableDto();
            setting.Name = "HANDLERENABLED";
            // Boolean.TryParse ignores case, so TRUE reads as enabled in
            // HandlerSettings.IsHandlerEnabled.
            setting.Value = "TRUE";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Boolean;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // DisplayOrder runs from 1 to 4 across the four entries, in the order they are added.
            setting.DisplayOrder = 1;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            // This entry is encrypted and hidden from the settings view;
            // HandlerSettings.ConnectionString returns it, and NorreviaSkillsHelper.InitCache
            // opens a SqlConnection with it.
            setting.Name = "CONNECTION.CONNECTION_STRING";
            setting.Value = "Data Source=203.0.113.10;Initial Catalog=Delta_T;User Id=sa;Password=<password>;";
            setting.IsEncrypted = true;
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_EMPLOYEEHANDLERSNATIVE_CONNECTIONSTRING";
            setting.ValueType = ConfigurationValueType.DatabaseConnection;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = true;
            setting.IsSettingVisible = false;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_CONNECTION.CONNECTION_STRING";
            setting.DisplayOrder = 2;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "SCHEDULETIME";
            // Read through HandlerSettings.ScheduleTime to set the delay before each next cache
            // run.
            setting.Value = "19:30:00";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_SCHEDULETIME";
            setting.ValueType = ConfigurationValueType.Time;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.LastChangedDate = System.DateTime.Now;
            setting.NameKey = "HANDLERSETTINGNAME_SCHEDULETIME";
            setting.DisplayOrder = 3;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(setting);

            // setting Logging level
            setting = new ConfigurationVariableDto();
            setting.Name = "LOGGINGLEVEL";
            // HandlerSettings.LoggingLevel converts this integer and casts it to the LoggingLevel
            // enum; RefreshAppSettings compares the old and new values when changing
            // logging.config.
            setting.Value = "0";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Integer;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            setting.DisplayOrder = 4;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(setting);
           
        }
       
    }
}
