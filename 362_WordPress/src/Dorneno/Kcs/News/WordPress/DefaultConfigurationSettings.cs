/*
 * Supplies the default configuration variables for this handler, seven entries with display orders
 * 1 to 7. Every entry carries this class's namespace as NamespaceFqdn, which is the same string
 * HandlerSettings.FillSettings passes when it loads values. So the names set here (OPENSEARCHURL,
 * XMLURL, BASEURL, RESULTPERRESPONSE, SOURCELOCATION) must keep matching the keys HandlerSettings
 * looks up.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.News.WordPress
{
    [SchemaAttribute(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            List<ConfigurationVariableDto> configurationVariableDtoList = new List<ConfigurationVariableDto>();
            // A single variable is reused for all entries, so each block must start with a fresh
            // instance; assigning fields without the new call would overwrite and re-add the entry
            // already in the list.
            ConfigurationVariableDto configurationVariableDto = null;

            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "HANDLERENABLED";
            // The handler defaults to disabled, stored as the text "FALSE" and typed as Boolean.
            configurationVariableDto.Value = "FALSE";
            // Namespace comes from the runtime type, so moving this class to another namespace
            // changes which handler these defaults attach to.
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Boolean;
            // Every entry is stamped with the moment the list is built, not a fixed date.
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configurationVariableDto.DisplayOrder = 1;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            configurationVariableDtoList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "OPENSEARCHURL";
            // Default search URL template; the %Q% and %NUM% tokens are kept as literal text in
            // the stored value. HandlerSettings.OpenSearchUrl rejects an empty value, so this
            // default must stay non-empty.
            configurationVariableDto.Value = @"https://openpub.acc.municipality.example/wp-json/owc/openpub/v1/search/?s=%Q%&page=%NUM%";
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_OPENSEARCHURL_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.String;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            // Both URL settings are flagged as encrypted, while the logging and result-size
            // settings are not.
            configurationVariableDto.IsEncrypted = true;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_OPENSEARCHURL";
            configurationVariableDto.DisplayOrder = 2;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            configurationVariableDtoList.Add(configurationVariableDto);
            
            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "XMLURL";
            // Default item URL template with a literal %ID% token; HandlerSettings.XmlUrl also
            // throws when this value is empty.
            configurationVariableDto.Value = @"https://openpub.acc.municipality.example/wp-json/owc/openpub/v1/items/%ID%";
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_XMLURL_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.String;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = true;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_XMLURL";
            configurationVariableDto.DisplayOrder = 3;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            configurationVariableDtoList.Add(configurationVariableDto);
            
            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "BASEURL";
            // BASEURL defaults to empty, and HandlerSettings.BaseUrl accepts an empty value
            // without throwing; FetchNewsDetailHandler passes it as the base for rewriting
            // relative links.
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_BASEURL_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.String;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = true;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_BASEURL";
            configurationVariableDto.DisplayOrder = 4;
            // Only BASEURL is marked as depending on the environment; every other entry is
            // NotDependant.
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            configurationVariableDtoList.Add(configurationVariableDto);
            
            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "RESULTPERRESPONSE";
            // The default of 20 equals the fallback HandlerSettings.ResultPerResponse uses when
            // the stored value cannot be parsed, so a missing or broken value and the default give
            // the same chunk size.
            configurationVariableDto.Value = "20";
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Integer;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            configurationVariableDto.DisplayOrder = 5;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            configurationVariableDtoList.Add(configurationVariableDto);
            
            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "SOURCELOCATION";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_SOURCELOCATION_CONFIGURATION";
            // SOURCELOCATION is typed as Password, and HandlerSettings.SourceLocation returns an
            // empty string when it cannot be read.
            configurationVariableDto.ValueType = ConfigurationValueType.Password;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_SOURCELOCATION";
            configurationVariableDto.DisplayOrder = 6;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            configurationVariableDtoList.Add(configurationVariableDto);
            
             configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "LOGGINGLEVEL";
            // Stored as the text "0"; HandlerSettings.LoggingLevel converts it with
            // Convert.ToInt32 and casts it to LoggingLevel, falling back to Error if that fails.
            configurationVariableDto.Value = "0";
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.LoggingLevel;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configurationVariableDto.DisplayOrder = 7;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            configurationVariableDtoList.Add(configurationVariableDto);

            // The list is rebuilt on every call, so callers never share entry instances.
            return configurationVariableDtoList;
        }
    }
}
