/*
 * Supplies the default configuration variables for the handler in namespace
 * Dorneno.Kcs.Employees.Delve. GetSettingsList builds a fresh list of ConfigurationVariableDto
 * entries, one per setting. Each entry carries this type's namespace, a value type, help and
 * display-name keys, a display order, and flags for encryption, visibility and environment
 * dependence. HandlerSettings in the same namespace reads the stored values back by these same
 * Name strings, so a name changed here must be changed in its key there as well.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Employees.Delve
{
    [Schema(ClassType.Datafix)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// A new list is built on every call, so callers may change it freely. LastChangedDate on
        /// each entry takes the local time at the moment of the call, so two calls produce
        /// different timestamps.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            var dict = new List<ConfigurationVariableDto>();
            
            // Every Value here is a string whatever its ValueType, so HANDLERENABLED starts as the
            // text FALSE rather than a bool.
            var handlerSettings = new ConfigurationVariableDto()
            {
                Name = "HANDLERENABLED",
                Value = "FALSE",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                DisplayOrder = 0,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            dict.Add(handlerSettings);

            // HandlerSettings.IntegrationType parses this with int.Parse and yields 0 when parsing
            // fails, so the default 0 and an unparsable value give the same result. This is the
            // only entry with IsSettingVisible set to false.
            handlerSettings = new ConfigurationVariableDto()
            {
                Name = "INTEGRATIONTYPE",
                Value = "0",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_INTEGRATIONTYPE_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = false,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_INTEGRATIONTYPE",
                DisplayOrder = 1,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            dict.Add(handlerSettings);
                        
            // GraphApiHelper fills the {0} placeholder with the employee's email address through
            // string.Format, then appends either a $select query or /photo/$value. Any other
            // literal brace added to this value would make string.Format throw; the helper then
            // logs the error and returns null or an empty file name.
            handlerSettings = new ConfigurationVariableDto()
            {
                Name = "APIURL",
                Value = "https://xxx.sharepoint.com/_api/SP.UserProfiles.PeopleManager/GetPropertiesFor(accountName=@v)?@v=%27i:0%23.f|membership|{0}%27",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_CONNECTIONSTRING_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                LastChangedDate = DateTime.Now,
                NameKey = "HANDLERSETTINGNAME_APIURL",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No

            };
            dict.Add(handlerSettings);

            // CLIENTID and CLIENTSECRET start empty and are flagged IsEncrypted.
            // GraphApiHelper.GetToken passes both to ConfidentialClientApplicationBuilder, so
            // token acquisition depends on both being filled in.
            handlerSettings = new ConfigurationVariableDto()
            {
                Name = "CLIENTID",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_CLIENTID_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                LastChangedDate = DateTime.Now,
                NameKey = "HANDLERSETTINGNAME_CLIENTID",
                DisplayOrder = 3,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            dict.Add(handlerSettings);

            handlerSettings = new ConfigurationVariableDto()
            {
                Name = "TENANTID",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_TENANTID_CONFIGURATION",
                ValueType = ConfigurationValueType.Guid,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                LastChangedDate = DateTime.Now,
                NameKey = "HANDLERSETTINGNAME_TENANTID",
                DisplayOrder = 34,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            dict.Add(handlerSettings);

            handlerSettings = new ConfigurationVariableDto()
            {
                Name = "CLIENTSECRET",
                Value = "",
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_CLIENTSECRET_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = DateTime.Now,
                NameKey = "HANDLERSETTINGNAME_CLIENTSECRET",
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            dict.Add(handlerSettings);

            // GraphApiHelper.GetToken passes this value to WithAuthority as the authority URL.
            handlerSettings = new ConfigurationVariableDto()
            {
                Name = "OAUTHURL",
                Value = "https://login.microsoftonline.com/{TenantId}/oauth2/v2.0/token",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_OAUTHURL_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                LastChangedDate = DateTime.Now,
                NameKey = "HANDLERSETTINGNAME_OAUTHURL",
                DisplayOrder = 6,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            dict.Add(handlerSettings);

            // This is sent as the only scope in AcquireTokenForClient; the /.default suffix asks
            // the Microsoft identity platform for the application permissions already granted to
            // the client.
            handlerSettings = new ConfigurationVariableDto()
            {
                Name = "SCOPEURL",
                Value = "https://graph.microsoft.com/.default",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_SCOPEURL_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                LastChangedDate = DateTime.Now,
                NameKey = "HANDLERSETTINGNAME_SCOPEURL",
                DisplayOrder = 7,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            dict.Add(handlerSettings);

            // The two client-certificate entries are the only ones marked IsEnvironmentDependant
            // Yes, and they share one help key. HandlerSettings exposes both, while GetToken
            // authenticates with the client secret.
            handlerSettings = new ConfigurationVariableDto()
            {
                Name = "CLIENTCERTIFICATE",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.Guid,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATE",
                DisplayOrder = 7,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Yes
            };
            dict.Add(handlerSettings);

            handlerSettings = new ConfigurationVariableDto()
            {
                Name = "CLIENTCERTIFICATEPASSWORD",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_CASEHANDLERSSTUF_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATEPASSWORD",
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Yes
            };
            dict.Add(handlerSettings);

            // FetchEmployeeDetail uppercases this value and tests each field name with Contains,
            // so the pipes are never split and order does not matter. For example, skills|note
            // enables SKILLS and NOTE and nothing else. Removing a name stops that field from
            // being filled; removing PICTUREDATA also stops the photo download.
            handlerSettings = new ConfigurationVariableDto()
            {
                Name = "SYNCFIELDS",
                Value = "WORKINGHOURS|NOTE|PICTUREDATA|SKILLS|DEPARTMENT|PROXY|PHONENUMBER|MOBILENUMBER|DATEOFBIRTH",
                IsEncrypted = false,
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_SYNCFIELDS_CONFIGURATION",
                ValueType = ConfigurationValueType.Guid,
                LastChangedDate = DateTime.Now,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SYNCFIELDS",
                DisplayOrder = 9,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            dict.Add(handlerSettings);

            // HandlerSettings.ScheduleTime returns this text unparsed, so the hh:mm:ss form is
            // left to the code that consumes it.
            handlerSettings = new ConfigurationVariableDto()
            {
                Name = "SCHEDULETIME",
                Value = "22:30:00",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_SCHEDULETIME_CONFIGURATION",
                ValueType =ConfigurationValueType.Guid,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                LastChangedDate = DateTime.Now,
                NameKey = "HANDLERSETTINGNAME_SCHEDULETIME",
                DisplayOrder = 10,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            dict.Add(handlerSettings);

            // HandlerSettings.LoggingLevel turns a logging value into the LoggingLevel enum with
            // Convert.ToInt32 and returns the enum default when that conversion throws.
            // RefreshAppSettings compares the old and new levels to update logging.config.
            handlerSettings = new ConfigurationVariableDto()
            {
                Name = "LOGGINGLEVEL",
                Value = "0",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                ValueType = ConfigurationValueType.Logging,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                DisplayOrder = 11,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            dict.Add(handlerSettings);

            handlerSettings = new ConfigurationVariableDto()
            {
                Name = "TOKENEXPIRYDATE",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_TOKENEXPIRYDATE_CONFIGURATION",
                ValueType = ConfigurationValueType.Date,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_TOKENEXPIRYDATE",
                DisplayOrder = 12,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            dict.Add(handlerSettings);
            // All fourteen entries are returned in the order they were added above, which is not
            // the same as sorting by DisplayOrder.
            return dict;
        }
    }
}
