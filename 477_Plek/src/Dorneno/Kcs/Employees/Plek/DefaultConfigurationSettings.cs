/*
 * Builds the default configuration entries for this handler. There are thirteen settings: the
 * on/off switch, the employee API and OAuth client credentials, the sync field list, the schedule
 * time, the logging level and the SFTP target for employee pictures. GetSettingsList creates a
 * fresh list on each call and fills one ConfigurationVariableDto per setting with a name, a
 * default value, a value type, display flags and localisation keys. HandlerSettings looks stored
 * values up by Name strings such as APIURL and SFTP_HOST, so renaming an entry here breaks the
 * matching lookup there.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.Plek
{
    [Schema(ClassType.Configuration)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Each call returns a newly built list, so a caller can change it without affecting later
        /// calls. Every entry's LastChangedDate is the moment of that call, not a stored date.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            List<ConfigurationVariableDto> list = new List<ConfigurationVariableDto>();

            // One variable is reused for every entry. Each block must begin with a new
            // ConfigurationVariableDto; otherwise list.Add would add the same object again and the
            // later assignments would overwrite the earlier entries.
            ConfigurationVariableDto item;

            item = new ConfigurationVariableDto();
            item.Name = "HANDLERENABLED";
            // The value is the string "FALSE", not a bool, so the handler starts out disabled
            // until someone changes the setting.
            item.Value = "FALSE";
            // For this class GetType().Namespace is "Dorneno.Kcs.Employees.Plek", the same string
            // HandlerSettings passes to GetSettingsForHandler. Moving the class to another
            // namespace changes which handler these entries belong to.
            item.NamespaceFqdn = GetType().Namespace;
            item.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Boolean;
            // DateTime.Now is local time, taken separately for each entry, so the entries can
            // differ by a few ticks.
            item.LastChangedDate = System.DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // DisplayOrder runs from 1 in the order the entries are added until the SFTP block.
            item.DisplayOrder = 1;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            list.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "APIURL";
            // The API URL has no default. InitializeEmployeeData appends "?limit=…&offset=…"
            // directly to this value, so it must be a complete endpoint without a query string of
            // its own.
            item.Value = "";
            item.NamespaceFqdn = GetType().Namespace;
            item.HelpContextKey = "HELP_CONNECTIONSTRING_CONFIGURATION";
            item.ValueType = ConfigurationValueType.String;
            item.IsEncrypted = true;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.LastChangedDate = System.DateTime.Now;
            item.NameKey = "HANDLERSETTINGNAME_APIURL";
            item.DisplayOrder = 2;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            list.Add(item);

            item = new ConfigurationVariableDto();
            // The client id and secret below are typed as Encrypted and flagged IsEncrypted, and
            // both start empty. SetToken sends them in the OAuth form body.
            item.Name = "CLIENTID";
            item.Value = "";
            item.NamespaceFqdn = GetType().Namespace;
            item.HelpContextKey = "HELP_CLIENTID_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Encrypted;
            item.IsEncrypted = true;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.LastChangedDate = System.DateTime.Now;
            item.NameKey = "HANDLERSETTINGNAME_CLIENTID";
            item.DisplayOrder = 3;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            list.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "CLIENTSECRET";
            item.Value = "";
            item.NamespaceFqdn = GetType().Namespace;
            item.HelpContextKey = "HELP_CLIENTSECRET_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Encrypted;
            item.IsEncrypted = true;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.LastChangedDate = System.DateTime.Now;
            item.NameKey = "HANDLERSETTINGNAME_CLIENTSECRET";
            item.DisplayOrder = 4;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            list.Add(item);

            item = new ConfigurationVariableDto();
            // SetToken uses this URL as the POST target for the client-credentials token request.
            item.Name = "OAUTHURL";
            item.Value = "";
            item.NamespaceFqdn = GetType().Namespace;
            item.HelpContextKey = "HELP_OAUTHURL_CONFIGURATION";
            item.ValueType = ConfigurationValueType.String;
            item.IsEncrypted = true;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.LastChangedDate = System.DateTime.Now;
            item.NameKey = "HANDLERSETTINGNAME_OAUTHURL";
            item.DisplayOrder = 5;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            list.Add(item);
            
            item = new ConfigurationVariableDto();
            item.Name = "SYNCFIELDS";
            // The default is a pipe-separated list of five field names held as a single string.
            // HandlerSettings.SyncFields returns it unsplit.
            item.Value = "SKILLS|NOTE|PROXY|PICTURE|WORKINGHOURS";
            item.IsEncrypted = true;
            item.NamespaceFqdn = GetType().Namespace;
            item.HelpContextKey = "HELP_SYNCFIELDS_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Encrypted;
            item.LastChangedDate = System.DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_SYNCFIELDS";
            item.DisplayOrder = 6;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            list.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "SCHEDULETIME";
            // The default is a time of day written as hours:minutes:seconds and stored as a
            // string.
            item.Value = "19:30:00";
            item.NamespaceFqdn = GetType().Namespace;
            item.HelpContextKey = "HELP_SCHEDULETIME_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Encrypted;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.LastChangedDate = System.DateTime.Now;
            item.NameKey = "HANDLERSETTINGNAME_SCHEDULETIME";
            item.DisplayOrder = 7;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            list.Add(item);
            
            item = new ConfigurationVariableDto();
            item.Name = "LOGGINGLEVEL";
            // "0" is read by HandlerSettings.LoggingLevel through Convert.ToInt32 and cast to the
            // LoggingLevel enum, giving that enum's zero value.
            item.Value = "0";
            item.NamespaceFqdn = GetType().Namespace;
            item.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            item.ValueType = ConfigurationValueType.LoggingLevel;
            item.LastChangedDate = System.DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            item.DisplayOrder = 8;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            list.Add(item);
            
            item = new ConfigurationVariableDto();
            item.Name = "SFTP_HOST";
            // While the host stays empty, InitSftpClient creates no SFTP client, and picture
            // uploads are skipped.
            item.Value = "";
            item.IsEncrypted = true;
            item.NamespaceFqdn = GetType().Namespace;
            item.HelpContextKey = "HELP_SFTP_HOST_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Encrypted;
            item.LastChangedDate = System.DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_SFTP_HOST";
            item.DisplayOrder = 9;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            list.Add(item);
            
            item = new ConfigurationVariableDto();
            item.Name = "SFTP_PORT";
            // An empty or non-numeric port parses to 0 in InitSftpClient, which then builds the
            // client without an explicit port.
            item.Value = "";
            item.IsEncrypted = true;
            item.NamespaceFqdn = GetType().Namespace;
            item.HelpContextKey = "HELP_SSFTP_PORT_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Encrypted;
            item.LastChangedDate = System.DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_SFTP_PORT";
            item.DisplayOrder = 11;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            list.Add(item); 
            
            item = new ConfigurationVariableDto();
            item.Name = "SFTP_FOLDER_PATH";
            // After connecting, InitSftpClient changes into this remote folder, so uploaded
            // picture files land there.
            item.Value = "/JOIN Klantcontact/Temp/1A";
            item.IsEncrypted = true;
            item.NamespaceFqdn = GetType().Namespace;
            item.HelpContextKey = "HELP_SFTP_FOLDER_PATH_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Encrypted;
            item.LastChangedDate = System.DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_SFTP_FOLDER_PATH";
            item.DisplayOrder = 11;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            list.Add(item); 
            
            item = new ConfigurationVariableDto();
            item.Name = "SFTP_USERNAME";
            // Like the host and password, an empty username makes InitSftpClient skip the SFTP
            // connection.
            item.Value = "";
            item.IsEncrypted = true;
            item.NamespaceFqdn = GetType().Namespace;
            item.HelpContextKey = "HELP_SFTP_USERNAME_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Encrypted;
            item.LastChangedDate = System.DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_SFTP_USERNAME";
            item.DisplayOrder = 10;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            list.Add(item); 
            
            item = new ConfigurationVariableDto();
            item.Name = "SFTP_PASSWORD";
            item.Value = "";
            item.IsEncrypted = true;
            item.NamespaceFqdn = GetType().Namespace;
            item.HelpContextKey = "HELP_SFTP_PASSWORD_CONFIGURATION";
            // The password is the only entry typed as Password.
            item.ValueType = ConfigurationValueType.Password;
            item.LastChangedDate = System.DateTime.Now;
            item.IsEncrypted = true;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_SFTP_PASSWORD";
            item.DisplayOrder = 12;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            list.Add(item); 

            // Entries are returned in the order they were added. No sorting by DisplayOrder
            // happens here.
            return list;
        }
    }
}
