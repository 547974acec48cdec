/*
 * Supplies this handler's default configuration variables as a new list of seven
 * ConfigurationVariableDto entries. They are added in DisplayOrder 1 to 7. Every entry is built
 * the same way: a name, a default value held as text, a value type that says how that text is
 * meant, help and display-name keys derived from the name, and flags for encryption, visibility,
 * advanced status and environment dependency. NamespaceFqdn comes from this class's namespace, so
 * all seven are grouped under it, and LastChangedDate is stamped with the local time of the call.
 * Each call builds fresh objects, so a caller that edits the list or its entries does not change
 * later results.
 */
using Dorneno.Kcs.Configuration;
using System;
using System.Collections.Generic;
using Global = Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Domains.Eduarte
{
    [Global.Schema(Global.ClassType.DefaultConfigurationSettings)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// The single local is only a builder: each block assigns a new instance before setting
        /// fields, so entries already added are never overwritten.
        /// </summary>
        public System.Collections.Generic.IList<Configuration.Dtos.ConfigurationVariableDto> GetSettingsList()
        {
            List<Configuration.Dtos.ConfigurationVariableDto> configurationVariableDtos = new List<Configuration.Dtos.ConfigurationVariableDto>();
            Configuration.Dtos.ConfigurationVariableDto configurationVariableDto = null;


            #region configCheckHandlerEnabled

            configurationVariableDto = new Configuration.Dtos.ConfigurationVariableDto();
            // Keys follow one pattern for every entry: the Name in capitals, HelpContextKey as
            // "HELP_" + Name + "_CONFIGURATION" and NameKey as "HANDLERSETTINGNAME_" + Name. For
            // example, "APIKEY" gives "HELP_APIKEY_CONFIGURATION" and "HANDLERSETTINGNAME_APIKEY";
            // a new entry should keep the same shape.
            configurationVariableDto.Name = "HANDLERENABLED";
            // Every value is a string whatever its type; here the Boolean default is the text
            // "TRUE".
            configurationVariableDto.Value = "TRUE";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationVariableDto.ValueType = Global.ConfigurationValueType.Boolean;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            // Every entry in the list is marked advanced.
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configurationVariableDto.DisplayOrder = 1;
            // This switch is not environment dependent, unlike the API URL, the API key and the
            // supported-domain list further down.
            configurationVariableDto.IsEnvironmentDependant = Global.EnvironmentDependancyStatus.False;
            configurationVariableDtos.Add(configurationVariableDto);

            #endregion

            #region DOMAINCONFIGURATION
            configurationVariableDto = new Configuration.Dtos.ConfigurationVariableDto();
            configurationVariableDto.Name = "DOMAINCONFIGURATION";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_DOMAINCONFIGURATION_CONFIGURATION";
            // Unlike the other entries, its value type is Json.
            configurationVariableDto.ValueType = Global.ConfigurationValueType.Json;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_DOMAINCONFIGURATION";
            configurationVariableDto.DisplayOrder = 2;
            configurationVariableDto.IsEnvironmentDependant = Global.EnvironmentDependancyStatus.False;
            configurationVariableDtos.Add(configurationVariableDto);
            #endregion

            #region ApiUrl

            configurationVariableDto = new Configuration.Dtos.ConfigurationVariableDto();
            configurationVariableDto.Name = "APIURL";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_APIURL_CONFIGURATION";
            configurationVariableDto.ValueType = Global.ConfigurationValueType.Text;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            // The API URL is stored encrypted although its value type is plain Text. Only this
            // entry and the Password-typed API key below are encrypted.
            configurationVariableDto.IsEncrypted = true;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_APIURL";
            configurationVariableDto.DisplayOrder = 3;
            configurationVariableDto.IsEnvironmentDependant = Global.EnvironmentDependancyStatus.True;
            configurationVariableDtos.Add(configurationVariableDto);

            #endregion

            #region ApiKey

            configurationVariableDto = new Configuration.Dtos.ConfigurationVariableDto();
            configurationVariableDto.Name = "APIKEY";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_APIKEY_CONFIGURATION";
            configurationVariableDto.ValueType = Global.ConfigurationValueType.Password;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = true;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_APIKEY";
            configurationVariableDto.DisplayOrder = 4;
            configurationVariableDto.IsEnvironmentDependant = Global.EnvironmentDependancyStatus.True;
            configurationVariableDtos.Add(configurationVariableDto);

            #endregion

            #region SupportedDomains

            configurationVariableDto = new Configuration.Dtos.ConfigurationVariableDto();
            configurationVariableDto.Name = "SUPPORTEDDOMAINS";
            // Five domain names are packed into one string separated by "|". "Verzuim" is among
            // them, and it is the only type CreateOrUpdateDomainHandler acts on.
            configurationVariableDto.Value = "Verbintenis|Stage|Intake|Verzuim|Relatie";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_SUPPORTEDDOMAINS_CONFIGURATION";
            configurationVariableDto.ValueType = Global.ConfigurationValueType.List;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            // This is the only entry with IsSettingVisible set to false.
            configurationVariableDto.IsSettingVisible = false;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_SUPPORTEDDOMAINS";
            configurationVariableDto.DisplayOrder = 5;
            configurationVariableDto.IsEnvironmentDependant = Global.EnvironmentDependancyStatus.True;
            configurationVariableDtos.Add(configurationVariableDto);

            #endregion

            #region Total result per response

            configurationVariableDto = new Configuration.Dtos.ConfigurationVariableDto();
            configurationVariableDto.Name = "RESULTPERRESPONSE";
            // The Integer default is still stored as the text "20".
            configurationVariableDto.Value = "20";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            configurationVariableDto.ValueType = Global.ConfigurationValueType.Integer;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            configurationVariableDto.DisplayOrder = 6;
            configurationVariableDto.IsEnvironmentDependant = Global.EnvironmentDependancyStatus.False;
            configurationVariableDtos.Add(configurationVariableDto);

            #endregion

            #region Logging Level

            configurationVariableDto = new Configuration.Dtos.ConfigurationVariableDto();
            configurationVariableDto.Name = "LOGGINGLEVEL";
            // The drop-down default is the text "0".
            configurationVariableDto.Value = "0";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configurationVariableDto.ValueType = Global.ConfigurationValueType.DropDownList;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            // Display orders run from 1 to 7 in the order the entries are added. A new entry
            // should take the next number so list order and display order stay the same.
            configurationVariableDto.DisplayOrder = 7;
            configurationVariableDto.IsEnvironmentDependant = Global.EnvironmentDependancyStatus.False;
            configurationVariableDtos.Add(configurationVariableDto);

            #endregion

            return configurationVariableDtos;
        }
    }
}
