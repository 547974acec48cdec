/*
 * Builds the default configuration for the VelviVia person handler as a list of
 * ConfigurationVariableDto records. GetSettingsList allocates a fresh list in the settingsList
 * field and then calls SetVelviViaSettings, which appends one record per setting, so the list
 * comes back with the same defaults in the same order on every call. Each record pairs a setting
 * name and its default text value with a value type, a help key, a display name key, a display
 * order and flags for encryption, visibility, advanced status and environment dependence. Each
 * record takes its namespace from the runtime type and its change date from the local clock at the
 * moment it is built.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Persons.VelviVia
{
    /// <summary>
    /// Contains all the default configuration variables needed to setup a handler
    /// </summary>
    [Schema(ClassType.DefaultConfigurationSettings)]
    // ReSharper disable once UnusedMember.Global
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Does no work, so a new instance holds a null list until GetSettingsList is first called.
        /// </summary>
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// The only state the two methods share: null until the first GetSettingsList call, then
        /// pointed at a new list on every call, so a list already returned to a caller is not
        /// touched by later calls.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;
        
        /// <summary>
        /// Rebuilds every default from scratch on each call; because each record reads
        /// DateTime.Now, two calls return equal settings that differ only in their LastChangedDate
        /// values.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            settingsList = new List<ConfigurationVariableDto>();
            // Must follow the allocation above, because SetVelviViaSettings adds straight to the
            // field and would hit a null list otherwise.
            SetVelviViaSettings();
            // The caller gets the same list instance the field now refers to, holding the records
            // in the order SetVelviViaSettings appended them.
            return settingsList;  
        }

       
        /// <summary>
        /// Works in fixed blocks, one per setting; each block starts with a new DTO because the
        /// previous one is already in the list, and setting fields on it again would overwrite that
        /// stored record instead of adding a second one.
        /// </summary>
        private void SetVelviViaSettings()
        {
            // First record, the handler on/off switch: a Boolean whose default is the text "TRUE",
            // not encrypted, not environment dependent, and given DisplayOrder 0.
            ConfigurationVariableDto configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "HANDLERENABLED";
            configurationVariableDto.Value = "TRUE";
            // GetType() returns the runtime type, so an instance of a subclass declared in another
            // namespace would stamp that namespace on every record instead of this one.
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Boolean;
            // DateTime.Now is local time and is read again for each record, so the records built
            // in one call can carry slightly different timestamps.
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configurationVariableDto.DisplayOrder = 0;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationVariableDto);

            // Relay address setting: a String with an empty default, stored encrypted and marked
            // environment dependent, so it has no usable value until one is entered for the
            // environment.
            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "CONNECTRELAYURL";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_CASEHANDLERSVELVIVIA_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.String;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = true;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_CONNECTRELAYURL";
            configurationVariableDto.DisplayOrder = 2;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariableDto);

            // Service endpoint setting: a String that is encrypted and environment dependent like
            // the relay address, but unlike the relay and via addresses it ships with a non-empty
            // default.
            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "CONNECTURL";
            configurationVariableDto.Value = "http://10.190.11.120/midetec/aspx/connect/webservices/EntityService.svc";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            // This help key is reused by CONNECTSYSTEMCODE, CONNECTPASSWORD,
            // IAMRESPONSIBLEFORADDOPERATION and APPLYSEARCHRECORDLIMIT, so all of them point at
            // the same help entry, while the relay address uses a different key.
            configurationVariableDto.HelpContextKey = "HELP_PERSONHANDLERSVELVIVIA_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.String;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = true;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_CONNECTURL";
            configurationVariableDto.DisplayOrder = 2;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariableDto);

            // System code setting: typed Text rather than String, default "KCS", not encrypted but
            // still environment dependent.
            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "CONNECTSYSTEMCODE";
            configurationVariableDto.Value = "KCS";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_PERSONHANDLERSVELVIVIA_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Text;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_CONNECTSYSTEMCODE";
            configurationVariableDto.DisplayOrder = 3;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariableDto);

            // Password setting: the only record typed Password, flagged encrypted and environment
            // dependent, and shown at DisplayOrder 4 after the system code.
            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "CONNECTPASSWORD";
            configurationVariableDto.Value = "<CONNECT_PASSWORD>";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_PERSONHANDLERSVELVIVIA_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Password;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = true;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_CONNECTPASSWORD";
            configurationVariableDto.DisplayOrder = 4;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariableDto);
            
            // First of the collection settings, which are marked not advanced; this one holds a
            // single String and is empty by default.
            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "NEWPERSONCOLLECTIONIDENTIFIER";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_NEWPERSONCOLLECTIONIDENTIFIER_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.String;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = false;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_NEWPERSONCOLLECTIONIDENTIFIER";
            configurationVariableDto.DisplayOrder = 5;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Holds several collection identifiers as a StringList, empty by default, and points
            // at the same help key as the single new-person identifier above.
            configurationVariableDto.Name = "PERSONCOLLECTIONIDENTIFIERS";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_NEWPERSONCOLLECTIONIDENTIFIER_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringList;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = false;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_PERSONCOLLECTIONIDENTIFIERS";
            configurationVariableDto.DisplayOrder = 6;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Same shape as the previous record, a StringList that defaults to empty and is
            // environment dependent, but with its own help key and name key.
            configurationVariableDto.Name = "RELATEDCOLLECTIONIDENTIFIERS";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_RELATEDCOLLECTIONIDENTIFIER_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringList;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = false;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_RELATEDCOLLECTIONIDENTIFIERS";
            configurationVariableDto.DisplayOrder = 7;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariableDto);
           
            configurationVariableDto = new ConfigurationVariableDto();
            // Boolean whose default is written "True" in mixed case; it is not environment
            // dependent and not advanced, placing it among the basic settings.
            configurationVariableDto.Name = "IAMRESPONSIBLEFORADDOPERATION";
            configurationVariableDto.Value = "True";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_PERSONHANDLERSVELVIVIA_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Boolean;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = false;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_IAMRESPONSIBLEFORADDOPERATION";
            configurationVariableDto.DisplayOrder = 8;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationVariableDto);


            configurationVariableDto = new ConfigurationVariableDto();
            // Integer setting held, like every value here, as text; its default is "50" and it is
            // not environment dependent.
            configurationVariableDto.Name = "APPLYSEARCHRECORDLIMIT";
            configurationVariableDto.Value = "50";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey ="HELP_PERSONHANDLERSVELVIVIA_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Integer;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = false;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_APPLYSEARCHRECORDLIMIT";
            configurationVariableDto.DisplayOrder = 9;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationVariableDto);


            configurationVariableDto = new ConfigurationVariableDto();
            // Text holding several accepted codes separated by semicolons: "M;Man;Male" splits
            // into three entries.
            configurationVariableDto.Name = "POSSIBLEMALEGENDERVALUE";
            configurationVariableDto.Value = "M;Man;Male";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_POSSIBLEMALEGENDERVALUE_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Text;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_POSSIBLEMALEGENDERVALUE";
            configurationVariableDto.DisplayOrder = 12;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariableDto);


            configurationVariableDto = new ConfigurationVariableDto();
            // Same semicolon format as the previous record: "V;Vrouw;Female;F" splits into four
            // entries.
            configurationVariableDto.Name = "POSSIBLEFEMALEGENDERVALUE";
            configurationVariableDto.Value = "V;Vrouw;Female;F";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_POSSIBLEFEMALEGENDERVALUE_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Text;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_POSSIBLEFEMALEGENDERVALUE";
            configurationVariableDto.DisplayOrder = 13;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Integer setting with default "20", advanced and not environment dependent, so one
            // value applies everywhere.
            configurationVariableDto.Name = "RESULTPERRESPONSE";
            configurationVariableDto.Value = "20";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Integer;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            configurationVariableDto.DisplayOrder = 14;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Boolean defaulting to "FALSE" and kept among the basic settings, since IsAdvanced is
            // false.
            configurationVariableDto.Name = "ENABLECONTACTPERSONSEARCH";
            configurationVariableDto.Value = "FALSE";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_ENABLECONTACTPERSONSEARCH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Boolean;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = false;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_ENABLECONTACTPERSONSEARCH";
            configurationVariableDto.DisplayOrder = 15;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Boolean defaulting to "FALSE"; unlike the previous switch it is advanced and
            // environment dependent.
            configurationVariableDto.Name = "ENABLEHTTPSOFFLOADING";
            configurationVariableDto.Value = "FALSE";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_ENABLEHTTPSOFFLOADING_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Boolean;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_ENABLEHTTPSOFFLOADING";
            configurationVariableDto.DisplayOrder = 16;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Third address setting: empty default, encrypted and environment dependent, matching
            // the relay address except for its help key and display order.
            configurationVariableDto.Name = "CONNECTVIAURL";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_CONNECTVIAURL_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.String;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = true;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_CONNECTVIAURL";
            configurationVariableDto.DisplayOrder = 17;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Last record, DisplayOrder 18, using its own LoggingLevel value type with the default
            // "0".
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
            configurationVariableDto.DisplayOrder = 18;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(configurationVariableDto);
        }

    }
}
