/*
 * Builds a fixed list of default configuration variables, one data object per setting, and hands
 * it to the caller. The public method creates a new list, has a private method fill it in a set
 * order, and returns it. Every entry takes its namespace from the runtime type of this object and
 * its change date from the local clock at build time. Two calls therefore give the same names,
 * flags and defaults, but different timestamps. The list field is the only state, and the fill
 * method relies on it being assigned first.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Documents.StUF
{
    [Schema(ClassType.DefaultConfigurationSettings)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Holds the list currently being built. It is null until the first GetSettingsList call
        /// and is replaced by a new list on every later call. SetVelviViaSettings writes into
        /// whatever list this field points to at the time it runs.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        /// <summary>
        /// Needs no setup because the list is created per request in GetSettingsList, not here. A
        /// new instance therefore has a null settingsList.
        /// </summary>
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// Returns 29 entries whose DisplayOrder runs from 1 to 29 in list order, so index i holds
        /// DisplayOrder i + 1. For example, RESULTPERRESPONSE sits at index 16 with DisplayOrder
        /// 17. A new list is made on each call, so a list returned earlier is not changed by a
        /// later call, although its entries keep the earlier call's timestamps.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Must run before the fill step. SetVelviViaSettings calls Add on this field, and on a
            // new instance that call would throw a NullReferenceException if no list had been
            // assigned yet.
            settingsList = new List<ConfigurationVariableDto>();
            // Fills the list in place and returns nothing, so its only effect reaches the caller
            // through the shared field.
            SetVelviViaSettings();
            // The caller receives the same list object the field now points to. That reference
            // stays shared with this instance until the next call assigns a new list.
            return settingsList;
        }

        /// <summary>
        /// Appends each default in display order. Every entry sets the same twelve properties, and
        /// IsSettingVisible is true for all of them. IsAdvanced is false only for
        /// IAMRESPONSIBLEFORADDOPERATION and CONFIGUREDOCUMENTSTUF. When adding an entry, give it a
        /// DisplayOrder one above the previous entry so that display order and list position stay
        /// aligned.
        /// </summary>
        private void SetVelviViaSettings()
        {
            // NamespaceFqdn comes from GetType(), which returns the runtime type, so a subclass
            // declared in another namespace would stamp its own namespace on every entry.
            // DateTime.Now is read separately for each entry, in local time, so timestamps within
            // one list can differ slightly. The enabled switch defaults to the text FALSE, is
            // unencrypted and is marked environment independent.
            var newSetting = new ConfigurationVariableDto
            {
                Name = "HANDLERENABLED",
                Value = "FALSE",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.BooleanType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                DisplayOrder = 1,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };
            // The entry is added before newSetting is reassigned. The list keeps this object's
            // reference, so pointing the local variable at a new object below does not alter
            // entries already added. The same holds for every Add that follows.
            settingsList.Add(newSetting);

            // First of three endpoint entries (orders 2 to 4) with the same shape: string type,
            // empty default, encrypted, and marked environment dependent, unlike the enabled
            // switch above. NameKey is not always the HANDLERSETTINGNAME_ prefix plus Name; here
            // it also adds ZSDMS, so refer to each key by its literal text.
            newSetting = new ConfigurationVariableDto
            {
                Name = "RECEIVESYNCHRONOUSENDPOINT",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.StringType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ZSDMSRECEIVESYNCHRONOUSENDPOINT",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };
            settingsList.Add(newSetting);

            // Same flags as the entry above. Only Name, NameKey and DisplayOrder change.
            newSetting = new ConfigurationVariableDto
            {
                Name = "FREEMESSAGESENDPOINT",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.StringType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ZSDMSFREEMESSAGESENDPOINT",
                DisplayOrder = 3,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };
            settingsList.Add(newSetting);

            // Name places ZSDMS after QUESTIONANSWER, while NameKey places it before. The two
            // strings are independent of each other, so each must be kept exactly as written.
            newSetting = new ConfigurationVariableDto
            {
                Name = "QUESTIONANSWERZSDMSENDPOINT",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.StringType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ZSDMSQUESTIONANSWERENDPOINT",
                DisplayOrder = 4,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };
            settingsList.Add(newSetting);

            // A label-typed entry with an empty default. Unlike its neighbours it is not
            // encrypted, yet it is still marked environment dependent.
            newSetting = new ConfigurationVariableDto
            {
                Name = "ZSDMSVERSION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.LabelType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ZSDMSVERSION",
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };
            settingsList.Add(newSetting);

            // Orders 6 to 9 form a group of sender and recipient application and organisation
            // settings. All four are label type, encrypted, environment dependent and empty by
            // default.
            newSetting = new ConfigurationVariableDto
            {
                Name = "SENDERAPPLICATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.LabelType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ZSDMSSENDERAPPLICATION",
                DisplayOrder = 6,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto
            {
                Name = "RECIPIENTAPPLICATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.LabelType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ZSDMSRECIPIENTAPPLICATION",
                DisplayOrder = 7,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto
            {
                Name = "SENDERORGANISATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.LabelType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ZSDMSSENDERORGANIZATION",
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto
            {
                Name = "RECIPIENTORGANIZATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.LabelType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ZSDMSRECIPIENTORGANIZATION",
                DisplayOrder = 9,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };
            settingsList.Add(newSetting);

            // A second question-answer endpoint with a Name distinct from
            // QUESTIONANSWERZSDMSENDPOINT at order 4. It shares the string type and encrypted,
            // environment-dependent flags of orders 2 to 4.
            newSetting = new ConfigurationVariableDto
            {
                Name = "QUESTIONANSWERENDPOINT",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.StringType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFZKNQUESTIONANSWERENDPOINT",
                DisplayOrder = 10,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };
            settingsList.Add(newSetting);

            // Orders 11 to 14 repeat the sender and recipient group of orders 6 to 9 under
            // STUFZKN-prefixed names, with the same flags. Here Name and NameKey share the STUFZKN
            // part.
            newSetting = new ConfigurationVariableDto
            {
                Name = "STUFZKNSENDERAPPLICATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.LabelType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFZKNSENDERAPPLICATION",
                DisplayOrder = 11,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };
            settingsList.Add(newSetting);
            newSetting = new ConfigurationVariableDto
            {
                Name = "STUFZKNRECIPIENTAPPLICATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.LabelType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFZKNRECIPIENTAPPLICATION",
                DisplayOrder = 12,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };
            settingsList.Add(newSetting);
            newSetting = new ConfigurationVariableDto
            {
                Name = "STUFZKNSENDERORGANISATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.LabelType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFZKNSENDERORGANIZATION",
                DisplayOrder = 13,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };
            settingsList.Add(newSetting);
            newSetting = new ConfigurationVariableDto
            {
                Name = "STUFZKNRECIPIENTORGANIZATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.LabelType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFZKNRECIPIENTORGANIZATION",
                DisplayOrder = 14,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };
            settingsList.Add(newSetting);

            // ADMINISTRATION and USERNAME (orders 15 and 16) follow the label, encrypted,
            // environment-dependent pattern. Their NameKeys carry a STUFZKN part that their Names
            // lack.
            newSetting = new ConfigurationVariableDto
            {
                Name = "ADMINISTRATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.LabelType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFZKNADMINISTRATION",
                DisplayOrder = 15,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto
            {
                Name = "USERNAME",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.LabelType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFZKNUSERNAME",
                DisplayOrder = 16,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };
            settingsList.Add(newSetting);
            
            // The only entry typed as Integer. Its default is the text "20", because Value holds
            // text even for typed settings, and ValueType records the intended type alongside it.
            // It is unencrypted and environment independent.
            newSetting = new ConfigurationVariableDto
            {
                Name = "RESULTPERRESPONSE",
                Value = "20",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                DisplayOrder = 17,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };

            settingsList.Add(newSetting);

            // This entry and the next are the only ones with IsAdvanced set to false. It is a
            // boolean whose default is the text False, and it is environment independent.
            newSetting = new ConfigurationVariableDto
            {
                Name = "IAMRESPONSIBLEFORADDOPERATION",
                Value = "False",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.BooleanType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_IAMRESPONSIBLEFORADDOPERATION",
                DisplayOrder = 18,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };
            settingsList.Add(newSetting);

            // Typed as Xml with an empty default. It uses a separate help key, which it shares
            // with the three certificate API entries at orders 22 to 24.
            newSetting = new ConfigurationVariableDto
            {
                Name = "CONFIGUREDOCUMENTSTUF",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CONFIGUREDOCUMENTSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.Xml,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_CONFIGUREDOCUMENTSTUF",
                DisplayOrder = 19,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };
            settingsList.Add(newSetting);

            // Orders 20 and 21 pair a certificate label with its password. The label is stored
            // unencrypted, while the password is PasswordType and encrypted, and both are
            // environment dependent. Orders 25 and 26 repeat this pairing for the root
            // certificate.
            newSetting = new ConfigurationVariableDto
            {
                Name = "CLIENTCERTIFICATE",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.LabelType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATE",
                DisplayOrder = 20,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto
            {
                Name = "CLIENTCERTIFICATEPASSWORD",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.PasswordType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATEPASSWORD",
                DisplayOrder = 21,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            settingsList.Add(newSetting);

            // Orders 22 to 24 hold the certificate API client settings. All three are
            // PasswordType, encrypted and environment independent, and they share the
            // HELP_CONFIGUREDOCUMENTSTUF_CONFIGURATION key with order 19.
            newSetting = new ConfigurationVariableDto
            {
                Name = "CERTIFICATEAPICLIENTID",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CONFIGUREDOCUMENTSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.PasswordType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTID",
                DisplayOrder = 22,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto
            {
                Name = "CERTIFICATEAPICLIENTSECRET",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CONFIGUREDOCUMENTSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.PasswordType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTSECRET",
                DisplayOrder = 23,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };
            settingsList.Add(newSetting);

            // The only entry of the three with a non-empty default. It is still PasswordType and
            // encrypted, like its two neighbours.
            newSetting = new ConfigurationVariableDto
            {
                Name = "CERTIFICATEAPICLIENTURL",
                Value = "https://certificates-api.example",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CONFIGUREDOCUMENTSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.PasswordType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTURL",
                DisplayOrder = 24,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto
            {
                Name = "ROOTCERTIFICATE",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.LabelType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ROOTCERTIFICATE",
                DisplayOrder = 25,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            settingsList.Add(newSetting);

            // Encrypted, whereas the ROOTCERTIFICATE label just above it is not. This matches how
            // CLIENTCERTIFICATEPASSWORD relates to CLIENTCERTIFICATE.
            newSetting = new ConfigurationVariableDto
            {
                Name = "ROOTCERTIFICATEPASSWORD",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.PasswordType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ROOTCERTIFICATEPASSWORD",
                DisplayOrder = 26,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent
            };

            settingsList.Add(newSetting);

            // Orders 27 to 29 each have their own help key, and all three are unencrypted and
            // environment independent. The default "0" is typed with the separate LoggingLevel
            // value type rather than Integer.
            newSetting = new ConfigurationVariableDto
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
                DisplayOrder = 27,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };

            settingsList.Add(newSetting);

            // A boolean whose default is the text False, with IsAdvanced true, unlike the other
            // boolean at order 18.
            newSetting = new ConfigurationVariableDto
            {
                Name = "ENABLESTUFMESSAGELOGGING",
                Value = "False",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_ENABLESTUFMESSAGELOGGING_CONFIGURATION",
                ValueType = ConfigurationValueType.BooleanType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ENABLESTUFMESSAGELOGGING",
                DisplayOrder = 28,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };

            settingsList.Add(newSetting);

            // The doubled backslashes are C# string escapes, so the stored value contains single
            // backslashes. The entry is typed as a plain label, so nothing in this list marks or
            // checks the value as a folder.
            newSetting = new ConfigurationVariableDto
            {
                Name = "STUFMESSAGELOGGINGPATH",
                Value = "C:\\JOINKLANTCONTACT\\Temp\\Logs",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_STUFMESSAGELOGGINGPATH_CONFIGURATION",
                ValueType = ConfigurationValueType.LabelType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFMESSAGELOGGINGPATH",
                DisplayOrder = 29,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Independent
            };
            // Last entry. A new setting goes after this Add with DisplayOrder 30, which keeps the
            // rule that DisplayOrder equals list position plus one.
            settingsList.Add(newSetting);
        }
    }
}
