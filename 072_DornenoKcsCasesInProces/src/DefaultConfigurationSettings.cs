/*
 * Builds the default configuration for this handler as a list of ConfigurationVariableDto entries,
 * each giving a name, default text value, value type, help and display keys, display order, and
 * flags for encryption, visibility, advanced status and environment dependency. GetSettingsList
 * puts a fresh list in the settingsList field and then has SetVelviViaSettings append the entries,
 * so each call returns a new list of 20 entries with DisplayOrder running from 1 to 20. Every
 * entry takes its NamespaceFqdn from the runtime type's namespace, and LastChangedDate is the
 * local time at which the list was built. The Name values match the keys that HandlerSettings
 * looks up in the loaded configuration dictionary.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;

namespace Dorneno.Kcs.Cases.InProces
{
    [Schema(ClassType.HANDLERSETTING)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Working list shared between GetSettingsList and SetVelviViaSettings; it is replaced on
        /// every GetSettingsList call, so it only ever holds the most recently built set.
        /// </summary>
        private List<Configuration.Dtos.ConfigurationVariableDto> settingsList;

        /// <summary>
        /// Does no work, so settingsList stays null until GetSettingsList runs; nothing is built at
        /// construction time.
        /// </summary>
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// Returns the list it has just built rather than a cached one, so two calls give two
        /// separate lists of equal content (except for LastChangedDate), and a caller that changes
        /// one list does not affect the next call.
        /// </summary>
        public IList<Configuration.Dtos.ConfigurationVariableDto> GetSettingsList()
        {
            // The field must be replaced before the append step: SetVelviViaSettings only adds, so
            // reusing the old list would give 40 entries on a second call, and a null field on the
            // first call would throw a NullReferenceException.
            settingsList = new List<Configuration.Dtos.ConfigurationVariableDto>();

            SetVelviViaSettings();

            return settingsList;
        }

        /// <summary>
        /// Appends entries in ascending DisplayOrder and relies on settingsList already holding a
        /// list; it is only called from GetSettingsList after that assignment.
        /// </summary>
        private void SetVelviViaSettings()
        {
            // Boolean switch stored as the text "FALSE"; it is the only entry here with
            // DisplayOrder 1 and uses its own help key.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "HANDLERENABLED",
                Value = "FALSE",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                DisplayOrder = 1,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No

            });

            // The value is a URL template with a brace-delimited token, stored as an encrypted
            // String setting; HandlerSettings exposes this key as SearchListToPersonUrl, which
            // matches the NameKey rather than the Name.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "SEARCHLISTURL",
                Value = "https://URL/api/zaak-betrokkene?search=[bronsleutel]=%22{BSN}%22",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SEARCHLISTTOPERSONURL",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });
            // Same shape as the previous entry but with a different brace token, and it shares the
            // general help key HELP_CASEHANDLERSINPROCESS_CONFIGURATION with most of the later
            // entries.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "SEARCHLISTTOORGANIZATIONURL",
                Value = "https://URL/api/zaak-betrokkene?search=[bronsleutel]=%22{KvK}%22",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SEARCHLISTTOORGANIZATIONURL",
                DisplayOrder = 3,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No

            });
            // Detail template whose single brace token fills the final path segment;
            // HandlerSettings returns it unchanged as SearchDetailUrl.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "SEARCHDETAILURL",
                Value = "https://URL/api/zaak/{ID}",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SEARCHDETAILURL",
                DisplayOrder = 4,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No

            });
            // Memo search template, read back as HandlerSettings.SearchMemoUrl; like the other URL
            // defaults it is flagged encrypted and advanced.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "SEARCHMEMOURL",
                Value = "https://URL/api/zaak-behandeling?search=[bronsleutel]=%22{ID}%22",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SEARCHMEMOURL",
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No

            });
            // Case-type list template; unlike the URL entries before it, it has its own help key.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "SEARCHCASETYPELISTURL",
                Value = "https://URL/api/zaaktype/search?search=[docunid] is present",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_SEARCHCASETYPELISTURL_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SEARCHCASETYPELISTURL",
                DisplayOrder = 6,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No

            });
            // The template contains the same brace token twice, once in the path and once in the
            // query, so a value for it has to appear in both places.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "ADDCASEURL",
                Value = "https://URL/api/zaaktype/startzaak/{CASETYPEID}?basissleutel={CASETYPEID}",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_ADDCASEURL_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_ADDCASEURL",
                DisplayOrder = 7,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No

            });
            // Credentials start empty and are the first entries marked
            // EnvironmentDependancyStatus.Yes; entries 8 to 11 carry that mark, and every other
            // entry is No.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "USERNAME",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_USERNAME_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_USERNAME",
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Yes

            });
            // Only the value type differs from the USERNAME entry: Password instead of String.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "PASSWORD",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_PASSWORD_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_PASSWORD",
                DisplayOrder = 9,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Yes

            });
            // Certificate setting with an empty default; its IsEncrypted flag is false, while the
            // entries either side of it are true.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "CLIENTCERTIFICATE",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATE",
                DisplayOrder = 10,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Yes

            });
            // Companion to CLIENTCERTIFICATE, read back as
            // HandlerSettings.ClientCertificatePassword; it uses the Password value type and is
            // encrypted.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "CLIENTCERTIFICATEPASSWORD",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATEPASSWORD",
                DisplayOrder = 11,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Yes
            });
            // The three certificate-API entries (orders 12 to 14) are encrypted, use the Password
            // value type and are environment independent; HandlerSettings reads them through
            // ContainsKey checks that log a missing key instead of throwing.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "CERTIFICATEAPICLIENTID",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTID",
                DisplayOrder = 12,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No

            });
            // Empty by default like the client id; when the key is absent,
            // HandlerSettings.CertificateApiClientSecret returns string.Empty.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "CERTIFICATEAPICLIENTSECRET",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTSECRET",
                DisplayOrder = 13,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No

            });
            // The only certificate-API entry with a non-empty default value.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "CERTIFICATEAPICLIENTURL",
                Value = "https://certificates-api.example",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTURL",
                DisplayOrder = 14,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No

            });
            // Stored as "FALSE"; HandlerSettings.UseImpersonation parses it with bool.TryParse,
            // which ignores case, so this default yields false.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "USEIMPERSONATION",
                Value = "FALSE",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_USEIMPERSONATION",
                DisplayOrder = 15,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No

            });

            // The default "20" equals the fallback that HandlerSettings.ResultPerResponse uses
            // when the stored number is zero or negative, so either path gives 20 results.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "RESULTPERRESPONSE",
                Value = "20",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Number,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                DisplayOrder = 16,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No

            });

            // The only entry with both IsSettingVisible and IsAdvanced set to false, and its
            // default is empty.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "SOURCELOCATION",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = false,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_SOURCELOCATION",
                DisplayOrder = 17,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No

            });

            // The default "0" is read back by converting the text to an int and casting it to
            // LoggingLevel.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "LOGGINGLEVEL",
                Value = "0",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                ValueType = ConfigurationValueType.LoggingLevel,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                DisplayOrder = 18,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No

            });

            // Written as "False" rather than "FALSE"; bool.TryParse accepts either casing, so
            // CanPerformAddOperation gets false by default.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "IAMRESPONSIBLEFORADDOPERATION",
                Value = "False",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_IAMRESPONSIBLEFORADDOPERATION_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_IAMRESPONSIBLEFORADDOPERATION",
                DisplayOrder = 19,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            });

            // Last entry, DisplayOrder 20; its deeplink template has one brace token and is read
            // back unchanged as SourceApplicationDeeplink.
            settingsList.Add(new Configuration.Dtos.ConfigurationVariableDto
            {
                Name = "SOURCEAPPLICATIONDEEPLINK",
                Value = "https://URL/home/entiteit/zaak/{CASEID}",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_SOURCEAPPLICATIONDEEPLINK_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SOURCEAPPLICATIONDEEPLINK",
                DisplayOrder = 20,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No

            });
        }
    }
}
