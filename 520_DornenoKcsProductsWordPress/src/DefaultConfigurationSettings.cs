/*
 * Builds the default configuration variables for this handler's namespace. One method creates a
 * fresh list of eleven ConfigurationVariableDto entries, each tagged with the class's namespace,
 * which is the same string HandlerSettings.FillSettings later requests. Each entry carries a
 * default value, a display order from 1 to 11, help and name keys, a value type and flags for
 * encryption, visibility and environment dependence. HandlerSettings reads most of these names
 * back by key and decides per setting whether an empty or failing value is an error or falls back
 * to a default. The defaults here therefore decide which properties work before anything is
 * edited.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Products.WordPress
{
    /// <summary>
    /// Exposes the defaults through IDefaultConfigurationSettings; the class holds no state, so
    /// every call returns equal lists apart from the LastChangedDate timestamps.
    /// </summary>
    [Schema(ClassType.Other)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Returns a new list on every call, so a caller may modify it without affecting later
        /// calls; entries are added in the same order as their DisplayOrder values.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            List<ConfigurationVariableDto> settingsList    = new List<ConfigurationVariableDto>();

            // Boolean switch stored as the text TRUE. NamespaceFqdn comes from
            // GetType().Namespace, which returns the runtime type, so a derived class in another
            // namespace would register every entry under that namespace instead. Here it equals
            // the string HandlerSettings.FillSettings passes to GetSettingsForHandler and the one
            // FetchProductDetailHandler compares ObjectSource against. LastChangedDate is the time
            // of this call, not a fixed value.
            ConfigurationVariableDto handlerEnabled = new ConfigurationVariableDto
                                           {
                                               Name = "HANDLERENABLED",
                                               Value = "TRUE",
                                               NamespaceFqdn = GetType().Namespace,
                                               HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                                               ValueType = ConfigurationValueType.Boolean,
                                               LastChangedDate = DateTime.Now,
                                               IsEncrypted = false,
                                               IsSettingVisible = true,
                                               IsAdvanced = true,
                                               NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                                               DisplayOrder = 1,
                                               IsEnvironmentDependant = EnvironmentDependancyStatus.No
                                           };
            settingsList.Add(handlerEnabled);

            // Search endpoint template; %Q% and %NUM% are kept as literal tokens, and nothing in
            // this method substitutes them. HandlerSettings.OpenSearchUrl throws a
            // BusinessException with code CE15051 when this value is empty or cannot be read, so
            // the default must stay non-empty. This entry is flagged IsEncrypted, as are the other
            // two URL entries.
            ConfigurationVariableDto urlSearch = new ConfigurationVariableDto
                                           {
                                               Name = "OPENSEARCHURL",
                                               Value = "https://pdc.acc.municipality.example/wp-json/owc/pdc/v1/search/?s=%Q%&page=%NUM%",
                                               NamespaceFqdn = GetType().Namespace,
                                               HelpContextKey = "HELP_PDC_CONFIGURATION",
                                               ValueType = ConfigurationValueType.String,
                                               LastChangedDate = DateTime.Now,
                                               IsEncrypted = true,
                                               IsSettingVisible = true,
                                               IsAdvanced = true,
                                               NameKey = "HANDLERSETTINGNAME_OPENSEARCHURL",
                                               DisplayOrder = 2,
                                               IsEnvironmentDependant = EnvironmentDependancyStatus.No
                                           };
            settingsList.Add(urlSearch);

            // Detail endpoint template with %TYPE% and %ID% tokens, read through
            // HandlerSettings.XmlUrl, which applies the same empty check and CE15051 error as the
            // search URL. It shares its help key with the XSLT entry.
            ConfigurationVariableDto urlRecord = new ConfigurationVariableDto
                                           {
                                               Name = "XMLURL",
                                               Value = "https://pdc.acc.municipality.example/wp-json/owc/pdc/v1/%TYPE%/%ID%",
                                               NamespaceFqdn = GetType().Namespace,
                                               HelpContextKey = "HELP_PDCIXPERION_CONFIGURATION",
                                               ValueType = ConfigurationValueType.String,
                                               LastChangedDate = DateTime.Now,
                                               IsEncrypted = true,
                                               IsSettingVisible = true,
                                               IsAdvanced = true,
                                               NameKey = "HANDLERSETTINGNAME_XMLURL",
                                               DisplayOrder = 3,
                                               IsEnvironmentDependant = EnvironmentDependancyStatus.No
                                           };
            settingsList.Add(urlRecord);

            // Starts empty and is the only entry marked EnvironmentDependancyStatus.Yes.
            // HandlerSettings.BaseUrl returns it without an empty check, and
            // FetchProductDetailHandler passes it to HtmlParser.ConvertRelativeToAboluteLinks for
            // every product description.
            ConfigurationVariableDto baseUrl = new ConfigurationVariableDto
                                           {
                                               Name = "BASEURL",
                                               Value = "",
                                               NamespaceFqdn = GetType().Namespace,
                                               HelpContextKey = "HELP_BASEURL_CONFIGURATION",
                                               ValueType = ConfigurationValueType.String,
                                               LastChangedDate = DateTime.Now,
                                               IsEncrypted = true,
                                               IsSettingVisible = true,
                                               IsAdvanced = true,
                                               NameKey = "HANDLERSETTINGNAME_BASEURL",
                                               DisplayOrder = 4,
                                               IsEnvironmentDependant = EnvironmentDependancyStatus.Yes
                                           };
            settingsList.Add(baseUrl);

            // Empty by default, yet HandlerSettings.Xslt throws a BusinessException with code
            // CE15051 for an empty value, so code reading that property fails until an XML value
            // is configured.
            ConfigurationVariableDto xslt = new ConfigurationVariableDto
            {
                Name = "XSLT",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_PDCIXPERION_CONFIGURATION",
                ValueType = ConfigurationValueType.Xml,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_XSLT",
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            settingsList.Add(xslt);


            // Also empty by default, but HandlerSettings.InternalXslt returns the value without an
            // empty check, so readers get an empty string rather than an exception.
            ConfigurationVariableDto internalXslt = new ConfigurationVariableDto
                                             {
                                                 Name = "INTERNALXSLT",
                                                 Value = "",
                                                 NamespaceFqdn = GetType().Namespace,
                                                 HelpContextKey = "HELP_PDCIXPERION_INTERNALXSLT",
                                                 ValueType = ConfigurationValueType.Xml,
                                                 LastChangedDate = DateTime.Now,
                                                 IsEncrypted = false,
                                                 IsSettingVisible = true,
                                                 IsAdvanced = true,
                                                 NameKey = "HANDLERSETTINGNAME_INTERNALXSLT",
                                                 DisplayOrder = 6,
                                                 IsEnvironmentDependant = EnvironmentDependancyStatus.No
                                             };
            settingsList.Add(internalXslt);


            // Stored as TRUE; HandlerSettings.ShowFullScoreProducts uses bool.TryParse, which
            // ignores case, so this default reads as true, while text that does not parse reads as
            // false instead of failing.
            ConfigurationVariableDto showFullScore = new ConfigurationVariableDto
            {
                Name = "SHOWFULLSCOREPRODUCTS",
                Value = "TRUE",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_PRODUCTHANDLERSIXPERION_SHOWFULLSCOREPRODUCTS",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SHOWFULLSCOREPRODUCTS",
                DisplayOrder = 7,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            settingsList.Add(showFullScore);

            // Integer default of 20, the same number HandlerSettings.ResultPerResponse falls back
            // to, so this default, a missing value and non-numeric text all give 20.
            ConfigurationVariableDto resultPerResponse = new ConfigurationVariableDto
                                                      {
                                                          Name = "RESULTPERRESPONSE",
                                                          Value = "20",
                                                          NamespaceFqdn = GetType().Namespace,
                                                          HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION",
                                                          ValueType = ConfigurationValueType.Integer,
                                                          LastChangedDate = DateTime.Now,
                                                          IsEncrypted = false,
                                                          IsSettingVisible = true,
                                                          IsAdvanced = true,
                                                          NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                                                          DisplayOrder = 8,
                                                          IsEnvironmentDependant = EnvironmentDependancyStatus.No
                                                      };
            settingsList.Add(resultPerResponse);

            // Pipe-separated list whose three parts, Item, Theme and Sub theme, are exactly the
            // value attributes of the three Category elements in the CATEGORIES default, so
            // editing one of the two entries without the other makes them disagree.
            // HandlerSettings.SourceLocation returns the raw string, or an empty string if reading
            // fails.
            ConfigurationVariableDto sourceLocation = new ConfigurationVariableDto
                                          {
                                              Name = "SOURCELOCATION",
                                              Value = "Item|Theme|Sub theme",
                                              NamespaceFqdn = GetType().Namespace,
                                              HelpContextKey = "HELP_SOURCELOCATION_CONFIGURATION",
                                              ValueType = ConfigurationValueType.Xml,
                                              LastChangedDate = DateTime.Now,
                                              IsEncrypted = false,
                                              IsSettingVisible = true,
                                              IsAdvanced = true,
                                              NameKey = "HANDLERSETTINGNAME_SOURCELOCATION",
                                              DisplayOrder = 9,
                                              IsEnvironmentDependant = EnvironmentDependancyStatus.No
                                          };
            settingsList.Add(sourceLocation);

            //categories
            ConfigurationVariableDto categories = new ConfigurationVariableDto
                                             {
                                                 Name = "CATEGORIES",
                                                 Value = "<ProductCategories>" +
                                                 "  <Category key=\"items\" value=\"Item\" />" +
                                                 "     <Category key=\"themas\" value=\"Theme\" />" +
                                                 "     <Category key=\"subthemas\" value=\"Sub theme\" />" +
                                                 " </ProductCategories>",
                                                 NamespaceFqdn = GetType().Namespace,
                                                 HelpContextKey = "HELP_CATEGORIES_CONFIGURATION",
                                                 ValueType = ConfigurationValueType.Xml,
                                                 LastChangedDate = DateTime.Now,
                                                 IsEncrypted = false,
                                                 IsSettingVisible = true,
                                                 IsAdvanced = true,
                                                 NameKey = "HANDLERSETTINGNAME_CATEGORIES",
                                                 DisplayOrder = 10,
                                                 IsEnvironmentDependant = EnvironmentDependancyStatus.No
                                             };
            // The XML has a ProductCategories root with Category children, matching the
            // ProductCategories/Category path HandlerSettings.Categoties selects; an element needs
            // both key and value attributes or it is skipped there. With this default that
            // property yields three Category objects, for example key items with value Item. The
            // spaces between elements are whitespace to the XML parser and do not add entries.
            settingsList.Add(categories);
            
            // The value is the text 0, produced by 0.ToString(); HandlerSettings.LoggingLevel
            // converts its setting text with Convert.ToInt32 and casts the number to LoggingLevel.
            ConfigurationVariableDto loggingLevel = new ConfigurationVariableDto
                                         {
                                             Name = "LOGGINGLEVEL",
                                             Value = 0.ToString(),
                                             NamespaceFqdn = GetType().Namespace,
                                             HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                                             ValueType = ConfigurationValueType.Enum,
                                             LastChangedDate = DateTime.Now,
                                             IsEncrypted = false,
                                             IsSettingVisible = true,
                                             IsAdvanced = true,
                                             NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                                             DisplayOrder = 11,
                                             IsEnvironmentDependant = EnvironmentDependancyStatus.No
                                         };
            settingsList.Add(loggingLevel);

            // The list always holds eleven entries, with DisplayOrder running from 1 to 11 without
            // gaps.
            return settingsList;

        }
    }
}
