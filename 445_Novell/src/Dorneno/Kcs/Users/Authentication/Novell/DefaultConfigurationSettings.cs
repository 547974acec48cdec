/*
 * Supplies the default setting definitions for this handler, one ConfigurationVariableDto per key.
 * Each definition is tagged with this class's namespace, the same string
 * HandlerSettings.FillSettings loads settings by, and HandlerSettings reads them back through its
 * properties. The keys NOVELLHOST, NOVELLPORT, LOGINDN, NOVELLOBJECTUNIQUEID, SEARCHSCOPE,
 * USERQUERYTEMPLATE and LOGGINGLEVEL feed the LDAP login in AuthenticationHandler. Every
 * definition is marked visible, advanced and environment dependent.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Authentication.Novell
{
    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Filled by SetSettings. GetSettingsList must assign a new list first, or the Add calls
        /// would hit null.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Each call builds a new list with fresh LastChangedDate stamps, so a list returned
            // earlier is never changed afterwards.
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }

        private void SetSettings()
        {
            ConfigurationVariableDto configurationVariable;

            configurationVariable = new ConfigurationVariableDto();
            // Read back through HandlerSettings.NovellHost and passed to Connect.
            configurationVariable.Name = "NOVELLHOST";
            configurationVariable.Value = "172.17.178.73";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_NOVELLSERVERNAME_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_SERVERNAME";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "NOVELLPORT";
            // HandlerSettings returns this as a string and AuthenticationHandler converts it with
            // Convert.ToInt32, so it must stay numeric. 389 is the standard port for plain LDAP.
            configurationVariable.Value = "389";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_NOVELLPORT_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Number;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_PORTNUMBER";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "LOGINDN";
            // Despite the name, AuthenticationHandler uses this value as the base DN for the user
            // search, not as a bind identity. It is the only default here with IsEncrypted set to
            // true.
            configurationVariable.Value = "o=EXAMPLEORG";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_USERSEARCHQUERY_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = true;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_USERSEARCHQUERY";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "NOVELLOBJECTUNIQUEID";
            // Names the attribute whose value becomes the reply's UserId after a successful bind.
            // An attribute that the bound entry lacks leads to ServiceNotAvailable.
            configurationVariable.Value = "cn";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_NOVELLOBJECTUNIQUEID_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_OBJECTUNIQUEID";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "SEARCHSCOPE";
            // Parsed with int.TryParse by HandlerSettings.SearchScope, which falls back to the
            // same value 2 when parsing fails.
            configurationVariable.Value = "2";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_SEARCHSCOPE_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Number;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_SEARCHSCOPE";
            configurationVariable.DisplayOrder = 3;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "USERQUERYTEMPLATE";
            // %QUERY% is replaced with the escaped user name, so a custom template must keep that
            // placeholder exactly.
            configurationVariable.Value = "(&(objectClass=inetOrgPerson)(uid=%QUERY%))";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_USERQUERYTEMPLATE_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_USERQUERYTEMPLATE";
            configurationVariable.DisplayOrder = 4;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "HANDLERENABLED";
            // Defaults to disabled. DisplayOrder 1 places it before all other entries in this
            // list.
            configurationVariable.Value = "FALSE";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Bool;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configurationVariable.DisplayOrder = 1;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "LOGGINGLEVEL";
            // Stored as the enum's numeric value. HandlerSettings.LoggingLevel converts it with
            // Convert.ToInt32 and falls back to the enum default when conversion fails.
            configurationVariable.Value = "0";
            configurationVariable.NamespaceFqdn = GetType().Namespace;   
            configurationVariable.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.DropDownList;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configurationVariable.DisplayOrder = 5;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariable);
        }
    }
}
