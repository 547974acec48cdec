/*
 * Supplies the default definitions of the five configuration variables this handler reads: enabled
 * flag, API URL, API key, results per response and logging level. Each entry is a new DTO filled
 * field by field and added in display order 0 to 4. The Name values are the keys HandlerSettings
 * looks up. NamespaceFqdn is the same namespace string HandlerSettings passes when it fetches its
 * settings, so the two files must change together.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration.Dtos;

namespace Dorneno.Kcs.Documents.Eduarte
{
    [Dorneno.Kcs.Core.Global.Schema(Dorneno.Kcs.Core.Global.ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {

        /// <summary>
        /// Builds a new list on every call, so LastChangedDate is the local time of that call.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            List<ConfigurationVariableDto> _DefaultSettings = new List<ConfigurationVariableDto>();
            ConfigurationVariableDto setting = new ConfigurationVariableDto();

            setting.Name = "HANDLERENABLED";
            setting.Value = "TRUE";
            // GetType().Namespace resolves to Dorneno.Kcs.Documents.Eduarte, the same string
            // HandlerSettings.FillSettings builds from its nameof parts.
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Boolean;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            setting.DisplayOrder = 0;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            _DefaultSettings.Add(setting);

            // A fresh object is needed for each entry because the list stores references; reusing
            // the previous object would leave every entry pointing at the last values set.
            setting = new ConfigurationVariableDto();
            setting.Name = "APIURL";
            // URL and key default to empty, are stored encrypted and are marked environment
            // dependent, so each environment supplies its own values.
            setting.Value = "";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_APIURL_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.String;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = true;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_APIURL";
            setting.DisplayOrder = 1;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            _DefaultSettings.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "APIKEY";
            setting.Value = "";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_APIKEY_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Password;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = true;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_APIKEY";
            setting.DisplayOrder = 2;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            _DefaultSettings.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "RESULTPERRESPONSE";
            // The default of 20 equals the fallback that HandlerSettings.ResultPerResponse returns
            // when the stored value is missing or is not an integer.
            setting.Value = "20";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Integer;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            setting.DisplayOrder = 3;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            _DefaultSettings.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "LOGGINGLEVEL";
            // Stored as integer text that HandlerSettings casts to its LoggingLevel enum; a
            // missing or non-numeric value falls back to Off there.
            setting.Value = "0";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Enum;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            setting.DisplayOrder = 4;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            _DefaultSettings.Add(setting);

            return _DefaultSettings;
        }
    }
}
