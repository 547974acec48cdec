/*
 * Builds the default configuration for one handler as a new list of thirteen
 * ConfigurationVariableDto entries, each tied to the object source passed in. Every entry gets a
 * name, a default value held as text, a value type, help and display-name resource keys, and flags
 * for encryption, visibility, advanced status and environment dependency. Each entry is stamped
 * with the local time at which it is built, so two calls give equal settings but different
 * LastChangedDate values. Entries are added in rising DisplayOrder, and the numbering has gaps.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SupportClasses.SamenwerkendeCatalogi
{

    /// <summary>
    /// Holds no state; each call builds fresh objects, so a caller may change the returned list and
    /// its entries freely.
    /// </summary>
    public class DefaultConfigurationSettings
    {
        #region Public Methods
        /// <summary>
        /// objectSource becomes the NamespaceFqdn of every entry, which ties all thirteen settings
        /// to one handler; the value is assigned as given, null included.
        /// </summary>
        public static IList<ConfigurationVariableDto> GetSettingsList(string objectSource)
        {
            List<ConfigurationVariableDto> Result = new List<ConfigurationVariableDto>();

            // Boolean settings keep their default as the upper-case text FALSE or TRUE rather than
            // a bool, so code reading these values must parse the text.
            ConfigurationVariableDto configuration = new ConfigurationVariableDto();
            configuration.Name = "HANDLERENABLED";
            configuration.Value = "FALSE";
            configuration.NamespaceFqdn = objectSource;
            configuration.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.Boolean;
            // DateTime.Now is read again for each entry, so the timestamps in one list can differ
            // slightly, and they are local time, not UTC.
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configuration.DisplayOrder = 1;
            // Only five entries are marked Dependent: the two search URLs, the two XSLT entries
            // and the e-form XPath query; all the others are NotDependant.
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            Result.Add(configuration);

            // The verbatim default holds a literal %QUERY% token inside its query parameter, next
            // to %20 escapes; it is stored unchanged here, so any replacement of the token happens
            // where the setting is read.
            configuration = new ConfigurationVariableDto();
            configuration.Name = "OPENSEARCHURL";
            configuration.Value = @"http://zoekdienst.overheid.nl/sru/Search/?version=1.2&operation=searchRetrieve&x-connection=sc&startRecord=1&maximumRecords=750&query=(authority=Norterex%20and%20keyword=%QUERY%)";
            configuration.NamespaceFqdn = objectSource;
            configuration.HelpContextKey = "HELP_OPENSEARCHURL_CONFIGURATION";
            // Only this entry and XMLURL set IsEncrypted to true, and both use the Password value
            // type; the default assigned here is the plain URL text.
            configuration.ValueType = ConfigurationValueType.Password;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = true;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_OPENSEARCHURL";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent;
            Result.Add(configuration);

            // Same request shape as OPENSEARCHURL, with the same start record and record limit,
            // but the query selects by product identifier through a literal %ID% token instead of
            // a keyword.
            configuration = new ConfigurationVariableDto();
            configuration.Name = "XMLURL";
            configuration.Value = @"http://zoekdienst.overheid.nl/sru/Search/?version=1.2&operation=searchRetrieve&x-connection=sc&startRecord=1&maximumRecords=750&query=(authority=Norterex%20and%20productID=%ID%)";
            configuration.NamespaceFqdn = objectSource;
            configuration.HelpContextKey = "HELP_XMLURL_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.Password;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = true;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_XMLURL";
            configuration.DisplayOrder = 3;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent;
            Result.Add(configuration);

            // The default stylesheet writes a Descriptions root holding at most one Description,
            // titled Omschrijving with DisplayOrder 1. It writes that Description only when the
            // product body's productHTML is non-empty, and it wraps a copy of that HTML in a CDATA
            // section built from unescaped text nodes.
            configuration = new ConfigurationVariableDto();
            configuration.Name = "XSLT";
            configuration.Value = @"<?xml version=""1.0"" encoding=""utf-8""?> <xsl:stylesheet version=""1.0"" xmlns:overheidproduct=""http://standaarden.overheid.nl/product/terms/"" xmlns:xsl=""http://www.w3.org/1999/XSL/Transform"" xmlns:msxsl=""urn:schemas-microsoft-com:xslt"" exclude-result-prefixes=""msxsl"">   <xsl:output method=""xml"" indent=""yes""/>   <xsl:template match=""/"">     <Descriptions>       <xsl:if test=""overheidproduct:scproduct/overheidproduct:body/overheidproduct:productHTML!= ''"">         <Description Title=""Omschrijving"" DisplayOrder=""1"">           <xsl:text disable-output-escaping=""yes"">&lt;![CDATA[</xsl:text>           <xsl:copy-of select=""overheidproduct:scproduct/overheidproduct:body/overheidproduct:productHTML/node()""/>           <xsl:text disable-output-escaping=""yes"">]]&gt;</xsl:text>         </Description>       </xsl:if>     </Descriptions>   </xsl:template> </xsl:stylesheet>";
            configuration.NamespaceFqdn = objectSource;
            configuration.HelpContextKey = "HELP_XSLT_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.TextMultiline;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_XSLT";
            configuration.DisplayOrder = 7;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent;
            Result.Add(configuration);

            // INTERNALXSLT starts with no text, as do EFORMXPATHQUERY and SOURCELOCATION further
            // down.
            configuration = new ConfigurationVariableDto();
            configuration.Name = "INTERNALXSLT";
            configuration.Value = @"";
            configuration.NamespaceFqdn = objectSource;
            configuration.HelpContextKey = "HELP_INTERNALXSLT_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.TextMultiline;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_INTERNALXSLT";
            configuration.DisplayOrder = 8;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent;
            Result.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "EFORMXPATHQUERY";
            configuration.Value = "";
            configuration.NamespaceFqdn = objectSource;
            configuration.HelpContextKey = "HELP_EFORMXPATHQUERY_CONFIGURATION";
            // EFORMXPATHQUERY, SEARCHQUERYFORHEALTHCHECK and SOURCELOCATION use the Url value
            // type; the first and last default to no text and the second to a single search word.
            configuration.ValueType = ConfigurationValueType.Url;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_EFORMXPATHQUERY";
            configuration.DisplayOrder = 11;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent;
            Result.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "ENABLEHEALTHCHECK";
            configuration.Value = "FALSE";
            configuration.NamespaceFqdn = objectSource;
            configuration.HelpContextKey = "HELP_ENABLEHEALTHCHECK_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.Boolean;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = false;
            // This entry and SEARCHQUERYFORHEALTHCHECK are the only two with IsSettingVisible
            // false; every entry in the list sets IsAdvanced to true.
            configuration.IsSettingVisible = false;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_ENABLEHEALTHCHECK";
            configuration.DisplayOrder = 12;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            Result.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "SEARCHQUERYFORHEALTHCHECK";
            configuration.Value = "paspoort";
            configuration.NamespaceFqdn = objectSource;
            configuration.HelpContextKey = "HELP_SEARCHQUERYFORHEALTHCHECK_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.Url;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = false;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_SEARCHQUERYFORHEALTHCHECK";
            configuration.DisplayOrder = 13;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            Result.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "SHOWFULLSCOREPRODUCTS";
            configuration.Value = "TRUE";
            configuration.NamespaceFqdn = objectSource;
            configuration.HelpContextKey = "HELP_SHOWFULLSCOREPRODUCTS_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.Boolean;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_SHOWFULLSCOREPRODUCTS";
            configuration.DisplayOrder = 14;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            Result.Add(configuration);

            // Number settings also keep their defaults as text: 20 here and 180 for
            // HEALTHCHECKDEFERTIMEINMINUTES. If 180 is read as minutes, as that name says, it
            // equals three hours.
            configuration = new ConfigurationVariableDto();
            configuration.Name = "RESULTPERRESPONSE";
            configuration.Value = "20";
            configuration.NamespaceFqdn = objectSource;
            configuration.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.Number;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            configuration.DisplayOrder = 15;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            Result.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "SOURCELOCATION";
            configuration.Value = "";
            configuration.NamespaceFqdn = objectSource;
            configuration.HelpContextKey = "HELP_SOURCELOCATION_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.Url;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_SOURCELOCATION";
            configuration.DisplayOrder = 16;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            Result.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "HEALTHCHECKDEFERTIMEINMINUTES";
            configuration.Value = "180";
            configuration.NamespaceFqdn = objectSource;
            configuration.HelpContextKey = "HELP_HEALTHCHECKDEFERTIMEINMINUTES_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.Number;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_HEALTHCHECKDEFERTIMEINMINUTES";
            // DisplayOrder jumps from 16 to 18 and then 19 for the last entry; no entry in this
            // list uses 4, 5, 6, 9, 10 or 17.
            configuration.DisplayOrder = 18;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            Result.Add(configuration);

            configuration = new ConfigurationVariableDto();
            // The DTO carries only the selected value of this drop-down, the text 0; the choices
            // are not set on this entry.
            configuration.Name = "LOGGINGLEVEL";
            configuration.Value = "0";
            configuration.NamespaceFqdn = objectSource;
            configuration.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.DropDownList;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configuration.DisplayOrder = 19;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            Result.Add(configuration);

            // Entries come back in the order they were added, which is also ascending
            // DisplayOrder.
            return Result;
        }
        #endregion
    }
}
