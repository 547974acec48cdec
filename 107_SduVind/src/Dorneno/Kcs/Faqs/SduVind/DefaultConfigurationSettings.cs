/*
 * Builds the eleven default configuration variables of this FAQ handler. Each one has a name, a
 * default value stored as text, a value type, display and help keys, and flags for encryption,
 * visibility and environment dependence. GetSettingsList starts a new list on every call and fills
 * it through a single private method, so each caller gets fresh objects stamped with the current
 * time. The Schema attribute ties the class to the handler class type whose defaults it declares.
 */
using System.Collections.Generic;

using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Faqs.SduVind
{
    [Schema(ClassType.FaqHandler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Written only by GetSettingsList. It holds the list built most recently and is replaced,
        /// not appended to, on the next call.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        public DefaultConfigurationSettings()
        {

        }

        /// <summary>
        /// Recreates the list before filling it, so calling this twice does not duplicate entries.
        /// Changing a returned list does not affect later calls.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            this.settingsList = new List<ConfigurationVariableDto>();

            this.SetIxperionSettings();

            return this.settingsList;
        }

        /// <summary>
        /// The order of adding is not the display order. Entries come in with DisplayOrder 2, 3, 4,
        /// 1 and then 5 to 11, so anything that shows them in order has to sort on DisplayOrder.
        /// </summary>
        private void SetIxperionSettings()
        {

            // One variable is reused for every entry, but it is pointed at a new object before
            // each entry is filled. Setting fields again on the same instance would overwrite the
            // entry already added to the list.
            ConfigurationVariableDto settingDto = new ConfigurationVariableDto();

            settingDto.Name = "FEEDURL";
            settingDto.Value = "http://xml.sduconnect.nl/";
            // NamespaceFqdn comes from the runtime type, so every setting is filed under this
            // class's namespace; a derived class would file them under its own namespace.
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_FAQSDU_FEEDURL";
            settingDto.ValueType = ConfigurationValueType.STRING;
            // LastChangedDate is the local time at which the list is built, so it differs on every
            // call.
            settingDto.LastChangedDate = System.DateTime.Now;
            // The feed address is one of two settings marked encrypted; the other is BASEURL.
            settingDto.IsEncrypted = true;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_OPENSEARCHURL";
            settingDto.DisplayOrder = 2;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;   
            this.settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "XSLT";
            // This default stylesheet writes out, as HTML, the text of page/antwoord with output
            // escaping disabled. Markup stored in that node is therefore passed through rather
            // than shown as text.
            settingDto.Value = "<?xml version=\"1.0\" encoding=\"utf-8\"?><xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" xmlns:msxsl=\"urn:schemas-microsoft-com:xslt\" exclude-result-prefixes=\"msxsl\"  > <xsl:output method=\"html\" indent=\"yes\"/> <html><xsl:template match=\"/\"> <xsl:value-of select=\"page/antwoord\" disable-output-escaping=\"yes\"/> </xsl:template> </html></xsl:stylesheet>";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_FAQIXPERION_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.Xslt;
            settingDto.LastChangedDate = System.DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_XSLT";
            settingDto.DisplayOrder = 3;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "INTERNALXSLT";
            // The internal stylesheet has the same default text as XSLT, so both render alike
            // until one of them is changed in configuration.
            settingDto.Value = "<?xml version=\"1.0\" encoding=\"utf-8\"?><xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" xmlns:msxsl=\"urn:schemas-microsoft-com:xslt\" exclude-result-prefixes=\"msxsl\"  > <xsl:output method=\"html\" indent=\"yes\"/> <html><xsl:template match=\"/\"> <xsl:value-of select=\"page/antwoord\" disable-output-escaping=\"yes\"/> </xsl:template> </html></xsl:stylesheet>";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_FAQIXPERION_INTERNALXSLT";
            settingDto.ValueType = ConfigurationValueType.Xslt;
            settingDto.LastChangedDate = System.DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_INTERNALXSLT";
            settingDto.DisplayOrder = 4;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();

            settingDto.Name = "HANDLERENABLED";
            // Boolean values are kept as text, here "FALSE". With DisplayOrder 1 this entry is
            // shown first, although it is added fourth.
            settingDto.Value = "FALSE";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.Boolean;
            settingDto.LastChangedDate = System.DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            settingDto.DisplayOrder = 1;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(settingDto);


            settingDto = new ConfigurationVariableDto();

            settingDto.Name = "BASEURL";
            // BASEURL defaults to empty text. It is the only one of the eleven entries marked
            // EnvironmentDependancyStatus.Yes; all others use No.
            settingDto.Value = "";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_BASEURL_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.STRING;
            settingDto.LastChangedDate = System.DateTime.Now;
            settingDto.IsEncrypted = true;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_BASEURL";
            settingDto.DisplayOrder = 5;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.Yes;
            this.settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();

            settingDto.Name = "RESULTPERRESPONSE";
            // Integer values are also stored as text, here "20".
            settingDto.Value = "20";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.Integer;
            settingDto.LastChangedDate = System.DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            settingDto.DisplayOrder = 6;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();

            settingDto.Name = "LOGGINGLEVEL";
            // The logging level defaults to "0" and uses the LoggingLevel value type.
            settingDto.Value = "0";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.LoggingLevel;
            settingDto.LastChangedDate = System.DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            settingDto.DisplayOrder = 7;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "SEARCHMETHOD";
            // The search method also defaults to "0", kept as text like the other values.
            settingDto.Value = "0";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_FAQHANDLERSSDUVIND_SEARCHMETHOD";
            settingDto.ValueType = ConfigurationValueType.LoggingLevel;
            settingDto.LastChangedDate = System.DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_SEARCHMETHOD";
            settingDto.DisplayOrder = 8;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "CACHESCHEDULETIME";
            // The cache schedule time defaults to "7", typed as an integer.
            settingDto.Value = "7";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_FAQHANDLERSSDUVIND_CACHESCHEDULETIME";
            settingDto.ValueType = ConfigurationValueType.Integer;
            settingDto.LastChangedDate = System.DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_CACHESCHEDULETIME";
            settingDto.DisplayOrder = 9;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "COLLECTION_ID";
            // COLLECTION_ID and ACCOUNT_ID are typed as integers but default to empty text, so
            // they carry no number until they are set. Both share one help key.
            settingDto.Value = "";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_FAQHANDLERSSDUVIND_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.Integer;
            settingDto.LastChangedDate = System.DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.DisplayOrder = 10;
            settingDto.NameKey = "HANDLERSETTINGNAME_COLLECTION_ID";
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto();
            settingDto.Name = "ACCOUNT_ID";
            // With DisplayOrder 11, the highest value, this entry appears last once the list is
            // sorted.
            settingDto.Value = "";
            settingDto.NamespaceFqdn = this.GetType().Namespace;
            settingDto.HelpContextKey = "HELP_FAQHANDLERSSDUVIND_CONFIGURATION";
            settingDto.ValueType = ConfigurationValueType.Integer;
            settingDto.LastChangedDate = System.DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_ACCOUNT_ID";
            settingDto.DisplayOrder = 11;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(settingDto);
        }
    }
}
