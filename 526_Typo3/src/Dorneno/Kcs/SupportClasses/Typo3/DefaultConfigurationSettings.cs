/*
 * Builds the default configuration for one object source as a list of ConfigurationVariableDto
 * records, one per setting, each carrying its name, default value, value type, help and display
 * keys, ordering and visibility flags. A single static method creates the records in a fixed order
 * and returns a new list on every call, so a caller may change the result without affecting later
 * calls. Some setting names are public constants so code that reads the settings can refer to
 * them; the rest are string literals inside the method.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SupportClasses.Typo3
{
    /// <summary>
    /// Holds no state; it only contains the name constants and the static factory method.
    /// </summary>
    public class DefaultConfigurationSettings
    {
        /// <summary>
        /// Each constant is assigned to Name in GetSettingsList, so a record and any lookup that
        /// uses the same constant always agree on the spelling.
        /// </summary>
        public const string BASEURL_SETTING = "BASEURL";
        public const string XMLURL_SETTING = "XMLURL";
        public const string OPENSEARCHURL_SETTING = "OPENSEARCHURL";
        public const string INTERNALXSLT_SETTING = "INTERNALXSLT";
        public const string XSLT_SETTING = "XSLT";
        public const string EFORMXPATHQUERY_SETTING = "EFORMXPATHQUERY";
        public const string HANDLERENABLED_SETTING = "HANDLERENABLED";

        /// <summary>
        /// Both health-check settings are built hidden (IsSettingVisible false); they are the only
        /// two of the eighteen records that are.
        /// </summary>
        public const string ENABLEHEALTHCHECK_SETTING = "ENABLEHEALTHCHECK";
        public const string SEARCHQUERYFORHEALTHCHECK_SETTING = "SEARCHQUERYFORHEALTHCHECK";

        /// <summary>
        /// The other settings after the health-check pair are named by literals, for example
        /// "RESULTPERRESPONSE". No constant exists for them, so code reading them has to repeat the
        /// exact literal.
        /// </summary>
        public const string LOGGINGLEVEL_SETTING = "LOGGINGLEVEL";

        /// <summary>
        /// Returns eighteen records. Every record has NamespaceFqdn set to objectSource and
        /// IsAdvanced set to true. objectSource is not checked, so a null or empty value ends up in
        /// every record. DisplayOrder cannot be used as a list index because its numbers skip
        /// values.
        /// </summary>
        public static IList<ConfigurationVariableDto> GetSettingsList(string objectSource)
        {
            List<ConfigurationVariableDto> dtos = new List<ConfigurationVariableDto>();
            // One variable is reused for every record. Each block begins with its own new
            // instance, so no two entries in the list share an object.
            ConfigurationVariableDto settings;

            settings = new ConfigurationVariableDto();
            settings.Name = HANDLERENABLED_SETTING;
            // Values are always strings whatever ValueType says. Booleans are written as "FALSE"
            // or "TRUE", so whoever reads a value has to parse the text.
            settings.Value = "FALSE";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.Boolean;
            // DateTime.Now is read separately for each record, so the timestamps are local time
            // and can differ slightly from one record to the next.
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // DisplayOrder runs 1, 2, 3, 4, 7, 8, 11, then 12 through 22 in steps of one. This
            // matches the order in which the records are added, so sorting by it keeps the list
            // order.
            settings.DisplayOrder = 1;
            // Six records are EnvironmentDependancyStatus.Dependent: the three URL settings, both
            // XSLT settings and the eform XPath query. All the others are NotDependant.
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = OPENSEARCHURL_SETTING;
            // The default is a template holding the literal token %QUERY%. Nothing is substituted
            // here; the text is stored as given.
            settings.Value = "http://OPEN_SEARCH_URL/q=%QUERY%";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_OPENSEARCHURL_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.Url;
            settings.LastChangedDate = DateTime.Now;
            // IsEncrypted is true for six records: the three URL settings and the three
            // certificate API settings. It is false for every other record.
            settings.IsEncrypted = true;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_OPENSEARCHURL";
            settings.DisplayOrder = 2;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = XMLURL_SETTING;
            // As with the open search URL, the %ID% token is kept literally in the stored default.
            settings.Value = "http://XML_URL/%ID%";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_XMLURL_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.Url;
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = true;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_XMLURL";
            settings.DisplayOrder = 3;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = BASEURL_SETTING;
            // Defaults to an empty string. The same holds for INTERNALXSLT, EFORMXPATHQUERY,
            // SOURCELOCATION, CLIENTCERTIFICATE and the certificate client id and secret, seven
            // records in all.
            settings.Value = "";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_BASEURL_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.Url;
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = true;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_BASEURL";
            settings.DisplayOrder = 4;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = XSLT_SETTING;
            // The verbatim string doubles each quote, which C# reads as one, so the stored value
            // is a complete XSLT 1.0 stylesheet. It matches a root element named product and
            // writes a Descriptions element. A single Description holding the shortDescription
            // text, with Title "Description" and DisplayOrder 1, is added only when
            // shortDescription exists and is not empty. If the root is not product, XSLT's
            // built-in rules apply and output only the document's text. The msxsl prefix is
            // declared but kept out of the result.
            settings.Value = 
@"<?xml version=""1.0"" encoding=""utf-8""?>
<xsl:stylesheet version=""1.0"" xmlns:xsl=""http://www.w3.org/1999/XSL/Transform"" xmlns:msxsl=""urn:schemas-microsoft-com:xslt"" exclude-result-prefixes=""msxsl"">
  <xsl:output method=""xml"" indent=""yes""/>
  <xsl:template match=""/product"">
    <Descriptions>
      <xsl:if test=""shortDescription!= ''"">
        <Description Title=""Description"" DisplayOrder=""1"">
          <xsl:value-of select=""shortDescription"" />
        </Description>
      </xsl:if>
    </Descriptions>
  </xsl:template>
</xsl:stylesheet>";

            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_XSLT_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.Xslt;
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_XSLT";
            settings.DisplayOrder = 7;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = INTERNALXSLT_SETTING;
            // INTERNALXSLT shares the Xslt value type with XSLT but starts empty, while XSLT
            // carries the default stylesheet above.
            settings.Value = "";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_INTERNALXSLT_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.Xslt;
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_INTERNALXSLT";
            settings.DisplayOrder = 8;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = EFORMXPATHQUERY_SETTING;
            settings.Value = "";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_EFORMXPATHQUERY_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.Text;
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_EFORMXPATHQUERY";
            settings.DisplayOrder = 11;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = ENABLEHEALTHCHECK_SETTING;
            settings.Value = "FALSE";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_LOCATIONHANDLERSBAG_ENABLEHEALTHCHECK";
            settings.ValueType = ConfigurationValueType.Boolean;
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = false;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_ENABLEHEALTHCHECK";
            settings.DisplayOrder = 12;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = SEARCHQUERYFORHEALTHCHECK_SETTING;
            settings.Value = "paspoort";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_SEARCHQUERYFORHEALTHCHECK_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.Text;
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = false;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_SEARCHQUERYFORHEALTHCHECK";
            settings.DisplayOrder = 13;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = "SHOWFULLSCOREPRODUCTS";
            settings.Value = "TRUE";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_PRODUCTHANDLERSTYPO3_SHOWFULLSCOREPRODUCTS";
            settings.ValueType = ConfigurationValueType.Boolean;
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_SHOWFULLSCOREPRODUCTS";
            settings.DisplayOrder = 14;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = "RESULTPERRESPONSE";
            // The integer default is written as the text "20", so code reading it must convert the
            // string to a number.
            settings.Value = "20";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.Integer;
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            settings.DisplayOrder = 15;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = "SOURCELOCATION";
            settings.Value = "";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_SOURCELOCATION_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.Text;
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_SOURCELOCATION";
            settings.DisplayOrder = 16;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = "CLIENTCERTIFICATE";
            settings.Value = "";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_PRODUCTHANDLERSTYPO3_CLIENTCERTIFICATE";
            settings.ValueType = ConfigurationValueType.Text;
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATE";
            settings.DisplayOrder = 17;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = "CERTIFICATEAPICLIENTID";
            settings.Value = "";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_PRODUCTHANDLERSTYPO3_CERTIFICATEAPICLIENTID";
            // The client secret and the client URL also use the String value type, so they are
            // stored the same way as the client id.
            settings.ValueType = ConfigurationValueType.String;
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = true;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTID";
            settings.DisplayOrder = 18;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = "CERTIFICATEAPICLIENTSECRET";
            settings.Value = "";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_PRODUCTHANDLERSTYPO3_CERTIFICATEAPICLIENTSECRET";
            settings.ValueType = ConfigurationValueType.String;
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = true;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTSECRET";
            settings.DisplayOrder = 19;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = "CERTIFICATEAPICLIENTURL";
            settings.Value = "https://certificates-api.example";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_PRODUCTHANDLERSTYPO3_CERTIFICATEAPICLIENTURL";
            settings.ValueType = ConfigurationValueType.String;
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = true;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTURL";
            settings.DisplayOrder = 20;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = LOGGINGLEVEL_SETTING;
            // LOGGINGLEVEL is the only record of type List. Its default is the text "0", and no
            // set of allowed choices is assigned to the record here.
            settings.Value = "0";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.List;
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            settings.DisplayOrder = 21;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            dtos.Add(settings);

            settings = new ConfigurationVariableDto();
            settings.Name = "EXCLUDETHIRDPARTYHTMLCLASS";
            // The default packs two entries, news and link, into one comma-separated Text value,
            // so readers have to split it on commas.
            settings.Value = "news,link";
            settings.NamespaceFqdn = objectSource;
            settings.HelpContextKey = "HELP_EXCLUDETHIRDPARTYHTMLCLASS_CONFIGURATION";
            settings.ValueType = ConfigurationValueType.Text;
            settings.LastChangedDate = DateTime.Now;
            settings.IsEncrypted = false;
            settings.IsSettingVisible = true;
            settings.IsAdvanced = true;
            settings.NameKey = "HANDLERSETTINGNAME_EXCLUDETHIRDPARTYHTMLCLASS";
            settings.DisplayOrder = 22;
            settings.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            dtos.Add(settings);

            // Returned through the IList interface, so the caller receives the list itself and can
            // add to it or reorder it.
            return dtos;
        }
    }
}
