/*
 * Builds the default configuration for this handler as a fresh list of twelve
 * ConfigurationVariableDto entries, one per setting. Each entry is stamped with this type's
 * namespace, a value type, visibility and encryption flags, and a display order from 1 to 12 that
 * follows list order. Except for HANDLERENABLED and LOGGINGLEVEL, the names match the keys that
 * HandlerSettings looks up in its loaded dictionary. The namespace stamped here is the same string
 * that HandlerSettings passes when it fetches its settings, so renaming either side breaks that
 * link.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Products.RedKiwi
{
    [Schema(ClassType.ConfigurationSettings)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {        
        /// <summary>
        /// Each call builds a new list and new DTOs, so a caller can change what it gets back
        /// without affecting later calls. The one local variable is reused, but every block assigns
        /// a fresh instance before setting fields, so no two entries share an object.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            IList<ConfigurationVariableDto> settingsList = new List<ConfigurationVariableDto>();

            ConfigurationVariableDto variable = new ConfigurationVariableDto();
            variable.Name = "HANDLERENABLED";
            variable.Value = "TRUE";
            // GetType() returns the runtime type, so a subclass would stamp its own namespace here
            // instead of this class's namespace.
            variable.NamespaceFqdn = this.GetType().Namespace;
            variable.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            variable.ValueType = ConfigurationValueType.Boolean;
            // DateTime.Now is read separately for each entry and gives local time, so the twelve
            // timestamps can differ slightly from one another.
            variable.LastChangedDate = DateTime.Now;
            variable.IsEncrypted = false;
            variable.IsSettingVisible = true;
            variable.IsAdvanced = true;
            variable.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // DisplayOrder runs from 1 to 12 in the order the entries are added, so a setting
            // inserted in the middle means renumbering every entry after it to keep the sequence.
            variable.DisplayOrder = 1;
            variable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(variable);

            variable = new ConfigurationVariableDto();
            variable.Name = "OPENSEARCHURL";
            // The value is a URL template whose {UL} and %QUERY% tokens are stored unfilled.
            // HandlerSettings.OpenSearchUrl throws when this setting is empty, so the default must
            // stay non-empty.
            variable.Value = "https://{UL}/?type=9400&format=aldevik&searchterms=%QUERY%&count=150";
            variable.NamespaceFqdn = this.GetType().Namespace;
            variable.HelpContextKey = "HELP_PDCIXPERION_CONFIGURATION";
            variable.ValueType = ConfigurationValueType.Text;
            variable.LastChangedDate = DateTime.Now;
            // OPENSEARCHURL, XMLURL, BASEURL, USERNAME and PASSWORD are the entries flagged
            // encrypted. HANDLERENABLED, both XSLT entries and the last three settings are stored
            // unencrypted.
            variable.IsEncrypted = true;
            variable.IsSettingVisible = true;
            variable.IsAdvanced = true;
            variable.NameKey = "HANDLERSETTINGNAME_OPENSEARCHURL";
            variable.DisplayOrder = 2;
            variable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(variable);

            variable = new ConfigurationVariableDto();
            variable.Name = "XMLURL";
            // This template carries an unfilled %ID% token. HandlerSettings.XmlUrl also rejects an
            // empty value, so this default must stay non-empty as well.
            variable.Value = "https://{UL}/?type=9401&uid=%ID%";
            variable.NamespaceFqdn = this.GetType().Namespace;
            variable.HelpContextKey = "HELP_PDCIXPERION_CONFIGURATION";
            variable.ValueType = ConfigurationValueType.Text;
            variable.LastChangedDate = DateTime.Now;
            variable.IsEncrypted = true;
            variable.IsSettingVisible = true;
            variable.IsAdvanced = true;
            variable.NameKey = "HANDLERSETTINGNAME_XMLURL";
            variable.DisplayOrder = 3;
            variable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(variable);

            variable = new ConfigurationVariableDto();
            variable.Name = "BASEURL";
            variable.Value = "";
            variable.NamespaceFqdn = this.GetType().Namespace;
            variable.HelpContextKey = "HELP_BASEURL_CONFIGURATION";
            variable.ValueType = ConfigurationValueType.Text;
            variable.LastChangedDate = DateTime.Now;
            variable.IsEncrypted = true;
            variable.IsSettingVisible = true;
            variable.IsAdvanced = true;
            variable.NameKey = "HANDLERSETTINGNAME_BASEURL";
            variable.DisplayOrder = 4;
            // BASEURL, USERNAME and PASSWORD are the only entries marked
            // EnvironmentDependancyStatus.True; every other entry is NotEnvironmentDependant.
            variable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(variable);

            variable = new ConfigurationVariableDto();
            variable.Name = "USERNAME";
            variable.Value = "";
            variable.NamespaceFqdn = this.GetType().Namespace;
            variable.HelpContextKey = "HELP_USERNAME_CONFIGURATION";
            variable.ValueType = ConfigurationValueType.String;
            variable.LastChangedDate = DateTime.Now;
            variable.IsEncrypted = true;
            variable.IsSettingVisible = true;
            variable.IsAdvanced = true;
            variable.NameKey = "HANDLERSETTINGNAME_USERNAME";
            variable.DisplayOrder = 5;
            variable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(variable);
            
            variable = new ConfigurationVariableDto();
            variable.Name = "PASSWORD";
            variable.Value = "";
            variable.NamespaceFqdn = this.GetType().Namespace;
            variable.HelpContextKey = "HELP_PASSWORD_CONFIGURATION";
            // PASSWORD alone uses the Password value type. USERNAME and SOURCELOCATION use String,
            // while the URL entries use Text.
            variable.ValueType = ConfigurationValueType.Password;
            variable.LastChangedDate = DateTime.Now;
            variable.IsEncrypted = true;
            variable.IsSettingVisible = true;
            variable.IsAdvanced = true;
            variable.NameKey = "HANDLERSETTINGNAME_PASSWORD";
            variable.DisplayOrder = 6;
            variable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(variable);

            variable = new ConfigurationVariableDto();
            variable.Name = "XSLT";
            // The default stylesheet matches a feed root and outputs a Descriptions element. Each
            // contentItem of type 'text' yields one Description with a fixed title, DisplayOrder
            // 10 and its bodytext. Each contentItem of the accordion type yields one Description
            // per accordionContentItem, titled from that item's title, with DisplayOrder 20 and
            // its text. Items of any other type produce nothing. HandlerSettings.Xslt throws when
            // this setting is empty, so the default must stay non-empty.
            variable.Value = "<?xml version=\"1.0\" encoding=\"utf-8\"?> <xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" xmlns:msxsl=\"urn:schemas-microsoft-com:xslt\" exclude-result-prefixes=\"msxsl\"  >   <xsl:output method=\"xml\" indent=\"yes\"/>   <xsl:template match=\"/feed\">     <Descriptions>       <xsl:for-each select=\"contentItem\">         <xsl:if test=\"type='text'\">           <Description Title=\"Beschrijving\" DisplayOrder=\"10\">             <xsl:value-of select=\"bodytext\" />           </Description>         </xsl:if>         <xsl:if test=\"type='leidencontentelements_accordion'\">           <xsl:for-each select=\"accordionContentItem\">             <Description Title=\"{title}\" DisplayOrder=\"20\">               <xsl:value-of select=\"text\" />             </Description>           </xsl:for-each>         </xsl:if>       </xsl:for-each>     </Descriptions>   </xsl:template> </xsl:stylesheet>";
            variable.NamespaceFqdn = this.GetType().Namespace;
            variable.HelpContextKey = "HELP_PDCIXPERION_CONFIGURATION";
            variable.ValueType = ConfigurationValueType.Xml;
            variable.LastChangedDate = DateTime.Now;
            variable.IsEncrypted = false;
            variable.IsSettingVisible = true;
            variable.IsAdvanced = true;
            variable.NameKey = "HANDLERSETTINGNAME_XSLT";
            variable.DisplayOrder = 7;
            variable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(variable);

            variable = new ConfigurationVariableDto();
            variable.Name = "INTERNALXSLT";
            variable.Value = "";
            variable.NamespaceFqdn = this.GetType().Namespace;
            variable.HelpContextKey = "HELP_PDCIXPERION_INTERNALXSLT";
            variable.ValueType = ConfigurationValueType.Xml;
            variable.LastChangedDate = DateTime.Now;
            variable.IsEncrypted = false;
            variable.IsSettingVisible = true;
            variable.IsAdvanced = true;
            variable.NameKey = "HANDLERSETTINGNAME_INTERNALXSLT";
            variable.DisplayOrder = 8;
            variable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(variable);

            variable = new ConfigurationVariableDto();
            variable.Name = "SHOWFULLSCOREPRODUCTS";
            // HandlerSettings reads this value with Boolean.TryParse, which ignores case, so
            // "TRUE" becomes true; text it cannot parse becomes false.
            variable.Value = "TRUE";
            variable.NamespaceFqdn = this.GetType().Namespace;
            variable.HelpContextKey = "HELP_PRODUCTHANDLERSIXPERION_SHOWFULLSCOREPRODUCTS";
            variable.ValueType = ConfigurationValueType.Boolean;
            variable.LastChangedDate = DateTime.Now;
            variable.IsEncrypted = false;
            variable.IsSettingVisible = true;
            variable.IsAdvanced = true;
            variable.NameKey = "HANDLERSETTINGNAME_SHOWFULLSCOREPRODUCTS";
            variable.DisplayOrder = 9;
            variable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(variable);

            variable = new ConfigurationVariableDto();
            variable.Name = "RESULTPERRESPONSE";
            // HandlerSettings.ResultPerResponse parses this with Int32.Parse and falls back to 20,
            // the same number as this default, when the lookup or the parse fails.
            variable.Value = "20";
            variable.NamespaceFqdn = this.GetType().Namespace;
            variable.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            variable.ValueType = ConfigurationValueType.Number;
            variable.LastChangedDate = DateTime.Now;
            variable.IsEncrypted = false;
            variable.IsSettingVisible = true;
            variable.IsAdvanced = true;
            variable.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            variable.DisplayOrder = 10;
            variable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(variable);

            variable = new ConfigurationVariableDto();
            variable.Name = "SOURCELOCATION";
            variable.Value = "";
            variable.NamespaceFqdn = this.GetType().Namespace;
            variable.HelpContextKey = "HELP_SOURCELOCATION_CONFIGURATION";
            variable.ValueType = ConfigurationValueType.String;
            variable.LastChangedDate = DateTime.Now;
            variable.IsEncrypted = false;
            variable.IsSettingVisible = true;
            variable.IsAdvanced = true;
            variable.NameKey = "HANDLERSETTINGNAME_SOURCELOCATION";
            variable.DisplayOrder = 11;
            variable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(variable);

            variable = new ConfigurationVariableDto();
            variable.Name = "LOGGINGLEVEL";
            // The value is stored as text, so it must be an integer string that Convert.ToInt32
            // accepts before it can be cast to the LoggingLevel enum.
            variable.Value = "0";
            variable.NamespaceFqdn = this.GetType().Namespace;
            variable.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            variable.ValueType = ConfigurationValueType.LoggingLevel;
            variable.LastChangedDate = DateTime.Now;
            variable.IsEncrypted = false;
            variable.IsSettingVisible = true;
            variable.IsAdvanced = true;
            variable.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            variable.DisplayOrder = 12;
            variable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(variable);

            // The list comes back in insertion order, which is also the DisplayOrder sequence.
            return settingsList;
        }
    }
}
