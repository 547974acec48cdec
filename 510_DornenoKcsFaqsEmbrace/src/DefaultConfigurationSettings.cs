/*
 * Supplies this handler's nine default configuration variables as ConfigurationVariableDto
 * objects. Each one carries its value as a string, a value type, help and name keys, a display
 * order, and visibility and environment flags. GetSettingsList builds the whole list on every call
 * and keeps the latest one in a field. Every entry takes its NamespaceFqdn from
 * GetType().Namespace, the same expression EmbraceHelper uses for the ObjectSource of its results,
 * so for these classes both give Dorneno.Kcs.Faqs.Embrace.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration.Dtos;
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Faqs.Embrace
{
    [Schema(ClassType.Default)]

    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Set only in GetSettingsList and read nowhere else in this class. It is null until the
        /// first call and afterwards refers to the same list object that the last call returned.
        /// </summary>
        IList<ConfigurationVariableDto> _settingsList;

        /// <summary>
        /// Nothing is cached across calls: each call constructs new DTOs, so two calls return
        /// different lists, and edits made to an earlier list do not appear in later ones.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Entries run in ascending DisplayOrder, 1 and then 5 through 12, and all of them are
            // marked advanced. Only ENABLEHEALTHCHECK and SEARCHQUERYFORHEALTHCHECK are hidden,
            // and only BASEURL is environment dependent. Boolean and integer defaults are strings
            // such as FALSE, 20 and 180, read according to ValueType. LastChangedDate is the local
            // DateTime.Now taken as each entry is built, so it reflects the call time rather than
            // a stored change.
            List<ConfigurationVariableDto> settingsList = new List<ConfigurationVariableDto>
            {
                new ConfigurationVariableDto
                {
                    // The %query%, %page% and %pageSize% markers are the placeholders that
                    // EmbraceHelper.SearchFaqsByQuery replaces in HandlerSettings.OpenSearchUrl. A
                    // URL there without %page% makes every page request identical.
                    Name = "OPENSEARCHURL", Value = "https://intranet.example/Api/Opensearch/Search?query=%query%&page=%page%&pageSize=%pageSize%&richtext=true", NamespaceFqdn = GetType().Namespace,
                    HelpContextKey = "HELP_FAQEMBRACE_OPENSEARCHURL_CONFIGURATION",
                    ValueType = ConfigurationValueType.String,
                    LastChangedDate = DateTime.Now,
                    IsEncrypted = true,
                    IsSettingVisible = true,
                    IsAdvanced = true,
                    NameKey = "HANDLERSETTINGNAME_OPENSEARCHURL",
                    DisplayOrder = 1,
                    IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable
                },
                new ConfigurationVariableDto
                {
                    Name = "HANDLERENABLED", Value = "FALSE", NamespaceFqdn = GetType().Namespace,
                    HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                    ValueType = ConfigurationValueType.Boolean,
                    LastChangedDate = DateTime.Now,
                    IsEncrypted = false,
                    IsSettingVisible = true,
                    IsAdvanced = true,
                    NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                    DisplayOrder = 5,
                    IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable
                },
                new ConfigurationVariableDto
                {
                    Name = "EMBRACEAPIKEY", Value = "", NamespaceFqdn = GetType().Namespace,
                    HelpContextKey = "HELP_FAQSIMSITE_EMBRACEAPIKEY_CONFIGURATION",
                    ValueType = ConfigurationValueType.Encrypted,
                    LastChangedDate = DateTime.Now,
                    IsEncrypted = false,
                    IsSettingVisible = true,
                    IsAdvanced = true,
                    NameKey = "HANDLERSETTINGNAME_EMBRACEAPIKEY",
                    DisplayOrder = 6,
                    IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable
                },
                new ConfigurationVariableDto
                {
                    Name = "BASEURL", Value = "https://intranet.example/Api/OpenSearch/Description", NamespaceFqdn = GetType().Namespace,
                    HelpContextKey = "HELP_BASEURL_CONFIGURATION",
                    ValueType = ConfigurationValueType.String,
                    LastChangedDate = DateTime.Now,
                    IsEncrypted = true,
                    IsSettingVisible = true,
                    IsAdvanced = true,
                    NameKey = "HANDLERSETTINGNAME_BASEURL",
                    DisplayOrder = 7,
                    IsEnvironmentDependant = EnvironmentDependancyStatus.True
                },
                new ConfigurationVariableDto
                {
                    Name = "ENABLEHEALTHCHECK", Value = "FALSE", NamespaceFqdn = GetType().Namespace,
                    HelpContextKey = "HELP_LOCATIONHANDLERSBAG_ENABLEHEALTHCHECK",
                    ValueType = ConfigurationValueType.Boolean,
                    LastChangedDate = DateTime.Now,
                    IsEncrypted = false,
                    IsSettingVisible = false,
                    IsAdvanced = true,
                    NameKey = "HANDLERSETTINGNAME_ENABLEHEALTHCHECK",
                    DisplayOrder = 8,
                    IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable
                },
                new ConfigurationVariableDto
                {
                    Name = "SEARCHQUERYFORHEALTHCHECK", Value = "kind", NamespaceFqdn = GetType().Namespace,
                    HelpContextKey = "HELP_SEARCHQUERYFORHEALTHCHECK_CONFIGURATION",
                    ValueType = ConfigurationValueType.Encrypted,
                    LastChangedDate = DateTime.Now,
                    IsEncrypted = false,
                    IsSettingVisible = false,
                    IsAdvanced = true,
                    NameKey = "HANDLERSETTINGNAME_SEARCHQUERYFORHEALTHCHECK",
                    DisplayOrder = 9,
                    IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable
                },
                new ConfigurationVariableDto
                {
                    Name = "RESULTPERRESPONSE", Value = "20", NamespaceFqdn = GetType().Namespace,
                    HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION",
                    ValueType = ConfigurationValueType.Integer,
                    LastChangedDate = DateTime.Now,
                    IsEncrypted = false,
                    IsSettingVisible = true,
                    IsAdvanced = true,
                    NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                    DisplayOrder = 10,
                    IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable
                },
                new ConfigurationVariableDto
                {
                    Name = "HEALTHCHECKDEFERTIMEINMINUTES", Value = "180", NamespaceFqdn = GetType().Namespace,
                    HelpContextKey = "HELP_HEALTHCHECKDEFERTIMEINMINUTES",
                    ValueType = ConfigurationValueType.Integer,
                    LastChangedDate = DateTime.Now,
                    IsEncrypted = false,
                    IsSettingVisible = true,
                    IsAdvanced = true,
                    NameKey = "HANDLERSETTINGNAME_HEALTHCHECKDEFERTIMEINMINUTES",
                    DisplayOrder = 11,
                    IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable
                },
                new ConfigurationVariableDto
                {
                    Name = "LOGGINGLEVEL", Value = "0", NamespaceFqdn = GetType().Namespace,
                    HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                    ValueType = ConfigurationValueType.LoggingLevel,
                    LastChangedDate = DateTime.Now,
                    IsEncrypted = false,
                    IsSettingVisible = true,
                    IsAdvanced = true,
                    NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                    DisplayOrder = 12,
                    IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable
                }
            };

            // The field and the returned value are the same list object, so changes a caller makes
            // to it are visible through the field until the next call replaces it.
            _settingsList = settingsList;
            return _settingsList;
        }
    }
}
