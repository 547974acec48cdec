/*
 * Supplies the default configuration variables for this OIDC handler. Each GetSettingsList call
 * builds a fresh list of seven ConfigurationVariableDto entries: the handler switch, the logging
 * level, three OIDC values (metadata URL, client id, client secret) and two redirect page names.
 * Every entry carries this class's namespace as NamespaceFqdn, which is the same string
 * HandlerSettings passes to GetSettingsForHandler when it loads the stored values. All entries are
 * marked advanced and not environment dependent, and each gets a help key and a display-name key
 * built from its Name.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Users.Authentication.Oidc
{
    [Schema(ClassType.Configuration)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Written only by SetSettings and replaced on each GetSettingsList call, so it must be
        /// assigned before SetSettings runs.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        public DefaultConfigurationSettings()
        {
        }

        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list on every call means repeated calls never accumulate duplicate entries.
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }

        private void SetSettings()
        {
            // The handler is disabled by default; the value is the string "FALSE", typed as
            // Boolean.
            ConfigurationVariableDto configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "HANDLERENABLED";
            configurationVariable.Value = "FALSE";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Boolean;
            // Stamped with the local time at which the list is built, so two calls give different
            // dates.
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // Display orders are 1, 4, 5, 6, 7, 8 and 9; values 2 and 3 are not used by this list.
            configurationVariable.DisplayOrder = 1;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // The default level is the numeric string "0", typed as a logging level.
            configurationVariable.Name = "LOGGINGLEVEL";
            configurationVariable.Value = "0";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.LoggingLevelType;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configurationVariable.DisplayOrder = 4;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configurationVariable);


            configurationVariable = new ConfigurationVariableDto();
            // The metadata URL has no default and must be supplied before the OIDC values can be
            // used.
            configurationVariable.Name = "OIDC-METADATAURL";
            configurationVariable.Value = "";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_OIDC-METADATAURL_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.StringType;
            configurationVariable.LastChangedDate = DateTime.Now;
            // The metadata URL, client id and client secret are the only entries stored encrypted.
            configurationVariable.IsEncrypted = true;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_OIDC-METADATAURL";
            configurationVariable.DisplayOrder = 5;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Empty by default, like the client secret below.
            configurationVariable.Name = "OIDC-CLIENTID";
            configurationVariable.Value = "";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_OIDC-CLIENTID_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.ConnectionString;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = true;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_OIDC-CLIENTID";
            configurationVariable.DisplayOrder = 6;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "OIDC-CLIENTSECRET";
            configurationVariable.Value = "";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_OIDC-CLIENTSECRET_CONFIGURATION";
            // Typed as a password, unlike the client id, which uses the connection-string type.
            configurationVariable.ValueType = ConfigurationValueType.PasswordType;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = true;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_OIDC-CLIENTSECRET";
            configurationVariable.DisplayOrder = 7;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Holds only a page name; it is unencrypted and hidden from the settings view.
            configurationVariable.Name = "OIDC-AUTHREDIRECTPAGE";
            configurationVariable.Value = "OidcCallback.ashx";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_OIDC-AUTHREDIRECTPAGE_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.ConnectionString;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            // Hidden together with the post-logout page, so neither redirect page is shown among
            // the visible settings.
            configurationVariable.IsSettingVisible = false;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_OIDC-AUTHREDIRECTPAGE";
            configurationVariable.DisplayOrder = 8;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "OIDC-POSTLOGOUTREDIRECTPAGE";
            // Also a bare page name, with the same hidden, unencrypted flags as the callback page.
            configurationVariable.Value = "LoggedOut.aspx";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_OIDC-POSTLOGOUTREDIRECTPAGE_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.ConnectionString;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = false;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_OIDC-POSTLOGOUTREDIRECTPAGE";
            configurationVariable.DisplayOrder = 9;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configurationVariable);
        }
    }
}
