/*
 * Supplies the default configuration entries for this FAQ handler. GetSettingsList starts a fresh
 * list on every call and fills it through SetTypo3SiteSettings. That method appends eleven
 * ConfigurationVariableDto entries: the enable switch, the search and detail URL templates, two
 * XSLT texts, the base URL, health-check options, the results-per-response count and the logging
 * level. Every entry carries this class's namespace as NamespaceFqdn and the current local time as
 * LastChangedDate, so repeated calls yield the same settings apart from their timestamps. Every
 * value is stored as a string, and ValueType tells how it is meant to be read.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Faqs.Typo3
{
    [Schema(ClassType.SETTINGSCLASS)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Holds the list being built. It is replaced on each GetSettingsList call, so a list
        /// returned earlier is not changed by a later call.
        /// </summary>
        IList<ConfigurationVariableDto> settingsList;

        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// Returns the entries in the order they are added, which is not DisplayOrder order. For
        /// example, BASEURL (order 8) comes before RESULTPERRESPONSE (order 5).
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Must be assigned before SetTypo3SiteSettings runs, because that method only adds to
            // the field. Without this assignment the first Add would throw a
            // NullReferenceException.
            settingsList = new List<ConfigurationVariableDto>();

            SetTypo3SiteSettings();
            return settingsList;
        }

        /// <summary>
        /// Every entry sets IsAdvanced to true. NamespaceFqdn uses GetType(), so it reports the
        /// runtime type's namespace, which for this class is Dorneno.Kcs.Faqs.Typo3. That is the
        /// same namespace FetchFaqDetailHandler compares ObjectSource against.
        /// </summary>
        private void SetTypo3SiteSettings()
        {
            // The handler is switched off by default. The Boolean is written as the text FALSE,
            // and this entry is not environment dependent.
            ConfigurationVariableDto typo3SiteLocationHandlerHandlerEnabledConfig = new ConfigurationVariableDto
            {
                Name = "HANDLERENABLED",
                Value = "FALSE",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                DisplayOrder = 1,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };

            settingsList.Add(typo3SiteLocationHandlerHandlerEnabledConfig);

            // The search URL template contains a %QUERY% token in its query string. It is typed
            // Url, flagged IsEncrypted and marked environment dependent, as are XMLURL and
            // BASEURL.
            ConfigurationVariableDto searchUrlHandler = new ConfigurationVariableDto
            {
                Name = "OPENSEARCHURL",
                Value = "http://www.municipality.example/digitale_balie/producten_en_diensten/kcs/zoek/opensearch/xml/vac/result/?tx_ncgovpdcopensearch_result[q]=%QUERY%",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_OPENSEARCHURL_CONFIGURATION",
                ValueType = ConfigurationValueType.Url,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_OPENSEARCHURL",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };
            settingsList.Add(searchUrlHandler);

            // The detail URL template ends with an %ID% token. It has the same Url type,
            // encryption flag and environment dependency as the search URL.
            ConfigurationVariableDto xmlUrlHandler = new ConfigurationVariableDto
            {
                Name = "XMLURL",
                Value = "http://www.municipality.example/digitale_balie/producten_en_diensten/kcs/detail/opensearch/xml/vac/%ID%",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_XMLURL_CONFIGURATION",
                ValueType = ConfigurationValueType.Url,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_XMLURL",
                DisplayOrder = 3,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };
            settingsList.Add(xmlUrlHandler);

            // Default XSLT stored as Text. For each frequentlyAskedQuestionChannel under a
            // frequentlyAskedQuestion whose shortAnswer is not empty, it writes the question in
            // bold, two line breaks, the short answer and two more line breaks. Output escaping is
            // turned off for both values.
            ConfigurationVariableDto typo3SiteLocationHandlerXsltConfig = new ConfigurationVariableDto
            {
                Name = "XSLT",
                Value = @"<?xml version=""1.0"" encoding=""utf-8""?> <xsl:stylesheet version=""1.0"" xmlns:xsl=""http://www.w3.org/1999/XSL/Transform"" xmlns:msxsl=""urn:schemas-microsoft-com:xslt"" exclude-result-prefixes=""msxsl"">   <xsl:output method=""xml"" indent=""yes""/>   <xsl:template match=""frequentlyAskedQuestion"">     <xsl:for-each select=""frequentlyAskedQuestionChannels/frequentlyAskedQuestionChannel"">       <xsl:if test=""shortAnswer!= ''"">         <b>           <xsl:value-of select=""question"" disable-output-escaping=""yes""/>         </b>         <br/>         <br/>         <xsl:value-of select=""shortAnswer"" disable-output-escaping=""yes""/>         <br/>         <br/>       </xsl:if>     </xsl:for-each>   </xsl:template> </xsl:stylesheet>",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_XSLT_CONFIGURATION",
                ValueType = ConfigurationValueType.Text,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_XSLT",
                DisplayOrder = 4,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };
            settingsList.Add(typo3SiteLocationHandlerXsltConfig);

            ConfigurationVariableDto typo3SiteLocationHandlerInternalXsltConfig = new ConfigurationVariableDto
            {
                Name = "INTERNALXSLT",
                Value = @"",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_INTERNALXSLT_CONFIGURATION",
                ValueType = ConfigurationValueType.Text,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_INTERNALXSLT",
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };
            settingsList.Add(typo3SiteLocationHandlerInternalXsltConfig);

            // Typed Url and flagged IsEncrypted like the two URL templates above, and also
            // environment dependent.
            ConfigurationVariableDto baseUrlHandler = new ConfigurationVariableDto
            {
                Name = "BASEURL",
                Value = "http://www.municipality.example",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_BASEURL_CONFIGURATION",
                ValueType = ConfigurationValueType.Url,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_BASEURL",
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };
            settingsList.Add(baseUrlHandler);

            // The only entry here with IsSettingVisible set to false, so it is the one default
            // that is hidden from the settings display.
            ConfigurationVariableDto typo3SiteLocationHandlerHealthCheckStatusConfig = new ConfigurationVariableDto
            {
                Name = "ENABLEHEALTHCHECK",
                Value = "FALSE",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_LOCATIONHANDLERSBAG_ENABLEHEALTHCHECK",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = false,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ENABLEHEALTHCHECK",
                DisplayOrder = 9,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };

            settingsList.Add(typo3SiteLocationHandlerHealthCheckStatusConfig);

            // Stored as a plain String value, not environment dependent, and visible unlike the
            // health-check switch above.
            ConfigurationVariableDto typo3SiteLocationHandlerHealthCheckConfig = new ConfigurationVariableDto
            {
                Name = "SEARCHQUERYFORHEALTHCHECK",
                Value = "kind",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_SEARCHQUERYFORHEALTHCHECK_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SEARCHQUERYFORHEALTHCHECK",
                DisplayOrder = 10,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };
            
            settingsList.Add(typo3SiteLocationHandlerHealthCheckConfig);
            
            // Integer values are stored as their decimal text, here 20.
            ConfigurationVariableDto typo3SiteResultsHandlerConfig = new ConfigurationVariableDto
            {
                Name = "RESULTPERRESPONSE",
                Value = "20",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };

            settingsList.Add(typo3SiteResultsHandlerConfig);

            // The value 180 is in minutes, as the name states, which works out to three hours.
            ConfigurationVariableDto healthCheckDeferTimeInMinutesConfig = new ConfigurationVariableDto
            {
                Name = "HEALTHCHECKDEFERTIMEINMINUTES",
                Value = "180",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_HEALTHCHECKDEFERTIMEINMINUTES",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HEALTHCHECKDEFERTIMEINMINUTES",
                DisplayOrder = 6,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };
            
            settingsList.Add(healthCheckDeferTimeInMinutesConfig);

            // Typed DropDownList and stored as the text 0. The list of choices is not defined by
            // this entry.
            ConfigurationVariableDto typo3SiteLocationHandlerLoggingLevelConfig = new ConfigurationVariableDto
            {
                Name = "LOGGINGLEVEL",
                Value = "0",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                ValueType = ConfigurationValueType.DropDownList,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                DisplayOrder = 7,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };
            
            settingsList.Add(typo3SiteLocationHandlerLoggingLevelConfig);
        }
    }
}
