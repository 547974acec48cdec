/*
 * Builds the default configuration variables for the Corsa handler: thirteen
 * ConfigurationVariableDto entries, each set field by field with a name, a default value, a value
 * type, help and name keys, a display order and flags. The flags control encryption, visibility,
 * advanced status and environment dependence. Each call creates a new list of new objects, so a
 * caller can change them without affecting later calls. LastChangedDate on every entry is the
 * moment GetSettingsList ran. Entries are added in ascending DisplayOrder: 0 to 7 for the handler
 * and connection settings, then 20 to 24 for the certificate settings.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Documents.Corsa
{
    ///<summary>
    /// Default configuration settings for the Corsa handler
    /// </summary>
    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Returns list of all configuration variables
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Order of Add calls is the order callers see; it matches DisplayOrder, so inserting a
            // new entry means choosing both a position and an unused DisplayOrder.
            List<ConfigurationVariableDto> list = new List<ConfigurationVariableDto>();
            
            // Handler switch: Boolean, default "TRUE", not encrypted and not environment
            // dependent, shown first with DisplayOrder 0.
            var handlerEnabledCVar = new ConfigurationVariableDto();
            handlerEnabledCVar.Name = "HANDLERENABLED";
            handlerEnabledCVar.Value = "TRUE";
            // GetType() returns the runtime type, so a subclass would report its own namespace
            // here; every entry in the list uses the same call.
            handlerEnabledCVar.NamespaceFqdn = GetType().Namespace;
            handlerEnabledCVar.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            handlerEnabledCVar.ValueType = ConfigurationValueType.Boolean;
            // Taken at call time rather than a fixed value, so two calls produce entries with
            // different timestamps.
            handlerEnabledCVar.LastChangedDate = DateTime.Now;
            handlerEnabledCVar.IsEncrypted = false;
            handlerEnabledCVar.IsSettingVisible = true;
            handlerEnabledCVar.IsAdvanced = true;
            handlerEnabledCVar.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            handlerEnabledCVar.DisplayOrder = 0;
            handlerEnabledCVar.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            list.Add(handlerEnabledCVar);

            // Service address: a String value, encrypted, and marked environment dependent (True),
            // unlike the three general settings around it.
            var corsaIPCVar = new ConfigurationVariableDto();
            corsaIPCVar.Name = "APIURL";
            corsaIPCVar.Value = "";
            corsaIPCVar.NamespaceFqdn = GetType().Namespace;
            corsaIPCVar.HelpContextKey = "HELP_APIURL_CONFIGURATION";
            corsaIPCVar.ValueType = ConfigurationValueType.String;
            corsaIPCVar.LastChangedDate = DateTime.Now;
            corsaIPCVar.IsEncrypted = true;
            corsaIPCVar.IsSettingVisible = true;
            corsaIPCVar.IsAdvanced = true;
            corsaIPCVar.NameKey = "HANDLERSETTINGNAME_APIURL";
            corsaIPCVar.DisplayOrder = 1;
            corsaIPCVar.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            list.Add(corsaIPCVar);
            
            var corsaResultPerResponseCVar = new ConfigurationVariableDto();
            corsaResultPerResponseCVar.Name = "RESULTPERRESPONSE";
            // Every Value in this list is a string; here "20" is paired with ValueType Integer,
            // and the type travels alongside the text.
            corsaResultPerResponseCVar.Value = "20";
            corsaResultPerResponseCVar.NamespaceFqdn = GetType().Namespace;
            corsaResultPerResponseCVar.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            corsaResultPerResponseCVar.ValueType = ConfigurationValueType.Integer;
            corsaResultPerResponseCVar.LastChangedDate = DateTime.Now;
            corsaResultPerResponseCVar.IsEncrypted = false;
            corsaResultPerResponseCVar.IsSettingVisible = true;
            corsaResultPerResponseCVar.IsAdvanced = true;
            corsaResultPerResponseCVar.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            corsaResultPerResponseCVar.DisplayOrder = 2;
            corsaResultPerResponseCVar.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            list.Add(corsaResultPerResponseCVar);
            
            // Logging level: default "0" with ValueType Long, not encrypted and not environment
            // dependent, DisplayOrder 3.
            var logginingLevelCVar = new ConfigurationVariableDto();
            logginingLevelCVar.Name = "LOGGINGLEVEL";
            logginingLevelCVar.Value = "0";
            logginingLevelCVar.NamespaceFqdn = GetType().Namespace;
            logginingLevelCVar.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            logginingLevelCVar.ValueType = ConfigurationValueType.Long;
            logginingLevelCVar.LastChangedDate = DateTime.Now;
            logginingLevelCVar.IsEncrypted = false;
            logginingLevelCVar.IsSettingVisible = true;
            logginingLevelCVar.IsAdvanced = true;
            logginingLevelCVar.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            logginingLevelCVar.DisplayOrder = 3;
            logginingLevelCVar.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            list.Add(logginingLevelCVar);

            // First of four connection credentials, DisplayOrder 4 to 7. All four are encrypted
            // and environment dependent, so each environment carries its own values.
            var corsaApplicationIdCVar = new ConfigurationVariableDto();
            corsaApplicationIdCVar.Name = "APPLICATIONID";
            corsaApplicationIdCVar.Value = "";
            corsaApplicationIdCVar.NamespaceFqdn = GetType().Namespace;
            corsaApplicationIdCVar.HelpContextKey = "HELP_APPLICATIONID_CONFIGURATION";
            corsaApplicationIdCVar.ValueType = ConfigurationValueType.Double;
            corsaApplicationIdCVar.LastChangedDate = DateTime.Now;
            corsaApplicationIdCVar.IsEncrypted = true;
            corsaApplicationIdCVar.IsSettingVisible = true;
            corsaApplicationIdCVar.IsAdvanced = true;
            corsaApplicationIdCVar.NameKey = "HANDLERSETTINGNAME_APPLICATIONID";
            corsaApplicationIdCVar.DisplayOrder = 4;
            corsaApplicationIdCVar.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            list.Add(corsaApplicationIdCVar);

            // Same flags as APPLICATIONID, DisplayOrder 5; only its name, help key and name key
            // differ.
            var corsaConnectionIdCVar = new ConfigurationVariableDto();
            corsaConnectionIdCVar.Name = "CONNECTIONID";
            corsaConnectionIdCVar.Value = "";
            corsaConnectionIdCVar.NamespaceFqdn = GetType().Namespace;
            corsaConnectionIdCVar.HelpContextKey = "HELP_CONNECTIONID_CONFIGURATION";
            corsaConnectionIdCVar.ValueType = ConfigurationValueType.Double;
            corsaConnectionIdCVar.LastChangedDate = DateTime.Now;
            corsaConnectionIdCVar.IsEncrypted = true;
            corsaConnectionIdCVar.IsSettingVisible = true;
            corsaConnectionIdCVar.IsAdvanced = true;
            corsaConnectionIdCVar.NameKey = "HANDLERSETTINGNAME_CONNECTIONID";
            corsaConnectionIdCVar.DisplayOrder = 5;
            corsaConnectionIdCVar.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            list.Add(corsaConnectionIdCVar);

            // DisplayOrder 6, encrypted and environment dependent like the other connection
            // credentials.
            var corsaUserNameCvar = new ConfigurationVariableDto();
            corsaUserNameCvar.Name = "USERNAME";
            corsaUserNameCvar.Value = "";
            corsaUserNameCvar.NamespaceFqdn = GetType().Namespace;
            corsaUserNameCvar.HelpContextKey = "HELP_USERNAME_CONFIGURATION";
            corsaUserNameCvar.ValueType = ConfigurationValueType.Double;
            corsaUserNameCvar.LastChangedDate = DateTime.Now;
            corsaUserNameCvar.IsEncrypted = true;
            corsaUserNameCvar.IsSettingVisible = true;
            corsaUserNameCvar.IsAdvanced = true;
            corsaUserNameCvar.NameKey = "HANDLERSETTINGNAME_USERNAME";
            corsaUserNameCvar.DisplayOrder = 6;
            corsaUserNameCvar.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            list.Add(corsaUserNameCvar);

            // The only entry in the first group with ValueType Password, and the last one with
            // DisplayOrder 7.
            var corsaPasswordCvar = new ConfigurationVariableDto();
            corsaPasswordCvar.Name = "PASSWORD";
            corsaPasswordCvar.Value = "";
            corsaPasswordCvar.NamespaceFqdn = GetType().Namespace;
            corsaPasswordCvar.HelpContextKey = "HELP_PASSWORD_CONFIGURATION";
            corsaPasswordCvar.ValueType = ConfigurationValueType.Password;
            corsaPasswordCvar.LastChangedDate = DateTime.Now;
            corsaPasswordCvar.IsEncrypted = true;
            corsaPasswordCvar.IsSettingVisible = true;
            corsaPasswordCvar.IsAdvanced = true;
            corsaPasswordCvar.NameKey = "HANDLERSETTINGNAME_PASSWORD";
            corsaPasswordCvar.DisplayOrder = 7;
            corsaPasswordCvar.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            list.Add(corsaPasswordCvar);

            // Opens the certificate group at DisplayOrder 20. It is the only entry with
            // IsEnvironmentDependant True that is not encrypted, and it shares its help key with
            // the next entry.
            var corsaClientCertificateVar = new ConfigurationVariableDto();
            corsaClientCertificateVar.Name = "CLIENTCERTIFICATE";
            corsaClientCertificateVar.Value = "";
            corsaClientCertificateVar.NamespaceFqdn = GetType().Namespace;
            corsaClientCertificateVar.HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION";
            corsaClientCertificateVar.ValueType = ConfigurationValueType.Double;
            corsaClientCertificateVar.LastChangedDate = DateTime.Now;
            corsaClientCertificateVar.IsEncrypted = false;
            corsaClientCertificateVar.IsSettingVisible = true;
            corsaClientCertificateVar.IsAdvanced = true;
            corsaClientCertificateVar.NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATE";
            corsaClientCertificateVar.DisplayOrder = 20;
            corsaClientCertificateVar.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            list.Add(corsaClientCertificateVar);

            // Certificate password: ValueType Password, encrypted, environment dependent,
            // DisplayOrder 21.
            var corsaClientCertificatePassword = new ConfigurationVariableDto();
            corsaClientCertificatePassword.Name = "CLIENTCERTIFICATEPASSWORD";
            corsaClientCertificatePassword.Value = "";
            corsaClientCertificatePassword.NamespaceFqdn = GetType().Namespace;
            corsaClientCertificatePassword.HelpContextKey = "HELP_DOCUMENTHANDLERSSTUF_CONFIGURATION";
            corsaClientCertificatePassword.ValueType = ConfigurationValueType.Password;
            corsaClientCertificatePassword.LastChangedDate = DateTime.Now;
            corsaClientCertificatePassword.IsEncrypted = true;
            corsaClientCertificatePassword.IsSettingVisible = true;
            corsaClientCertificatePassword.IsAdvanced = true;
            corsaClientCertificatePassword.NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATEPASSWORD";
            corsaClientCertificatePassword.DisplayOrder = 21;
            corsaClientCertificatePassword.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            list.Add(corsaClientCertificatePassword);

            // The last three entries share one help key and ValueType Password, are all encrypted,
            // and have environment dependency None, unlike the certificate pair above them.
            var certificateAPICLIENTIDSetting = new ConfigurationVariableDto();
            certificateAPICLIENTIDSetting.Name = "CERTIFICATEAPICLIENTID";
            certificateAPICLIENTIDSetting.Value = "";
            certificateAPICLIENTIDSetting.NamespaceFqdn = GetType().Namespace;
            certificateAPICLIENTIDSetting.HelpContextKey = "HELP_CONFIGUREDOCUMENTSTUF_CONFIGURATION";
            certificateAPICLIENTIDSetting.ValueType = ConfigurationValueType.Password;
            certificateAPICLIENTIDSetting.LastChangedDate = DateTime.Now;
            certificateAPICLIENTIDSetting.IsEncrypted = true;
            certificateAPICLIENTIDSetting.IsSettingVisible = true;
            certificateAPICLIENTIDSetting.IsAdvanced = true;
            certificateAPICLIENTIDSetting.NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTID";
            certificateAPICLIENTIDSetting.DisplayOrder = 22;
            certificateAPICLIENTIDSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            list.Add(certificateAPICLIENTIDSetting);

            // DisplayOrder 23; flags are identical to CERTIFICATEAPICLIENTID.
            var certificateAPICLIENTSECRET = new ConfigurationVariableDto();
            certificateAPICLIENTSECRET.Name = "CERTIFICATEAPICLIENTSECRET";
            certificateAPICLIENTSECRET.Value = "";
            certificateAPICLIENTSECRET.NamespaceFqdn = GetType().Namespace;
            certificateAPICLIENTSECRET.HelpContextKey = "HELP_CONFIGUREDOCUMENTSTUF_CONFIGURATION";
            certificateAPICLIENTSECRET.ValueType = ConfigurationValueType.Password;
            certificateAPICLIENTSECRET.LastChangedDate = DateTime.Now;
            certificateAPICLIENTSECRET.IsEncrypted = true;
            certificateAPICLIENTSECRET.IsSettingVisible = true;
            certificateAPICLIENTSECRET.IsAdvanced = true;
            certificateAPICLIENTSECRET.NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTSECRET";
            certificateAPICLIENTSECRET.DisplayOrder = 23;
            certificateAPICLIENTSECRET.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            list.Add(certificateAPICLIENTSECRET);

            // Last entry, DisplayOrder 24; all its flags match the two entries before it.
            var certificateAPICLIENTURL = new ConfigurationVariableDto();
            certificateAPICLIENTURL.Name = "CERTIFICATEAPICLIENTURL";
            certificateAPICLIENTURL.Value = "";
            certificateAPICLIENTURL.NamespaceFqdn = GetType().Namespace;
            certificateAPICLIENTURL.HelpContextKey = "HELP_CONFIGUREDOCUMENTSTUF_CONFIGURATION";
            certificateAPICLIENTURL.ValueType = ConfigurationValueType.Password;
            certificateAPICLIENTURL.LastChangedDate = DateTime.Now;
            certificateAPICLIENTURL.IsEncrypted = true;
            certificateAPICLIENTURL.IsSettingVisible = true;
            certificateAPICLIENTURL.IsAdvanced = true;
            certificateAPICLIENTURL.NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTURL";
            certificateAPICLIENTURL.DisplayOrder = 24;
            certificateAPICLIENTURL.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            list.Add(certificateAPICLIENTURL);

            // Returns all thirteen entries; nothing is filtered or deduplicated.
            return list;
        }
    }
}
