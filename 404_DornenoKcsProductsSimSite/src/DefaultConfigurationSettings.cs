/*
 * Builds the default configuration entries for the SimSite product handler. Each call to
 * GetSettingsList puts a fresh list into the _settingsList field, and SetSimSiteSettings appends
 * one ConfigurationVariableDto per setting to that list before it is returned. Every entry carries
 * the same namespace string, taken from this type, along with a help key, a name key, a declared
 * value type, visibility, encryption and environment flags, and a display order. All values are
 * stored as strings whatever their declared type. Two of the values are XSLT 1.0 stylesheets that
 * turn an entry element into a Descriptions document.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;

using Dorneno.Kcs.Configuration.Dtos;

using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Products.SimSite
{
    /// <summary>
    /// This class gets all the Default Configuration Settings for the SimSite product handler
    /// </summary>
    [Schema(ClassType.Configuration)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Working list that SetSimSiteSettings fills. GetSettingsList replaces it on every call,
        /// so SetSimSiteSettings must run only after a new list has been assigned; otherwise Add
        /// would hit a null or an earlier list.
        /// </summary>
        private IList<ConfigurationVariableDto> _settingsList;

        /// <summary>
        /// Returns the list of default settings for this handler.
        /// </summary>
        /// <returns></returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list per call means a list returned earlier is never changed by a later call,
            // and repeated calls give no duplicate entries.
            _settingsList = new List<ConfigurationVariableDto>();
            SetSimSiteSettings();
            return _settingsList;
        }

        /// <summary>
        /// Appends the settings in a fixed sequence, and that sequence is the list order.
        /// DisplayOrder is a separate value, and most entries share 2, so sorting by DisplayOrder
        /// alone leaves those ties to the sorting code.
        /// </summary>
        private void SetSimSiteSettings()
        {
            #region SETTING: OPENSEARCHURL

            // One object per setting: the variable is reassigned to a new instance before each
            // block, so entries already added are not overwritten.
            ConfigurationVariableDto setting = new ConfigurationVariableDto();

            setting.Name = "OPENSEARCHURL";
            // Full search URL with its query string already written out; unlike XMLURL it holds no
            // placeholder tokens.
            setting.Value = "https://v2.simbroker.nl/rest.php/00000000-0000-0000-0000-000000000000/search?bron=simloket&trefwoord=paspoort&weergave=volledig";
            // Every entry is tagged with this type's namespace, the same string
            // FetchProductDetailHandler compares a product's ObjectSource against.
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_PRODUCTSIMSITE__OPENSEARCHURL_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.String;
            // Timestamp taken while the list is built, so it differs between calls and can differ
            // between entries of one call.
            setting.LastChangedDate = DateTime.Now;
            // Only the flag is set here, as for XMLURL and BASEURL; this class does no encryption
            // itself.
            setting.IsEncrypted = true;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_OPENSEARCHURL";
            // Shares display order 2 with most entries; only HANDLERENABLED (1) and the entries
            // from ENABLEHEALTHCHECK on (3, 4, then 14 to 19) differ.
            setting.DisplayOrder = 2;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(setting);


            #endregion SETTING: OPENSEARCHURL

            #region SETTING: XMLURL

            setting = new ConfigurationVariableDto();

            setting.Name = "XMLURL";
            // Template URL holding the tokens %customerid% and %ID%; no substitution happens in
            // this class, so the string is stored with the tokens as written.
            setting.Value = "https://v2.simbroker.nl/open_search/rest.php/%customerid%/search?bron=simloket&product=%ID%";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_PRODUCTSIMSITE_XMLURL_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.String;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = true;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_XMLURL";
            setting.DisplayOrder = 2;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(setting);


            #endregion SETTING: XMLURL

            #region SETTING: BASEURL

            setting = new ConfigurationVariableDto();

            setting.Name = "BASEURL";
            setting.Value = "";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_BASEURL_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.String;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = true;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_BASEURL";
            setting.DisplayOrder = 2;
            // The only entry marked environment dependent; every other entry uses No.
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.Yes;

            _settingsList.Add(setting);


            #endregion SETTING: BASEURL


            #region SETTING: XSLT

            // Stylesheet for the public sections. It matches only a root element named entry with
            // no namespace. For each section whose test holds, it emits a Description with a fixed
            // Title and DisplayOrder 1 to 7. A test such as content/samenvatting/tekst!= '' is
            // true when at least one such node has a non-empty string value. The for-each then
            // writes the text of all of those nodes in turn, so tekst nodes "a" and "b" give "ab".
            // Kosten reads content/kosten directly rather than a tekst child. Verwijzingen writes
            // one a element per koppelbox entry with a non-empty title, with the href taken from
            // that entry's link child.
            string xslt = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + " <xsl:stylesheet version=\"1.0\""
                + " xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\""
                + " xmlns:msxsl=\"urn:schemas-microsoft-com:xslt\""
                + " exclude-result-prefixes=\"msxsl\">"
                + "   <xsl:output method=\"xml\" indent=\"yes\"/>"
                + "   <xsl:template match=\"/entry\">"
                + "     <Descriptions>"
                + "       <xsl:if test=\"content/samenvatting/tekst!= ''\">"
                + "         <Description Title=\"Samenvatting\" DisplayOrder=\"1\">"
                + "           <xsl:for-each select=\"content/samenvatting/tekst\">"
                + "             <xsl:value-of select=\".\" />"
                + "           </xsl:for-each>"
                + "         </Description>"
                + "       </xsl:if>"
                + "       <xsl:if test=\"content/voorwaarden/tekst!= ''\">"
                + "         <Description Title=\"Voorwaarden\" DisplayOrder=\"2\">"
                + "           <xsl:for-each select=\"content/voorwaarden/tekst\">"
                + "             <xsl:value-of select=\".\" />"
                + "           </xsl:for-each>"
                + "         </Description>"
                + "       </xsl:if>"
                + "       <xsl:if test=\"content/gangvanzaken/tekst!= ''\">"
                + "         <Description Title=\"Gang van zaken\" DisplayOrder=\"3\">"
                + "           <xsl:for-each select=\"content/gangvanzaken/tekst\">"
                + "             <xsl:value-of select=\".\" />"
                + "           </xsl:for-each>"
                + "         </Description>"
                + "       </xsl:if>"
                + "       <xsl:if test=\"content/meenemen/tekst!= ''\">"
                + "         <Description Title=\"Meenemen\" DisplayOrder=\"4\">"
                + "           <xsl:for-each select=\"content/meenemen/tekst\">"
                + "             <xsl:value-of select=\".\" />"
                + "           </xsl:for-each>"
                + "         </Description>"
                + "       </xsl:if>"
                + "       <xsl:if test=\"content/kosten!= ''\">"
                + "         <Description Title=\"Kosten\" DisplayOrder=\"5\">"
                + "           <xsl:for-each select=\"content/kosten\">"
                + "             <xsl:value-of select=\".\" />"
                + "           </xsl:for-each>"
                + "         </Description>"
                + "       </xsl:if>"
                + "       <xsl:if test=\"content/formulieren/tekst!= ''\">"
                + "         <Description Title=\"Formulier\" DisplayOrder=\"6\">"
                + "           <xsl:for-each select=\"content/formulieren/tekst\">"
                + "             <xsl:value-of select=\".\" />"
                + "           </xsl:for-each>"
                + "         </Description>"
                + "       </xsl:if>"
                + "       <xsl:if test=\"content/verwijzingen/koppelbox/entry!= ''\">"
                + "         <Description Title=\"Verwijzingen\" DisplayOrder=\"7\">"
                + "           <xsl:for-each select=\"content/verwijzingen/koppelbox/entry\">"
                + "             <xsl:if test=\"title!= ''\">"
                + "               <a href=\"{link}\">"
                + "                 <xsl:value-of select=\"title\" />"
                + "               </a>"
                + "             </xsl:if>"
                + "           </xsl:for-each>"
                + "         </Description>"
                + "       </xsl:if>"
                + "     </Descriptions>"
                + "   </xsl:template>"
                + " </xsl:stylesheet>";

            setting = new ConfigurationVariableDto();

            setting.Name = "XSLT";
            setting.Value = xslt;
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_PRODUCTSIMSITE_CONFIGURATION";
            // Declared as Xml and, unlike the URL settings, not marked for encryption.
            setting.ValueType = ConfigurationValueType.Xml;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_XSLT";
            setting.DisplayOrder = 2;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(setting);

            #endregion SETTING: XSLT

            #region SETTING: INTERNALXSLT

            // Stylesheet for internal sections. Output is produced only when the entry's type
            // child equals 'simloket'; otherwise Descriptions stays empty. Each non-empty section
            // becomes a Description with Merge="True" and DisplayOrder 99, so they all share that
            // order. Here value-of is applied to the path itself, and in XSLT 1.0 that writes only
            // the first matching node's string value. A second baliememo element would therefore
            // be dropped, while all text nested inside the first one is kept.
            string interneXslt = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + " <xsl:stylesheet version=\"1.0\""
                + " xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\""
                + " xmlns:msxsl=\"urn:schemas-microsoft-com:xslt\""
                + " exclude-result-prefixes=\"msxsl\">"
                + "   <xsl:output method=\"xml\" indent=\"yes\"/>"
                + "   <xsl:template match=\"/entry\">"
                + "     <Descriptions>"
                + "       <xsl:choose>"
                + "         <xsl:when test=\"type='simloket'\">"
                + "           <xsl:if test=\"content/baliememo!= ''\">"
                + "             <Description Title=\"Baliememo\" Merge=\"True\" DisplayOrder=\"99\">"
                + "               <xsl:value-of select=\"content/baliememo\"/>"
                + "             </Description>"
                + "           </xsl:if>"
                + "           <xsl:if test=\"content/knip!= ''\">"
                + "             <Description Title=\"Knip\" Merge=\"True\" DisplayOrder=\"99\">"
                + "               <xsl:value-of select=\"content/knip\"/>"
                + "             </Description>"
                + "           </xsl:if>"
                + "           <xsl:if test=\"content/werkinstructie!= ''\">"
                + "             <Description Title=\"Werkinstructie\" Merge=\"True\" DisplayOrder=\"99\">"
                + "               <xsl:value-of select=\"content/werkinstructie\"/>"
                + "             </Description>"
                + "           </xsl:if>"
                + "           <xsl:if test=\"content/personeel!= ''\">"
                + "             <Description Title=\"Personeel\" Merge=\"True\" DisplayOrder=\"99\">"
                + "               <xsl:value-of select=\"content/personeel\"/>"
                + "             </Description>"
                + "           </xsl:if>"
                + "           <xsl:if test=\"content/ict!= ''\">"
                + "             <Description Title=\"Ict\" Merge=\"True\" DisplayOrder=\"99\">"
                + "               <xsl:value-of select=\"content/ict\"/>"
                + "             </Description>"
                + "           </xsl:if>"
                + "           <xsl:if test=\"content/afstemming!= ''\">"
                + "             <Description Title=\"Afstemming\" Merge=\"True\" DisplayOrder=\"99\">"
                + "               <xsl:value-of select=\"content/afstemming\"/>"
                + "             </Description>"
                + "           </xsl:if>"
                + "           <xsl:if test=\"content/kengetallen!= ''\">"
                + "             <Description Title=\"Kengetallen\" Merge=\"True\" DisplayOrder=\"99\">"
                + "               <xsl:value-of select=\"content/kengetallen\"/>"
                + "             </Description>"
                + "           </xsl:if>"
                + "           <xsl:if test=\"content/internedocumenten!= ''\">"
                + "             <Description Title=\"Internedocumenten\" Merge=\"True\" DisplayOrder=\"99\">"
                + "               <xsl:value-of select=\"content/internedocumenten\"/>"
                + "             </Description>"
                + "           </xsl:if>"
                + "           <xsl:if test=\"content/interneverwijzingen!= ''\">"
                + "             <Description Title=\"Interneverwijzingen\" Merge=\"True\" DisplayOrder=\"99\">"
                + "               <xsl:value-of select=\"content/interneverwijzingen\"/>"
                + "             </Description>"
                + "           </xsl:if>"
                + "           <xsl:if test=\"content/internecontactpersonen!= ''\">"
                + "             <Description Title=\"Internecontactpersonen\" Merge=\"True\" DisplayOrder=\"99\">"
                + "               <xsl:value-of select=\"content/internecontactpersonen\"/>"
                + "             </Description>"
                + "           </xsl:if>"
                + "         </xsl:when>"
                + "       </xsl:choose>"
                + "     </Descriptions>"
                + "   </xsl:template>"
                + " </xsl:stylesheet>";

            setting = new ConfigurationVariableDto();

            setting.Name = "INTERNALXSLT";
            setting.Value = interneXslt;
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_PRODUCTSIMSITE_INTERNALXSLT";
            // Stored as Xml and unencrypted, the same as XSLT.
            setting.ValueType = ConfigurationValueType.Xml;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_INTERNALXSLT";
            setting.DisplayOrder = 2;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(setting);

            #endregion SETTING: INTERNALXSLT

            #region SETTING: HANDLERENABLED

            setting = new ConfigurationVariableDto();

            setting.Name = "HANDLERENABLED";
            // Boolean settings hold the uppercase strings TRUE or FALSE rather than a bool, so
            // whatever reads them has to parse the text.
            setting.Value = "TRUE";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Boolean;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // Display order 1 puts this ahead of every other entry in the list.
            setting.DisplayOrder = 1;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            _settingsList.Add(setting);

            #endregion SETTING: HANDLERENABLED

            #region SETTING: CUSTOMERID

            setting = new ConfigurationVariableDto();

            setting.Name = "CUSTOMERID";
            setting.Value = "00000000-0000-0000-0000-000000000000";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_PRODUCTSIMSITE_CUSTOMERID_CONFIGURATION";
            // Declared as Text, while the URL settings use String; the two are distinct enum
            // members, and this class treats them no differently.
            setting.ValueType = ConfigurationValueType.Text;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_CUSTOMERID";
            setting.DisplayOrder = 2;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(setting);

            #endregion SETTING: CUSTOMERID

            #region SETTING: VIEW

            setting = new ConfigurationVariableDto();

            setting.Name = "VIEW";
            // Same text as the weergave parameter in OPENSEARCHURL; that URL holds it literally
            // and is not built from this setting.
            setting.Value = "volledig";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_PRODUCTSIMSITE_VIEW_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Text;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_VIEW";
            setting.DisplayOrder = 2;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(setting);

            #endregion SETTING: VIEW

            #region SETTING: EFORMXPATHQUERY

            setting = new ConfigurationVariableDto();

            setting.Name = "EFORMXPATHQUERY";
            // The atom prefix has no binding in this string, so whatever evaluates the query must
            // map it to a namespace first, as XPath requires for prefixed names.
            setting.Value = "atom:entry/atom:content/atom:kengetallen/atom:tekst";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_EFORMXPATHQUERY_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Text;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_EFORMXPATHQUERY";
            setting.DisplayOrder = 2;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(setting);

            #endregion SETTING: EFORMXPATHQUERY

            #region SETTING: ENABLEHEALTHECHECK

            setting = new ConfigurationVariableDto();

            setting.Name = "ENABLEHEALTHCHECK";
            setting.Value = "FALSE";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_LOCATIONHANDLERSBAG_ENABLEHEALTHCHECK";
            setting.ValueType = ConfigurationValueType.Boolean;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            // Hidden, like SEARCHQUERYFORHEALTHCHECK; these two are the only entries with
            // IsSettingVisible set to false.
            setting.IsSettingVisible = false;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_ENABLEHEALTHCHECK";
            setting.DisplayOrder = 3;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(setting);


            #endregion SETTING: ENABLEHEALTHCHECK

            #region SETTING: SEARCHQUERYFORHEALTHCHECK

            setting = new ConfigurationVariableDto();

            setting.Name = "SEARCHQUERYFORHEALTHCHECK";
            // Same term as trefwoord in OPENSEARCHURL. HealthCheckHandler reads a value under this
            // key from HandlerSettings.AppSettings and passes it to SearchProductByQuery.
            setting.Value = "paspoort";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_SEARCHQUERYFORHEALTHCHECK_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Text;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = false;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_SEARCHQUERYFORHEALTHCHECK";
            setting.DisplayOrder = 4;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            _settingsList.Add(setting);

            #endregion SETTING: SEARCHQUERYFORHEALTHCHECK

            #region SETTING: SHOWFULLSCOREPRODUCTS

            setting = new ConfigurationVariableDto();

            setting.Name = "SHOWFULLSCOREPRODUCTS";
            setting.Value = "TRUE";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_PRODUCTHANDLERSSIMSITE_SHOWFULLSCOREPRODUCTS";
            setting.ValueType = ConfigurationValueType.Boolean;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_SHOWFULLSCOREPRODUCTS";
            // Display orders for this and the following entries run 14 to 19 in steps of one.
            setting.DisplayOrder = 14;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(setting);

            #endregion SETTING: SHOWFULLSCOREPRODUCTS

            #region SETTING: SHOWSYNONYMSRESULT

            setting = new ConfigurationVariableDto();

            setting.Name = "SHOWSYNONYMSRESULT";
            setting.Value = "FALSE";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_PRODUCTHANDLERSSIMSITE_SHOWSYNONYMSRESULT";
            setting.ValueType = ConfigurationValueType.Boolean;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_SHOWSYNONYMSRESULT";
            setting.DisplayOrder = 15;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(setting);

            #endregion SETTING: SHOWSYNONYMSRESULT

            #region SETTING: RESULTPERRESPONSE

            setting = new ConfigurationVariableDto();

            setting.Name = "RESULTPERRESPONSE";
            // Number settings are stored as decimal strings, here "20".
            setting.Value = "20";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Number;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            setting.DisplayOrder = 16;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(setting);

            #endregion SETTING: RESULTPERRESPONSE

            #region SETTING: SOURCELOCATION

            setting = new ConfigurationVariableDto();

            setting.Name = "SOURCELOCATION";
            setting.Value = "";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_SOURCELOCATION_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Text;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_SOURCELOCATION";
            setting.DisplayOrder = 17;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(setting);

            #endregion SETTING: SOURCELOCATION

            #region SETTING: HEALTHCHECKDEFERTIMEINMINUTES

            setting = new ConfigurationVariableDto();

            setting.Name = "HEALTHCHECKDEFERTIMEINMINUTES";
            // Read as minutes, as the name says: 180 minutes is three hours.
            setting.Value = "180";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_HEALTHCHECKDEFERTIMEINMINUTES_CONFIGURATION";
            setting.ValueType = ConfigurationValueType.Number;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_HEALTHCHECKDEFERTIMEINMINUTES";
            setting.DisplayOrder = 18;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(setting);

            #endregion SETTING: HealthCheckDeferTimeInMinutes

            #region SETTING: LoggingLevel

            setting = new ConfigurationVariableDto();

            setting.Name = "LOGGINGLEVEL";
            setting.Value = "0";
            setting.NamespaceFqdn = GetType().Namespace;
            setting.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            // Enum-typed setting stored as the string of a numeric member; this class does not
            // name the enum it maps to.
            setting.ValueType = ConfigurationValueType.Enum;
            setting.LastChangedDate = DateTime.Now;
            setting.IsEncrypted = false;
            setting.IsSettingVisible = true;
            setting.IsAdvanced = true;
            setting.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            setting.DisplayOrder = 19;
            setting.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            // Last entry; after this Add the list holds the seventeen settings built above.
            _settingsList.Add(setting);
            #endregion
        }
    }
}
