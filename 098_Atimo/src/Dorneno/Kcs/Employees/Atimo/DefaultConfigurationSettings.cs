/**********************PURPOSE***********************************************
 * Summary:  This is written to set default values for app.config.
 * **********************END***************************************************
 */
using System;
using Dorneno.Kcs.Configuration;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.Atimo
{
    /// <summary>
    /// <ClassName>DefaultConfigurationSettings</ClassName>
    /// <Description>This class is used to set default values for app.config.</Description>
    /// </summary>
    [Schema(ClassType.HandlerStartup)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        #region Private varibles
        /// <summary>
        /// Rebuilt on each GetSettingsList call and then filled by SetSettings, which must run
        /// after the list is assigned.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;
        #endregion

        #region IDefaultConfigurationSettings Members
        /// <summary>
        /// Method to set default values 
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Because each call gets a fresh list, callers never share entries, and every call
            // stamps LastChangedDate with the current local time.
            settingsList = new List<ConfigurationVariableDto>();

            SetSettings();

            return settingsList;
        }

        /// <summary>
        /// This method is used to set the settings with default values.
        /// </summary>
        private void SetSettings()
        {
            // Declares five default settings for this handler's namespace, with DisplayOrder 1 to
            // 5. HANDLERENABLED, CONNECTION.CONNECTION_STRING, SYNCFIELDS and SCHEDULETIME are the
            // exact keys HandlerSettings reads, so renaming one here breaks that lookup.
            ConfigurationVariableDto setting = new ConfigurationVariableDto();
            setting.Name = "HANDLERENABLED";
            // HandlerSettings.IsHandlerEnabled parses this with bool.TryParse, which accepts TRUE
            // in any letter case, and falls back to true when the value cannot be parsed.
            setting.Value = "TRUE";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Boolean;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            // In their final values, every setting here is visible, advanced and not environment
            // dependent, and only the connection string is encrypted.
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_" + "HANDLERENABLED";
            setting.DisplayOrder = 1;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            // Read by HandlerSettings.ConnectionString and opened by AtimoHelper.InitCache as a
            // SqlConnection; if it is empty, InitCache throws BusinessException CE15056.
            setting.Name = "CONNECTION.CONNECTION_STRING";
            setting.Value = "Data Source=172.16.10.23;Initial Catalog=v_dorneno;User Id=<user>;Password=<password>;";
            setting.IsEncrypted = true;
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_EMPLOYEEHANDLERSNATIVE_CONNECTIONSTRING";
            setting.ValueType = ConfigurationValueType.SQLConnectionString;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = true;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_" + "CONNECTION.CONNECTION_STRING";
            setting.DisplayOrder = 2;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "SYNCFIELDS";
            // A pipe-separated list of column names from AtimoQuery. SetAtimoData copies a field
            // only when its name occurs in this text, so the default synchronizes all four fields;
            // EMAIL is always used for matching and is not listed.
            setting.Value = "TEL_INT|TEL_MOB|EMPLOYEE_SKILLS|WEEKSCHEDULE_DESCR";
            setting.IsEncrypted = true;
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_EMPLOYEEHANDLERSNATIVE_SYNCFIELDS";
            setting.ValueType = ConfigurationValueType.Text;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_" + "SYNCFIELDS";
            setting.DisplayOrder = 3;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "SCHEDULETIME";
            // CacheEmployeeHandler passes this through AppConfigManager.GetScheduleTime to get the
            // delay before it defers the next CacheEmployeeRequest.
            setting.Value = "19:30:00";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_SCHEDULETIME";
            setting.ValueType = ConfigurationValueType.Text;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.LastChangedDate = DateTime.Now;
            setting.NameKey = "HANDLERSETTINGNAME_" + "SCHEDULETIME";
            setting.DisplayOrder = 4;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "LOGGINGLEVEL";
            setting.Value = "0";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Dictionary;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_" + "LOGGINGLEVEL";
            setting.DisplayOrder = 5;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(setting);
        }
        #endregion
    }
}
