/*
 * Builds the default configuration variables for a case handler component as a list of
 * ConfigurationVariableDto entries. GetSettingsList puts a new empty list into the settingsList
 * field and then calls SetVelviViaSettings, which appends thirty-one fixed entries with
 * DisplayOrder 1 through 31. That field is the only state the two methods share, and it is null
 * until GetSettingsList assigns it, so the fill step can only run after that assignment. Each call
 * hands out a separate list object, so a list returned earlier is not changed by later calls.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration.Dtos;

namespace Dorneno.Kcs.Cases.StUF
{
    /// <summary>
    /// Apart from the settingsList field the class holds nothing, and every default value below is
    /// written inline, so the result never depends on input or on earlier calls.
    /// </summary>
    [ Schema( ClassType.Configuration ) ]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Shared working list between the two methods; it is null until GetSettingsList runs and
        /// is replaced, not cleared, on every call.
        /// </summary>
        IList<ConfigurationVariableDto> settingsList;

        /// <summary>
        /// Getting a list of values that would make up the required settings for this Component
        /// excluding those that will be managed by Zaaksysteem itself
        /// </summary>
        /// <returns>a list of configuration variables.</returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list is created rather than the old one cleared, so callers that kept a
            // previous result still see their own thirty-one entries, and repeated calls never
            // build up duplicates.
            settingsList = new List<ConfigurationVariableDto>();

            // This is the only place entries are added. Anything that needs to be in the returned
            // list has to be added inside SetVelviViaSettings.
            SetVelviViaSettings();

            // Returns the same object the field now points to; a later call moves the field to a
            // new list and leaves this one alone.
            return settingsList;
        }

        /// <summary>
        /// Appends the entries one by one in DisplayOrder sequence, reusing the configSetting
        /// variable for each; every `new` makes a distinct object, so reassigning the variable does
        /// not alter entries already added. It relies on settingsList being non-null, which
        /// GetSettingsList ensures, and calling it without that assignment would throw on the first
        /// Add. NamespaceFqdn comes from GetType() on the runtime type, so a derived class in
        /// another namespace would report that namespace, while this class reports
        /// Dorneno.Kcs.Cases.StUF.
        /// </summary>
        private void SetVelviViaSettings()
        {
            //HandlerEnabled
            ConfigurationVariableDto configSetting = new ConfigurationVariableDto()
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
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };

            // First entry: a Boolean switch whose default is the upper-case string "FALSE",
            // whereas the later Boolean entries use "False"; the value is stored as a plain string
            // here, so the casing is passed through unchanged.
            settingsList.Add(configSetting);

            //ZSDMSReceiveSynchronousEndPoint
            configSetting = new ConfigurationVariableDto()
            {
                Name = "RECEIVESYNCHRONOUSENDPOINT",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ZSDMSRECEIVESYNCHRONOUSENDPOINT",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // The endpoint entries are String values with an empty default, stored encrypted and
            // marked environment dependent, so each environment has to supply its own address.
            settingsList.Add(configSetting);

            //ZSDMSFreeMessageEndPoint
            configSetting = new ConfigurationVariableDto()
            {
                Name = "FREEMESSAGESENDPOINT",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ZSDMSFREEMESSAGESENDPOINT",
                DisplayOrder = 3,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // Same shape as the previous endpoint entry; only Name, NameKey and DisplayOrder
            // differ, and all of them use the shared HELP_CASEHANDLERSSTUF_CONFIGURATION help key.
            settingsList.Add(configSetting);

            //ZSDMSQuestionAnswerEndPoint
            configSetting = new ConfigurationVariableDto()
            {
                Name = "QUESTIONANSWERZSDMSENDPOINT",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ZSDMSQUESTIONANSWERENDPOINT",
                DisplayOrder = 4,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // The Name QUESTIONANSWERZSDMSENDPOINT differs from the later QUESTIONANSWERENDPOINT
            // entry, so the two stay distinct keys in the list; a rename that made them equal
            // would produce a duplicate Name.
            settingsList.Add(configSetting);

            //ZSDMSVersion
            configSetting = new ConfigurationVariableDto()
            {
                Name = "ZSDMSVERSION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.DropDownList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ZSDMSVERSION",
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // Version is a DropDownList, not free text, and unlike the neighbouring sender and
            // recipient entries it is not marked encrypted.
            settingsList.Add(configSetting);

            //ZSDMSSenderApplication
            configSetting = new ConfigurationVariableDto()
            {
                Name = "SENDERAPPLICATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.DropDownList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ZSDMSSENDERAPPLICATION",
                DisplayOrder = 6,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // The sender and recipient application and organisation entries are all encrypted
            // DropDownList values with empty defaults, and they are environment dependent.
            settingsList.Add(configSetting);

            //ZSDMSRecipientApplication
            configSetting = new ConfigurationVariableDto()
            {
                Name = "RECIPIENTAPPLICATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.DropDownList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ZSDMSRECIPIENTAPPLICATION",
                DisplayOrder = 7,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // Same settings as the sender application entry above; only the identifiers and
            // DisplayOrder 7 differ.
            settingsList.Add(configSetting);

            //ZSDMSSenderOrganization
            configSetting = new ConfigurationVariableDto()
            {
                Name = "SENDERORGANISATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.DropDownList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ZSDMSSENDERORGANIZATION",
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // The Name is spelled SENDERORGANISATION while its NameKey uses ORGANIZATION; the code
            // treats them as separate strings, so aligning the spelling would change the Name this
            // list reports.
            settingsList.Add(configSetting);

            //ZSDMSRecipientOrganization
            configSetting = new ConfigurationVariableDto()
            {
                Name = "RECIPIENTORGANIZATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.DropDownList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ZSDMSRECIPIENTORGANIZATION",
                DisplayOrder = 9,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // Here both Name and NameKey use the ORGANIZATION spelling, unlike the sender entry
            // just before it, so the two organisation Names are not built from a common pattern.
            settingsList.Add(configSetting);

            //StUFZKNQuestionAnswerEndPoint
            configSetting = new ConfigurationVariableDto()
            {
                Name = "QUESTIONANSWERENDPOINT",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFZKNQUESTIONANSWERENDPOINT",
                DisplayOrder = 10,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // A second question-answer endpoint, kept apart from QUESTIONANSWERZSDMSENDPOINT by
            // its Name and by its NameKey prefix HANDLERSETTINGNAME_STUFZKN; it is a String,
            // encrypted and environment dependent.
            settingsList.Add(configSetting);

            //StUFZKNSenderApplication
            configSetting = new ConfigurationVariableDto()
            {
                Name = "STUFZKNSENDERAPPLICATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.DropDownList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFZKNSENDERAPPLICATION",
                DisplayOrder = 11,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // The STUFZKN sender and recipient entries mirror entries 6 through 9 with an STUFZKN
            // prefix on Name and NameKey, keeping the two groups apart in one flat list.
            settingsList.Add(configSetting);

            //StUFZKNRecipientApplication
            configSetting = new ConfigurationVariableDto()
            {
                Name = "STUFZKNRECIPIENTAPPLICATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.DropDownList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFZKNRECIPIENTAPPLICATION",
                DisplayOrder = 12,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // Mirrors RECIPIENTAPPLICATION above, with DisplayOrder 12 continuing the unbroken
            // sequence.
            settingsList.Add(configSetting);


            //StUFZKNSenderOrganization
            configSetting = new ConfigurationVariableDto()
            {
                Name = "STUFZKNSENDERORGANISATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.DropDownList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFZKNSENDERORGANIZATION",
                DisplayOrder = 13,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // As with SENDERORGANISATION, the Name uses ORGANISATION while the NameKey uses
            // ORGANIZATION.
            settingsList.Add(configSetting);

            //StUFZKNRecipientOrganization
            configSetting = new ConfigurationVariableDto()
            {
                Name = "STUFZKNRECIPIENTORGANIZATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.DropDownList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFZKNRECIPIENTORGANIZATION",
                DisplayOrder = 14,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // Name and NameKey both end in ORGANIZATION here, matching the pattern of the
            // non-prefixed recipient organisation entry.
            settingsList.Add(configSetting);

            //StUFZKNAdministration
            configSetting = new ConfigurationVariableDto()
            {
                Name = "ADMINISTRATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.DropDownList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFZKNADMINISTRATION",
                DisplayOrder = 15,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // ADMINISTRATION has no STUFZKN prefix in its Name, but its NameKey carries one; it is
            // an encrypted DropDownList that depends on the environment.
            settingsList.Add(configSetting);

            //StUFZKNUsername
            configSetting = new ConfigurationVariableDto()
            {
                Name = "USERNAME",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.DropDownList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFZKNUSERNAME",
                DisplayOrder = 16,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // USERNAME is likewise an encrypted DropDownList with an empty default, and like
            // ADMINISTRATION it lacks the prefix in its Name but has it in its NameKey.
            settingsList.Add(configSetting);

            //ResultPerResponse
            configSetting = new ConfigurationVariableDto()
            {
                Name = "RESULTPERRESPONSE",
                Value = "20",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                DisplayOrder = 17,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };

            // This is the first Integer entry, with default "20". It is also the first
            // environment-independent entry since HANDLERENABLED, so one value serves every
            // environment.
            settingsList.Add(configSetting);

            //AddOperation
            configSetting = new ConfigurationVariableDto()
            {
                Name = "IAMRESPONSIBLEFORADDOPERATION",
                Value = "False",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_IAMRESPONSIBLEFORADDOPERATION",
                DisplayOrder = 18,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };

            // One of only three entries with IsAdvanced false, so it is the only one in this
            // stretch not flagged advanced; its Boolean default is the string "False".
            settingsList.Add(configSetting);

            //SourceLocation
            configSetting = new ConfigurationVariableDto()
            {
                Name = "SOURCELOCATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.DropDownList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = false,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_SOURCELOCATION",
                DisplayOrder = 19,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };

            // The only entry created with IsSettingVisible false; it is also not advanced and not
            // encrypted, and its default is empty.
            settingsList.Add(configSetting);

            //Configure Case
            configSetting = new ConfigurationVariableDto()
            {
                Name = "CONFIGURECASESTUF",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CONFIGURECASESTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.Xml,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_CONFIGURECASESTUF",
                DisplayOrder = 20,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };

            // The only Xml-typed entry, with its own help key
            // HELP_CONFIGURECASESTUF_CONFIGURATION; it is not advanced, not encrypted and not
            // environment dependent.
            settingsList.Add(configSetting);

            //BsnPrefixRelatedSearch
            configSetting = new ConfigurationVariableDto()
            {
                Name = "BSNPREFIXRELATEDSEARCH",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_BSNPREFIXRELATEDSEARCH",
                DisplayOrder = 21,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };

            // Integer-typed like RESULTPERRESPONSE, but its default is an empty string rather than
            // a number; it is not encrypted and not environment dependent.
            settingsList.Add(configSetting);

            //ClientCertificate
            configSetting = new ConfigurationVariableDto()
            {
                Name = "CLIENTCERTIFICATE",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.DropDownList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATE",
                DisplayOrder = 22,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // The client certificate is chosen from a DropDownList and stored unencrypted, while
            // its password in the next entry uses the Encrypted value type with IsEncrypted set.
            settingsList.Add(configSetting);

            //ClientCertificatePassword
            configSetting = new ConfigurationVariableDto()
            {
                Name = "CLIENTCERTIFICATEPASSWORD",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.Encrypted,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATEPASSWORD",
                DisplayOrder = 23,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // The first entry with ValueType Encrypted; every such entry in this method also sets
            // IsEncrypted true, and this one is environment dependent like its certificate.
            settingsList.Add(configSetting);

            //CertificateApiClientId
            configSetting = new ConfigurationVariableDto()
            {
                Name = "CERTIFICATEAPICLIENTID",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.Encrypted,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTID",
                DisplayOrder = 24,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };

            // The certificate API client entries are encrypted but NotDependant, unlike the
            // certificate and password entries around them, so one value is shared across
            // environments.
            settingsList.Add(configSetting);

            //CertificateApiClientSecret
            configSetting = new ConfigurationVariableDto()
            {
                Name = "CERTIFICATEAPICLIENTSECRET",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.Encrypted,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTSECRET",
                DisplayOrder = 25,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };

            // Same settings as the client id entry above, with its own Name, NameKey and
            // DisplayOrder 25.
            settingsList.Add(configSetting);
            //CertificateApiClientUrl
            configSetting = new ConfigurationVariableDto()
            {
                Name = "CERTIFICATEAPICLIENTURL",
                Value = "https://certificates-api.vendor.example",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.Encrypted,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTURL",
                DisplayOrder = 26,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };
            // The only encrypted entry that ships with a non-empty default value; that default is
            // written inline and is stored as encrypted, like the other entries of ValueType
            // Encrypted.
            settingsList.Add(configSetting);

            // RootCertificate
            configSetting = new ConfigurationVariableDto()
            {
                Name = "ROOTCERTIFICATE",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.DropDownList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ROOTCERTIFICATE",
                DisplayOrder = 27,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // The root certificate follows the client certificate pattern: an unencrypted
            // DropDownList that depends on the environment, paired with an encrypted password
            // entry.
            settingsList.Add(configSetting);

            //RootCertificatePassword
            configSetting = new ConfigurationVariableDto()
            {
                Name = "ROOTCERTIFICATEPASSWORD",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.Encrypted,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ROOTCERTIFICATEPASSWORD",
                DisplayOrder = 28,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            // Encrypted and environment dependent, matching CLIENTCERTIFICATEPASSWORD apart from
            // its identifiers and DisplayOrder 28.
            settingsList.Add(configSetting);

            //LoggingLevel
            configSetting = new ConfigurationVariableDto()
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
                DisplayOrder = 29,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };

            // Uses the dedicated LoggingLevel value type and its own help key, with default "0";
            // it is not environment dependent.
            settingsList.Add(configSetting);


            // This entry and the next carry no marker comment, unlike every entry before them; the
            // Boolean default here is the string "False", and the help key is its own rather than
            // the shared case handler key.
            configSetting = new ConfigurationVariableDto()
            {
                Name = "ENABLESTUFMESSAGELOGGING",
                Value = "False",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_ENABLESTUFMESSAGELOGGING_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ENABLESTUFMESSAGELOGGING",
                DisplayOrder = 30,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };

            // Entry 30 of 31; the DisplayOrder values are numbered by hand, so an entry inserted
            // earlier in the method needs every later DisplayOrder raised to keep the order
            // matching the sequence of Add calls.
            settingsList.Add(configSetting);

            // The logging path default is a literal Windows path in a verbatim string, offered as
            // a DropDownList value, not encrypted and the same in every environment.
            configSetting = new ConfigurationVariableDto()
            {
                Name = "STUFMESSAGELOGGINGPATH",
                Value = @"C:\JOINKLANTCONTACT\Temp\Logs",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_STUFMESSAGELOGGINGPATH_CONFIGURATION",
                ValueType = ConfigurationValueType.DropDownList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFMESSAGELOGGINGPATH",
                DisplayOrder = 31,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };

            // The last Add brings the list to thirty-one entries with DisplayOrder 1 through 31,
            // and only after this does GetSettingsList return the list.
            settingsList.Add(configSetting);

        }
    }
}
