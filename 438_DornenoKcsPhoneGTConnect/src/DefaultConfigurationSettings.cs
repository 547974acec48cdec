/*
 * Supplies the default definitions of this handler's twelve configuration variables,
 * HANDLERENABLED through LOGGINGLEVEL, as ConfigurationVariableDto entries. GetSettingsList
 * replaces the list field with a new empty list, and SetSettings then appends the entries in
 * display order, so every call returns a freshly built list. Each entry carries a name, a default
 * value as text, a value type, help and name keys, and encryption and visibility flags, and is
 * stamped with the current local time. HandlerSettings reads ten of these by the same names once
 * the values are stored.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Phone.GTConnect
{
    [Schema(ClassType.Dorneno)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Holds a list only after GetSettingsList has created it; SetSettings adds to whatever
        /// list is here, so it needs a non-null list first.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// Creating a new list before SetSettings keeps repeated calls from stacking duplicates:
        /// two calls give two separate lists of twelve entries each, and the second call leaves the
        /// first list untouched.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }

        /// <summary>
        /// Each block creates one ConfigurationVariableDto, sets all of its fields, then adds it.
        /// The blocks run in DisplayOrder 1 through 12, so list order equals display order.
        /// </summary>
        private void SetSettings()
        {
            ConfigurationVariableDto configVariablel = new ConfigurationVariableDto();
            configVariablel.Name = "HANDLERENABLED";
            // Boolean defaults are stored as text, and bool.TryParse ignores case, so this "FALSE"
            // and the "False" used for ENABLEPHONESTATUS both read back as false.
            configVariablel.Value = "FALSE";
            // For this class the namespace is Dorneno.Kcs.Phone.GTConnect, the same name
            // HandlerSettings.FillSettings passes when it loads stored values. A derived class in
            // another namespace would file its entries under that other namespace.
            configVariablel.NamespaceFqdn = this.GetType().Namespace;
            configVariablel.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configVariablel.ValueType = ConfigurationValueType.Boolean;
            // DateTime.Now is read once per entry, so the twelve timestamps are in local time and
            // may differ slightly from one another.
            configVariablel.LastChangedDate = DateTime.Now;
            configVariablel.IsEncrypted = false;
            configVariablel.IsSettingVisible = true;
            // All twelve entries are visible, advanced and not environment dependent; only the
            // name, default, type, encryption flag, keys and display order vary between them.
            configVariablel.IsAdvanced = true;
            configVariablel.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configVariablel.DisplayOrder = 1;
            configVariablel.IsEnvironmentDependant = EnvironmentDependancyStatus.IsNotEnvironmentDepended;

            settingsList.Add(configVariablel);

            ConfigurationVariableDto configVariable2 = new ConfigurationVariableDto();
            configVariable2.Name = "APIURL";
            // Connection values such as this one default to empty text, and HandlerSettings.ApiUrl
            // returns whatever text is stored, empty included.
            configVariable2.Value = "";
            configVariable2.NamespaceFqdn = this.GetType().Namespace;
            configVariable2.HelpContextKey = "HELP_APIURL_CONFIGURATION";
            configVariable2.ValueType = ConfigurationValueType.Url;
            configVariable2.LastChangedDate = DateTime.Now;
            // Five entries set IsEncrypted: APIURL, CLIENTNAME, USERNAME, PASSWORD and WEBHOOKURL.
            // The other seven leave it false.
            configVariable2.IsEncrypted = true;
            configVariable2.IsSettingVisible = true;
            configVariable2.IsAdvanced = true;
            configVariable2.NameKey = "HANDLERSETTINGNAME_APIURL";
            configVariable2.DisplayOrder = 2;
            configVariable2.IsEnvironmentDependant = EnvironmentDependancyStatus.IsNotEnvironmentDepended;

            settingsList.Add(configVariable2);

            ConfigurationVariableDto configVariable3 = new ConfigurationVariableDto();
            configVariable3.Name = "CLIENTNAME";
            configVariable3.Value = "";
            configVariable3.NamespaceFqdn = this.GetType().Namespace;
            configVariable3.HelpContextKey = "HELP_CLIENTNAME_CONFIGURATION";
            configVariable3.ValueType = ConfigurationValueType.String;
            configVariable3.LastChangedDate = DateTime.Now;
            configVariable3.IsEncrypted = true;
            configVariable3.IsSettingVisible = true;
            configVariable3.IsAdvanced = true;
            configVariable3.NameKey = "HANDLERSETTINGNAME_CLIENTNAME";
            configVariable3.DisplayOrder = 3;
            configVariable3.IsEnvironmentDependant = EnvironmentDependancyStatus.IsNotEnvironmentDepended;

            settingsList.Add(configVariable3);

            ConfigurationVariableDto configVariable4 = new ConfigurationVariableDto();
            configVariable4.Name = "CLIENTTOKEN";
            configVariable4.Value = "";
            configVariable4.NamespaceFqdn = this.GetType().Namespace;
            configVariable4.HelpContextKey = "HELP_CLIENTTOKEN_CONFIGURATION";
            configVariable4.ValueType = ConfigurationValueType.String;
            configVariable4.LastChangedDate = DateTime.Now;
            configVariable4.IsEncrypted = false;
            configVariable4.IsSettingVisible = true;
            configVariable4.IsAdvanced = true;
            configVariable4.NameKey = "HANDLERSETTINGNAME_CLIENTTOKEN";
            configVariable4.DisplayOrder = 4;
            configVariable4.IsEnvironmentDependant = EnvironmentDependancyStatus.IsNotEnvironmentDepended;

            settingsList.Add(configVariable4);

            ConfigurationVariableDto configVariable5 = new ConfigurationVariableDto();
            configVariable5.Name = "USERNAME";
            configVariable5.Value = "";
            configVariable5.NamespaceFqdn = this.GetType().Namespace;
            configVariable5.HelpContextKey = "HELP_USERNAME_CONFIGURATION";
            configVariable5.ValueType = ConfigurationValueType.String;
            configVariable5.LastChangedDate = DateTime.Now;
            configVariable5.IsEncrypted = true;
            configVariable5.IsSettingVisible = true;
            configVariable5.IsAdvanced = true;
            configVariable5.NameKey = "HANDLERSETTINGNAME_USERNAME";
            configVariable5.DisplayOrder = 5;
            configVariable5.IsEnvironmentDependant = EnvironmentDependancyStatus.IsNotEnvironmentDepended;

            settingsList.Add(configVariable5);

            ConfigurationVariableDto configVariable6 = new ConfigurationVariableDto();
            // Typed as Password and stored encrypted.
            configVariable6.Name = "PASSWORD";
            configVariable6.Value = "";
            configVariable6.NamespaceFqdn = this.GetType().Namespace;
            configVariable6.HelpContextKey = "HELP_PASSWORD_CONFIGURATION";
            configVariable6.ValueType = ConfigurationValueType.Password;
            configVariable6.LastChangedDate = DateTime.Now;
            configVariable6.IsEncrypted = true;
            configVariable6.IsSettingVisible = true;
            configVariable6.IsAdvanced = true;
            configVariable6.NameKey = "HANDLERSETTINGNAME_PASSWORD";
            configVariable6.DisplayOrder = 6;
            configVariable6.IsEnvironmentDependant = EnvironmentDependancyStatus.IsNotEnvironmentDepended;

            settingsList.Add(configVariable6);

            ConfigurationVariableDto configVariable7 = new ConfigurationVariableDto();
            configVariable7.Name = "WEBHOOKURL";
            configVariable7.Value = "";
            configVariable7.NamespaceFqdn = this.GetType().Namespace;
            configVariable7.HelpContextKey = "HELP_WEBHOOKURL_CONFIGURATION";
            configVariable7.ValueType = ConfigurationValueType.Url;
            configVariable7.LastChangedDate = DateTime.Now;
            configVariable7.IsEncrypted = true;
            configVariable7.IsSettingVisible = true;
            configVariable7.IsAdvanced = true;
            configVariable7.NameKey = "HANDLERSETTINGNAME_WEBHOOKURL";
            configVariable7.DisplayOrder = 7;
            configVariable7.IsEnvironmentDependant = EnvironmentDependancyStatus.IsNotEnvironmentDepended;

            settingsList.Add(configVariable7);

            ConfigurationVariableDto configVariable8 = new ConfigurationVariableDto();
            configVariable8.Name = "WEBHOOKPORTNUMBER";
            // Although it is typed Integer, the default is held as empty text.
            // HandlerSettings.WebHookPortNumber parses it with int.TryParse, so this default reads
            // as 0 and a stored "8080" reads as 8080.
            configVariable8.Value = "";
            configVariable8.NamespaceFqdn = this.GetType().Namespace;
            configVariable8.HelpContextKey = "HELP_WEBHOOKPORTNUMBER_CONFIGURATION";
            configVariable8.ValueType = ConfigurationValueType.Integer;
            configVariable8.LastChangedDate = DateTime.Now;
            configVariable8.IsEncrypted = false;
            configVariable8.IsSettingVisible = true;
            configVariable8.IsAdvanced = true;
            configVariable8.NameKey = "HANDLERSETTINGNAME_WEBHOOKPORTNUMBER";
            configVariable8.DisplayOrder = 8;
            configVariable8.IsEnvironmentDependant = EnvironmentDependancyStatus.IsNotEnvironmentDepended;

            settingsList.Add(configVariable8);

            ConfigurationVariableDto configVariable9 = new ConfigurationVariableDto();
            configVariable9.Name = "ALLOWEDEXTENSIONS";
            // HandlerSettings.AllowedExtensions returns this text exactly as stored; this class
            // applies no list format to it.
            configVariable9.Value = "";
            configVariable9.NamespaceFqdn = this.GetType().Namespace;
            configVariable9.HelpContextKey = "HELP_ALLOWEDEXTENSIONS_CONFIGURATION";
            configVariable9.ValueType = ConfigurationValueType.String;
            configVariable9.LastChangedDate = DateTime.Now;
            configVariable9.IsEncrypted = false;
            configVariable9.IsSettingVisible = true;
            configVariable9.IsAdvanced = true;
            configVariable9.NameKey = "HANDLERSETTINGNAME_ALLOWEDEXTENSIONS";
            configVariable9.DisplayOrder = 9;
            configVariable9.IsEnvironmentDependant = EnvironmentDependancyStatus.IsNotEnvironmentDepended;

            settingsList.Add(configVariable9);

            ConfigurationVariableDto configVariable10 = new ConfigurationVariableDto();
            configVariable10.Name = "ENABLEPHONESTATUS";
            // This flag gates FetchPhoneStatusHandler, which replies only when
            // HandlerSettings.EnablePhoneStatusMonitoring parses it as true. With this default no
            // phone-status response is sent.
            configVariable10.Value = "False";
            configVariable10.NamespaceFqdn = this.GetType().Namespace;
            configVariable10.HelpContextKey = "HELP_ENABLEPHONESTATUS_CONFIGURATION";
            configVariable10.ValueType = ConfigurationValueType.Boolean;
            configVariable10.LastChangedDate = DateTime.Now;
            configVariable10.IsEncrypted = false;
            configVariable10.IsSettingVisible = true;
            configVariable10.IsAdvanced = true;
            configVariable10.NameKey = "HANDLERSETTINGNAME_ENABLEPHONESTATUS";
            configVariable10.DisplayOrder = 10;
            configVariable10.IsEnvironmentDependant = EnvironmentDependancyStatus.IsNotEnvironmentDepended;

            settingsList.Add(configVariable10);

            ConfigurationVariableDto configVariable11 = new ConfigurationVariableDto();
            configVariable11.Name = "SCHEDULETIME";
            // The schedule time is typed String, not as a time, and HandlerSettings.ScheduleTime
            // hands back this "23:00:00" text unparsed.
            configVariable11.Value = "23:00:00";
            configVariable11.NamespaceFqdn = this.GetType().Namespace;
            configVariable11.HelpContextKey = "HELP_SCHEDULETIME";
            configVariable11.ValueType = ConfigurationValueType.String;
            configVariable11.IsEncrypted = false;
            configVariable11.IsSettingVisible = true;
            configVariable11.IsAdvanced = true;
            configVariable11.LastChangedDate = DateTime.Now;
            configVariable11.NameKey = "HANDLERSETTINGNAME_SCHEDULETIME";
            configVariable11.DisplayOrder = 11;
            configVariable11.IsEnvironmentDependant = EnvironmentDependancyStatus.IsNotEnvironmentDepended;

            settingsList.Add(configVariable11);

            ConfigurationVariableDto configVariable12 = new ConfigurationVariableDto();
            configVariable12.Name = "LOGGINGLEVEL";
            // HandlerSettings.LoggingLevel turns the stored text into an int with Convert.ToInt32
            // and casts it to the LoggingLevel enum; text that fails to convert yields
            // LoggingLevel.Off there.
            configVariable12.Value = "0";
            configVariable12.NamespaceFqdn = this.GetType().Namespace;
            configVariable12.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configVariable12.ValueType = ConfigurationValueType.LoggingLevel;
            configVariable12.LastChangedDate = DateTime.Now;
            configVariable12.IsEncrypted = false;
            configVariable12.IsSettingVisible = true;
            configVariable12.IsAdvanced = true;
            configVariable12.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configVariable12.DisplayOrder = 12;
            configVariable12.IsEnvironmentDependant = EnvironmentDependancyStatus.IsNotEnvironmentDepended;
            settingsList.Add(configVariable12);
        }
    }
}
