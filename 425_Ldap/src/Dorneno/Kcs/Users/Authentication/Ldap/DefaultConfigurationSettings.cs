/*
 * Supplies the default configuration variables for the directory authentication handler as a list
 * of DTOs, one per setting. GetSettingsList creates a fresh list in the shared field, and
 * SetSettings appends eight entries to it in a fixed sequence. Each entry is stamped with the
 * current local time and with this class's namespace, the same string HandlerSettings.FillSettings
 * uses to fetch stored values. The names set here are the keys Helper and HandlerSettings read
 * from that dictionary, such as the server path, search filter and attribute names. Every entry is
 * marked unencrypted, visible and advanced.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Users.Authentication.Ldap
{
    [Schema(ClassType.Setting)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Holds the list being built. Each GetSettingsList call replaces it before SetSettings
        /// adds to it, so a returned list only ever contains one set of defaults.
        /// </summary>
        IList<ConfigurationVariableDto> settingsList;
        public DefaultConfigurationSettings()
        {

        }

        /// <summary>
        /// Builds a new list on every call instead of reusing the last one, so repeated calls
        /// return separate lists whose LastChangedDate values reflect the moment of that call.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }
        /// <summary>
        /// Appends to whatever list settingsList currently holds, so it must run after the field is
        /// set, as GetSettingsList does.
        /// </summary>
        private void SetSettings()
        {

            ConfigurationVariableDto configurationSettingsDto = new ConfigurationVariableDto();
            // Directory server path that Helper assigns to DirectoryEntry.Path. If the stored
            // value is null, authentication throws a BusinessException before any search.
            configurationSettingsDto.Name = "LDAPSERVERNAME";
            configurationSettingsDto.Value = "LDAP://ldapserver.example";
            configurationSettingsDto.NamespaceFqdn = GetType().Namespace;
            configurationSettingsDto.HelpContextKey = "HELP_LDAPSERVERNAME_CONFIGURATION";
            configurationSettingsDto.ValueType = ConfigurationValueType.String;
            // LastChangedDate uses local DateTime.Now, read separately for each entry, so entries
            // from one call can differ slightly.
            configurationSettingsDto.LastChangedDate = DateTime.Now;
            configurationSettingsDto.IsEncrypted = false;
            configurationSettingsDto.IsSettingVisible = true;
            configurationSettingsDto.IsAdvanced = true;
            configurationSettingsDto.NameKey = "HANDLERSETTINGNAME_LDAPSERVERNAME";
            // DisplayOrder values are independent of the order in which entries are appended: this
            // first entry carries 6.
            configurationSettingsDto.DisplayOrder = 6;
            configurationSettingsDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable;
            settingsList.Add(configurationSettingsDto);

            configurationSettingsDto = new ConfigurationVariableDto();
            // Bind mode used in the password path. HandlerSettings parses it as an integer and
            // Helper casts it to System.DirectoryServices.AuthenticationTypes, where 1 is Secure.
            // A non-numeric stored value makes HandlerSettings throw a BusinessException.
            configurationSettingsDto.Name = "LDAP_AUTHENTICATION_TYPE";
            configurationSettingsDto.Value = "1";
            configurationSettingsDto.NamespaceFqdn = GetType().Namespace;
            configurationSettingsDto.HelpContextKey = "HELP_LDAP_AUTHENTICATIONTYPE_CONFIGURATION";
            configurationSettingsDto.ValueType = ConfigurationValueType.Integer;
            configurationSettingsDto.LastChangedDate = DateTime.Now;
            configurationSettingsDto.IsEncrypted = false;
            configurationSettingsDto.IsSettingVisible = true;
            configurationSettingsDto.IsAdvanced = true;
            configurationSettingsDto.NameKey = "HANDLERSETTINGNAME_LDAP_AUTHENTICATION_TYPE";
            configurationSettingsDto.DisplayOrder = 1;
            configurationSettingsDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable;
            settingsList.Add(configurationSettingsDto);

            configurationSettingsDto = new ConfigurationVariableDto();
            configurationSettingsDto.Name = "LDAPUSERSEARCHQUERY";
            configurationSettingsDto.Value = "(&(sAMAccountName=%1%)(objectClass=user))";
            configurationSettingsDto.NamespaceFqdn = GetType().Namespace;
            configurationSettingsDto.HelpContextKey = "HELP_LDAPUSERSEARCHQUERY_CONFIGURATION";
            configurationSettingsDto.ValueType = ConfigurationValueType.String;
            configurationSettingsDto.LastChangedDate = DateTime.Now;
            configurationSettingsDto.IsEncrypted = false;
            configurationSettingsDto.IsSettingVisible = true;
            configurationSettingsDto.IsAdvanced = true;
            configurationSettingsDto.NameKey = "HANDLERSETTINGNAME_LDAPUSERSEARCHQUERY";
            configurationSettingsDto.DisplayOrder = 4;
            configurationSettingsDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable;
            settingsList.Add(configurationSettingsDto);

            configurationSettingsDto = new ConfigurationVariableDto();
            configurationSettingsDto.Name = "LDAPOBJECTUNIQUEID";
            // Attribute that Helper adds to the search's PropertiesToLoad in single sign-on mode.
            // objectGUID is the Active Directory per-object unique identifier.
            configurationSettingsDto.Value = "objectGUID";
            configurationSettingsDto.NamespaceFqdn = GetType().Namespace;
            configurationSettingsDto.HelpContextKey = "HELP_LDAPOBJECTUNIQUEID_CONFIGURATION";
            configurationSettingsDto.ValueType = ConfigurationValueType.String;
            configurationSettingsDto.LastChangedDate = DateTime.Now;
            configurationSettingsDto.IsEncrypted = false;
            configurationSettingsDto.IsSettingVisible = true;
            configurationSettingsDto.IsAdvanced = true;
            configurationSettingsDto.NameKey = "HANDLERSETTINGNAME_LDAPOBJECTUNIQUEID";
            configurationSettingsDto.DisplayOrder = 5;
            configurationSettingsDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable;
            settingsList.Add(configurationSettingsDto);

            configurationSettingsDto = new ConfigurationVariableDto();
            configurationSettingsDto.Name = "LDAPUSERFIRSTNAME";
            // First-name attribute, also added to PropertiesToLoad in single sign-on mode.
            // givenName is the standard directory attribute for it.
            configurationSettingsDto.Value = "givenName";
            configurationSettingsDto.NamespaceFqdn = GetType().Namespace;
            configurationSettingsDto.HelpContextKey = "HELP_LDAPUSERFIRSTNAME_CONFIGURATION";
            configurationSettingsDto.ValueType = ConfigurationValueType.String;
            configurationSettingsDto.LastChangedDate = DateTime.Now;
            configurationSettingsDto.IsEncrypted = false;
            configurationSettingsDto.IsSettingVisible = true;
            configurationSettingsDto.IsAdvanced = true;
            configurationSettingsDto.NameKey = "HANDLERSETTINGNAME_LDAPUSERFIRSTNAME";
            configurationSettingsDto.DisplayOrder = 2;
            configurationSettingsDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable;
            settingsList.Add(configurationSettingsDto);

            configurationSettingsDto = new ConfigurationVariableDto();
            configurationSettingsDto.Name = "LDAPUSERLASTNAME";
            // Last-name attribute, loaded the same way. sn is the standard surname attribute.
            configurationSettingsDto.Value = "sn";
            configurationSettingsDto.NamespaceFqdn = GetType().Namespace;
            configurationSettingsDto.HelpContextKey = "HELP_LDAPUSERLASTNAME_CONFIGURATION";
            configurationSettingsDto.ValueType = ConfigurationValueType.String;
            configurationSettingsDto.LastChangedDate = DateTime.Now;
            configurationSettingsDto.IsEncrypted = false;
            configurationSettingsDto.IsSettingVisible = true;
            configurationSettingsDto.IsAdvanced = true;
            configurationSettingsDto.NameKey = "HANDLERSETTINGNAME_LDAPUSERLASTNAME";
            configurationSettingsDto.DisplayOrder = 3;
            configurationSettingsDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable;
            settingsList.Add(configurationSettingsDto);

            configurationSettingsDto = new ConfigurationVariableDto();
            // Boolean enable flag, stored as the text TRUE with ValueType Boolean.
            configurationSettingsDto.Name = "HANDLERENABLED";
            configurationSettingsDto.Value = "TRUE";
            configurationSettingsDto.NamespaceFqdn = GetType().Namespace;
            configurationSettingsDto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationSettingsDto.ValueType = ConfigurationValueType.Boolean;
            configurationSettingsDto.LastChangedDate = DateTime.Now;
            configurationSettingsDto.IsEncrypted = false;
            configurationSettingsDto.IsSettingVisible = true;
            configurationSettingsDto.IsAdvanced = true;
            configurationSettingsDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configurationSettingsDto.DisplayOrder = 1;
            configurationSettingsDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable;
            settingsList.Add(configurationSettingsDto);

            configurationSettingsDto = new ConfigurationVariableDto();
            // Select-type logging level whose default text 0 converts to the enum's default value.
            // That is the same value HandlerSettings.LoggingLevel falls back to when conversion
            // fails.
            configurationSettingsDto.Name = "LOGGINGLEVEL";
            configurationSettingsDto.Value = "0";
            configurationSettingsDto.NamespaceFqdn = GetType().Namespace;
            configurationSettingsDto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configurationSettingsDto.ValueType = ConfigurationValueType.Select;
            configurationSettingsDto.LastChangedDate = DateTime.Now;
            configurationSettingsDto.IsEncrypted = false;
            configurationSettingsDto.IsSettingVisible = true;
            configurationSettingsDto.IsAdvanced = true;
            configurationSettingsDto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configurationSettingsDto.DisplayOrder = 7;
            configurationSettingsDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable;
            settingsList.Add(configurationSettingsDto);
        }
    }
}
