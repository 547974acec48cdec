/*
 * Builds the default configuration entries for this phone handler. GetSettingsList creates seven
 * entries, each tagged with the class's namespace, "Dorneno.Kcs.Phone.Basic". That is the same
 * string HandlerSettings passes when it loads values back, which is how these defaults line up
 * with the keys read there. Every entry is visible, advanced and not environment dependent, and
 * every value is stored as text. ValueType tells the configuration layer how to present and check
 * each value, while HandlerSettings does its own conversion when reading.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Phone.Basic
{
    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings: IDefaultConfigurationSettings
    {
        /// <summary>
        /// Returns a newly built list on every call. The entries are added in the same order as
        /// their DisplayOrder values, 1 through 7.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {

            List<ConfigurationVariableDto> settingsSet = new List<ConfigurationVariableDto>();

            ConfigurationVariableDto settingDto = new ConfigurationVariableDto();
            // The handler is off by default; the value is text, checked as a Boolean through
            // ValueType.
            settingDto.Name = "HANDLERENABLED";
            settingDto.Value = "FALSE";
            // The namespace string groups these entries with the handler and must match the name
            // HandlerSettings.FillSettings asks for.
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.Boolean;
            // Stamped with local time when the list is built, so each call gives different
            // timestamps.
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            settingDto.DisplayOrder = 1;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsSet.Add(settingDto);

            // A fresh instance is required for each entry; reusing the previous object would make
            // the list hold the same entry several times.
            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "PORTNUMBER";
            // Same default as the fallback in HandlerSettings.PortNumber, so a missing setting and
            // an untouched one behave alike.
            settingDto.Value = "23456";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_PORTNUMBER_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.Integer;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_PORTNUMBER";
            settingDto.DisplayOrder = 2;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsSet.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "INTEGRATIONTYPE";
            // HandlerSettings.IntegrationType turns this text into a number with Convert.ToInt32
            // and casts it to IntegrationType.
            settingDto.Value = "1";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_INTEGRATIONTYPE_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.List;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_INTEGRATIONTYPE";
            settingDto.DisplayOrder = 3;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsSet.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "CALLBACKURL";
            // The port here matches the PORTNUMBER default. The {phonetype} part is kept as
            // literal text in the stored value.
            settingDto.Value = "http://localhost:23456/api/phone/{phonetype}";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_CALLBACKURL_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.String;
            settingDto.LastChangedDate = DateTime.Now;
            // This is the only entry among the seven stored with encryption turned on.
            settingDto.IsEncrypted = true;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_CALLBACKURL";
            settingDto.DisplayOrder = 4;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsSet.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "LOGGINGLEVEL";
            // Read back through Convert.ToInt32 and cast to LoggingLevel, like the integration
            // type.
            settingDto.Value = "0";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.List;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            settingDto.DisplayOrder = 5;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsSet.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "ALLOWCALLFROMEXTENSION";
            // Convert.ToBoolean in HandlerSettings accepts this in any letter case, so "TRUE"
            // reads as true.
            settingDto.Value = "TRUE";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_ALLOWCALLFROMEXTENSION_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.Boolean;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_ALLOWCALLFROMEXTENSION";
            settingDto.DisplayOrder = 6;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsSet.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "IGNORECALLFROMNUMBERSTARTWITH";
            // An empty default makes PhoneController.IsCallAllowed skip the prefix check entirely.
            settingDto.Value = "";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_IGNORECALLFROMNUMBERSTARTWITH_CONFIGURATION";
            // Although typed as a string list, HandlerSettings returns the stored text as a single
            // string, and IsCallAllowed uses it whole as one prefix.
            settingDto.ValueType = ConfigurationValueType.StringList;
            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_IGNORECALLFROMNUMBERSTARTWITH";
            settingDto.DisplayOrder = 7;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsSet.Add(settingDto);

            return settingsSet;
        }
    }
}
