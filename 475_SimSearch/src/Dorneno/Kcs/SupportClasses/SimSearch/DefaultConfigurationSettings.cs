/*
 * Builds the default set of configuration variables for the sim search handler. One static method
 * creates a new list of ConfigurationVariableDto objects and appends them in a fixed order. Each
 * entry is tagged with the caller's objectSource as its namespace. The Name strings are the same
 * keys that HandlerSettings reads from its settings dictionary, so the two must stay in step.
 * Three URL settings are flagged encrypted, the XPath settings describe where content sits in a
 * fetched page, and the remaining flags and numbers cover result paging, health checks and
 * logging.
 */
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.SupportClasses.SimSearch
{
    /// <summary>
    /// Configuration settings for sim search
    /// </summary>
    public class DefaultConfigurationSettings
    {
        /// <summary>
        /// Returns settings lists.
        /// </summary>
        /// <param name="objectSource"></param>
        /// <returns></returns>
        public static IList<ConfigurationVariableDto> GetSettingsList(string objectSource)
        {
            // A new list is built on every call, so each caller gets its own list and its own DTO
            // objects and can change them without affecting later calls. The order of the Add
            // calls below is the order of the returned list, which holds 21 entries.
            var configurationVariableList = new List<ConfigurationVariableDto>();

            // Every entry below sets NamespaceFqdn to objectSource, so a null or empty argument is
            // carried into all 21 DTOs unchanged. LastChangedDate is read from DateTime.Now
            // separately in each initializer, so the stamps can differ slightly.
            // HandlerSettings.OpenSearchUrl throws CE15042 when this key is missing or empty, so
            // this default must stay non-empty.
            var openSearchUrl = new ConfigurationVariableDto()
            {
                //OpenSearch settings for Sim site
                Name = "OPENSEARCHURL",
                Value = "https://secure.municipality.example/kcs-join/zoeken_41685/?trefwoord=%q%&onlycollection=KCS+Join&searchgsa=Zoeken",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PRODUCTSIMSEARCH_OPENSEARCHURL_CONFIGURATION",
                ValueType = ConfigurationValueType.Text,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_OPENSEARCHURL",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ApplyOverride
            };

            configurationVariableList.Add(openSearchUrl);

            // Same shape as OPENSEARCHURL: marked encrypted, visible and advanced, with the
            // ApplyOverride status. HandlerSettings.NextOpenSearchUrl applies the same non-empty
            // check and raises the same CE15042 code.
            var nextOpenSearchUrl = new ConfigurationVariableDto()
            {
                Name = "NEXTOPENSEARCHURL",
                Value = "https://secure.municipality.example/kcs-join/zoeken_41685/?onlycollection=KCS%20Join&trefwoord=%q%&geavanceerd=0&searchgsa=1&current=2",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PRODUCTSIMSEARCH_NEXTOPENSEARCHURL_CONFIGURATION",
                ValueType = ConfigurationValueType.Text,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_NEXTOPENSEARCHURL",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ApplyOverride
            };

            configurationVariableList.Add(nextOpenSearchUrl);

            // The third and last setting marked encrypted. It is the first to use
            // ExceptThroughDispatcher instead of ApplyOverride, a status shared by every XPath
            // setting that follows up to SECTIONSTITLEXPATH. FetchProductDetailHandler passes this
            // value to HtmlParser when it rewrites links in product descriptions.
            // HandlerSettings.BaseUrl returns it without an emptiness check.
            var baseUrl = new ConfigurationVariableDto()
            {
                Name = "BASEURL",
                Value = "https://secure.municipality.example/",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_BASEURL_CONFIGURATION",
                ValueType = ConfigurationValueType.Text,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_BASEURL",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ExceptThroughDispatcher
            };
            configurationVariableList.Add(baseUrl);

            // From here on IsEncrypted is false for every remaining entry. The value is an
            // absolute XPath that selects div elements anywhere in the document by their id
            // attribute. HandlerSettings.MainContentContainerXPath rejects a null or empty value
            // with CE15042.
            var mainContentContainerXPath = new ConfigurationVariableDto()
            {
                Name = "MAINCONTENTCONTAINERXPATH",
                Value = "//div[@id='modulecontent']",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_MAINCONTENTCONTAINERXPATH_CONFIGURATION",
                ValueType = ConfigurationValueType.XPathExpression,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_MAINCONTENTCONTAINERXPATH",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ExceptThroughDispatcher
            };
            configurationVariableList.Add(mainContentContainerXPath);

            // Selects comment nodes whose text contains a marker, so the start of the wanted
            // content is located by a comment rather than by an element. It pairs with
            // MAINCONTENTENDXPATH below, which uses the same pattern with a different marker.
            var mainContentStartXPath = new ConfigurationVariableDto()
            {
                Name = "MAINCONTENTSTARTXPATH",
                Value = "//comment()[contains(., 'SIM_EXTERNAL_START')]",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_MAINCONTENTSTARTXPATH_CONFIGURATION",
                ValueType = ConfigurationValueType.XPathExpression,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_MAINCONTENTSTARTXPATH",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ExceptThroughDispatcher
            };
            configurationVariableList.Add(mainContentStartXPath);

            // Closing counterpart of MAINCONTENTSTARTXPATH. Each of the two is validated
            // separately in HandlerSettings, so either one being empty fails with CE15042 when its
            // own property is read.
            var mainContentEndXPath = new ConfigurationVariableDto()
            {
                Name = "MAINCONTENTENDXPATH",
                Value = "//comment()[contains(., 'SIM_EXTERNAL_END')]",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_MAINCONTENTENDXPATH_CONFIGURATION",
                ValueType = ConfigurationValueType.XPathExpression,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_MAINCONTENTENDXPATH",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ExceptThroughDispatcher
            };
            configurationVariableList.Add(mainContentEndXPath);

            // Selects h1 elements whose class attribute equals the given text exactly. Under XPath
            // equality, an element that carries extra classes in the same attribute would not
            // match.
            var mainTitleXPath = new ConfigurationVariableDto()
            {
                Name = "MAINTITLEXPATH",
                Value = "//h1[@class='page-title']",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_MAINTITLEXPATH_CONFIGURATION",
                ValueType = ConfigurationValueType.XPathExpression,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_MAINTITLEXPATH",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ExceptThroughDispatcher
            };
            configurationVariableList.Add(mainTitleXPath);

            // Uses the same exact class-attribute match as MAINTITLEXPATH, here for div elements.
            // Like the other XPath defaults it is typed XPathExpression, and its HandlerSettings
            // property throws CE15042 when it is empty.
            var sectionsContentXPath = new ConfigurationVariableDto()
            {
                Name = "SECTIONSCONTENTXPATH",
                Value = "//div[@class='simloket_tab_content']",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_SECTIONSCONTENTXPATH_CONFIGURATION",
                ValueType = ConfigurationValueType.XPathExpression,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SECTIONSCONTENTXPATH",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ExceptThroughDispatcher
            };
            configurationVariableList.Add(sectionsContentXPath);

            // The leading dot makes this a relative XPath. It finds h2 descendants of whatever
            // context node it is evaluated against, not of the whole document.
            var sectionsTitleXPath = new ConfigurationVariableDto()
            {
                Name = "SECTIONSTITLEXPATH",
                Value = ".//h2",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_SECTIONSTITLEXPATH_CONFIGURATION",
                ValueType = ConfigurationValueType.XPathExpression,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SECTIONSTITLEXPATH",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ExceptThroughDispatcher
            };
            configurationVariableList.Add(sectionsTitleXPath);

            // Starts empty and is typed MultipleValues.
            // HandlerSettings.NodesToRemoveXPathExpressions returns it as one raw string with no
            // emptiness check, so this empty default comes back as an empty string instead of
            // raising an error.
            var nodesToRemoveXPathExpressions = new ConfigurationVariableDto()
            {
                Name = "NODESTOREMOVEXPATHEXPRESSIONS",
                Value = string.Empty,
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PRODUCTSIMSEARCH_NODESTOREMOVEXPATHEXPRESSIONS",
                ValueType = ConfigurationValueType.MultipleValues,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_NODESTOREMOVEXPATHEXPRESSIONS",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ApplyOverride
            };
            configurationVariableList.Add(nodesToRemoveXPathExpressions);

            // Booleans are stored as upper-case text, and bool.TryParse ignores case, so "FALSE"
            // and "TRUE" parse as false and true. DisplayOrder 1 is the lowest in the list; every
            // entry above uses 2.
            var handlerEnabled = new ConfigurationVariableDto()
            {
                Name = "HANDLERENABLED",
                Value = "FALSE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                DisplayOrder = 1,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ApplyOverride
            };
            configurationVariableList.Add(handlerEnabled);

            // HandlerSettings.ShowFullScoreProducts parses this with bool.TryParse, so any text
            // other than a case-insensitive true or false yields false rather than an error. From
            // this entry onward DisplayOrder rises from 14.
            var showFullScoreProducts = new ConfigurationVariableDto()
            {
                Name = "SHOWFULLSCOREPRODUCTS",
                Value = "TRUE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PRODUCTHANDLERSSIMSITE_SHOWFULLSCOREPRODUCTS",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SHOWFULLSCOREPRODUCTS",
                DisplayOrder = 14,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ApplyOverride
            };
            configurationVariableList.Add(showFullScoreProducts);

            // Defaults to false and sits at DisplayOrder 15, directly after SHOWFULLSCOREPRODUCTS.
            // Its help key uses the same prefix as that setting.
            var showSynonymsResult = new ConfigurationVariableDto()
            {
                Name = "SHOWSYNONYMSRESULT",
                Value = "FALSE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PRODUCTHANDLERSSIMSITE_SHOWSYNONYMSRESULT",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SHOWSYNONYMSRESULT",
                DisplayOrder = 15,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ApplyOverride
            };

            configurationVariableList.Add(showSynonymsResult);

            // One of only two entries with IsSettingVisible false, the other being
            // SEARCHQUERYFORHEALTHCHECK below. HandlerSettings.EnabledHealthCheck parses it with
            // bool.TryParse. A failed lookup is reported as CE15072 rather than the CE15042 used
            // elsewhere.
            var enableHealthCheck = new ConfigurationVariableDto
            {
                Name = "ENABLEHEALTHCHECK",
                Value = "FALSE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_LOCATIONHANDLERSBAG_ENABLEHEALTHCHECK",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = false,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ENABLEHEALTHCHECK",
                DisplayOrder = 16,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ApplyOverride
            };
            configurationVariableList.Add(enableHealthCheck);

            // Hidden like ENABLEHEALTHCHECK and placed right after it at DisplayOrder 17. The
            // value is a plain search word stored as text.
            var searchQueryForHealthCheck = new ConfigurationVariableDto
            {
                Name = "SEARCHQUERYFORHEALTHCHECK",
                Value = "paspoort",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_SEARCHQUERYFORHEALTHCHECK_CONFIGURATION",
                ValueType = ConfigurationValueType.XPathExpression,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = false,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SEARCHQUERYFORHEALTHCHECK",
                DisplayOrder = 17,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ApplyOverride
            };
            configurationVariableList.Add(searchQueryForHealthCheck);

            // Starts empty and is typed MultipleValues, like NODESTOREMOVEXPATHEXPRESSIONS.
            // HandlerSettings.InternalTabsName returns the raw string, so this default yields an
            // empty string.
            var internalTabsName = new ConfigurationVariableDto
            {
                Name = "INTERNALTABSNAME",
                Value = string.Empty,
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PRODUCTSIMSEARCH_INTERNALTABSNAME",
                ValueType = ConfigurationValueType.MultipleValues,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_INTERNALTABSNAME",
                DisplayOrder = 18,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ApplyOverride
            };
            configurationVariableList.Add(internalTabsName);

            // Stored as the text "20". HandlerSettings.ResultPerResponse parses it with int.Parse
            // and falls back to 20 on any failure. The default and the fallback therefore give the
            // same result whether the key holds this value, is missing, or cannot be parsed.
            var resultPerResponse = new ConfigurationVariableDto
            {
                Name = "RESULTPERRESPONSE",
                Value = "20",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION",
                ValueType = ConfigurationValueType.Number,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                DisplayOrder = 19,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ApplyOverride
            };
            configurationVariableList.Add(resultPerResponse);

            // Empty by default. HandlerSettings.SourceLocation returns an empty string both for
            // this default and when the lookup fails, so a caller cannot tell the two cases apart.
            var sourceLocation = new ConfigurationVariableDto
            {
                Name = "SOURCELOCATION",
                Value = string.Empty,
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_SOURCELOCATION_CONFIGURATION",
                ValueType = ConfigurationValueType.XPathExpression,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SOURCELOCATION",
                DisplayOrder = 20,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ApplyOverride
            };
            configurationVariableList.Add(sourceLocation);

            // A number stored as text: 180 minutes, which is three hours. It shares DisplayOrder
            // 20 with SOURCELOCATION, so this value alone does not decide which of the two is
            // listed first.
            var healthCheckDefer = new ConfigurationVariableDto
            {
                Name = "HEALTHCHECKDEFERTIMEINMINUTES",
                Value = "180",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_HEALTHCHECKDEFERTIMEINMINUTES_CONFIGURATION",
                ValueType = ConfigurationValueType.Number,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HEALTHCHECKDEFERTIMEINMINUTES",
                DisplayOrder = 20,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ApplyOverride
            };
            configurationVariableList.Add(healthCheckDefer);

            // Typed Domain rather than Number; like every other Value here, "0" is kept as text.
            // DisplayOrder continues at 21.
            var bagLoggingLevel = new ConfigurationVariableDto
            {
                Name = "LOGGINGLEVEL",
                Value = "0",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                ValueType = ConfigurationValueType.Domain,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                DisplayOrder = 21,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ApplyOverride
            };
            configurationVariableList.Add(bagLoggingLevel);

            // Last entry, at DisplayOrder 22. HandlerSettings.IsDummyIdFeatureEnabled swallows any
            // lookup error and treats it as false, which matches this default.
            var dummyIdEnabled = new ConfigurationVariableDto()
            {
                Name = "ISDUMMYIDENABLED",
                Value = "FALSE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_ISDUMMYIDENABLED_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ISDUMMYIDENABLED",
                DisplayOrder = 22,
                IsEnvironmentDependant = EnvironmentDependancyStatus.ApplyOverride
            };
            configurationVariableList.Add(dummyIdEnabled);

            // The caller receives the concrete List through the IList interface, with the entries
            // in insertion order.
            return configurationVariableList;

        }

    }
}
