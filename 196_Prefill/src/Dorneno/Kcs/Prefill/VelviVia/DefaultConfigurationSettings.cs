/*
 * Supplies the default configuration variables for the VelviVia prefill handler. Each call to
 * GetSettingsList builds a fresh list, fills it with one ConfigurationVariableDto per setting and
 * returns it. Every entry takes its NamespaceFqdn from this class's namespace, which equals the
 * name HandlerSettings passes when it loads values. Several Name strings are the keys
 * HandlerSettings reads back.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;

namespace Dorneno.Kcs.Prefill.VelviVia
{
    [Schema(ClassType.General)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Reassigned at the start of every GetSettingsList call, so repeated calls return separate
        /// lists and never append to an earlier one.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        public DefaultConfigurationSettings() { }

        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            settingsList = new List<ConfigurationVariableDto>();
            SetSimSiteSettings();
            return settingsList;
        }

        /// <summary>
        /// Appends ten entries, each built the same way from a new ConfigurationVariableDto.
        /// </summary>
        private void SetSimSiteSettings()
        {
            ConfigurationVariableDto setting = new ConfigurationVariableDto();
            // Defaults to "FALSE" as a YesNo value. Only this entry and LOGGINGLEVEL are marked
            // environment dependent.
            setting.Name = "HANDLERENABLED";
            setting.Value = "FALSE";
            // GetType() returns the runtime type, so a subclass declared in another namespace
            // would stamp its own namespace here.
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_PREFILLHANDLERSVELVIVIA_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.YesNo;
            // DateTime.Now is local time, so every entry is stamped with the moment of this call
            // and two calls give different timestamps.
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            setting.DisplayOrder = 1;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            // Empty by default and stored encrypted, like the other Url-typed entries.
            setting.Name = "CONNECTRELAYURL";
            setting.Value = "";
            setting.NamespaceFqdn = this.GetType().Namespace;
            // This entry uses the same help context key as this handler's other entries.
            setting.HelpContextKey = "HELP_PREFILLHANDLERSVELVIVIA_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Url;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = true;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_CONNECTRELAYURL";
            setting.DisplayOrder = 2;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            // The Name must stay equal to the key HandlerSettings.ConnectURL looks up.
            setting.Name = "CONNECTURL";
            setting.Value = "http://203.0.113.10/midetec/aspx/connect/webservices/EntityService.svc";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_PREFILLHANDLERSVELVIVIA_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Url;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = true;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_CONNECTURL";
            // Uses DisplayOrder 2, the same value as CONNECTRELAYURL above.
            setting.DisplayOrder = 2;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            // Plain, unencrypted String value that HandlerSettings.ConnectSystemCode returns.
            setting.Name = "CONNECTSYSTEMCODE";
            setting.Value = "KCS";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_PREFILLHANDLERSVELVIVIA_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.String;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_CONNECTSYSTEMCODE";
            setting.DisplayOrder = 3;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "CONNECTPASSWORD";
            setting.Value = "<password>";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_PREFILLHANDLERSVELVIVIA_CONFIGURATION";
            // Typed Password and stored encrypted. HandlerSettings.ConnectPassword returns
            // whatever value the store holds under this key.
            setting.ValueType = ConfigurationValueType.Password;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = true;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_CONNECTPASSWORD";
            setting.DisplayOrder = 4;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "DEFAULTEFORMURL";
            setting.Value = "";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_PREFILLHANDLERSVELVIVIA_CONFIGURATION";
            // Typed String rather than Url, unlike the other URL entries, but still encrypted.
            setting.ValueType = ConfigurationValueType.String;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = true;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_DEFAULTEFORMURL";
            setting.DisplayOrder = 5;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            // HandlerSettings.ProductCollectionIdentifiers reads this key under exactly this
            // spelling, so it must never change on only one side.
            setting.Name = "NEWPRODUCTCOLLECTIONIDETIFIERS";
            setting.Value = "";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_PREFILLHANDLERSVELVIVIA_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Text;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            // This is the only entry not marked advanced, and the only one typed Text.
            setting.IsAdvanced = false;
            setting.NameKey = "HANDLERSETTINGNAME_NEWPRODUCTCOLLECTIONIDETIFIERS";
            // DisplayOrder goes from 5 to 7 here; no entry uses 6.
            setting.DisplayOrder = 7;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "ENABLEHTTPSOFFLOADING";
            // HandlerSettings parses this with bool.TryParse, which ignores case, so the default
            // "FALSE" yields false.
            setting.Value = "FALSE";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_ENABLEHTTPSOFFLOADING_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.YesNo;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_ENABLEHTTPSOFFLOADING";
            setting.DisplayOrder = 8;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "CONNECTVIAURL";
            setting.Value = "";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_CONNECTVIAURL_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Url;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = true;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_CONNECTVIAURL";
            setting.DisplayOrder = 9;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(setting);

            setting = new ConfigurationVariableDto();
            setting.Name = "LOGGINGLEVEL";
            // HandlerSettings converts this with Convert.ToInt32 and casts the result to
            // LoggingLevel, so the default "0" becomes enum value 0. RefreshAppSettings compares
            // that value before and after a reload.
            setting.Value = "0";
            setting.NamespaceFqdn = this.GetType().Namespace;
            setting.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.LoggingLevel;
            setting.LastChangedDate = System.DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            setting.DisplayOrder = 10;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(setting);
        }
    }
}
