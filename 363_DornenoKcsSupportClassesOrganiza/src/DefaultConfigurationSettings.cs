/*
 * Builds the default configuration for one external organization source as a list of 22 variables,
 * each tagged with the given source as its namespace. Every call creates a new list and new
 * entries, so a caller can edit or save the result without touching anything another call
 * returned. Every value is stored as a string whatever its declared value type, so turning it into
 * a boolean, number or enum is left to the code that reads it. All entries are visible, advanced
 * and not environment dependent; they differ in name, default value, value type, encryption flag,
 * help and name keys, and display order.
 */
namespace Dorneno.Kcs.SupportClasses.OrganizationStUF
{
    using System.Collections.Generic;
    using Dorneno.Kcs.Configuration.Dtos;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    /// It defines all the configuration variables with their default values.
    /// </summary>
    [Schema(ClassType.StLu)]
    public class DefaultConfigurationSettings
    {
        /// <summary>
        /// Gets the settings list.
        /// </summary>
        /// <returns>List of configuration variables.</returns>
        public static IList<ConfigurationVariableDto> GetSettingsList(string objectSource)
        {
            // A concrete List is built and returned as IList, so callers get an ordinary mutable
            // list with the entries in the order they are added here.
            List<ConfigurationVariableDto> configurationParameters = new List<ConfigurationVariableDto>();
            // Each entry calls DateTime.Now separately, so timestamps within one list can differ
            // slightly and record the local time the list was built, not a fixed release date.
            // HANDLERENABLED is the only entry with display order 1, so it sorts ahead of the
            // others when ordered by that value.
            configurationParameters.Add(new ConfigurationVariableDto { Name = "HANDLERENABLED", Value = "FALSE", NamespaceFqdn = objectSource, HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION", ValueType = ConfigurationValueType.Boolean, LastChangedDate = System.DateTime.Now, IsEncrypted = false, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_HANDLERENABLED", DisplayOrder = 1, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            // The sender and recipient application and organization entries start with empty
            // string values and share display order 2 with most other entries. Display order
            // therefore does not settle their relative position, which falls back to list order or
            // whatever tie rule the consumer uses.
            configurationParameters.Add(new ConfigurationVariableDto { Name = "SENDERAPPLICATION", Value = "", NamespaceFqdn = objectSource, HelpContextKey = "HELP_PERSONHANDLERSSTUF_SENDERAPPLICATION", ValueType = ConfigurationValueType.String, LastChangedDate = System.DateTime.Now, IsEncrypted = false, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_SENDERAPPLICATION", DisplayOrder = 2, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            configurationParameters.Add(new ConfigurationVariableDto { Name = "SENDERORGANIZATION", Value = "", NamespaceFqdn = objectSource, HelpContextKey = "HELP_PERSONHANDLERSSTUF_SENDERORGANIZATION", ValueType = ConfigurationValueType.String, LastChangedDate = System.DateTime.Now, IsEncrypted = false, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_SENDERORGANIZATION", DisplayOrder = 2, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            configurationParameters.Add(new ConfigurationVariableDto { Name = "RECIPIENTAPPLICATION", Value = "", NamespaceFqdn = objectSource, HelpContextKey = "HELP_PERSONHANDLERSSTUF_RECIPIENTAPPLICATION", ValueType = ConfigurationValueType.String, LastChangedDate = System.DateTime.Now, IsEncrypted = false, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_RECIPIENTAPPLICATION", DisplayOrder = 2, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            configurationParameters.Add(new ConfigurationVariableDto { Name = "RECIPIENTORGANIZATION", Value = "", NamespaceFqdn = objectSource, HelpContextKey = "HELP_PERSONHANDLERSSTUF_RECIPIENTORGANIZATION", ValueType = ConfigurationValueType.String, LastChangedDate = System.DateTime.Now, IsEncrypted = false, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_RECIPIENTORGANIZATION", DisplayOrder = 2, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            // Integer-typed defaults such as SORTKEY, MAXIMUMSEARCHRESULTS and RESULTPERRESPONSE
            // are held as digit strings, and the exact text, including any leading zero, is what
            // gets stored.
            configurationParameters.Add(new ConfigurationVariableDto { Name = "SORTKEY", Value = "07", NamespaceFqdn = objectSource, HelpContextKey = "HELP_PERSONHANDLERSSTUF_SORTKEY", ValueType = ConfigurationValueType.Integer, LastChangedDate = System.DateTime.Now, IsEncrypted = false, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_SORTKEY", DisplayOrder = 2, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            // MAXIMUMSEARCHRESULTS and RESULTPERRESPONSE are separate settings with defaults of 50
            // and 20, so any change to one of them leaves the other as it is.
            configurationParameters.Add(new ConfigurationVariableDto { Name = "MAXIMUMSEARCHRESULTS", Value = "50", NamespaceFqdn = objectSource, HelpContextKey = "HELP_PERSONHANDLERSSTUF_MAXIMUMSEARCHRESULTS", ValueType = ConfigurationValueType.Integer, LastChangedDate = System.DateTime.Now, IsEncrypted = false, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_MAXIMUMSEARCHRESULTS", DisplayOrder = 2, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            configurationParameters.Add(new ConfigurationVariableDto { Name = "CLIENTCERTIFICATE", Value = "", NamespaceFqdn = objectSource, HelpContextKey = "HELP_PERSONHANDLERSSTUF_CLIENTCERTIFICATE", ValueType = ConfigurationValueType.String, LastChangedDate = System.DateTime.Now, IsEncrypted = false, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATE", DisplayOrder = 2, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            // Six entries set IsEncrypted to true: STUFQUESTIONURL, CLIENTCERTIFICATEPASSWORD,
            // EDPSERVICEURL and the three CERTIFICATEAPICLIENT entries. Their value types are
            // either Password or Encrypted, so the encryption flag and the value type are set
            // independently and both must be kept in step when an entry is changed.
            configurationParameters.Add(new ConfigurationVariableDto { Name = "STUFQUESTIONURL", Value = "", NamespaceFqdn = objectSource, HelpContextKey = "HELP_PERSONHANDLERSSTUF_STUFQUESTIONURL", ValueType = ConfigurationValueType.Password, LastChangedDate = System.DateTime.Now, IsEncrypted = true, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_STUFQUESTIONURL", DisplayOrder = 2, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            // CLIENTCERTIFICATEPASSWORD pairs with CLIENTCERTIFICATE above. The certificate path
            // is a plain string, while its password is typed and flagged as encrypted.
            configurationParameters.Add(new ConfigurationVariableDto { Name = "CLIENTCERTIFICATEPASSWORD", Value = "", NamespaceFqdn = objectSource, HelpContextKey = "HELP_CLIENTCERTIFICATEPASSWORD_CONFIGURATION", ValueType = ConfigurationValueType.Encrypted, LastChangedDate = System.DateTime.Now, IsEncrypted = true, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATEPASSWORD", DisplayOrder = 2, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            configurationParameters.Add(new ConfigurationVariableDto { Name = "ALLOWONLYEXACTMATCHONORGANIZATIONNAME", Value = "FALSE", NamespaceFqdn = objectSource, HelpContextKey = "HELP_ALLOWONLYEXACTMATCHONORGANIZATIONNAME_CONFIGURATION", ValueType = ConfigurationValueType.Boolean, LastChangedDate = System.DateTime.Now, IsEncrypted = false, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_ALLOWONLYEXACTMATCHONORGANIZATIONNAME", DisplayOrder = 2, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            // Boolean defaults are written as text; this entry uses a different letter case from
            // the other boolean entries, so any reader that compares the text must match it
            // without regard to case.
            configurationParameters.Add(new ConfigurationVariableDto { Name = "IAMRESPONSIBLEFORADDOPERATION", Value = "False", NamespaceFqdn = objectSource, HelpContextKey = "HELP_IAMRESPONSIBLEFORADDOPERATION_CONFIGURATION", ValueType = ConfigurationValueType.Boolean, LastChangedDate = System.DateTime.Now, IsEncrypted = false, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_IAMRESPONSIBLEFORADDOPERATION", DisplayOrder = 2, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            // USEIMPERSONATION is the only entry with display order 5, so it sorts after every
            // entry that has order 1 or 2.
            configurationParameters.Add(new ConfigurationVariableDto { Name = "USEIMPERSONATION", Value = "FALSE", NamespaceFqdn = objectSource, HelpContextKey = "HELP_USEIMPERSONATION_CONFIGURATION", ValueType = ConfigurationValueType.Boolean, LastChangedDate = System.DateTime.Now, IsEncrypted = false, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_USEIMPERSONATION", DisplayOrder = 5, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            configurationParameters.Add(new ConfigurationVariableDto { Name = "EDPSERVICEURL", Value = "", NamespaceFqdn = objectSource, HelpContextKey = "HELP_EDPSERVICEURL_CONFIGURATION", ValueType = ConfigurationValueType.Password, LastChangedDate = System.DateTime.Now, IsEncrypted = true, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_EDPSERVICEURL", DisplayOrder = 2, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            // Display orders 6, 7 and 8 each belong to a single entry, RESULTPERRESPONSE,
            // STUFVERSIONTYPE and SOURCELOCATION, which gives these three a fixed position
            // relative to each other.
            configurationParameters.Add(new ConfigurationVariableDto { Name = "RESULTPERRESPONSE", Value = "20", NamespaceFqdn = objectSource, HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION", ValueType = ConfigurationValueType.Integer, LastChangedDate = System.DateTime.Now, IsEncrypted = false, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE", DisplayOrder = 6, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            // STUFVERSIONTYPE is enum-typed, but its default is still a string, and that string
            // must parse to a member of the enum the reader expects.
            configurationParameters.Add(new ConfigurationVariableDto { Name = "STUFVERSIONTYPE", Value = "0204", NamespaceFqdn = objectSource, HelpContextKey = "HELP_STUFVERSIONTYPE_CONFIGURATION", ValueType = ConfigurationValueType.Enum, LastChangedDate = System.DateTime.Now, IsEncrypted = false, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_STUFVERSIONTYPE", DisplayOrder = 7 , IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            configurationParameters.Add(new ConfigurationVariableDto { Name = "SOURCELOCATION", Value = "", NamespaceFqdn = objectSource, HelpContextKey = "HELP_SOURCELOCATION_CONFIGURATION", ValueType = ConfigurationValueType.String, LastChangedDate = System.DateTime.Now, IsEncrypted = false, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_SOURCELOCATION", DisplayOrder = 8, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            // CERTIFICATEAPICLIENTID shares display order 9 with LOGGINGLEVEL further down, and
            // order 10 is shared by CERTIFICATEAPICLIENTSECRET, CERTIFICATEAPICLIENTURL and
            // ENABLEMACSEARCH, so those ties are also resolved outside this method.
            configurationParameters.Add(new ConfigurationVariableDto { Name = "CERTIFICATEAPICLIENTID", Value = "", NamespaceFqdn = objectSource, HelpContextKey = "HELP_PERSONHANDLERSSTUF_CERTIFICATEAPICLIENTID", ValueType = ConfigurationValueType.Encrypted, LastChangedDate = System.DateTime.Now, IsEncrypted = true, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTID", DisplayOrder = 9, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            configurationParameters.Add(new ConfigurationVariableDto { Name = "CERTIFICATEAPICLIENTSECRET", Value = "", NamespaceFqdn = objectSource, HelpContextKey = "HELP_PERSONHANDLERSSTUF_CERTIFICATEAPICLIENTSECRET", ValueType = ConfigurationValueType.Encrypted, LastChangedDate = System.DateTime.Now, IsEncrypted = true, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTSECRET", DisplayOrder = 10, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            // CERTIFICATEAPICLIENTURL is the only encrypted entry that ships with a non-empty
            // default value. Every other encrypted entry starts empty.
            configurationParameters.Add(new ConfigurationVariableDto { Name = "CERTIFICATEAPICLIENTURL", Value = "https://certificates-api.example", NamespaceFqdn = objectSource, HelpContextKey = "HELP_PERSONHANDLERSSTUF_CERTIFICATEAPICLIENTURL", ValueType = ConfigurationValueType.Encrypted, LastChangedDate = System.DateTime.Now, IsEncrypted = true, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTURL", DisplayOrder = 10, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            // LOGGINGLEVEL is the second enum-typed entry. Like STUFVERSIONTYPE, its default is a
            // numeric string that the reader must map to its own enum.
            configurationParameters.Add(new ConfigurationVariableDto { Name = "LOGGINGLEVEL", Value = "0", NamespaceFqdn = objectSource, HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION", ValueType = ConfigurationValueType.Enum, LastChangedDate = System.DateTime.Now, IsEncrypted = false, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL", DisplayOrder = 9, IsEnvironmentDependant = EnvironmentDependancyStatus.False });
            // ENABLEMACSEARCH is added last, so it is the final entry in list order, even though
            // it shares display order 10 with two earlier entries.
            configurationParameters.Add(new ConfigurationVariableDto { Name = "ENABLEMACSEARCH", Value = "FALSE", NamespaceFqdn = objectSource, HelpContextKey = "HELP_ENABLEMACSEARCH_CONFIGURATION", ValueType = ConfigurationValueType.Boolean, LastChangedDate = System.DateTime.Now, IsEncrypted = false, IsSettingVisible = true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_ENABLEMACSEARCH", DisplayOrder = 10, IsEnvironmentDependant = EnvironmentDependancyStatus.False });

            // The list always holds the same 22 names whatever objectSource is passed, and only
            // NamespaceFqdn and the timestamps vary from one call to the next.
            return configurationParameters;
        }
    }
}
