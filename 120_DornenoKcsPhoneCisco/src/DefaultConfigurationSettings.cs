/*
 * Supplies the default configuration variables for this Cisco phone handler as a list of nine
 * ConfigurationVariableDto entries. GetSettingsList creates a fresh list, SetSettings appends each
 * variable in display order 1 to 9, and the filled list is returned. Each entry carries its
 * default value, value type, help and name resource keys, and flags for encryption, visibility and
 * advanced display. The keys read by HandlerSettings, such as FINESSEURL and HEARTBEATINTERVAL,
 * are among the names defined here.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Phone.Cisco
{
    [Schema(ClassType.Config)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Shared between GetSettingsList and SetSettings. SetSettings appends to whatever list
        /// this field holds, so it must run only after GetSettingsList has assigned a new one.
        /// </summary>
        IList<ConfigurationVariableDto> settingsList = null;


        public DefaultConfigurationSettings()
        {

        }



        /// <summary>
        /// Each call builds a new list, so entries from an earlier call are not repeated, and
        /// changes a caller makes to its list do not reach later calls.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();

            return settingsList;
        }

        private void SetSettings()
        {
            // One variable is reused for every entry. Each region assigns a new object before
            // setting its fields, so no two entries share an object.
            ConfigurationVariableDto configurationVariable = null;

            #region HandlerEnable
            // Boolean on/off switch for the handler, default FALSE, listed first.
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "HANDLERENABLED";
            configurationVariable.Value = "FALSE";
            // GetType() is resolved at run time, so in this class the namespace is
            // Dorneno.Kcs.Phone.Cisco, the same name HandlerSettings.FillSettings asks for. A
            // subclass in another namespace would give that namespace instead.
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Bool;
            // Set to the local time the list is built, so it differs on every call.
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            // Every one of the nine entries is visible and advanced, and none depends on the
            // environment.
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configurationVariable.DisplayOrder = 1;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationVariable);
            #endregion

            #region FinesseUrl
            // Base address of the Finesse REST API, read by HandlerSettings.FinesseUrl and marked
            // encrypted.
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "FINESSEURL";
            configurationVariable.Value = "http://finesse-server.example:8082/finesse/api/";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_CISCOINTEGRATIONSERVER_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = true;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_FINESSEURL";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationVariable);
            #endregion

            #region XmppDomainName
            // XMPP domain, read by HandlerSettings.XmppDomainName. This entry and the server name
            // below share the server URL's help key and are typed Text rather than String.
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "XMPPDOMAINNAME";
            configurationVariable.Value = "xmpp-domain.example";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_CISCOINTEGRATIONSERVER_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Text;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = true;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_XMPPDOMAINNAME";
            configurationVariable.DisplayOrder = 3;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationVariable);
            #endregion

            #region XmppServerName
            // XMPP server host, read by HandlerSettings.XmppServerName.
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "XMPPSERVERNAME";
            configurationVariable.Value = "finesse-server.example";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_CISCOINTEGRATIONSERVER_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Text;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = true;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_XMPPSERVERNAME";
            configurationVariable.DisplayOrder = 4;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationVariable);
            #endregion

            #region ClientCertificate
            // File path to the client certificate. Unlike the password below, this entry is not
            // marked encrypted.
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "CLIENTCERTIFICATE";
            configurationVariable.Value = @"D:\Documents\KCS\client_cert.p12";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_CISCOINTEGRATIONSERVER_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Text;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATE";
            configurationVariable.DisplayOrder = 5;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationVariable);
            #endregion

            #region ClientCertificatePassword
            // Typed Password and marked encrypted.
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "CLIENTCERTIFICATEPASSWORD";
            configurationVariable.Value = "<CLIENT_CERTIFICATE_PASSWORD>";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_CISCOINTEGRATIONSERVER_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Password;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = true;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATEPASSWORD";
            configurationVariable.DisplayOrder = 6;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationVariable);
            #endregion

            #region EnableHeartbeat
            // Boolean.TryParse in HandlerSettings.EnableHeartbeat ignores case, so the upper-case
            // FALSE parses to false.
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "ENABLEHEARTBEAT";
            configurationVariable.Value = "FALSE";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_ENABLEHEARTBEAT_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Bool;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_ENABLEHEARTBEAT";
            configurationVariable.DisplayOrder = 7;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationVariable);
            #endregion

            #region HeartbeatInterval
            // Kept as the string 50, the same value HandlerSettings.HeartbeatInterval falls back
            // to when the setting is absent or not an integer.
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "HEARTBEATINTERVAL";
            configurationVariable.Value = "50";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_HEARTBEATINTERVAL_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Number;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_HEARTBEATINTERVAL";
            configurationVariable.DisplayOrder = 8;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationVariable);
            #endregion

            #region LoggingLevel
            // A numeric string with its own LoggingLevel value type; HandlerSettings.LoggingLevel
            // casts such a number to its LoggingLevel enum.
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "LOGGINGLEVEL";
            configurationVariable.Value = "0";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.LoggingLevel;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configurationVariable.DisplayOrder = 9;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationVariable);
            #endregion

        }
    }
}
