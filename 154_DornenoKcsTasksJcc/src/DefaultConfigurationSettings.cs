/*
 * Supplies this handler's default configuration variables as six ConfigurationVariableDto entries
 * with display orders 1 to 6, each tagged with the class's namespace. GetSettingsList assigns a
 * new list to the field on every call, fills it through SetSettings and returns it. Each call
 * therefore yields new DTO objects whose LastChangedDate is the current local time. Four of the
 * names are keys that HandlerSettings reads back: the web API URL, client id, client secret and
 * scope. Renaming one here without also renaming it there breaks that lookup.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Tasks.Jcc
{
    [Schema(ClassType.Default)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Holds only the list being built by the current GetSettingsList call, and SetSettings
        /// appends to it.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;
        public DefaultConfigurationSettings()
        {

        }
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // This must run before SetSettings, or the first call would fail on a null list.
            // Because the list is new on each call, a second call returns six entries, not twelve.
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }

        /// <summary>
        /// Reuses one local variable but assigns a new DTO before each entry, so the list holds six
        /// distinct objects in display order.
        /// </summary>
        void SetSettings()
        {
            ConfigurationVariableDto setting = new ConfigurationVariableDto();
            setting.Name = "HANDLERENABLED";
            setting.Value = "FALSE";
            // For this class the namespace is Dorneno.Kcs.Tasks.Jcc, the same string that
            // HandlerSettings passes to GetSettingsForHandler.
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Boolean;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            setting.DisplayOrder = 1;
            // The enable flag and the logging level are marked not environment dependent, while
            // the four web API settings are marked environment dependent.
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "JCCWEBSERVICEURL";
            // The URL, client id and client secret start empty, so they must be configured before
            // the web API accessors return anything usable.
            setting.Value = "";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_QUEUEHANDLERSJCC_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Url;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_JCCWEBSERVICEURL";
            setting.DisplayOrder = 2;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "JCCWEBAPICLIENTID";
            setting.Value = "";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_JCCWEBAPICLIENTID_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.String;
            setting.LastChangedDate = System.DateTime.Now;
            // The client id is stored encrypted although its value type is a plain String.
            setting.IsEncrypted = true;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_JCCWEBAPICLIENTID";
            setting.DisplayOrder = 3;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "JCCWEBAPICLIENTSECRET";
            setting.Value = "";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_JCCWEBAPICLIENTSECRET_CONFIGURATION";
            // The secret uses the Password value type and is also stored encrypted.
            setting.ValueType = ConfigurationValueType.Password;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = true;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_JCCWEBAPICLIENTSECRET";
            setting.DisplayOrder = 4;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "JCCWEBAPISCOPE";
            // This default matches the fallback that HandlerSettings.JccWebApiScope returns when
            // the read throws.
            setting.Value = "warp-api";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_JCCWEBAPISCOPE_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.String;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_JCCWEBAPISCOPE";
            setting.DisplayOrder = 5;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "LOGGINGLEVEL";
            // HandlerSettings.LoggingLevel turns a value like this into the enum with
            // Convert.ToInt32 and a cast, so it must be a numeric string.
            setting.Value = "0";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.LoggingLevel;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            setting.DisplayOrder = 6;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(setting);
        }
    }
}
