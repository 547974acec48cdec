/*
 * Builds the default set of handler configuration variables. GetSettingsList replaces the
 * settingsList field with a new list and then calls SetVelviViaSettings, which appends 22
 * ConfigurationVariableDto entries to that field in a fixed order. Each entry carries its value as
 * text, a value type, help and display-name keys, a display order, and flags for encryption,
 * visibility, advanced placement and environment dependency. NamespaceFqdn and LastChangedDate are
 * filled in at call time, so they depend on the runtime type and on the clock when the list is
 * built.
 */
using System.Collections.Generic;

using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Documents.VelviVia
{
    /// <summary>
    /// The class is not sealed, and every entry reads this.GetType().Namespace, so a subclass
    /// declared in another namespace would stamp its own namespace on all 22 entries.
    /// </summary>
    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Starts null and holds nothing until GetSettingsList assigns a list; SetVelviViaSettings
        /// appends only to this field, so running it while the field is null would throw
        /// NullReferenceException on the first Add.
        /// </summary>
        IList<ConfigurationVariableDto> settingsList = null;

        #region Constructors

        /// <summary>
        /// Does no work, so the field stays null until the first GetSettingsList call.
        /// </summary>
        public DefaultConfigurationSettings()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the default settings list.
        /// </summary>
        /// <returns>settingsList</returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list on each call keeps a later call from appending to a list handed out
            // earlier; without the assignment the first call would throw on the null field, and a
            // reused list would grow to 44 entries on the second call.
            settingsList = new List<ConfigurationVariableDto>();

            // Must follow the assignment above, because it writes to the field rather than to a
            // list passed in.
            SetVelviViaSettings();
            // The caller receives the field's own list object, so changes the caller makes to it
            // are visible through the field until the next call replaces it.
            return settingsList;
        }


        #region Private Methods

        /// <summary>
        /// Appends in source order, which is not DisplayOrder order: HANDLERENABLED (1) comes
        /// first, CONNECTRELAYURL (4) second, and APPLYFILTER (2) only ninth, so anything that
        /// shows the list by position sees a different sequence than one sorting by DisplayOrder.
        /// </summary>
        private void SetVelviViaSettings()
        {
            // Enabled by default, with the value held as the text "TRUE"; marked Independent, so
            // one default serves every environment, and it is one of 13 entries marked IsAdvanced.
            var handlerEnabled = new ConfigurationVariableDto()
            {
                Name = "HANDLERENABLED",
                Value = "TRUE",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                DisplayOrder = 1,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };

            settingsList.Add(handlerEnabled);

            // Empty by default and one of 4 entries with IsEncrypted true, with CONNECTURL,
            // CONNECTPASSWORD and CONNECTVIAURL; its HelpContextKey differs from the key shared by
            // the next four entries.
            var connectRelayUrl = new ConfigurationVariableDto()
            {
                Name = "CONNECTRELAYURL",
                Value = string.Empty,
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSVELVIVIA_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CONNECTRELAYURL",
                DisplayOrder = 4,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            settingsList.Add(connectRelayUrl);
            // Of the three URL entries, with CONNECTRELAYURL and CONNECTVIAURL, this is the only
            // one with a non-empty default; like them it is String typed, encrypted and
            // environment-dependent.
            var connectUrl = new ConfigurationVariableDto()
            {
                Name = "CONNECTURL",
                Value = "http://203.0.113.10/midetec/aspx/connect/webservices/EntityService.svc",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSVELVIVIA_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CONNECTURL",
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            settingsList.Add(connectUrl);

            // Typed Text rather than String, unlike the URL entries, and kept unencrypted;
            // DisplayOrder 17 is the highest value used in the list.
            var connectSystemCode = new ConfigurationVariableDto()
            {
                Name = "CONNECTSYSTEMCODE",
                Value = "KCS",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSVELVIVIA_CONFIGURATION",
                ValueType = ConfigurationValueType.Text,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CONNECTSYSTEMCODE",
                DisplayOrder = 17,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            settingsList.Add(connectSystemCode);

            // The only entry with the Password value type, and also flagged IsEncrypted.
            var connectPassword = new ConfigurationVariableDto()
            {
                Name = "CONNECTPASSWORD",
                Value = "<connect-password>",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSVELVIVIA_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CONNECTPASSWORD",
                DisplayOrder = 14,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            settingsList.Add(connectPassword);

            // One of 2 StringList entries, with NEWCASEDOCUMENTCOLLECTIONIDENTIFIER; both start
            // empty and have IsAdvanced false.
            var newDocumentCollectionIdentifier = new ConfigurationVariableDto()
            {
                Name = "NEWDOCUMENTCOLLECTIONIDENTIFIER",
                Value = string.Empty,
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSVELVIVIA_CONFIGURATION",
                ValueType = ConfigurationValueType.StringList,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_NEWDOCUMENTCOLLECTIONIDENTIFIER",
                DisplayOrder = 6,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            settingsList.Add(newDocumentCollectionIdentifier);

            // One of 3 MultipleChoiceFromList entries, with RELATEDCOLLECTIONIDENTIFIERS and
            // DASHBOARDCOLLECTIONIDENTIFIERS; all three start empty and are environment-dependent.
            var documentCollectionIdentifiers = new ConfigurationVariableDto()
            {
                Name = "DOCUMENTCOLLECTIONIDENTIFIERS",
                Value = string.Empty,
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSVELVIVIA_CONFIGURATION",
                ValueType = ConfigurationValueType.MultipleChoiceFromList,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_DOCUMENTCOLLECTIONIDENTIFIERS",
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            settingsList.Add(documentCollectionIdentifiers);

            // Same shape as DOCUMENTCOLLECTIONIDENTIFIERS; only Name, NameKey and DisplayOrder (9
            // against 8) differ.
            var relatedCollectionIdentifiers = new ConfigurationVariableDto()
            {
                Name = "RELATEDCOLLECTIONIDENTIFIERS",
                Value = string.Empty,
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSVELVIVIA_CONFIGURATION",
                ValueType = ConfigurationValueType.MultipleChoiceFromList,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_RELATEDCOLLECTIONIDENTIFIERS",
                DisplayOrder = 9,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            settingsList.Add(relatedCollectionIdentifiers);

            // Off by default, environment-independent and second by DisplayOrder though ninth in
            // the list; its NameKey inserts DOCUMENT (HANDLERSETTINGNAME_DOCUMENTAPPLYFILTER), so
            // that key cannot be built from Name alone.
            var applyFilter = new ConfigurationVariableDto()
            {
                Name = "APPLYFILTER",
                Value = "FALSE",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSVELVIVIA_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_DOCUMENTAPPLYFILTER",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };

            settingsList.Add(applyFilter);

            // Integer typed but stored as the text "50"; DisplayOrder 3 places it right after
            // APPLYFILTER.
            var applySearchRecordLimit = new ConfigurationVariableDto()
            {
                Name = "APPLYSEARCHRECORDLIMIT",
                Value = "50",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSVELVIVIA_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_APPLYSEARCHRECORDLIMIT",
                DisplayOrder = 3,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };

            settingsList.Add(applySearchRecordLimit);

            // Its help key, HELP_CASEDOCUMENTHANDLERSVELVIVIA_CONFIGURATION, is shared only with
            // IAMRESPONSIBLEFORADDOPERATION.
            var newCaseDocumentCollectionIdentifier = new ConfigurationVariableDto()
            {
                Name = "NEWCASEDOCUMENTCOLLECTIONIDENTIFIER",
                Value = string.Empty,
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEDOCUMENTHANDLERSVELVIVIA_CONFIGURATION",
                ValueType = ConfigurationValueType.StringList,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_NEWCASEDOCUMENTCOLLECTIONIDENTIFIER",
                DisplayOrder = 7,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            settingsList.Add(newCaseDocumentCollectionIdentifier);

            // Integer "20", advanced and environment-independent, whereas APPLYSEARCHRECORDLIMIT
            // ("50") is not advanced.
            var resultPerResponse = new ConfigurationVariableDto()
            {
                Name = "RESULTPERRESPONSE",
                Value = "20",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                DisplayOrder = 16,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };

            settingsList.Add(resultPerResponse);

            // The only entry that sets VariableParameter; every other entry leaves it at the DTO's
            // default.
            var documentMethodVariable = new ConfigurationVariableDto()
            {
                Name = "DOCUMENTMETHOD",
                Value = "2",
                NamespaceFqdn = this.GetType().Namespace,
                VariableParameter = "DocumentMethod",
                HelpContextKey = "HELP_DOCUMENTMETHOD_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_DOCUMENTMETHOD",
                DisplayOrder = 12,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };

            settingsList.Add(documentMethodVariable);

            // Off by default and environment-independent, as are all Boolean entries except
            // ENABLEHTTPSOFFLOADING.
            var enableTemplate = new ConfigurationVariableDto()
            {
                Name = "ENABLETEMPLATE",
                Value = "FALSE",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_ENABLETEMPLATE_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ENABLETEMPLATE",
                DisplayOrder = 13,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };

            settingsList.Add(enableTemplate);

            // The third MultipleChoiceFromList entry, but with a help key of its own instead of
            // the one the other two share.
            var dashboardCollectionIdentifiers = new ConfigurationVariableDto()
            {
                Name = "DASHBOARDCOLLECTIONIDENTIFIERS",
                Value = string.Empty,
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DASHBOARDCOLLECTIONIDENTIFIERS_CONFIGURATION",
                ValueType = ConfigurationValueType.MultipleChoiceFromList,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_DASHBOARDCOLLECTIONIDENTIFIERS",
                DisplayOrder = 10,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            settingsList.Add(dashboardCollectionIdentifiers);

            // Text with no default; unlike SCHEDULELETTERCOUNTTIME it is not advanced and is
            // environment-dependent.
            var dashboardTitle = new ConfigurationVariableDto()
            {
                Name = "DASHBOARDTITLE",
                Value = string.Empty,
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DASHBOARDTITLE_CONFIGURATION",
                ValueType = ConfigurationValueType.Text,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_DASHBOARDTITLE",
                DisplayOrder = 11,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            settingsList.Add(dashboardTitle);

            // The stored key is the Name string IAMRESPONSIBLEFORADDOPERATION, not the local
            // variable's spelling, so lookups must use that string.
            var iamResponsbileForAddChildOperation = new ConfigurationVariableDto()
            {
                Name = "IAMRESPONSIBLEFORADDOPERATION",
                Value = "True",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEDOCUMENTHANDLERSVELVIVIA_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_IAMRESPONSIBLEFORADDOPERATION",
                DisplayOrder = 12,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };

            settingsList.Add(iamResponsbileForAddChildOperation);

            // The only Boolean entry marked environment-dependent; off by default.
            var enableHttpsOffloading = new ConfigurationVariableDto()
            {
                Name = "ENABLEHTTPSOFFLOADING",
                Value = "FALSE",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_ENABLEHTTPSOFFLOADING_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ENABLEHTTPSOFFLOADING",
                DisplayOrder = 13,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            settingsList.Add(enableHttpsOffloading);

            // Text with no default; nothing here checks the form of the time text.
            var scheduleLetterCountTime = new ConfigurationVariableDto()
            {
                Name = "SCHEDULELETTERCOUNTTIME",
                Value = string.Empty,
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_SCHEDULELETTERCOUNTTIME_CONFIGURATION",
                ValueType = ConfigurationValueType.Text,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SCHEDULELETTERCOUNTTIME",
                DisplayOrder = 14,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };

            settingsList.Add(scheduleLetterCountTime);

            // Integer "2", advanced and environment-independent; the entry states no unit for the
            // value.
            var handlingLetterRelatedDeferTime = new ConfigurationVariableDto()
            {
                Name = "HANDLINGLETTERRELATEDDEFERTIME",
                Value = "2",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_HANDLINGLETTERRELATEDDEFERTIME_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HANDLINGLETTERRELATEDDEFERTIME",
                DisplayOrder = 15,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };

            settingsList.Add(handlingLetterRelatedDeferTime);

            // Empty and encrypted like CONNECTRELAYURL, and the last of the 4 encrypted entries in
            // the list.
            var ConnectViaUrl = new ConfigurationVariableDto()
            {
                Name = "CONNECTVIAURL",
                Value = string.Empty,
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CONNECTVIAURL_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CONNECTVIAURL",
                DisplayOrder = 16,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            settingsList.Add(ConnectViaUrl);

            // Integer "0" and last in the list; CONNECTSYSTEMCODE also uses DisplayOrder 17, so
            // DisplayOrder alone does not fix which of the two is shown first.
            var loggingLevel = new ConfigurationVariableDto()
            {
                Name = "LOGGINGLEVEL",
                Value = "0",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                DisplayOrder = 17,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };

            // After this Add the list holds 22 entries: all visible, 13 advanced, 12
            // environment-dependent and 4 encrypted.
            settingsList.Add(loggingLevel);

        }

        #endregion

        #endregion
    }
}
