/*
 * Builds the default settings for this handler: an enable flag, an encrypted XML block that holds
 * the SUMMARIZE service connection values, and a logging level. Each entry is tagged with this
 * class's namespace so that all of them group under the same handler. GetSettingsList builds a new
 * list on every call and stamps each entry with the current local time.
 */
namespace Dorneno.Kcs.SystemComponents.AI
{
    using System;
    using Dorneno.Kcs.Configuration;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Configuration.Dtos;

    /// <summary>
    /// Contains a list of default handler settings
    /// </summary>
    [SchemaAttribute(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Constructor of DefaultConfigurationSettings Class
        /// </summary>
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// Method to send the handler settings list
        /// </summary>
        /// <returns>List object containing the handler settings</returns>
        public System.Collections.Generic.IList<ConfigurationVariableDto> GetSettingsList()
        {

            // A new list is built on every call, so a caller that changes the result does not
            // affect later calls. Entries are added in DisplayOrder sequence 1, 2, 3.
            var Settings = new System.Collections.Generic.List<ConfigurationVariableDto>();
            ConfigurationVariableDto configurationVariableDto;

            
            // The handler is disabled by default: the Boolean-typed value is "FALSE".
            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "HANDLERENABLED";
            configurationVariableDto.Value = "FALSE";
            // This resolves to "Dorneno.Kcs.SystemComponents.AI", the same key that
            // HandlerSettings.FillSettings passes to ConfigurationSettings.GetSettingsForHandler.
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Boolean;
            // DateTime.Now is local time and is read again for each entry, so the three timestamps
            // can differ slightly.
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configurationVariableDto.DisplayOrder = 1;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            Settings.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // HandlerSettings.GetDCPConfiguration reads this value. It only uses the Configuration
            // element whose Name is SUMMARIZE. A missing attribute becomes an empty string, while
            // a missing element or invalid XML throws BusinessException CE15045.
            configurationVariableDto.Name = "DCPAICONFIGURATION";
            // SummarizeDocumentHandler parses the stored APIPayload attribute with JArray.Parse,
            // so it must hold a JSON array.
            configurationVariableDto.Value = "<Configurations><Configuration Name='SUMMARIZE' ClientId='{CLIENTID}' ClientSecret='{CLIENTSECRET}'" +
                " Scope='{SCOPE}' Model='{MODEL}' APIPayload='{APIPAYLOAD}' " +
                "APIURL='{APIURL}' TokenURL='{TOKENURL}'></Configuration></Configurations>";
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_DCPAICONFIGURATION_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Xml;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            // This is the only entry marked as encrypted, because its XML carries the client id
            // and client secret.
            configurationVariableDto.IsEncrypted = true;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_DCPAICONFIGURATION";
            configurationVariableDto.DisplayOrder = 2;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            Settings.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "LOGGINGLEVEL";
            // The value is text even though ValueType is Integer; readers convert it themselves.
            configurationVariableDto.Value = "0";
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Integer;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configurationVariableDto.DisplayOrder = 3;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            Settings.Add(configurationVariableDto);

            return Settings;
        }
    }
}
