/*
 * Builds the default settings for a StUF person search handler: one static method creates a fresh
 * list of 31 configuration variable DTOs, tags each with the caller's namespace string, and
 * returns it. Nothing is read from storage and no state is shared between calls, so each call
 * yields new objects the caller may change freely. Each entry pairs a setting name and a literal
 * default value with a value type, help and display-name resource keys, encryption and visibility
 * flags, and a display position.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SupportClasses.PersonStUF
{
    /// <summary>
    /// Stuf person search default configuration
    /// </summary>
    [Schema(ClassType.ServiceLibrary)]
    public class DefaultConfigurationSettings
    {
        /// <summary>
        /// Get settings list of stuf person search defaults
        /// </summary>
        /// <param name="objectSource">Configuration object source</param>
        /// <returns>List of configuration variables</returns>
        public static IList<ConfigurationVariableDto> GetSettingsList(string objectSource)
        {
            // A new List is built on every call, so callers never share instances. Entries are
            // appended in a fixed order, and that is the order the returned list exposes.
            // DisplayOrder is a separate field, and many entries share the value 2.
            var list = new List<ConfigurationVariableDto>();

            // Every entry follows the same pattern: NamespaceFqdn is the objectSource argument,
            // copied without a null or empty check; IsAdvanced is true; IsEnvironmentDependant is
            // No. LastChangedDate is read from DateTime.Now for each entry, so it is local time
            // and adjacent entries may differ by a few ticks.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "SENDERAPPLICATION",
                Value = "KCS",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PERSONHANDLERSSTUF_SENDERAPPLICATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SENDERAPPLICATION",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // Holds the same literal as RECIPIENTORGANIZATION, just as SENDERAPPLICATION and
            // RECIPIENTAPPLICATION hold the same literal as each other.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "SENDERORGANIZATION",
                Value = "DORNENO",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PERSONHANDLERSSTUF_SENDERORGANIZATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SENDERORGANIZATION",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // Mirrors SENDERAPPLICATION with the same literal, but each entry holds its own
            // string, so changing one default leaves the other untouched.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "RECIPIENTAPPLICATION",
                Value = "KCS",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PERSONHANDLERSSTUF_RECIPIENTAPPLICATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RECIPIENTAPPLICATION",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // All four sender and recipient entries are String typed, unencrypted and at
            // DisplayOrder 2.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "RECIPIENTORGANIZATION",
                Value = "DORNENO",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PERSONHANDLERSSTUF_RECIPIENTORGANIZATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RECIPIENTORGANIZATION",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // Typed Integer yet stored as the text 07. The DTO keeps the leading zero, but parsing
            // the value as an integer gives 7, and writing that back would yield 7, not 07.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "SORTKEY",
                Value = "07",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PERSONHANDLERSSTUF_SORTKEY",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SORTKEY",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // Stored as the text 50 with Integer type. If a reader pages results by
            // RESULTPERRESPONSE (20) up to this cap, 50 results would arrive as 20, 20 and 10.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "MAXIMUMSEARCHRESULTS",
                Value = "50",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PERSONHANDLERSSTUF_MAXIMUMSEARCHRESULTS",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_MAXIMUMSEARCHRESULTS",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // String typed and not encrypted, unlike CLIENTCERTIFICATEPASSWORD further down, which
            // carries the Encrypted value type and the IsEncrypted flag.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "CLIENTCERTIFICATE",
                Value = "",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PERSONHANDLERSSTUF_CLIENTCERTIFICATE",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATE",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // Value type Password with IsEncrypted true. This method only sets those flags and
            // stores the default as a plain literal; it does not encrypt anything itself.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "STUFQUESTIONURL",
                Value = "http://stufmock.example:8088/mockStUFSOAPBindingSynchroon",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PERSONHANDLERSSTUF_STUFQUESTIONURL",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFQUESTIONURL",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // DisplayOrder 1 is the lowest value in the list, so any sort on DisplayOrder puts
            // this entry ahead of every other. Its default is the text TRUE.
            list.Add(new ConfigurationVariableDto()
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
                DisplayOrder = 1,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // Uses ConfigurationValueType.Encrypted together with IsEncrypted true. Four entries
            // carry this value type: this one and the three CERTIFICATEAPICLIENT entries.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "CLIENTCERTIFICATEPASSWORD",
                Value = "",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_CLIENTCERTIFICATEPASSWORD_CONFIGURATION",
                ValueType = ConfigurationValueType.Encrypted,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATEPASSWORD",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // The flag and the value type are set independently: this entry is String typed yet
            // IsEncrypted, and STUFQUESTIONURL is Password typed and also IsEncrypted. Code
            // choosing how to treat a value must read the flag itself.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "STUFLOCALMUNICIPALITYCODES",
                Value = "",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_STUFLOCALMUNICIPALITYCODES_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFLOCALMUNICIPALITYCODES",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // The default is written as True in mixed case, while the other Boolean defaults are
            // upper case. .NET bool.Parse ignores case and accepts both forms, but an ordinal
            // string comparison would not treat them alike.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "IAMRESPONSIBLEFORADDOPERATION",
                Value = "True",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_IAMRESPONSIBLEFORADDOPERATION_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_IAMRESPONSIBLEFORADDOPERATION",
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // From here through SHOWDECEASEDPERSONINSEARCHRESULT, every Boolean entry defaults to
            // FALSE except ENABLEPARTNERNAMESEARCH, which defaults to TRUE.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "HIDEPERSONSWITHOUTBSN",
                Value = "FALSE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_HIDEPERSONSWITHOUTBSN_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HIDEPERSONSWITHOUTBSN",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // From HANDLERENABLED on, most help keys end in _CONFIGURATION instead of starting
            // with HELP_PERSONHANDLERSSTUF_, so a help key cannot be derived from Name by one
            // fixed rule.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "ALLOWONLYEXACTMATCHONSURNAME",
                Value = "FALSE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_ALLOWONLYEXACTMATCHONSURNAME_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ALLOWONLYEXACTMATCHONSURNAME",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // One of three Boolean defaults that start as true, with HANDLERENABLED and
            // IAMRESPONSIBLEFORADDOPERATION. The other nine Boolean entries default to FALSE.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "ENABLEPARTNERNAMESEARCH",
                Value = "TRUE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_ENABLEPARTNERNAMESEARCH_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ENABLEPARTNERNAMESEARCH",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // Takes DisplayOrder 5, and the next two entries take 6 and 7. Each of these values
            // appears only once, so the three sort in the order they are added.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "USEIMPERSONATION",
                Value = "FALSE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_USEIMPERSONATION_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_USEIMPERSONATION",
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // Boolean, off by default. DisplayOrder 6 belongs to this entry alone.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "USEBSNASID",
                Value = "FALSE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_USEBSNASID_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_USEBSNASID",
                DisplayOrder = 6,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // DisplayOrder 7 sits between USEBSNASID at 6 and the group at 8 that follows.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "NATIONALSEARCHSUPPORTED",
                Value = "FALSE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_NATIONALSEARCHSUPPORTED_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_NATIONALSEARCHSUPPORTED",
                DisplayOrder = 7,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // Shares DisplayOrder 8 with IAMRESPONSIBLEFORADDOPERATION, EDPSERVICEURL and
            // ENABLEEXTENDEDDATASEARCH. With equal keys, a stable sort keeps these four in
            // insertion order, while List.Sort, which is unstable, may not.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "VENDOR",
                Value = "",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_VENDOR_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_VENDOR",
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // Like STUFQUESTIONURL, this service address uses the Password value type with
            // IsEncrypted true. Its default is a local-host literal stored as plain text.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "EDPSERVICEURL",
                Value = "http://localhost/Dorneno.Integrations.Edp/kcs.svc",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_EDPSERVICEURL_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_EDPSERVICEURL",
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // FALSE by default; the last of the four entries sharing DisplayOrder 8.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "ENABLEEXTENDEDDATASEARCH",
                Value = "FALSE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_ENABLEEXTENDEDDATASEARCH_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ENABLEEXTENDEDDATASEARCH",
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // DisplayOrder jumps to 12 here and rises with each later entry: 15, 16, 17, 18, 19,
            // 20, 21, 22 and 24.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "ENABLENATIONALITYSEARCH",
                Value = "FALSE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_ENABLENATIONALITYSEARCH_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ENABLENATIONALITYSEARCH",
                DisplayOrder = 12,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // One of two Enum-typed entries, with LOGGINGLEVEL. The value is held as the text
            // 0204, so the DTO keeps the leading zeros; only a reader that maps it to an enum
            // gives it meaning.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "STUFVERSIONTYPE",
                Value = "0204",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_STUFVERSIONTYPE_CONFIGURATION",
                ValueType = ConfigurationValueType.Enum,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_STUFVERSIONTYPE",
                DisplayOrder = 15,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // Integer stored as the text 20. The note on MAXIMUMSEARCHRESULTS shows how the two
            // figures combine when results are paged.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "RESULTPERRESPONSE",
                Value = "20",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                DisplayOrder = 16,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // Plain String, not encrypted. Like VENDOR, CLIENTCERTIFICATE and the certificate API
            // ID and secret, its default is an empty string.
            list.Add(new ConfigurationVariableDto()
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
                DisplayOrder = 17,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // The last Boolean set to FALSE before the certificate API entries, at DisplayOrder
            // 18.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "SHOWDECEASEDPERSONINSEARCHRESULT",
                Value = "FALSE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_SHOWDECEASEDPERSONINSEARCHRESULT_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SHOWDECEASEDPERSONINSEARCHRESULT",
                DisplayOrder = 18,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });
           
            // The three CERTIFICATEAPICLIENT entries take DisplayOrder 19, 20 and 21 in turn, and
            // all use the Encrypted value type with IsEncrypted true. Only the URL entry has a
            // non-empty default.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "CERTIFICATEAPICLIENTID",
                Value = "",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PERSONHANDLERSSTUF_CERTIFICATEAPICLIENTID",
                ValueType = ConfigurationValueType.Encrypted,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTID",
                DisplayOrder = 19,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // Empty default under the same Encrypted flags. Its help key shares the
            // HELP_PERSONHANDLERSSTUF_ prefix with the other two certificate API entries.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "CERTIFICATEAPICLIENTSECRET",
                Value = "",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PERSONHANDLERSSTUF_CERTIFICATEAPICLIENTSECRET",
                ValueType = ConfigurationValueType.Encrypted,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTSECRET",
                DisplayOrder = 20,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // The URL default is a plain literal in the DTO; the flags beside it only mark the
            // entry for encryption.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "CERTIFICATEAPICLIENTURL",
                Value = "https://certificates-api.example",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_PERSONHANDLERSSTUF_CERTIFICATEAPICLIENTURL",
                ValueType = ConfigurationValueType.Encrypted,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTURL",
                DisplayOrder = 21,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // The only entry with IsSettingVisible false, so a screen that filters on that flag
            // would hide this one alone among the 31.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "ENABLEHEALTHCHECK",
                Value = "FALSE",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_LOCATIONHANDLERSBAG_ENABLEHEALTHCHECK",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = false,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ENABLEHEALTHCHECK",
                DisplayOrder = 22,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // Enum typed, with the default held as the text 0. At DisplayOrder 24 it sorts after
            // every other entry.
            list.Add(new ConfigurationVariableDto()
            {
                Name = "LOGGINGLEVEL",
                Value = "0",
                NamespaceFqdn = objectSource,
                HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                ValueType = ConfigurationValueType.Enum,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                DisplayOrder = 24,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // Returned as IList, so callers can add, remove or edit entries before use. The next
            // call still builds all 31 afresh.
            return list;
        }
    }
}
