/*
 * Builds the default list of 18 configuration settings for the product handler and returns it
 * through IDefaultConfigurationSettings.GetSettingsList. GetSettingsList first swaps the shared
 * settingsList field for a new empty list, and only then does SetBeltaLinSettings append one
 * ConfigurationVariableDto per setting, so that order of calls is required. Each entry carries a
 * key, a string default, a value type, flags for encryption, visibility, advanced use and
 * environment dependence, resource keys for help and display name, and a DisplayOrder from 1 to 18
 * that is used once each. Two of the entries hold XSLT stylesheets that turn a product XML page
 * into Description elements. HealthCheckHandler reads at least one key by its exact name: it looks
 * up SEARCHQUERYFORHEALTHCHECK in HandlerSettings.AppSettings.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Products.SduVind
{
    /// <summary>
    /// This Module contains Default configuration setting list for  the SDUVIND which is supposed to be shown in  Configuration screen.
    /// </summary>
    [Schema(ClassType.configuration)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        #region Private Variables 

        /// <summary>
        /// Shared by the two methods below: GetSettingsList assigns it and SetBeltaLinSettings adds
        /// to it. SetBeltaLinSettings dereferences it without a check, so calling it before any
        /// assignment throws NullReferenceException. Each call to GetSettingsList assigns a new
        /// list, so a list returned earlier is not touched by later calls.
        /// </summary>
        IList<ConfigurationVariableDto> settingsList;  

        #endregion  

        /// <summary>
        /// This is the response to GetSettingsList request from configuration handler.
        /// </summary>
        /// <returns></returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            //Intiallsing IList to ConfigurationVariableDTO List
            settingsList = new List<ConfigurationVariableDto>();
            //To add Setting names in settingsList.
            SetBeltaLinSettings();
            // The caller gets the same list object the field points to, so it holds all 18 entries
            // in the order they were added, not sorted by DisplayOrder.
            return settingsList;
        }

        #region Set Setting

        /// <summary>
        /// This method contains setting names to be shown in Configure screen.
        /// </summary>
        private void SetBeltaLinSettings()
        {
            // Every entry below follows the same pattern: create a DTO, set all of its properties,
            // then Add it. The list position and DisplayOrder differ; for example, HANDLERENABLED
            // is the seventh entry added but has DisplayOrder 1.
            ConfigurationVariableDto baseURL = new ConfigurationVariableDto();
            // Name is the setting's key. It is separate from NameKey, which names the display
            // resource. Code that looks a setting up by key, such as the AppSettings lookup in
            // HealthCheckHandler, relies on this exact string.
            baseURL.Name = "BASEURL";
            // The default is a full absolute address, unlike RELATIVEURL below, which starts
            // empty.
            baseURL.Value = "http://xml.sduconnect.nl/product.xml";
            // The namespace comes from the runtime type, so every entry is tagged with the
            // namespace of the class doing the building. FetchProductDetailHandler uses the same
            // GetType().Namespace expression when it compares a partial's ObjectSource.
            baseURL.NamespaceFqdn = this.GetType().Namespace;
            baseURL.HelpContextKey = "HELP_PRODUCTHANDLERSSDUVIND_CONFIGURATION";
            baseURL.ValueType = ConfigurationValueType.Url;
            // DateTime.Now is local time and is read again for each entry, so the timestamps in
            // one list can differ by a few ticks.
            baseURL.LastChangedDate = System.DateTime.Now;
            // BASEURL and RELATIVEURL are the only two of the 18 settings that are marked
            // encrypted.
            baseURL.IsEncrypted = true;
            baseURL.IsSettingVisible = true;
            baseURL.IsAdvanced = true;
            baseURL.NameKey = "HANDLERSETTINGNAME_XMLURL";
            // DisplayOrder values across the list run from 1 to 18 with no repeats. A new setting
            // that takes an existing number would share a position with another one.
            baseURL.DisplayOrder = 3;
            baseURL.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(baseURL);

            // RELATIVEURL is the only setting marked EnvironmentDependancyStatus.Yes. Its NameKey
            // is HANDLERSETTINGNAME_BASEURL, and its HelpContextKey also refers to the base URL.
            ConfigurationVariableDto relativeURL = new ConfigurationVariableDto();
            relativeURL.Name = "RELATIVEURL";
            // It starts as an empty string. If that empty default reaches
            // HandlerSettings.AppSettings unchanged, HealthCheckHandler.CheckConfigurationSetting
            // adds "RELATIVEURL;" to its list of invalid settings, because that check flags any
            // key whose value IsNullOrEmpty.
            relativeURL.Value = string.Empty;
            relativeURL.NamespaceFqdn = this.GetType().Namespace;
            relativeURL.HelpContextKey = "HELP_BASEURL_CONFIGURATION";
            relativeURL.ValueType = ConfigurationValueType.Url;
            relativeURL.LastChangedDate = System.DateTime.Now;
            // Encrypted like BASEURL, even though its default is empty.
            relativeURL.IsEncrypted = true;
            relativeURL.IsSettingVisible = true;
            relativeURL.IsAdvanced = true;
            relativeURL.NameKey = "HANDLERSETTINGNAME_BASEURL";
            relativeURL.DisplayOrder = 14;
            // Yes here, while the other 17 entries use No.
            relativeURL.IsEnvironmentDependant = EnvironmentDependancyStatus.Yes;
            settingsList.Add(relativeURL);

            // Every value is stored as a string, whatever ValueType says, so this integer default
            // is the text "968" and has to be parsed by whoever reads it.
            ConfigurationVariableDto productId = new ConfigurationVariableDto();
            productId.Name = "PRODUCT_COLLECTION_ID";
            // The number is kept exactly as the default, and nothing in this class checks or
            // derives it.
            productId.Value = "968";
            productId.NamespaceFqdn = this.GetType().Namespace;
            productId.HelpContextKey = "HELP_PRODUCTHANDLERSSDUVIND_CONFIGURATION";
            // The Integer value type only labels the setting; nothing here checks that Value
            // parses as an integer.
            productId.ValueType = ConfigurationValueType.Integer;
            productId.LastChangedDate = System.DateTime.Now;
            productId.IsEncrypted = false;
            productId.IsSettingVisible = true;
            productId.IsAdvanced = true;
            productId.DisplayOrder = 6;
            productId.NameKey = "HANDLERSETTINGNAME_PRODUCT_COLLECTION_ID";
            productId.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(productId);

            // Another integer default stored as text, "280", using the shared product help key.
            ConfigurationVariableDto accountId = new ConfigurationVariableDto();
            accountId.Name = "ACCOUNT_ID";
            accountId.Value = "280";
            accountId.NamespaceFqdn = this.GetType().Namespace;
            accountId.HelpContextKey = "HELP_PRODUCTHANDLERSSDUVIND_CONFIGURATION";
            accountId.ValueType = ConfigurationValueType.Integer;
            accountId.LastChangedDate = System.DateTime.Now;
            accountId.IsEncrypted = false;
            accountId.IsSettingVisible = true;
            accountId.IsAdvanced = true;
            accountId.NameKey = "HANDLERSETTINGNAME_ACCOUNT_ID";
            accountId.DisplayOrder = 2;
            accountId.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(accountId);

            // OFFSET defaults to "0" and sits at DisplayOrder 5, between INTERNALXSLT (4) and
            // PRODUCT_COLLECTION_ID (6).
            ConfigurationVariableDto offset = new ConfigurationVariableDto();
            offset.Name = "OFFSET";
            // A zero default, stored as the string "0".
            offset.Value = "0";
            offset.NamespaceFqdn = this.GetType().Namespace;
            offset.HelpContextKey = "HELP_PRODUCTHANDLERSSDUVIND_CONFIGURATION";
            offset.ValueType = ConfigurationValueType.Integer;
            offset.LastChangedDate = System.DateTime.Now;
            offset.IsEncrypted = false;
            offset.IsSettingVisible = true;
            offset.IsAdvanced = true;
            offset.NameKey = "HANDLERSETTINGNAME_OFFSET";
            offset.DisplayOrder = 5;
            offset.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(offset);

            // RESULTSPERPAGE (default "10") is a separate key from RESULTPERRESPONSE (default
            // "20") further down. The two names differ by one letter, so lookups have to use the
            // exact spelling.
            ConfigurationVariableDto resultsPerPage = new ConfigurationVariableDto();
            resultsPerPage.Name = "RESULTSPERPAGE";
            // The default is the text "10", not a number.
            resultsPerPage.Value = "10";
            resultsPerPage.NamespaceFqdn = this.GetType().Namespace;
            resultsPerPage.HelpContextKey = "HELP_PRODUCTHANDLERSSDUVIND_CONFIGURATION";
            resultsPerPage.ValueType = ConfigurationValueType.Integer;
            resultsPerPage.LastChangedDate = System.DateTime.Now;
            resultsPerPage.IsEncrypted = false;
            resultsPerPage.IsSettingVisible = true;
            resultsPerPage.IsAdvanced = true;
            resultsPerPage.NameKey = "HANDLERSETTINGNAME_RESULTSPERPAGE";
            resultsPerPage.DisplayOrder = 7;
            resultsPerPage.IsEnvironmentDependant = EnvironmentDependancyStatus.No;            
            settingsList.Add(resultsPerPage);

            //Handler Enabled
            ConfigurationVariableDto handlerEnabled = new ConfigurationVariableDto();
            // Shown first in the order (DisplayOrder 1), although it is the seventh entry added.
            handlerEnabled.Name = "HANDLERENABLED";
            // Boolean defaults in this class are the upper-case strings "TRUE" or "FALSE", so any
            // consumer has to compare them without regard to case.
            handlerEnabled.Value = "TRUE";
            handlerEnabled.NamespaceFqdn = this.GetType().Namespace;
            handlerEnabled.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            handlerEnabled.ValueType = ConfigurationValueType.Boolean;
            handlerEnabled.LastChangedDate = System.DateTime.Now;
            handlerEnabled.IsEncrypted = false;
            handlerEnabled.IsSettingVisible = true;
            handlerEnabled.IsAdvanced = true;
            handlerEnabled.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // The lowest DisplayOrder of the 18.
            handlerEnabled.DisplayOrder = 1;
            handlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(handlerEnabled);

            // XSLT holds the main stylesheet for a product page. The root template matches /page
            // and writes one Descriptions element. For each product child with text, it adds a
            // Description with a fixed Title and DisplayOrder.
            ConfigurationVariableDto xsltvariable = new ConfigurationVariableDto();
            xsltvariable.Name = "XSLT";
            // In XSLT 1.0, a test such as product/notice != '' is true only if at least one
            // matching node has non-empty text. So a product with no notice element, or an empty
            // one, produces no "Let op" Description at all. value-of takes the string value of the
            // first matching node, so the Adressen entry shows only the first authority name. The
            // link and law sections write &lt;ul&gt; and &lt;li&gt; as text, not as elements. The
            // HTML therefore ends up as character content inside Description. The doubled quotes
            // are C# verbatim-string escapes for single quotes.
            xsltvariable.Value = @"<?xml version=""1.0"" encoding=""utf-8""?> <xsl:stylesheet version=""1.0"" xmlns:xsl=""http://www.w3.org/1999/XSL/Transform"" xmlns:msxsl=""urn:schemas-microsoft-com:xslt"" exclude-result-prefixes=""msxsl"">     <xsl:output method=""xml"" indent=""yes""/>     <xsl:template match=""/page"">         <Descriptions>             <xsl:if test=""product/notice!= ''"">                 <Description Title=""Let op"" DisplayOrder=""1"">                     <xsl:value-of select=""product/notice"" />                 </Description>             </xsl:if>             <xsl:if test=""product/description!= ''"">                 <Description Title=""Omschrijving"" DisplayOrder=""2"">                     <xsl:value-of select=""product/description"" />                 </Description>             </xsl:if>             <xsl:if test=""product/avg!= ''"">                 <Description Title=""AVG"" DisplayOrder=""3"">                     <xsl:value-of select=""product/avg"" />                 </Description>             </xsl:if>             <xsl:if test=""product/introduction!= ''"">                 <Description Title=""Inleiding"" DisplayOrder=""4"">                     <xsl:value-of select=""product/introduction"" />                 </Description>             </xsl:if>             <xsl:if test=""product/conditions!= ''"">                 <Description Title=""Voorwaarden"" DisplayOrder=""5"">                     <xsl:value-of select=""product/conditions"" />                 </Description>             </xsl:if>             <xsl:if test=""product/procedure!= ''"">                 <Description Title=""aanpak"" DisplayOrder=""6"">                     <xsl:value-of select=""product/procedure"" />                 </Description>             </xsl:if>             <xsl:if test=""product/application!= ''"">                 <Description Title=""contact"" DisplayOrder=""7"">                     <xsl:value-of select=""product/application"" />                 </Description>             </xsl:if>             <xsl:if test=""product/period!= ''"">                 <Description Title=""termijn"" DisplayOrder=""8"">                     <xsl:value-of select=""product/period"" />                 </Description>             </xsl:if>             <xsl:if test=""product/appeal!= ''"">                 <Description Title=""bezwaar en beroep"" DisplayOrder=""9"">                     <xsl:value-of select=""product/appeal"" />                 </Description>             </xsl:if>             <xsl:if test=""product/authorities/authoritie/name!= ''"">                 <Description Title=""Adressen"" DisplayOrder=""10"">                     <xsl:value-of select=""product/authorities/authoritie/name"" />                 </Description>             </xsl:if>             <xsl:if test=""product/law_rules/law_rule!= ''"">                 <Description Title=""Wet en regelgeving"" DisplayOrder=""12"">                     <xsl:value-of select=""product/law_rules/law_rule/law_rule_name"" />                     <xsl:text> </xsl:text>                     <xsl:value-of select=""product/law_rules/law_rule/url"" />                 </Description>             </xsl:if>             <xsl:if test=""product/formulieren_extern/formulier!= ''"">                 <Description Title=""Formulieren"" DisplayOrder=""13"">                     <xsl:value-of select=""product/formulieren_extern/formulier/label"" />                     <xsl:text> </xsl:text>                     <xsl:value-of select=""product/formulieren_extern/formulier/href"" />                 </Description>             </xsl:if>             <xsl:if test=""product/product_links/product_link != ''"">                 <Description Title=""Link naar meer informatie"" DisplayOrder=""14"">                      &lt;ul&gt;                     <xsl:for-each select=""product/product_links/product_link"">                         <xsl:if test=""product_link_name!= '' and product_link_url!= ''"">                             &lt;li&gt;                             &lt;a href=&quot;<xsl:value-of select=""product_link_url"" />&quot;&gt;                             <xsl:value-of select=""product_link_name"" />                              &lt;/li&gt;                         </xsl:if>                     </xsl:for-each>                 &lt;/ul&gt;                 </Description>             </xsl:if>             <xsl:if test=""product/law_rules/law_rule != ''"">                 <Description Title=""Wetten"" DisplayOrder=""15"">                     &lt;ul&gt;                     <xsl:for-each select=""product/law_rules/law_rule"">                         <xsl:if test=""law_rule_name!= '' and url!= ''"">                              &lt;li&gt;                             &lt;a href=&quot;<xsl:value-of select=""url"" />&quot;&gt;                             <xsl:value-of select=""law_rule_name"" />                             &lt;/li&gt;                         </xsl:if>                     </xsl:for-each>                 &lt;/ul&gt;                 </Description>             </xsl:if>             <xsl:if test=""product/costs!= ''"">                 <Description Title=""Kosten"" DisplayOrder=""15"">                     <xsl:value-of select=""product/costs"" />                 </Description>             </xsl:if>             <xsl:if test=""product/desk_memo!= ''"">                 <Description Title=""baliememo"" DisplayOrder=""16"">                     <xsl:value-of select=""product/desk_memo"" />                 </Description>             </xsl:if>         </Descriptions>     </xsl:template> </xsl:stylesheet>";
            // Same namespace tag as the other entries.
            xsltvariable.NamespaceFqdn = this.GetType().Namespace;
            xsltvariable.HelpContextKey = "HELP_PRODUCTHANDLERSSDUVIND_CONFIGURATION";
            // Stored as Text because the value is a whole stylesheet document rather than a short
            // string.
            xsltvariable.ValueType = ConfigurationValueType.Text;
            xsltvariable.LastChangedDate = System.DateTime.Now;
            xsltvariable.IsEncrypted = false;
            xsltvariable.IsSettingVisible = true;
            xsltvariable.IsAdvanced = true;
            xsltvariable.NameKey = "HANDLERSETTINGNAME_XSLT";
            // The setting's own position on the screen, 11. The DisplayOrder attributes inside the
            // stylesheet apply to the Description elements it produces, not to the setting.
            xsltvariable.DisplayOrder = 11;
            xsltvariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(xsltvariable);

            // INTERNALXSLT is a second, smaller stylesheet on the same /page root. It emits at
            // most one Description, taken from product/e-balie.
            ConfigurationVariableDto internalxsltvariable = new ConfigurationVariableDto();
            internalxsltvariable.Name = "INTERNALXSLT";
            // This Description gets DisplayOrder 99, which is above every DisplayOrder the XSLT
            // setting emits (its highest is 16). If product/e-balie is missing or empty, the
            // output is an empty Descriptions element.
            internalxsltvariable.Value = @"<?xml version=""1.0"" encoding=""utf-8""?> <xsl:stylesheet version=""1.0"" xmlns:xsl=""http://www.w3.org/1999/XSL/Transform"" xmlns:msxsl=""urn:schemas-microsoft-com:xslt"" exclude-result-prefixes=""msxsl"">   <xsl:output method=""xml"" indent=""yes""/>   <xsl:template match=""/page"">     <Descriptions>       <xsl:if test=""product/e-balie!= ''"">         <Description Title=""Interne Verwijzing"" DisplayOrder=""99"">           <xsl:value-of select=""product/e-balie"" />         </Description>       </xsl:if>        </Descriptions>   </xsl:template> </xsl:stylesheet>";
            internalxsltvariable.NamespaceFqdn = this.GetType().Namespace;
            internalxsltvariable.HelpContextKey = "HELP_PRODUCTHANDLERSSDUVIND_CONFIGURATION";
            internalxsltvariable.ValueType = ConfigurationValueType.Text;
            internalxsltvariable.LastChangedDate = System.DateTime.Now;
            internalxsltvariable.IsEncrypted = false;
            internalxsltvariable.IsSettingVisible = true;
            internalxsltvariable.IsAdvanced = true;
            internalxsltvariable.NameKey = "HANDLERSETTINGNAME_INTERNALXSLT";
            // DisplayOrder 4 places this setting well before the main XSLT setting at 11.
            internalxsltvariable.DisplayOrder = 4;
            internalxsltvariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(internalxsltvariable);
            
            //Health Check
            ConfigurationVariableDto enableHealthCheck = new ConfigurationVariableDto();
            // ENABLEHEALTHCHECK and SEARCHQUERYFORHEALTHCHECK are the only two settings with
            // IsSettingVisible false.
            enableHealthCheck.Name = "ENABLEHEALTHCHECK";
            // Defaults to off. When HandlerSettings.EnabledHealthCheck is false,
            // HealthCheckHandler skips both checks but still defers the next HealthCheckRequest.
            enableHealthCheck.Value = "FALSE";
            enableHealthCheck.NamespaceFqdn = this.GetType().Namespace;
            // This help key is reused from another handler's naming, and the string is kept as it
            // is.
            enableHealthCheck.HelpContextKey = "HELP_LOCATIONHANDLERSBAG_ENABLEHEALTHCHECK";
            enableHealthCheck.ValueType = ConfigurationValueType.Boolean;
            enableHealthCheck.LastChangedDate = System.DateTime.Now;
            enableHealthCheck.IsEncrypted = false;
            // Hidden, unlike the 16 visible entries.
            enableHealthCheck.IsSettingVisible = false;
            enableHealthCheck.IsAdvanced = true;
            enableHealthCheck.NameKey = "HANDLERSETTINGNAME_ENABLEHEALTHCHECK";
            enableHealthCheck.DisplayOrder = 12;
            enableHealthCheck.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(enableHealthCheck);

            ConfigurationVariableDto searchQueryForHealthCheck = new ConfigurationVariableDto();
            // HealthCheckHandler.CheckInternetConnection reads
            // HandlerSettings.AppSettings["SEARCHQUERYFORHEALTHCHECK"] and passes it to
            // SduVindHelper.SearchProduct. Renaming this key would break that lookup.
            searchQueryForHealthCheck.Name = "SEARCHQUERYFORHEALTHCHECK";
            // The default search term used for that connectivity probe. The check passes if
            // SearchProduct returns without throwing.
            searchQueryForHealthCheck.Value = "paspoort";
            searchQueryForHealthCheck.NamespaceFqdn = this.GetType().Namespace;
            searchQueryForHealthCheck.HelpContextKey = "HELP_SEARCHQUERYFORHEALTHCHECK_CONFIGURATION";
            searchQueryForHealthCheck.ValueType = ConfigurationValueType.String;
            searchQueryForHealthCheck.LastChangedDate = System.DateTime.Now;
            searchQueryForHealthCheck.IsEncrypted = false;
            searchQueryForHealthCheck.IsSettingVisible = false;
            searchQueryForHealthCheck.IsAdvanced = true;
            searchQueryForHealthCheck.NameKey = "HANDLERSETTINGNAME_SEARCHQUERYFORHEALTHCHECK";
            searchQueryForHealthCheck.DisplayOrder = 13;
            searchQueryForHealthCheck.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(searchQueryForHealthCheck);

            //Full Score Result
            ConfigurationVariableDto showFullScoreResult = new ConfigurationVariableDto();
            // The key is SHOWFULLSCOREPRODUCTS even though the variable is named
            // showFullScoreResult. Lookups must use the key.
            showFullScoreResult.Name = "SHOWFULLSCOREPRODUCTS";
            // Enabled by default, written in the same upper-case form as the other Boolean
            // defaults.
            showFullScoreResult.Value = "TRUE";
            showFullScoreResult.NamespaceFqdn = this.GetType().Namespace;
            showFullScoreResult.HelpContextKey = "HELP_PRODUCTHANDLERSSDUVIND_SHOWFULLSCOREPRODUCTS";
            showFullScoreResult.ValueType = ConfigurationValueType.Boolean;
            showFullScoreResult.LastChangedDate = System.DateTime.Now;
            showFullScoreResult.IsEncrypted = false;
            showFullScoreResult.IsSettingVisible = true;
            showFullScoreResult.IsAdvanced = true;
            showFullScoreResult.NameKey = "HANDLERSETTINGNAME_SHOWFULLSCOREPRODUCTS";
            showFullScoreResult.DisplayOrder = 9;
            showFullScoreResult.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(showFullScoreResult);

            //Result per response
            ConfigurationVariableDto resultPerResponse = new ConfigurationVariableDto();
            // Integer default "20", listed at DisplayOrder 8, right after RESULTSPERPAGE at 7.
            resultPerResponse.Name = "RESULTPERRESPONSE";
            // Stored as text like the other integer defaults.
            resultPerResponse.Value = "20";
            resultPerResponse.NamespaceFqdn = this.GetType().Namespace;
            resultPerResponse.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            resultPerResponse.ValueType = ConfigurationValueType.Integer;
            resultPerResponse.LastChangedDate = System.DateTime.Now;
            resultPerResponse.IsEncrypted = false;
            resultPerResponse.IsSettingVisible = true;
            resultPerResponse.IsAdvanced = true;
            resultPerResponse.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            resultPerResponse.DisplayOrder = 8;
            resultPerResponse.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(resultPerResponse);

            ConfigurationVariableDto sourceLocation = new ConfigurationVariableDto();
            // SOURCELOCATION is a String setting that starts empty.
            sourceLocation.Name = "SOURCELOCATION";
            // As with RELATIVEURL, an empty value that reaches AppSettings unchanged makes the
            // configuration health check report "SOURCELOCATION;".
            sourceLocation.Value = string.Empty;
            sourceLocation.NamespaceFqdn = this.GetType().Namespace;
            sourceLocation.HelpContextKey = "HELP_SOURCELOCATION_CONFIGURATION";
            sourceLocation.ValueType = ConfigurationValueType.String;
            sourceLocation.LastChangedDate = System.DateTime.Now;
            sourceLocation.IsEncrypted = false;
            sourceLocation.IsSettingVisible = true;
            sourceLocation.IsAdvanced = true;
            sourceLocation.NameKey = "HANDLERSETTINGNAME_SOURCELOCATION";
            sourceLocation.DisplayOrder = 10;
            sourceLocation.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(sourceLocation);

            ConfigurationVariableDto deferHealthCheckTime = new ConfigurationVariableDto();
            // The value type is Integer and the unit is minutes.
            deferHealthCheckTime.Name = "HEALTHCHECKDEFERTIMEINMINUTES";
            // HealthCheckHandler defers its next request by
            // TimeSpan.FromMinutes(HandlerSettings.HealthCheckDeferTimeInMinutes). A value of 180
            // there gives a gap of 180 minutes, which is three hours, between cycles.
            deferHealthCheckTime.Value = "180";
            deferHealthCheckTime.NamespaceFqdn = this.GetType().Namespace;
            deferHealthCheckTime.HelpContextKey = "HELP_HEALTHCHECKDEFERTIMEINMINUTES_CONFIGURATION";
            deferHealthCheckTime.ValueType = ConfigurationValueType.Integer;
            deferHealthCheckTime.LastChangedDate = System.DateTime.Now;
            deferHealthCheckTime.IsEncrypted = false;
            deferHealthCheckTime.IsSettingVisible = true;
            deferHealthCheckTime.IsAdvanced = true;
            deferHealthCheckTime.NameKey = "HANDLERSETTINGNAME_HEALTHCHECKDEFERTIMEINMINUTES";
            deferHealthCheckTime.DisplayOrder = 15;
            deferHealthCheckTime.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(deferHealthCheckTime);

            ConfigurationVariableDto loggingLevel = new ConfigurationVariableDto();
            // LOGGINGLEVEL and SEARCHMETHOD are the only two settings of type MultipleStrings, and
            // both default to "0".
            loggingLevel.Name = "LOGGINGLEVEL";
            loggingLevel.Value = "0";
            loggingLevel.NamespaceFqdn = this.GetType().Namespace;
            loggingLevel.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            // With MultipleStrings, Value still holds a single string, here "0".
            loggingLevel.ValueType = ConfigurationValueType.MultipleStrings;
            loggingLevel.LastChangedDate = System.DateTime.Now;
            loggingLevel.IsEncrypted = false;
            loggingLevel.IsSettingVisible = true;
            loggingLevel.IsAdvanced = true;
            loggingLevel.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            loggingLevel.DisplayOrder = 16;
            loggingLevel.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(loggingLevel);

            ConfigurationVariableDto searchMethod = new ConfigurationVariableDto();
            // SEARCHMETHOD shares the MultipleStrings type and the "0" default with LOGGINGLEVEL,
            // but has its own help key.
            searchMethod.Name = "SEARCHMETHOD";
            searchMethod.Value = "0";
            searchMethod.NamespaceFqdn = this.GetType().Namespace;
            searchMethod.HelpContextKey = "HELP_PRODUCTHANDLERSSDUVIND_SEARCHMETHOD";
            // Same value type as LOGGINGLEVEL.
            searchMethod.ValueType = ConfigurationValueType.MultipleStrings;
            searchMethod.LastChangedDate = System.DateTime.Now;
            searchMethod.IsEncrypted = false;
            searchMethod.IsSettingVisible = true;
            searchMethod.IsAdvanced = true;
            searchMethod.NameKey = "HANDLERSETTINGNAME_SEARCHMETHOD";
            searchMethod.DisplayOrder = 17;
            searchMethod.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(searchMethod);


            // CACHESCHEDULETIME is the last setting added and the last shown (DisplayOrder 18).
            ConfigurationVariableDto cacheScheduleTime = new ConfigurationVariableDto();
            cacheScheduleTime.Name = "CACHESCHEDULETIME";
            // Integer default stored as the text "7".
            cacheScheduleTime.Value = "7";
            cacheScheduleTime.NamespaceFqdn = this.GetType().Namespace;
            cacheScheduleTime.HelpContextKey = "HELP_PRODUCTHANDLERSSDUVIND_CACHESCHEDULETIME";
            cacheScheduleTime.ValueType = ConfigurationValueType.Integer;
            cacheScheduleTime.LastChangedDate = System.DateTime.Now;
            cacheScheduleTime.IsEncrypted = false;
            cacheScheduleTime.IsSettingVisible = true;
            cacheScheduleTime.IsAdvanced = true;
            cacheScheduleTime.NameKey = "HANDLERSETTINGNAME_CACHESCHEDULETIME";
            cacheScheduleTime.DisplayOrder = 18;
            cacheScheduleTime.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            // After this Add, the list holds all 18 entries, and GetSettingsList returns it.
            settingsList.Add(cacheScheduleTime);
        }

        #endregion
    }
}
