/*
 * Builds the default configuration variables for one handler source. A single static method
 * creates fourteen ConfigurationVariableDto entries, stamps each with the caller's objectSource as
 * its namespace and with the current local time, and returns them in the order they were added.
 * Every value is held as a string whatever its ValueType, so numbers, booleans and times are text
 * that whoever reads the setting must parse. Nothing is cached: each call builds new objects, so a
 * caller may change the returned list or its entries without affecting later calls.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SupportClasses.DrupalCms
{
    /// <summary>
    /// DefaultConfigurationSettings
    /// </summary>
    public class DefaultConfigurationSettings
    {
        /// <summary>
        ///     store the feed and search options setting to create the config variable details.
        /// </summary>
        public static IList<ConfigurationVariableDto> GetSettingsList(string objectSource)
        {
            // objectSource is copied into every entry without any check, so a null or blank source
            // yields fourteen entries that all carry that same namespace.
            var settingList = new List<ConfigurationVariableDto>();

            // The feed address is marked as encrypted in two ways, through ValueType.Encrypted and
            // IsEncrypted = true. DateTime.Now is read separately for each entry, so
            // LastChangedDate values from one call can differ by a few ticks, and they are local
            // time, not UTC.
            var feedConfig = new ConfigurationVariableDto
            {
                Name = "FEEDURL",
                Value = "https://catalogue.example/productcatalogus/xml",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PRODUCTHANDLERSDRUPALCMS_CONFIGURATION",
                ValueType = ConfigurationValueType.Encrypted,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_XMLURL",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };

            settingList.Add(feedConfig);

            // The value "10" is text even though ValueType is Number. This entry shares
            // DisplayOrder 2 with the feed URL entry, so DisplayOrder alone does not decide which
            // of the two is shown first.
            var resultsPerPageConfig = new ConfigurationVariableDto
            {
                Name = "RESULTSPERPAGE",
                Value = "10",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PRODUCTHANDLERSDRUPALCMS_CONFIGURATION",
                ValueType = ConfigurationValueType.Number,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RESULTSPERPAGE",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };

            settingList.Add(resultsPerPageConfig);

            // Booleans are stored as the upper-case text "TRUE", so a reader that compares
            // case-sensitively must match that exact casing.
            var handlerEnabled = new ConfigurationVariableDto
            {
                Name = "HANDLERENABLED",
                Value = "TRUE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                DisplayOrder = 3,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };

            settingList.Add(handlerEnabled);

            // Default stylesheet that turns a product's productHTML into a Descriptions document,
            // and emits it only when productHTML is not empty. The first Description, with a fixed
            // title and DisplayOrder 0, holds the text of productHTML plus the elements before the
            // first h2. Each h2 then yields a Description titled with its heading text, with
            // DisplayOrder set to its 1-based position, holding the following non-h2 siblings
            // whose nearest preceding h2 equals it. Bodies are wrapped in CDATA written unescaped.
            // Example: p, h2 A, p, h2 B, ul gives descriptions 0, A (1) and B (2).
            var xsltConfig = new ConfigurationVariableDto
            {
                Name = "XSLT",
                Value = "<?xml version=\"1.0\" encoding=\"utf-8\"?> <xsl:stylesheet version=\"1.0\" xmlns:p=\"http://standaarden.overheid.nl/product/terms/\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" xmlns:msxsl=\"urn:schemas-microsoft-com:xslt\" exclude-result-prefixes=\"msxsl\"> 	<xsl:output method=\"xml\" indent=\"yes\"/> 	<xsl:key name=\"answers\" match=\"div\" use=\"generate-id(preceding-sibling::h2[1])\" /> 	<xsl:template match=\"/\"> 		<xsl:if test=\"p:body/p:productHTML!='' \"> 			<Descriptions> 				<Description Title=\"Omschrijving\" DisplayOrder=\"0\"> 					<xsl:copy-of select=\"p:body/p:productHTML/text()\"/> 					<xsl:text disable-output-escaping=\"yes\">&lt;![CDATA[</xsl:text> 					<xsl:if test=\"p:body/p:productHTML/h2[1]!='' \"> 						<xsl:variable name=\"firstHeader\" select=\"p:body/p:productHTML/h2[1]\"/> 						<xsl:for-each select=\"p:body/p:productHTML/*[following-sibling::h2 = $firstHeader]\"> 							<xsl:copy-of select=\".\"/> 						</xsl:for-each> 					</xsl:if> 					<xsl:text disable-output-escaping=\"yes\">]]&gt;</xsl:text> 				</Description> 				 				<xsl:for-each select=\"p:body/p:productHTML/h2\"> 					<xsl:variable name=\"header\" select=\".\"/> 					<xsl:variable name=\"headerPosition\" select=\"position()\"/> 					<Description> 						<xsl:attribute name=\"Title\"> 							<xsl:value-of select=\".\" /> 						</xsl:attribute> 						<xsl:attribute name=\"DisplayOrder\"> 							<xsl:value-of select=\"position()\" /> 						</xsl:attribute> 						<xsl:text disable-output-escaping=\"yes\">&lt;![CDATA[</xsl:text> 						<xsl:for-each select=\"following-sibling::*[not(self::h2)]\"> 							<xsl:if test=\"preceding-sibling::h2[1] != ''\"> </xsl:if> 							<xsl:if test=\"($headerPosition = 1 and position() = 1)\"> 								<xsl:copy-of select=\".\"/> 							</xsl:if> 							<xsl:if test=\"not($headerPosition = '1' and position() = '1') and preceding-sibling::h2[1] = $header\"> 								<xsl:copy-of select=\".\"/> 							</xsl:if> 						 						</xsl:for-each> 						<xsl:text disable-output-escaping=\"yes\">]]&gt;</xsl:text> 					</Description> 				</xsl:for-each> 			 			</Descriptions> 		</xsl:if> 	</xsl:template> </xsl:stylesheet>",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PRODUCTHANDLERSDRUPALCMS_CONFIGURATION",
                ValueType = ConfigurationValueType.Xml,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_XSLT",
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };

            settingList.Add(xsltConfig);

            // Also typed as Xml, like XSLT, but it starts blank, so any stylesheet for it has to
            // be supplied through configuration.
            var internalxsltConfig = new ConfigurationVariableDto
            {
                Name = "INTERNALXSLT",
                Value = "",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PRODUCTHANDLERSDRUPALCMS_CONFIGURATION",
                ValueType = ConfigurationValueType.Xml,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_INTERNALXSLT",
                DisplayOrder = 6,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };

            settingList.Add(internalxsltConfig);

            // Its HelpContextKey is specific to this setting, unlike the feed, XSLT and credential
            // entries, which share the general product-handler help key.
            var showFullScoreProducts = new ConfigurationVariableDto
            {
                Name = "SHOWFULLSCOREPRODUCTS",
                Value = "TRUE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PRODUCTHANDLERSDRUPALCMS_SHOWFULLSCOREPRODUCTS",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SHOWFULLSCOREPRODUCTS",
                DisplayOrder = 9,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };

            settingList.Add(showFullScoreProducts);

            // The user name is flagged IsEncrypted but keeps ValueType String, whereas the
            // password below uses ValueType Password; both start blank. Their NameKey values are
            // written in mixed case, unlike the upper-case keys of the other entries, so a
            // case-sensitive lookup must use this exact spelling.
            var usernameConfig = new ConfigurationVariableDto
            {
                Name = "USERNAME",
                Value = "",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PRODUCTHANDLERSDRUPALCMS_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HandlerSettingName_USERNAME",
                DisplayOrder = 10,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };
            
            settingList.Add(usernameConfig);
            
            var passwordConfig = new ConfigurationVariableDto
            {
                Name = "PASSWORD",
                Value = "",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PRODUCTHANDLERSDRUPALCMS_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HandlerSettingName_PASSWORD",
                DisplayOrder = 11,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };

            settingList.Add(passwordConfig);
            
            // This is a separate setting from RESULTSPERPAGE despite the similar name, with its
            // own default of 20 and its own help key.
            var resultPerResponse = new ConfigurationVariableDto
            {
                Name = "RESULTPERRESPONSE",
                Value = "20",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION",
                ValueType = ConfigurationValueType.Number,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                DisplayOrder = 12,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };

            settingList.Add(resultPerResponse);

            var sourceLocationConfig = new ConfigurationVariableDto
            {
                Name = "SOURCELOCATION",
                Value = "",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_SOURCELOCATION_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SOURCELOCATION",
                DisplayOrder = 13,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };

            settingList.Add(sourceLocationConfig);

            // The schedule time is kept as a String in hours:minutes:seconds form, here 19:00:00.
            // Nothing here checks that format, so a new value must keep it for whatever parses the
            // setting.
            var scheduleTimeConfig = new ConfigurationVariableDto
            {
                Name = "SCHEDULETIME",
                Value = "19:00:00",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_SCHEDULETIME_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SCHEDULETIME",
                DisplayOrder = 14,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };

            settingList.Add(scheduleTimeConfig);

            // Logging level has its own ValueType, and its default is the text "0".
            var loggingLevel = new ConfigurationVariableDto
            {
                Name = "LOGGINGLEVEL",
                Value = "0",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                ValueType = ConfigurationValueType.LoggingLevel,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                DisplayOrder = 15,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };

            settingList.Add(loggingLevel);

            // Like the other boolean entries, its default is the text "TRUE".
            var showabstractindescription = new ConfigurationVariableDto
            {
                Name = "SHOWABSTRACTINDESCRIPTION",
                Value = "TRUE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_SHOWABSTRACTINDESCRIPTION_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SHOWABSTRACTINDESCRIPTION",
                DisplayOrder = 16,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };

            settingList.Add(showabstractindescription);

            // A pipe-separated list, here of two names, allowtransparency and xlink; another name
            // is added by appending "|name".
            var excludehtmltags = new ConfigurationVariableDto
            {
                Name = "EXCLUDETHIRDPARTYHTMLTAGS",
                Value = "allowtransparency|xlink",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_EXCLUDETHIRDPARTYHTMLTAGS_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_EXCLUDETHIRDPARTYHTMLTAGS",
                DisplayOrder = 17,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };

            settingList.Add(excludehtmltags);

            // The list always holds the same fourteen entries in the same order; only the
            // namespace and the timestamps change between calls.
            return settingList;
        }
    }
}
