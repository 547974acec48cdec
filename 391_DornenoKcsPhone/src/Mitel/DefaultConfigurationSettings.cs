/*
 * Builds the default configuration variables for the phone handler. GetSettingsList gives the
 * settingsList field a fresh list, and SetSettings then adds one ConfigurationVariableDto per
 * setting, each with a name, a default value, this class's namespace, help and display-name keys,
 * a value type, visibility and encryption flags and a display order. Every call creates new
 * objects, so a list handed out earlier is not changed by a later call. HandlerSettings looks up
 * most of these names as keys, which is how the meaning of each default can be traced there.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using log4net;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Phone.Mitel
{
    /// <summary>
    /// Implements IDefaultConfigurationSettings with no constructor and no state beyond the working
    /// list, which each GetSettingsList call rebuilds.
    /// </summary>
    [SchemaAttribute(ClassType.ImplementationClass)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Working list that SetSettings adds to. It is null until the first GetSettingsList call,
        /// and each call replaces it rather than clearing it, so every caller keeps the list it
        /// received.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        /// <summary>
        /// The returned list keeps the order of the Add calls in SetSettings, and that order also
        /// rises with DisplayOrder.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // This assignment has to come before SetSettings, because SetSettings adds straight to
            // this field and would throw on a null list.
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();

            return settingsList;
        }

        /// <summary>
        /// Adds every default in a fixed order. The single local variable is pointed at a new
        /// instance before each entry is filled, so entries already added are not overwritten. Each
        /// entry sets the same group of properties, and the value is always text, whatever its
        /// ValueType.
        /// </summary>
        private void SetSettings()
        {
            // Reused for every entry. Only the reference changes, and each Add stores the instance
            // that was current at that point.
            ConfigurationVariableDto configurationVariableDto;

            // HANDLERENABLED
            configurationVariableDto = new ConfigurationVariableDto();

            // Boolean default stored as the text "FALSE". Boolean.TryParse ignores case, so this
            // parses the same as "False", but HandlerSettings has no property that reads this
            // name.
            configurationVariableDto.Name = "HANDLERENABLED";
            configurationVariableDto.Value = "FALSE";
            // For this class, GetType().Namespace is Dorneno.Kcs.Phone.Mitel, the same string
            // HandlerSettings.FillSettings passes to GetSettingsForHandler. Every entry sets its
            // namespace the same way.
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Boolean;
            // DateTime.Now is read separately for each entry and on each call, so the stamps are
            // local times and can differ slightly between entries in the same list.
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // Display positions run from 1 upward in the order the entries are added.
            configurationVariableDto.DisplayOrder = 1;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            settingsList.Add(configurationVariableDto);

            // KCSSERVICEURL

            configurationVariableDto = new ConfigurationVariableDto();

            // Empty by default. HandlerSettings.KcsServiceUrl returns the stored value with no
            // fallback, so an unset value reaches callers as an empty string.
            configurationVariableDto.Name = "KCSSERVICEURL";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_KCSSERVICEURL_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Url;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            // Marked for encryption, unlike the empty-valued setting types further down such as
            // CERTIFICATE and RSAPRIVATEKEY.
            configurationVariableDto.IsEncrypted = true;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_KCSSERVICEURL";
            configurationVariableDto.DisplayOrder = 2;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            settingsList.Add(configurationVariableDto);

            // CERTIFICATETHUMBPRINT
            configurationVariableDto = new ConfigurationVariableDto();

            // HandlerSettings.SSLCertificateThumbprint returns this value unchanged. The default
            // is a fixed string, and the setting is typed as plain String and not marked
            // encrypted.
            configurationVariableDto.Name = "CERTIFICATETHUMBPRINT";
            configurationVariableDto.Value = "DA73D7DD929E0BABD35ECC2F50C42390E5305395";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            // This help key is shared by most of the server, credential and file entries below, so
            // they all point to one help topic.
            configurationVariableDto.HelpContextKey = "HELP_MITELINTEGRATIONSERVER_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.String;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_CERTIFICATETHUMBPRINT";
            configurationVariableDto.DisplayOrder = 3;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);

            // MITELOIGSERVER
            configurationVariableDto = new ConfigurationVariableDto();

            // HandlerSettings.MitelOigServer returns this value as stored, with no fallback or
            // validation. It is typed Url and marked encrypted.
            configurationVariableDto.Name = "MITELOIGSERVER";
            configurationVariableDto.Value = "oig.pbx.example";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_MITELINTEGRATIONSERVER_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Url;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = true;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_MITELOIGSERVER";
            configurationVariableDto.DisplayOrder = 4;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);

            // MITELVOICEBUSINESSSERVER
            configurationVariableDto = new ConfigurationVariableDto();

            // HandlerSettings reads this name through its IcpServer property, so the name here and
            // the property name there do not match.
            configurationVariableDto.Name = "MITELVOICEBUSINESSSERVER";
            configurationVariableDto.Value = "10.136.29.249";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_MITELINTEGRATIONSERVER_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Url;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = true;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_MITELVOICEBUSINESSSERVER";
            configurationVariableDto.DisplayOrder = 5;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);

            // MITELAPPLICATIONNAME
            configurationVariableDto = new ConfigurationVariableDto();

            // HandlerSettings.MitelApplicationName substitutes its own fallback only when the
            // stored value is null or empty, so this non-empty default would be returned as is.
            configurationVariableDto.Name = "MITELAPPLICATIONNAME";
            configurationVariableDto.Value = "<mitel-application-name>";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_MITELINTEGRATIONSERVER_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Url;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_MITELAPPLICATIONNAME";
            configurationVariableDto.DisplayOrder = 6;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);

            // MITELAPPLICATIONPASSWORD
            configurationVariableDto = new ConfigurationVariableDto();

            // Typed Password and marked encrypted. HandlerSettings.MitelApplicationPassword also
            // applies its own fallback only when the stored value is null or empty.
            configurationVariableDto.Name = "MITELAPPLICATIONPASSWORD";
            configurationVariableDto.Value = "<mitel-application-password>";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_MITELINTEGRATIONSERVER_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Password;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = true;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_MITELAPPLICATIONPASSWORD";
            configurationVariableDto.DisplayOrder = 7;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);

            // COMPANYNAME
            configurationVariableDto = new ConfigurationVariableDto();

            // HandlerSettings.CompanyName returns this value with no fallback.
            configurationVariableDto.Name = "COMPANYNAME";
            configurationVariableDto.Value = "Mitel";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_MITELINTEGRATIONSERVER_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Url;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_COMPANYNAME";
            configurationVariableDto.DisplayOrder = 8;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);

            // COMPANYPASSWORD
            configurationVariableDto = new ConfigurationVariableDto();

            // Typed Password and encrypted like the application password, but
            // HandlerSettings.CompanyPassword has no fallback for an empty value.
            configurationVariableDto.Name = "COMPANYPASSWORD";
            configurationVariableDto.Value = "<company-password>";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_MITELINTEGRATIONSERVER_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Password;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = true;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_COMPANYPASSWORD";
            configurationVariableDto.DisplayOrder = 9;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);

            // CERTIFICATE
            configurationVariableDto = new ConfigurationVariableDto();

            // Empty by default. HandlerSettings.Certificate then uses miteloig.cer in the
            // application base directory, and it also does so when the configured path does not
            // point to an existing file. A path is only needed here when the file lives elsewhere.
            configurationVariableDto.Name = "CERTIFICATE";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_MITELINTEGRATIONSERVER_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Url;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_CERTIFICATE";
            configurationVariableDto.DisplayOrder = 10;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);

            // RSAPRIVATEKEY
            configurationVariableDto = new ConfigurationVariableDto();

            // Empty by default. HandlerSettings.PrivateKey falls back to miteloig.key in the
            // application base directory by the same rules as CERTIFICATE.
            configurationVariableDto.Name = "RSAPRIVATEKEY";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_MITELINTEGRATIONSERVER_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Url;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_RSAPRIVATEKEY";
            configurationVariableDto.DisplayOrder = 11;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);

            // ALLOWEDEXTENSIONS
            configurationVariableDto = new ConfigurationVariableDto();

            // Multiline text. HandlerSettings.AllowedExtensions returns it as one raw string, and
            // no splitting is done there.
            configurationVariableDto.Name = "ALLOWEDEXTENSIONS";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_AVAYAINTEGRATIONSERVER_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.TextMultiline;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_ALLOWEDEXTENSIONS";
            configurationVariableDto.DisplayOrder = 13;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);


            //ENABLEPHONESTATUS
            configurationVariableDto = new ConfigurationVariableDto();

            // "False" makes HandlerSettings.EnablePhoneStatusMonitoring return false. Any text
            // that Boolean.TryParse cannot read gives false as well.
            configurationVariableDto.Name = "ENABLEPHONESTATUS";
            configurationVariableDto.Value = "False";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_ENABLEPHONESTATUS_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Boolean;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_ENABLEPHONESTATUS";
            configurationVariableDto.DisplayOrder = 14;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);

            //ACDGROUPNUMBERS
            configurationVariableDto = new ConfigurationVariableDto();

            // HandlerSettings.ACDGroupNumbers returns this text raw, so any list format is decided
            // by the code that reads it.
            configurationVariableDto.Name = "ACDGROUPNUMBERS";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_ACDGROUPNUMBERS_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Url;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_ACDGROUPNUMBERS";
            configurationVariableDto.DisplayOrder = 15;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);

            //AGENTLIST
            configurationVariableDto = new ConfigurationVariableDto();

            // HandlerSettings.ACDAgentList splits this value on '|'. For example, "1001|1002"
            // gives two items, and the empty default gives an empty list. Items are not trimmed.
            configurationVariableDto.Name = "AGENTLIST";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_AGENTLIST_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.TextMultiline;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_AGENTLIST";
            configurationVariableDto.DisplayOrder = 16;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);

            // ENABLEAFTERWORKINGTIME
            configurationVariableDto = new ConfigurationVariableDto();

            // Parsed by HandlerSettings.EnableAfterWorkingTime with Boolean.TryParse, so the
            // default and any unreadable text both give false.
            configurationVariableDto.Name = "ENABLEAFTERWORKINGTIME";
            configurationVariableDto.Value = "False";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_ENABLEAFTERWORKINGTIME_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Boolean;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_ENABLEAFTERWORKINGTIME";
            configurationVariableDto.DisplayOrder = 17;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);

            // SCHEDULETIME
            configurationVariableDto = new ConfigurationVariableDto();

            // Default time of day written as hours, minutes and seconds.
            // HandlerSettings.ScheduleTime returns this text without parsing it.
            configurationVariableDto.Name = "SCHEDULETIME";
            configurationVariableDto.Value = "23:00:00";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_SCHEDULETIME";
            configurationVariableDto.ValueType = ConfigurationValueType.Url;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_SCHEDULETIME";
            configurationVariableDto.DisplayOrder = 18;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);

            // VDNNUMBERS
            configurationVariableDto = new ConfigurationVariableDto();

            // One "name=number" pair per line. HandlerSettings.VDNNumbers turns "Sales = 4100"
            // into the key "4100" with the value "Sales", skips any line that does not split into
            // exactly two parts on '=', and with this empty default builds an empty map.
            configurationVariableDto.Name = "VDNNUMBERS";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_VDNNUMBERS";
            configurationVariableDto.ValueType = ConfigurationValueType.TextMultiline;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_VDNNUMBERS";
            configurationVariableDto.DisplayOrder = 19;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);

            // LoggingLevel
            configurationVariableDto = new ConfigurationVariableDto();
            // Stored as the text "0" and typed LoggingLevel. HandlerSettings.LoggingLevel converts
            // such text with Convert.ToInt32 and casts the result to its LoggingLevel enum, using
            // Informational when the conversion fails.
            configurationVariableDto.Name = "LOGGINGLEVEL";
            configurationVariableDto.Value = "0";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.LoggingLevel;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configurationVariableDto.DisplayOrder = 20;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);

            // MONITORINGAGENTLIST
            configurationVariableDto = new ConfigurationVariableDto();

            // Multiline text that HandlerSettings.MonitoringAgentList splits on '|' in the same
            // way as AGENTLIST. This is the last entry added, with display position 21.
            configurationVariableDto.Name = "MONITORINGAGENTLIST";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_MONITORINGAGENTLIST_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.TextMultiline;
          
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_MONITORINGAGENTLIST";
            configurationVariableDto.DisplayOrder = 21;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(configurationVariableDto);



        }
    }
}
