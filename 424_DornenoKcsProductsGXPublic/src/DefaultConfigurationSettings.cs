/*
 * Builds the default configuration for the GXPublic product handler: GetSettingsList puts a new
 * list in the settingsList field, SetGXPublicSiteSettings adds 14 ConfigurationVariableDto entries
 * to it, and the filled list is returned. Each entry holds a name, a default value kept as a
 * string, a ValueType that says how that string is to be read, help and display-name resource
 * keys, and flags for visibility, encryption, advanced status and environment dependency. Every
 * entry takes its NamespaceFqdn from the runtime namespace of this class, and entries are added in
 * ascending DisplayOrder. The field is shared between the two methods, so SetGXPublicSiteSettings
 * works only after GetSettingsList has assigned it.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;

namespace Dorneno.Kcs.Products.GXPublic
{
    /// <summary>
    /// Supplies the IDefaultConfigurationSettings defaults for this handler. It holds no state
    /// beyond the list being built during a GetSettingsList call.
    /// </summary>
    [Schema(ClassType.Configuration)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Working list that SetGXPublicSiteSettings appends to. It is null until GetSettingsList
        /// assigns it, and a new list replaces it on every call.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        public DefaultConfigurationSettings()
        {

        }

        /// <summary>
        /// Returns all 14 defaults in insertion order, which is also ascending DisplayOrder (1, 2,
        /// 3, 4, 7, 8, 11, 12, 13, 14, 16, 17, 18, 19). All 14 are marked advanced, three are
        /// encrypted and two are hidden.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // This must come before SetGXPublicSiteSettings. That method adds to the field and
            // would throw NullReferenceException on a null list. Making a fresh list also stops a
            // second call from adding another 14 entries to the list returned earlier.
            settingsList = new List<ConfigurationVariableDto>();
            SetGXPublicSiteSettings();
            return settingsList;
        }

        /// <summary>
        /// Sets the Default Configuration for the GXPublic Site
        /// </summary>
        private void SetGXPublicSiteSettings()
        {
            // The master on/off switch is stored as the string "FALSE" and read as a Boolean
            // through ValueType. It is environment dependent, so each environment can hold its own
            // value. Like every entry below, its NamespaceFqdn uses GetType(), so it reflects the
            // runtime type's namespace.
            ConfigurationVariableDto gXPublicHandlerEnabled = new ConfigurationVariableDto();
            gXPublicHandlerEnabled.Name = "HANDLERENABLED";
            gXPublicHandlerEnabled.Value = "FALSE";
            gXPublicHandlerEnabled.NamespaceFqdn = GetType().Namespace;
            gXPublicHandlerEnabled.HelpContextKey = "HELP_PRODUCTHANDLERSGXPUBLIC_HANDLERENABLED";
            gXPublicHandlerEnabled.ValueType = ConfigurationValueType.Boolean;
            // DateTime.Now is read separately for each entry, so the local-time stamps can differ
            // by a few ticks across the list.
            gXPublicHandlerEnabled.LastChangedDate = System.DateTime.Now;
            gXPublicHandlerEnabled.IsEncrypted = false;
            gXPublicHandlerEnabled.IsSettingVisible = true;
            gXPublicHandlerEnabled.IsAdvanced = true;
            gXPublicHandlerEnabled.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            gXPublicHandlerEnabled.DisplayOrder = 1;
            gXPublicHandlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(gXPublicHandlerEnabled);

            // Search URL template with a %QUERY% token in its default value. Like XMLURL and
            // BASEURL, it is flagged IsEncrypted and not environment dependent.
            ConfigurationVariableDto gXPublicOpenSearchURLSetting = new ConfigurationVariableDto();
            gXPublicOpenSearchURLSetting.Name = "OPENSEARCHURL";
            gXPublicOpenSearchURLSetting.Value = "http://www.municipality.example/Opensearch/feed.htm?q=%QUERY%";
            gXPublicOpenSearchURLSetting.NamespaceFqdn = GetType().Namespace;
            gXPublicOpenSearchURLSetting.HelpContextKey = "HELP_PRODUCTHANDLERSGXPUBLIC_OPENSEARCHURL";
            gXPublicOpenSearchURLSetting.ValueType = ConfigurationValueType.String;
            gXPublicOpenSearchURLSetting.LastChangedDate = System.DateTime.Now;
            gXPublicOpenSearchURLSetting.IsEncrypted = true;
            gXPublicOpenSearchURLSetting.IsSettingVisible = true;
            gXPublicOpenSearchURLSetting.IsAdvanced = true;
            gXPublicOpenSearchURLSetting.NameKey = "HANDLERSETTINGNAME_OPENSEARCHURL";
            gXPublicOpenSearchURLSetting.DisplayOrder = 2;
            gXPublicOpenSearchURLSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(gXPublicOpenSearchURLSetting);

            // Detail URL template whose default value carries an %ID% token rather than %QUERY%.
            ConfigurationVariableDto gXPublicXMLURLSetting = new ConfigurationVariableDto();
            gXPublicXMLURLSetting.Name = "XMLURL";
            gXPublicXMLURLSetting.Value = "http://www.municipality.example/Opensearch/details.htm?objectid=%ID%";
            gXPublicXMLURLSetting.NamespaceFqdn = GetType().Namespace;
            gXPublicXMLURLSetting.HelpContextKey = "HELP_PRODUCTHANDLERSGXPUBLIC_XMLURL";
            gXPublicXMLURLSetting.ValueType = ConfigurationValueType.String;
            gXPublicXMLURLSetting.LastChangedDate = System.DateTime.Now;
            gXPublicXMLURLSetting.IsEncrypted = true;
            gXPublicXMLURLSetting.IsSettingVisible = true;
            gXPublicXMLURLSetting.IsAdvanced = true;
            gXPublicXMLURLSetting.NameKey = "HANDLERSETTINGNAME_XMLURL";
            gXPublicXMLURLSetting.DisplayOrder = 3;
            gXPublicXMLURLSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(gXPublicXMLURLSetting);

            // Plain base address with no token. It is the third and last entry flagged as
            // encrypted.
            ConfigurationVariableDto gXPublicBaseURL = new ConfigurationVariableDto();
            gXPublicBaseURL.Name = "BASEURL";
            gXPublicBaseURL.Value = "http://www.municipality.example";
            gXPublicBaseURL.NamespaceFqdn = GetType().Namespace;
            gXPublicBaseURL.HelpContextKey = "HELP_PRODUCTHANDLERSGXPUBLIC_BASEURL";
            gXPublicBaseURL.ValueType = ConfigurationValueType.String;
            gXPublicBaseURL.LastChangedDate = System.DateTime.Now;
            gXPublicBaseURL.IsEncrypted = true;
            gXPublicBaseURL.IsSettingVisible = true;
            gXPublicBaseURL.IsAdvanced = true;
            gXPublicBaseURL.NameKey = "HANDLERSETTINGNAME_BASEURL";
            gXPublicBaseURL.DisplayOrder = 4;
            gXPublicBaseURL.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(gXPublicBaseURL);

            // Stylesheet stored with ValueType Text rather than String, since its value is a full
            // multi-element XML document.
            ConfigurationVariableDto gXPublicXslt = new ConfigurationVariableDto();
            gXPublicXslt.Name = "XSLT";
			// The stylesheet matches the root product element and emits one Descriptions element.
			// For each of the fields beschrijving, introductie, benodigdheden, kosten and
			// formulier that is not empty, it adds a Description titled after that field, with a
			// fixed DisplayOrder from 1 to 5. Example: a product with only beschrijving and kosten
			// filled yields two Description elements with DisplayOrder 1 and 4. Gaps stay in place
			// because each order is fixed per field, not counted.
			gXPublicXslt.Value = "<?xml version=\"1.0\" encoding=\"utf-8\"?> <xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" xmlns:msxsl=\"urn:schemas-microsoft-com:xslt\" exclude-result-prefixes=\"msxsl\">   <xsl:output method=\"xml\" indent=\"yes\"/>   <xsl:template match=\"/product\">     <Descriptions>       <xsl:if test=\"beschrijving!= ''\">         <Description Title=\"Beschrijving\" DisplayOrder=\"1\">           <xsl:value-of select=\"beschrijving\" />         </Description>       </xsl:if>       <xsl:if test=\"introductie!= ''\">         <Description Title=\"Introductie\" DisplayOrder=\"2\">           <xsl:value-of select=\"introductie\" />         </Description>       </xsl:if>       <xsl:if test=\"benodigdheden!= ''\">         <Description Title=\"Benodigdheden\" DisplayOrder=\"3\">           <xsl:value-of select=\"benodigdheden\" />         </Description>       </xsl:if>       <xsl:if test=\"kosten!= ''\">         <Description Title=\"Kosten\" DisplayOrder=\"4\">           <xsl:value-of select=\"kosten\" />         </Description>       </xsl:if>       <xsl:if test=\"formulier!= ''\">         <Description Title=\"Formulier\" DisplayOrder=\"5\">           <xsl:value-of select=\"formulier\" />         </Description>       </xsl:if>     </Descriptions>   </xsl:template> </xsl:stylesheet>";
            gXPublicXslt.NamespaceFqdn = GetType().Namespace;
            gXPublicXslt.HelpContextKey = "HELP_PRODUCTHANDLERSGXPUBLIC_XSLT";
            gXPublicXslt.ValueType = ConfigurationValueType.Text;
            gXPublicXslt.LastChangedDate = System.DateTime.Now;
            gXPublicXslt.IsEncrypted = false;
            gXPublicXslt.IsSettingVisible = true;
            gXPublicXslt.IsAdvanced = true;
            gXPublicXslt.NameKey = "HANDLERSETTINGNAME_XSLT";
            gXPublicXslt.DisplayOrder = 7;
            gXPublicXslt.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(gXPublicXslt);

            // Second Text setting. Unlike XSLT, it ships with an empty default value.
            ConfigurationVariableDto gXPublicInternalXslt = new ConfigurationVariableDto();
            gXPublicInternalXslt.Name = "INTERNALXSLT";
            gXPublicInternalXslt.Value = "";
            gXPublicInternalXslt.NamespaceFqdn = GetType().Namespace;
            gXPublicInternalXslt.HelpContextKey = "HELP_PRODUCTHANDLERSGXPUBLIC_INTERNALXSLT";
            gXPublicInternalXslt.ValueType = ConfigurationValueType.Text;
            gXPublicInternalXslt.LastChangedDate = System.DateTime.Now;
            gXPublicInternalXslt.IsEncrypted = false;
            gXPublicInternalXslt.IsSettingVisible = true;
            gXPublicInternalXslt.IsAdvanced = true;
            gXPublicInternalXslt.NameKey = "HANDLERSETTINGNAME_INTERNALXSLT";
            gXPublicInternalXslt.DisplayOrder = 8;
            gXPublicInternalXslt.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(gXPublicInternalXslt);

            // A StringList setting with an empty default, one of three StringList entries here.
            ConfigurationVariableDto gXPublicEformXPathQuery = new ConfigurationVariableDto();
            gXPublicEformXPathQuery.Name = "EFORMXPATHQUERY";
            gXPublicEformXPathQuery.Value = "";
            gXPublicEformXPathQuery.NamespaceFqdn = GetType().Namespace;
            gXPublicEformXPathQuery.HelpContextKey = "HELP_PRODUCTHANDLERSGXPUBLIC_EFORMXPATHQUERY";
            gXPublicEformXPathQuery.ValueType = ConfigurationValueType.StringList;
            gXPublicEformXPathQuery.LastChangedDate = System.DateTime.Now;
            gXPublicEformXPathQuery.IsEncrypted = false;
            gXPublicEformXPathQuery.IsSettingVisible = true;
            gXPublicEformXPathQuery.IsAdvanced = true;
            gXPublicEformXPathQuery.NameKey = "HANDLERSETTINGNAME_EFORMXPATHQUERY";
            gXPublicEformXPathQuery.DisplayOrder = 11;
            gXPublicEformXPathQuery.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(gXPublicEformXPathQuery);

            // Health-check switch, off by default. Its IsSettingVisible is false, so it is one of
            // the two hidden entries, together with SEARCHQUERYFORHEALTHCHECK.
            ConfigurationVariableDto gXPublicHandlerEnableHealthCheck = new ConfigurationVariableDto();
            gXPublicHandlerEnableHealthCheck.Name = "ENABLEHEALTHCHECK";
            gXPublicHandlerEnableHealthCheck.Value = "FALSE";
            gXPublicHandlerEnableHealthCheck.NamespaceFqdn = GetType().Namespace;
            gXPublicHandlerEnableHealthCheck.HelpContextKey = "HELP_LOCATIONHANDLERSBAG_ENABLEHEALTHCHECK";
            gXPublicHandlerEnableHealthCheck.ValueType = ConfigurationValueType.Boolean;
            gXPublicHandlerEnableHealthCheck.LastChangedDate = System.DateTime.Now;
            gXPublicHandlerEnableHealthCheck.IsEncrypted = false;
            gXPublicHandlerEnableHealthCheck.IsSettingVisible = false;
            gXPublicHandlerEnableHealthCheck.IsAdvanced = true;
            gXPublicHandlerEnableHealthCheck.NameKey = "HANDLERSETTINGNAME_ENABLEHEALTHCHECK";
            gXPublicHandlerEnableHealthCheck.DisplayOrder = 12;
            gXPublicHandlerEnableHealthCheck.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(gXPublicHandlerEnableHealthCheck);

            // Hidden StringList whose default is a single search term. It is environment
            // dependent, so each environment can keep its own terms.
            ConfigurationVariableDto searchQueryForHealthCheck = new ConfigurationVariableDto();
            searchQueryForHealthCheck.Name = "SEARCHQUERYFORHEALTHCHECK";
            searchQueryForHealthCheck.Value = "paspoort";
            searchQueryForHealthCheck.NamespaceFqdn = GetType().Namespace;
            searchQueryForHealthCheck.HelpContextKey = "HELP_SEARCHQUERYFORHEALTHCHECK_CONFIGURATION";
            searchQueryForHealthCheck.ValueType = ConfigurationValueType.StringList;
            searchQueryForHealthCheck.LastChangedDate = System.DateTime.Now;
            searchQueryForHealthCheck.IsEncrypted = false;
            searchQueryForHealthCheck.IsSettingVisible = false;
            searchQueryForHealthCheck.IsAdvanced = true;
            searchQueryForHealthCheck.NameKey = "HANDLERSETTINGNAME_SEARCHQUERYFORHEALTHCHECK";
            searchQueryForHealthCheck.DisplayOrder = 13;
            searchQueryForHealthCheck.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(searchQueryForHealthCheck);

            // The only Boolean in the list that defaults to "TRUE".
            ConfigurationVariableDto gXPublicShowFullScoreProducts = new ConfigurationVariableDto();
            gXPublicShowFullScoreProducts.Name = "SHOWFULLSCOREPRODUCTS";
            gXPublicShowFullScoreProducts.Value = "TRUE";
            gXPublicShowFullScoreProducts.NamespaceFqdn = GetType().Namespace;
            gXPublicShowFullScoreProducts.HelpContextKey = "HELP_PRODUCTHANDLERSGXPUBLIC_SHOWFULLSCOREPRODUCTS";
            gXPublicShowFullScoreProducts.ValueType = ConfigurationValueType.Boolean;
            gXPublicShowFullScoreProducts.LastChangedDate = System.DateTime.Now;
            gXPublicShowFullScoreProducts.IsEncrypted = false;
            gXPublicShowFullScoreProducts.IsSettingVisible = true;
            gXPublicShowFullScoreProducts.IsAdvanced = true;
            gXPublicShowFullScoreProducts.NameKey = "HANDLERSETTINGNAME_SHOWFULLSCOREPRODUCTS";
            gXPublicShowFullScoreProducts.DisplayOrder = 14;
            gXPublicShowFullScoreProducts.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(gXPublicShowFullScoreProducts);

            // Integer setting whose default of 20 is stored as the string "20" and read as a
            // number through ValueType Integer.
            ConfigurationVariableDto gXPublicResultsPerResponse = new ConfigurationVariableDto();
            gXPublicResultsPerResponse.Name = "RESULTPERRESPONSE";
            gXPublicResultsPerResponse.Value = "20";
            gXPublicResultsPerResponse.NamespaceFqdn = GetType().Namespace;
            gXPublicResultsPerResponse.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            gXPublicResultsPerResponse.ValueType = ConfigurationValueType.Integer;
            gXPublicResultsPerResponse.LastChangedDate = System.DateTime.Now;
            gXPublicResultsPerResponse.IsEncrypted = false;
            gXPublicResultsPerResponse.IsSettingVisible = true;
            gXPublicResultsPerResponse.IsAdvanced = true;
            gXPublicResultsPerResponse.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            gXPublicResultsPerResponse.DisplayOrder = 16;
            gXPublicResultsPerResponse.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(gXPublicResultsPerResponse);

            // StringList with an empty default and no built-in location. It is environment
            // dependent.
            ConfigurationVariableDto sourceLocation = new ConfigurationVariableDto();
            sourceLocation.Name = "SOURCELOCATION";
            sourceLocation.Value = "";
            sourceLocation.NamespaceFqdn = GetType().Namespace;
            sourceLocation.HelpContextKey = "HELP_SOURCELOCATION_CONFIGURATION";
            sourceLocation.ValueType = ConfigurationValueType.StringList;
            sourceLocation.LastChangedDate = System.DateTime.Now;
            sourceLocation.IsEncrypted = false;
            sourceLocation.IsSettingVisible = true;
            sourceLocation.IsAdvanced = true;
            sourceLocation.NameKey = "HANDLERSETTINGNAME_SOURCELOCATION";
            sourceLocation.DisplayOrder = 17;
            sourceLocation.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(sourceLocation);

            // Specifies how long to wait when the service is down before a message is sent to the Healthcheck queue to check it again
            ConfigurationVariableDto gXPublicHealthcheckDeferTimeInMinutes = new ConfigurationVariableDto();
            gXPublicHealthcheckDeferTimeInMinutes.Name = "HEALTHCHECKDEFERTIMEINMINUTES";
            // The default of 180 minutes is a three-hour wait, stored as the Integer string "180".
            gXPublicHealthcheckDeferTimeInMinutes.Value = "180";
            gXPublicHealthcheckDeferTimeInMinutes.NamespaceFqdn = GetType().Namespace;
            gXPublicHealthcheckDeferTimeInMinutes.HelpContextKey = "HELP_HEALTHCHECKDEFERTIMEINMINUTES_CONFIGURATION";
            gXPublicHealthcheckDeferTimeInMinutes.ValueType = ConfigurationValueType.Integer;
            gXPublicHealthcheckDeferTimeInMinutes.LastChangedDate = System.DateTime.Now;
            gXPublicHealthcheckDeferTimeInMinutes.IsEncrypted = false;
            gXPublicHealthcheckDeferTimeInMinutes.IsSettingVisible = true;
            gXPublicHealthcheckDeferTimeInMinutes.IsAdvanced = true;
            gXPublicHealthcheckDeferTimeInMinutes.NameKey = "HANDLERSETTINGNAME_HEALTHCHECKDEFERTIMEINMINUTES";
            gXPublicHealthcheckDeferTimeInMinutes.DisplayOrder = 18;
            gXPublicHealthcheckDeferTimeInMinutes.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(gXPublicHealthcheckDeferTimeInMinutes);

            // DropDownList setting defaulting to "0". The list of choices for the drop-down is not
            // defined by this entry.
            ConfigurationVariableDto gXPublicLoggingLevel = new ConfigurationVariableDto();
            gXPublicLoggingLevel.Name = "LOGGINGLEVEL";
            gXPublicLoggingLevel.Value = "0";
            gXPublicLoggingLevel.NamespaceFqdn = GetType().Namespace;
            gXPublicLoggingLevel.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            gXPublicLoggingLevel.ValueType = ConfigurationValueType.DropDownList;
            gXPublicLoggingLevel.LastChangedDate = System.DateTime.Now;
            gXPublicLoggingLevel.IsEncrypted = false;
            gXPublicLoggingLevel.IsSettingVisible = true;
            gXPublicLoggingLevel.IsAdvanced = true;
            gXPublicLoggingLevel.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            gXPublicLoggingLevel.DisplayOrder = 19;
            gXPublicLoggingLevel.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(gXPublicLoggingLevel);

        }

    }

}
