/*
 * Builds the default configuration entries for this product handler. GetSettingsList starts a new
 * list on each call, and SetIxperionSettings appends one ConfigurationVariableDto per setting, so
 * each caller gets its own list with the defaults in a fixed order. Every entry is stamped with
 * this class's namespace in NamespaceFqdn. HandlerSettings passes that same namespace string when
 * it loads stored values, and FetchProductDetailHandler compares a product's ObjectSource against
 * it. All values are held as strings whatever their ValueType, and HandlerSettings parses the
 * Boolean, Number and LoggingLevel ones back into typed values when it reads them.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Products.Jaldetro
{
    /// <summary>
    /// NamespaceFqdn is taken from GetType() at run time rather than a literal, and the class is
    /// not sealed. A subclass declared in another namespace would therefore tag every entry with
    /// that namespace instead of this one.
    /// </summary>
    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Holds the list being filled. GetSettingsList replaces it before each fill, so a list
        /// returned by an earlier call is not changed by a later one.
        /// </summary>
        private IList<ConfigurationVariableDto> _settingsList;

        /// <summary>
        /// Returns 17 entries in the order of the Add calls below, from WEBSERVICEURL first to
        /// LOGGINGLEVEL last. A caller that wants display order has to use DisplayOrder, because
        /// list position does not follow it.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // This must run before SetIxperionSettings, which only appends. The field starts null,
            // so without this line the first Add would throw. Reusing the old list instead would
            // give every setting name twice on a second call.
            _settingsList = new List<ConfigurationVariableDto>();
            SetIxperionSettings();
            return _settingsList;
        }
        /// <summary>
        /// DisplayOrder is set per entry and is independent of append order. HANDLERENABLED gets 1,
        /// the first eight entries all share 2, and the entries from SHOWFULLSCOREPRODUCTS onward
        /// are numbered 14 to 21 in the order they are added.
        /// </summary>
        private void SetIxperionSettings()
        {

            // The same variable is pointed at a brand-new object before each Add, so every list
            // entry is a separate instance. Setting properties on itemSetting without creating a
            // new object would also change the entry that was already added.
            ConfigurationVariableDto itemSetting = new ConfigurationVariableDto();

            //Webservice Url
            itemSetting = new ConfigurationVariableDto
            {
                Name = "WEBSERVICEURL",
                Value = "http://www.opusservice.nl/opus1/opuswebservice.asmx",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_PDCJALDETRO_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_WEBSERVICEURL",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };
            // HandlerSettings.WebServiceUrl throws BusinessException CE15065 when this value is
            // empty, so a non-empty default here keeps that getter working. This is the first of
            // the four encrypted entries, along with BASEURL, USERNAME and PASSWORD.
            _settingsList.Add(itemSetting);


            //BaseUrl
            itemSetting = new ConfigurationVariableDto
            {
                Name = "BASEURL",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_BASEURL_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_BASEURL",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            };
            // BASEURL is the only entry marked EnvironmentDependancyStatus.False; all the others
            // are True. FetchProductDetailHandler passes this value to
            // HtmlParser.ConvertRelativeToAboluteLinks for each product description.
            // HandlerSettings.BaseUrl returns it unchanged, including the empty default.
            _settingsList.Add(itemSetting);

            //Username
            itemSetting = new ConfigurationVariableDto
            {
                Name = "USERNAME",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_PDCJALDETRO_CONFIGURATION",
                ValueType = ConfigurationValueType.StringList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_USERNAME",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };
            // This entry is encrypted and has an empty default. HandlerSettings.UserName returns
            // the stored string as is and wraps only lookup failures in CE15065.
            _settingsList.Add(itemSetting);

            //Password
            itemSetting = new ConfigurationVariableDto
            {
                Name = "PASSWORD",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_PDCJALDETRO_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_PASSWORD",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };
            // PASSWORD is the only entry with ValueType Password. Like USERNAME it is encrypted
            // and starts empty, and HandlerSettings.Password hands it back without any check.
            _settingsList.Add(itemSetting);

            //Product Tab Settings
            itemSetting = new ConfigurationVariableDto
            {
                Name = "PRODUCTTABSETTINGS",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_PDCJALDETRO_PRODUCTTABSETTINGS",
                ValueType = ConfigurationValueType.StringList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_PRODUCTTABSETTINGS",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };
            // From this entry on, IsEncrypted is false for every remaining setting. It also has
            // its own help key instead of the shared configuration help key.
            _settingsList.Add(itemSetting);

            //Application Id
            itemSetting = new ConfigurationVariableDto
            {
                Name = "APPLICATIONID",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_PDCJALDETRO_CONFIGURATION",
                ValueType = ConfigurationValueType.StringList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_APPLICATIONID",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };
            // The default is empty, and HandlerSettings.ApplicationId returns whatever is stored
            // without validating it.
            _settingsList.Add(itemSetting);

            //XSLT
            itemSetting = new ConfigurationVariableDto
            {
                Name = "XSLT",
                Value = "<?xml version=\"1.0\" encoding=\"utf-8\"?><xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" xmlns:msxsl=\"urn:schemas-microsoft-com:xslt\" exclude-result-prefixes=\"msxsl\"  > <xsl:output method=\"html\" indent=\"yes\"/> <xsl:template match=\"/page\">  <xsl:choose>  <xsl:when test=\"contenttype='IPD'\">  <h3>Samenvatting</h3>  <xsl:value-of select=\"samenvatting\" disable-output-escaping=\"yes\"/>  <h3>Kosten</h3>  <xsl:value-of select=\"kosten\" disable-output-escaping=\"yes\"/>  <h3>Voorwaarden</h3>  <xsl:value-of select=\"voorwaarden\" disable-output-escaping=\"yes\"/>  <h3>Gang van zaken</h3>  <xsl:value-of select=\"gangvanzaken\" disable-output-escaping=\"yes\"/>  <h3>Meenemen</h3>  <xsl:value-of select=\"meenemen\" disable-output-escaping=\"yes\"/>  <h3>Achtergrond</h3>  <xsl:value-of select=\"achtergrond\" disable-output-escaping=\"yes\"/>  </xsl:when>  <xsl:when test=\"contenttype='SPD'\">  <h3>Omschrijving</h3>  <xsl:value-of select=\"omschrijving\" disable-output-escaping=\"yes\"/>  <h3>Kosten</h3>  <xsl:value-of select=\"kosten\" disable-output-escaping=\"yes\"/>  <h3>Voorwaarden</h3>  <xsl:value-of select=\"voorwaarden\" disable-output-escaping=\"yes\"/>  <h3>Memo voor baliemedewerker</h3>  <xsl:value-of select=\"baliememo\" disable-output-escaping=\"yes\"/>  </xsl:when>  </xsl:choose>  </xsl:template> </xsl:stylesheet>",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_PDCJALDETRO_CONFIGURATION",
                ValueType = ConfigurationValueType.Xml,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_XSLT",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };
            // The stylesheet matches the /page element and chooses between two output blocks by
            // the value of its contenttype child. It copies child values with output escaping
            // disabled. HandlerSettings.Xslt throws CE15065 on an empty value, so this default
            // keeps that getter from failing.
            _settingsList.Add(itemSetting);

            //Internal XSLT
            itemSetting = new ConfigurationVariableDto
            {
                Name = "INTERNALXSLT",
                Value = "<?xml version=\"1.0\" encoding=\"utf-8\"?><xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" xmlns:msxsl=\"urn:schemas-microsoft-com:xslt\" exclude-result-prefixes=\"msxsl\"  > <xsl:output method=\"html\" indent=\"yes\"/> <xsl:template match=\"/page\">  <xsl:choose>  <xsl:when test=\"contenttype='IPD'\">  <h3>Samenvatting</h3>  <xsl:value-of select=\"samenvatting\" disable-output-escaping=\"yes\"/>  <h3>Kosten</h3>  <xsl:value-of select=\"kosten\" disable-output-escaping=\"yes\"/>  <h3>Voorwaarden</h3>  <xsl:value-of select=\"voorwaarden\" disable-output-escaping=\"yes\"/>  <h3>Gang van zaken</h3>  <xsl:value-of select=\"gangvanzaken\" disable-output-escaping=\"yes\"/>  <h3>Meenemen</h3>  <xsl:value-of select=\"meenemen\" disable-output-escaping=\"yes\"/>  <h3>Achtergrond</h3>  <xsl:value-of select=\"achtergrond\" disable-output-escaping=\"yes\"/>  </xsl:when>  <xsl:when test=\"contenttype='SPD'\">  <h3>Omschrijving</h3>  <xsl:value-of select=\"omschrijving\" disable-output-escaping=\"yes\"/>  <h3>Kosten</h3>  <xsl:value-of select=\"kosten\" disable-output-escaping=\"yes\"/>  <h3>Voorwaarden</h3>  <xsl:value-of select=\"voorwaarden\" disable-output-escaping=\"yes\"/>  <h3>Memo voor baliemedewerker</h3>  <xsl:value-of select=\"baliememo\" disable-output-escaping=\"yes\"/>  </xsl:when>  </xsl:choose>  </xsl:template> </xsl:stylesheet>",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_PDCJALDETRO_INTERNALXSLT",
                ValueType = ConfigurationValueType.Xml,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_INTERNALXSLT",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };
            // The default is the same stylesheet text as XSLT, but with its own help key. Unlike
            // Xslt, HandlerSettings.InternalXslt does not reject an empty value.
            _settingsList.Add(itemSetting);

            //Handler Enabled Option
            itemSetting = new ConfigurationVariableDto
            {
                Name = "HANDLERENABLED",
                Value = "FALSE",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                DisplayOrder = 1,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };
            // DisplayOrder 1 is the lowest of all entries. The Boolean is stored as the text
            // "FALSE", which bool.TryParse reads as false because it ignores case.
            _settingsList.Add(itemSetting);

            //Show Full Score products
            itemSetting = new ConfigurationVariableDto
            {
                Name = "SHOWFULLSCOREPRODUCTS",
                Value = "TRUE",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_PRODUCTHANDLERSJALDETRO_SHOWFULLSCOREPRODUCTS",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SHOWFULLSCOREPRODUCTS",
                DisplayOrder = 14,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };
            // HandlerSettings.ShowFullScoreProducts reads this with bool.TryParse, so "TRUE"
            // becomes true. Any text TryParse cannot parse becomes false, not the default shown
            // here.
            _settingsList.Add(itemSetting);

            //Product GUIDs
            itemSetting = new ConfigurationVariableDto
            {
                Name = "PRODUCTGUID",
                Value = "f1785116-681d-44bd-b100-e11473a7b3aa;72c1c56e-be47-4cfa-96a2-3ad621d814ec",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_PDCJALDETRO_CONFIGURATION",
                ValueType = ConfigurationValueType.StringList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_PRODUCTGUID",
                DisplayOrder = 15,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };

            // The default packs two GUIDs into one StringList value, separated by a semicolon.
            // HandlerSettings.ProductGUID returns the whole string, so splitting it is left to the
            // reader.
            _settingsList.Add(itemSetting);

            // ENABLEHEALTHCHECK and SEARCHQUERYFORHEALTHCHECK are the only two entries with
            // IsSettingVisible false. HandlerSettings.EnabledHealthCheck wraps read failures in
            // CE15072 rather than the CE15065 used by most other getters.
            itemSetting = new ConfigurationVariableDto
            {
                Name = "ENABLEHEALTHCHECK",
                Value = "FALSE",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_LOCATIONHANDLERSBAG_ENABLEHEALTHCHECK",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = false,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ENABLEHEALTHCHECK",
                DisplayOrder = 16,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };

            _settingsList.Add(itemSetting);

            // The default is a single search term held in a StringList value. Like
            // ENABLEHEALTHCHECK, it is hidden from the visible settings.
            itemSetting = new ConfigurationVariableDto
            {
                Name = "SEARCHQUERYFORHEALTHCHECK",
                Value = "paspoort",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_SEARCHQUERYFORHEALTHCHECK_CONFIGURATION",
                ValueType = ConfigurationValueType.StringList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = false,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SEARCHQUERYFORHEALTHCHECK",
                DisplayOrder = 17,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };

            _settingsList.Add(itemSetting);

            // The default "20" equals the fallback in HandlerSettings.ResultPerResponse. A missing
            // or unparsable stored value therefore gives the same 20 as this default.
            itemSetting = new ConfigurationVariableDto
            {
                Name = "RESULTPERRESPONSE",
                Value = "20",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION",
                ValueType = ConfigurationValueType.Number,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                DisplayOrder = 18,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };

            _settingsList.Add(itemSetting);

            // HandlerSettings.SourceLocation returns the empty string both for this default and
            // when the lookup throws. It returns null only if the key holds a null value.
            itemSetting = new ConfigurationVariableDto
            {
                Name = "SOURCELOCATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_SOURCELOCATION_CONFIGURATION",
                ValueType = ConfigurationValueType.StringList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SOURCELOCATION",
                DisplayOrder = 19,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };

            _settingsList.Add(itemSetting);

            // The default "180" matches the fallback in
            // HandlerSettings.HealthCheckDeferTimeInMinutes. For example, a stored "abc" makes
            // int.Parse throw, and the getter returns 180.
            itemSetting = new ConfigurationVariableDto
            {
                Name = "HEALTHCHECKDEFERTIMEINMINUTES",
                Value = "180",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_HEALTHCHECKDEFERTIMEINMINUTES_CONFIGURATION",
                ValueType = ConfigurationValueType.Number,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HEALTHCHECKDEFERTIMEINMINUTES",
                DisplayOrder = 20,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };

            _settingsList.Add(itemSetting);

            // Stored as a number and converted to the LoggingLevel enum. "0" maps to
            // level 0 (Error), which is also the fallback in HandlerSettings.
            itemSetting = new ConfigurationVariableDto
            {
                Name = "LOGGINGLEVEL",
                Value = "0",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                ValueType = ConfigurationValueType.LoggingLevel,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                DisplayOrder = 21,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            };

            _settingsList.Add(itemSetting);
        }
    }
}
