/*
 * Builds the default configuration entries for a handler, one ConfigurationVariableDto per
 * setting, each tagged with the caller's objectSource as its NamespaceFqdn. GetSettingsList keeps
 * no state and builds a new list of new DTOs on every call, so a caller can change the entries it
 * gets without affecting later calls. The entries are added in a fixed order, but the order for
 * display is carried separately in DisplayOrder. Every value is stored as text whatever its
 * ValueType, so booleans and integers appear as strings such as "FALSE" or "20".
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SupportClasses.Key2GBAV
{
    /// <summary>
    /// Only the static factory below lives here; no instance is ever needed.
    /// </summary>
    public class DefaultConfigurationSettings
    {
        /// <summary>
        /// objectSource is copied unchanged into all fourteen entries; a null or empty value is not
        /// checked and ends up in each NamespaceFqdn as given.
        /// </summary>
        public static IList<ConfigurationVariableDto> GetSettingsList(string objectSource)
        {
            List<ConfigurationVariableDto> settingList = new List<ConfigurationVariableDto>();

            // Boolean switch whose default is the text "FALSE"; LastChangedDate is evaluated
            // separately for each entry with local DateTime.Now, so entries built in one call can
            // differ by a few ticks.
            settingList.Add(new ConfigurationVariableDto
                            {
                                Name = "HANDLERENABLED",
                                Value = "FALSE",
                                NamespaceFqdn = objectSource,
                                HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                                ValueType = ConfigurationValueType.Bool,
                                LastChangedDate = System.DateTime.Now,
                                IsEncrypted = false,
                                IsSettingVisible = true,
                                IsAdvanced = true,
                                NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                                DisplayOrder = 1,
                                IsEnvironmentDependant = EnvironmentDependancyStatus.False
                            });

            // SUBSCRIBECODEGBA, APPLICATION and MASKERS start empty and are environment dependent,
            // so each environment has to supply its own value; EdpHelper passes HandlerSettings
            // members of the same names to the PersonProvider on every lookup.
            settingList.Add(new ConfigurationVariableDto
                            {
                                Name = "SUBSCRIBECODEGBA",
                                Value = "",
                                NamespaceFqdn = objectSource,
                                HelpContextKey = "HELP_SUBSCRIBECODEGBA_CONFIGURATION",
                                ValueType = ConfigurationValueType.String,
                                LastChangedDate = System.DateTime.Now,
                                IsEncrypted = false,
                                IsSettingVisible = true,
                                IsAdvanced = false,
                                NameKey = "HANDLERSETTINGNAME_SUBSCRIBECODEGBA",
                                DisplayOrder = 3,
                                IsEnvironmentDependant = EnvironmentDependancyStatus.True
                            });

            // Empty, environment-dependent string shown among the non-advanced settings.
            settingList.Add(new ConfigurationVariableDto
                            {
                                Name = "APPLICATION",
                                Value = "",
                                NamespaceFqdn = objectSource,
                                HelpContextKey = "HELP_APPLICATION_CONFIGURATION",
                                ValueType = ConfigurationValueType.String,
                                LastChangedDate = System.DateTime.Now,
                                IsEncrypted = false,
                                IsSettingVisible = true,
                                IsAdvanced = false,
                                NameKey = "HANDLERSETTINGNAME_APPLICATION",
                                DisplayOrder = 4,
                                IsEnvironmentDependant = EnvironmentDependancyStatus.True
                            });

            // Empty, environment-dependent string, like APPLICATION above.
            settingList.Add(new ConfigurationVariableDto
                            {
                                Name = "MASKERS",
                                Value = "",
                                NamespaceFqdn = objectSource,
                                HelpContextKey = "HELP_MASKERS_CONFIGURATION",
                                ValueType = ConfigurationValueType.String,
                                LastChangedDate = System.DateTime.Now,
                                IsEncrypted = false,
                                IsSettingVisible = true,
                                IsAdvanced = false,
                                NameKey = "HANDLERSETTINGNAME_MASKERS",
                                DisplayOrder = 6,
                                IsEnvironmentDependant = EnvironmentDependancyStatus.True
                            });

            // With EDPSERVICEURL, one of the two entries whose ValueType is Encrypted; both also
            // set IsEncrypted to true, so the two flags are kept in step for secret values.
            settingList.Add(new ConfigurationVariableDto
                            {
                                Name = "WEBURL",
                                Value = "",
                                NamespaceFqdn = objectSource,
                                HelpContextKey = "HELP_WEBURL_CONFIGURATION",
                                ValueType = ConfigurationValueType.Encrypted,
                                LastChangedDate = System.DateTime.Now,
                                IsEncrypted = true,
                                IsSettingVisible = true,
                                IsAdvanced = false,
                                NameKey = "HANDLERSETTINGNAME_WEBURL",
                                DisplayOrder = 7,
                                IsEnvironmentDependant = EnvironmentDependancyStatus.True
                            });

            // Semicolon-separated list of accepted spellings, three by default; being environment
            // dependent, each environment may replace the list.
            settingList.Add(new ConfigurationVariableDto
            {
                Name = "POSSIBLEMALEGENDERVALUE",
                Value = "M;Man;Male",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_POSSIBLEMALEGENDERVALUE_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_POSSIBLEMALEGENDERVALUE",
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            });

            // Same semicolon-separated format as the male list, with four default spellings.
            settingList.Add(new ConfigurationVariableDto
            {
                Name = "POSSIBLEFEMALEGENDERVALUE",
                Value = "V;Vrouw;Female;F",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_POSSIBLEFEMALEGENDERVALUE_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_POSSIBLEFEMALEGENDERVALUE",
                DisplayOrder = 9,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            });

            // Boolean stored as "True"; its DisplayOrder of 8 is the same number the male gender
            // entry uses, so DisplayOrder alone does not fix the order between these two.
            settingList.Add(new ConfigurationVariableDto
            {
                Name = "IAMRESPONSIBLEFORADDOPERATION",
                Value = "True",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_IAMRESPONSIBLEFORADDOPERATION_CONFIGURATION",
                ValueType = ConfigurationValueType.Bool,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_IAMRESPONSIBLEFORADDOPERATION",
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            });
            
            // Global.IsAuthorizedUser splits HandlerSettings.AuthorizedUserListForSearch on ';'
            // and rejects every user when it is empty, which is the state of this empty default;
            // its DisplayOrder of 9 equals that of the female gender entry.
            settingList.Add(new ConfigurationVariableDto
            {
                Name = "AUTHORIZEDUSERLISTFORSEARCH",
                Value = "",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_AUTHORIZEDUSERLISTFORSEARCH_CONFIGURATION",
                ValueType = ConfigurationValueType.MultipleStrings,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_AUTHORIZEDUSERLISTFORSEARCH",
                DisplayOrder = 9,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            });

            // Encrypted URL; EdpHelper opens a new EdpServiceConnection from
            // HandlerSettings.EdpServiceUrl on each lookup, and unlike WEBURL this entry is not
            // environment dependent.
            settingList.Add(new ConfigurationVariableDto
                            {
                                Name = "EDPSERVICEURL",
                                Value = "",
                                NamespaceFqdn = objectSource,
                                HelpContextKey = "HELP_EDPSERVICEURL_CONFIGURATION",
                                ValueType = ConfigurationValueType.Encrypted,
                                LastChangedDate = System.DateTime.Now,
                                IsEncrypted = true,
                                IsSettingVisible = true,
                                IsAdvanced = true,
                                NameKey = "HANDLERSETTINGNAME_EDPSERVICEURL",
                                DisplayOrder = 10,
                                IsEnvironmentDependant = EnvironmentDependancyStatus.False
                            });


            // The only Integer-typed entry, with the text "20" as its default.
            settingList.Add(new ConfigurationVariableDto
                            {
                                Name = "RESULTPERRESPONSE",
                                Value = "20",
                                NamespaceFqdn = objectSource,
                                HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION",
                                ValueType = ConfigurationValueType.Integer,
                                LastChangedDate = System.DateTime.Now,
                                IsEncrypted = false,
                                IsSettingVisible = true,
                                IsAdvanced = true,
                                NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                                DisplayOrder = 11,
                                IsEnvironmentDependant = EnvironmentDependancyStatus.False
                            });


            // Empty string default shared by all environments and kept among the advanced
            // settings.
            settingList.Add(new ConfigurationVariableDto
                            {
                                Name = "SOURCELOCATION",
                                Value = "",
                                NamespaceFqdn = objectSource,
                                HelpContextKey = "HELP_SOURCELOCATION_CONFIGURATION",
                                ValueType = ConfigurationValueType.String,
                                LastChangedDate = System.DateTime.Now,
                                IsEncrypted = false,
                                IsSettingVisible = true,
                                IsAdvanced = true,
                                NameKey = "HANDLERSETTINGNAME_SOURCELOCATION",
                                DisplayOrder = 12,
                                IsEnvironmentDependant = EnvironmentDependancyStatus.False
                            });
            
            // Defaults to "FALSE"; when HandlerSettings.ShowDeceasedPersonInSearchResult is false,
            // EdpHelper drops persons whose DateOfExpiration holds a real date.
            settingList.Add(new ConfigurationVariableDto
                            {
                                Name = "SHOWDECEASEDPERSONINSEARCHRESULT",
                                Value = "FALSE",
                                NamespaceFqdn = objectSource,
                                HelpContextKey = "HELP_SHOWDECEASEDPERSONINSEARCHRESULT_CONFIGURATION", ValueType = ConfigurationValueType.Bool,
                                LastChangedDate = System.DateTime.Now,
                                IsEncrypted = false,
                                IsSettingVisible = true,
                                IsAdvanced = true,
                                NameKey = "HANDLERSETTINGNAME_SHOWDECEASEDPERSONINSEARCHRESULT",
                                DisplayOrder = 13,
                                IsEnvironmentDependant = EnvironmentDependancyStatus.False
                            });

            // Uses its own LoggingLevel value type rather than Integer, with the text "0" as its
            // default.
            settingList.Add(new ConfigurationVariableDto
                            {
                                Name = "LOGGINGLEVEL",
                                Value = "0",
                                NamespaceFqdn = objectSource,
                                HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                                ValueType = ConfigurationValueType.LoggingLevel,
                                LastChangedDate = System.DateTime.Now,
                                IsEncrypted = false,
                                IsSettingVisible = true,
                                IsAdvanced = true,
                                NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                                DisplayOrder = 14,
                                IsEnvironmentDependant = EnvironmentDependancyStatus.False
                            });

            return settingList;
        }
    }
}
