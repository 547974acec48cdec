/*
 * Supplies this handler's default configuration variables as a list of eight
 * ConfigurationVariableDto entries. Each entry is tagged with this class's namespace, which is the
 * same string HandlerSettings passes to GetSettingsForHandler. Each entry also carries a name key,
 * a help key, a value type and a DisplayOrder from 1 to 8. A new list with a fresh local
 * LastChangedDate is built on every call.
 */
using System.Collections.Generic;

using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration.Dtos;

namespace Dorneno.Kcs.Phone.Anywhere365
{
    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        #region IDefaultConfigurationSettings Members

        /// <summary>
        /// Entries are added in DisplayOrder, so the list order matches the order in which settings
        /// are displayed.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            List<ConfigurationVariableDto> settings = new List<ConfigurationVariableDto>();

            // Boolean switch that defaults to FALSE and is stored unencrypted.
            var setting1 = new ConfigurationVariableDto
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
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };
            settings.Add(setting1);

            // Empty by default. RegisterPeer appends this value after '@' to build SIP ids, so
            // until it is set, registered ids end in a bare '@'.
            var setting2 = new ConfigurationVariableDto
            {
                Name = "DOMAINNAME",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_DOMAINNAME_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_USERDOMAIN",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };
            settings.Add(setting2);


            // Variable names skip numbers, but DisplayOrder still runs from 1 to 8 without gaps.
            // This URL is marked encrypted and is read back through HandlerSettings.ApiUrl.
            var setting7 = new ConfigurationVariableDto
            {
                Name = "APIURL",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_APIURL_CONFIGURATION",
                ValueType = ConfigurationValueType.Url,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_APIURL",
                DisplayOrder = 3,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };
            settings.Add(setting7);

            // Marked encrypted and empty by default; HandlerSettings.UserName returns an empty
            // string while it is unset.
            var setting8 = new ConfigurationVariableDto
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
                DisplayOrder = 4,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };
            settings.Add(setting8);

            // Uses the Password value type and is stored encrypted, like USERNAME, APIURL and
            // CALLBACKURL.
            var setting9 = new ConfigurationVariableDto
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
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };
            settings.Add(setting9);

            // The default "12345" matches the fallback in HandlerSettings.PortNumber, so a missing
            // setting and an unchanged default give the same port. The two values have to change
            // together.
            var setting10 = new ConfigurationVariableDto
            {
                Name = "PORTNUMBER",
                Value = "12345",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_PORTNUMBER_CONFIGURATION",
                ValueType = ConfigurationValueType.Number,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_PORTNUMBER",
                DisplayOrder = 6,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };
            settings.Add(setting10);

            // Encrypted URL, empty by default, read back through HandlerSettings.CallbackUrl.
            var setting14 = new ConfigurationVariableDto
            {
                Name = "CALLBACKURL",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CALLBACKURL_CONFIGURATION",
                ValueType = ConfigurationValueType.Url,
                LastChangedDate = System.DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CALLBACKURL",
                DisplayOrder = 7,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };
            settings.Add(setting14);

            // Defaults to the string "0" and is stored unencrypted with the LoggingLevel value
            // type.
            var setting15 = new ConfigurationVariableDto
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
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant
            };
            settings.Add(setting15);

            return settings;
        }

        #endregion
    }
}
