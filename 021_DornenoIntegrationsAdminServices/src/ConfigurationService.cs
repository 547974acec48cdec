// The admin's settings service, which the first commit uses (015, 016, 021) and declares nowhere:
// global settings kept in the admin database (GlobalVar), or read from the environment and the
// program's settings, and each integration's own settings.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.Admin.Services
{
    public class ConfigurationService : ServiceBase
    {
        public ConfigurationService(ServiceContext context) : base(context) { }

        /// <summary>
        /// A setting kept in the database (fromDatabase) is read from GlobalVar first; then the
        /// environment variable and the appSettings entry of that name; else defaultValue.
        /// </summary>
        public string GetStringSettingValue(string name, bool fromDatabase, string defaultValue = null)
        {
            string value = fromDatabase ? GetPropertyValue(name) : null;
            if (string.IsNullOrEmpty(value))
                value = Environment.GetEnvironmentVariable(name);
            if (string.IsNullOrEmpty(value))
                value = ConfigurationManager.AppSettings[name];
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        public int GetIntegerSettingValue(string name, bool fromDatabase, int defaultValue)
        {
            int value;
            return int.TryParse(GetStringSettingValue(name, fromDatabase), out value) ? value : defaultValue;
        }

        public bool GetBooleanSettingValue(string name, bool fromDatabase, bool defaultValue)
        {
            bool value;
            return bool.TryParse(GetStringSettingValue(name, fromDatabase), out value) ? value : defaultValue;
        }

        public bool IsContainerMode()
        {
            return Dorneno.Integrations.Configuration.Utility.IsContainerMode();
        }

        /// <summary>The settings of one installed integration, at its installed version.</summary>
        public IConfigurationSettingManager GetConfigurationSettingsManager(string instanceId)
        {
            var integration = GetIntegration(instanceId);
            return new ConfigurationSettingManager(instanceId, integration?.Version);
        }

        public void SaveConfiguration(string name, string value)
        {
            SetPropertyValue(name, value);
        }

        public List<Setting> GetConfigurations()
        {
            return GlobalVar.GetAll().ToList().Select(x => new Setting { Name = x.sessionVariable, Value = x.SessionValue }).ToList();
        }

        public void SaveConfigurations(List<Setting> settings)
        {
            foreach (var setting in settings)
                SetPropertyValue(setting.Name, setting.Value);
        }
    }
}
