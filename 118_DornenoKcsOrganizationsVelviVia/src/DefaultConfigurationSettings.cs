/*
 * Builds the default set of handler configuration variables. GetSettingsList starts a fresh list
 * in the settingsList field, and SetVelviViaSettings appends one ConfigurationVariableDto per
 * setting. Each entry is stamped with this type's namespace, a help key, a value type, a display
 * order and flags for encryption, visibility, advanced mode and environment dependency. The Name
 * strings are the keys that HandlerSettings looks up, such as CONNECTURL and
 * APPLYSEARCHRECORDLIMIT. The finished list is handed back through the
 * IDefaultConfigurationSettings interface.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Organizations.VelviVia
{
    /// <summary>
    /// Default configuration variables required by the handler.
    /// </summary>    
    [Schema(ClassType.ExternalClient)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        #region data members
        /// <summary>
        /// Holds the list being filled by the current GetSettingsList call. It is replaced on every
        /// call, and SetVelviViaSettings adds to it without a null check, so it must be assigned
        /// first.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;
        #endregion

        #region Constructor
        /// <summary>
        /// constructor
        /// </summary>
        public DefaultConfigurationSettings()
        {
        }
        #endregion
        #region public methods
        /// <summary>
        /// This method gets list of handlers default settings.
        /// </summary>
        /// <returns>IList</returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list per call means that two calls return two separate lists of the same
            // entries, not one list with every entry doubled. A list returned earlier is not
            // touched by later calls.
            settingsList = new List<ConfigurationVariableDto>();
            
            SetVelviViaSettings();          

            // The caller gets the same instance the field now holds, so the caller's changes to it
            // are visible through the field until the next call.
            return settingsList;
        }
        #endregion 

        #region private methods   
        /// <summary>
        /// Sets VelviVia default settings.
        /// </summary>
        private void SetVelviViaSettings()
        {
            // VelviVia Settings
            ConfigurationVariableDto item = new ConfigurationVariableDto();
            // bool.TryParse ignores case, so HandlerSettings.IsHandlerEnabled reads this uppercase
            // "TRUE" as true.
            item.Name = "HANDLERENABLED";
            item.Value = "TRUE";
            // Uses the runtime type's namespace. For this class it equals the handler key that
            // HandlerSettings passes to GetSettingsForHandler and the ObjectSource value that
            // FetchDetailHandler accepts.
            item.NamespaceFqdn = this.GetType().Namespace;
            item.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Boolean;
            // Local time is taken separately for each entry, so the timestamps can differ by the
            // time spent building the list.
            item.LastChangedDate = DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            item.DisplayOrder = 1;
            // Marked not environment dependent, unlike the connection entries that follow.
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "CONNECTRELAYURL";
            item.Value = "";
            item.NamespaceFqdn= this.GetType().Namespace;
            item.HelpContextKey = "HELP_CASEHANDLERSVELVIVIA_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Text;
            item.LastChangedDate = DateTime.Now;
            item.IsEncrypted = true;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_CONNECTRELAYURL";
            item.DisplayOrder = 2;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "CONNECTURL";
            // A non-empty default, so HandlerSettings.ConnectUrl, which throws BusinessException
            // CE15061 for a null or empty value, succeeds while this entry is left unchanged.
            item.Value = "http://203.0.113.10/web/aspx/connect/webservices/EntityService.svc";
            item.NamespaceFqdn = this.GetType().Namespace;
            item.HelpContextKey = "HELP_ORGANIZATIONHANDLERSVELVIVIA_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Text;
            item.LastChangedDate = DateTime.Now;
            // Stored encrypted, like CONNECTRELAYURL, CONNECTPASSWORD and CONNECTVIAURL; the other
            // entries are not encrypted.
            item.IsEncrypted = true;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_CONNECTURL";
            item.DisplayOrder = 2;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "CONNECTSYSTEMCODE";
            // Stored as text; HandlerSettings.ConnectSystemCode returns the raw string without
            // parsing it.
            item.Value = "KCS";
            item.NamespaceFqdn = this.GetType().Namespace;
            item.HelpContextKey = "HELP_ORGANIZATIONHANDLERSVELVIVIA_CONFIGURATION";
            item.ValueType = ConfigurationValueType.String;
            item.LastChangedDate = DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_CONNECTSYSTEMCODE";
            item.DisplayOrder = 3;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "CONNECTPASSWORD";
            // Read back unparsed by HandlerSettings.ConnectPassword and passed to
            // ConnectServiceConnection as the password. The entry is both encrypted and typed as
            // Password.
            item.Value = "CONNECT_PASSWORD_PLACEHOLDER";
            item.NamespaceFqdn = this.GetType().Namespace;
            item.HelpContextKey = "HELP_ORGANIZATIONHANDLERSVELVIVIA_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Password;
            item.LastChangedDate = DateTime.Now;
            item.IsEncrypted = true;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_CONNECTPASSWORD";
            item.DisplayOrder = 4;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "NEWORGANIZATIONCOLLECTIONIDENTIFIER";
            // HandlerSettings rejects null or empty values in its four collection identifier
            // getters, and this is the only one of their defaults that passes as shipped.
            item.Value = "NewOrganization";
            item.NamespaceFqdn = this.GetType().Namespace;
            item.HelpContextKey = "HELP_NEWORGANIZATIONCOLLECTIONIDENTIFIER_CONFIGURATION";
            item.ValueType = ConfigurationValueType.String;
            item.LastChangedDate = DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            // IsAdvanced is false from this entry through APPLYSEARCHRECORDLIMIT, while the
            // connection entries above are advanced.
            item.IsAdvanced = false;
            item.NameKey = "HANDLERSETTINGNAME_NEWORGANIZATIONCOLLECTIONIDENTIFIER";
            item.DisplayOrder = 5;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "ORGANIZATIONCOLLECTIONIDENTIFIERS";
            // Left empty, so HandlerSettings.OrganizationCollectionIdentifiers throws
            // BusinessException CE15061 until a value is configured.
            item.Value = "";
            item.NamespaceFqdn = this.GetType().Namespace;
            item.HelpContextKey = "HELP_DOCUMENTHANDLERSVELVIVIA_CONFIGURATION";
            // Typed as a drop-down list; the choices themselves are not part of this entry.
            item.ValueType = ConfigurationValueType.DropDownList;
            item.LastChangedDate = DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = false;
            item.NameKey = "HANDLERSETTINGNAME_ORGANIZATIONCOLLECTIONIDENTIFIERS";
            item.DisplayOrder = 6;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "NEWCONTACTPERSONCOLLECTIONIDENTIFIER";
            // Empty like the entry above, so HandlerSettings.NewContactPersonCollectionIdentifier
            // throws CE15061 for it.
            item.Value = "";
            item.NamespaceFqdn = this.GetType().Namespace;
            item.HelpContextKey = "HELP_NEWCONTACTPERSONCOLLECTIONIDENTIFIER_CONFIGURATION";
            item.ValueType = ConfigurationValueType.DropDownList;
            item.LastChangedDate = DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = false;
            item.NameKey = "HANDLERSETTINGNAME_NEWCONTACTPERSONCOLLECTIONIDENTIFIER";
            item.DisplayOrder = 7;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "RELATEDCOLLECTIONIDENTIFIERS";
            // Also empty, so HandlerSettings.RelatedCollectionIdentifiers throws CE15061 until it
            // is set.
            item.Value = "";
            item.NamespaceFqdn= this.GetType().Namespace;
            item.HelpContextKey = "HELP_RELATEDCOLLECTIONIDENTIFIER_CONFIGURATION";
            item.ValueType = ConfigurationValueType.DropDownList;
            item.LastChangedDate = DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = false;
            item.NameKey = "HANDLERSETTINGNAME_RELATEDCOLLECTIONIDENTIFIERS";
            item.DisplayOrder = 8;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "RELATEDREPRESENTATIVECOLLECTIONIDENTIFIERS";
            item.Value = "";
            item.NamespaceFqdn= this.GetType().Namespace;
            item.HelpContextKey = "HELP_RELATEDCOLLECTIONIDENTIFIER_CONFIGURATION";
            item.ValueType = ConfigurationValueType.DropDownList;
            item.LastChangedDate = DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = false;
            item.NameKey = "HANDLERSETTINGNAME_RELATEDREPRESENTATIVECOLLECTIONIDENTIFIERS";
            item.DisplayOrder = 9;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "APPLYSEARCHRECORDLIMIT";
            // Parsed with Int32.TryParse by HandlerSettings.ApplySearchRecordLimit, whose fallback
            // for unparsable text is also 50. FetchDetailHandler.GetFilter then requests records 0
            // to 50, and only the value -1 removes that bound.
            item.Value = "50";
            item.NamespaceFqdn = this.GetType().Namespace;
            item.HelpContextKey = "HELP_ORGANIZATIONHANDLERSVELVIVIA_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Integer;
            item.LastChangedDate = DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = false;
            item.NameKey = "HANDLERSETTINGNAME_APPLYSEARCHRECORDLIMIT";
            item.DisplayOrder = 10;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "IAMRESPONSIBLEFORADDOPERATION";
            // Mixed-case "True" parses the same as "TRUE" above.
            // HandlerSettings.CanPerformAddOperation reads this key, while
            // CanPerformAddPersonOpertion reads the same key from the Persons handler's settings
            // instead.
            item.Value = "True";
            item.NamespaceFqdn = this.GetType().Namespace;
            item.HelpContextKey = "HELP_IAMRESPONSIBLEFORADDOPERATION_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Boolean;
            item.LastChangedDate = DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_IAMRESPONSIBLEFORADDOPERATION";
            item.DisplayOrder = 11;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "RESULTPERRESPONSE";
            // Matches the default of 20 that HandlerSettings.ResultPerResponse keeps when
            // int.Parse fails.
            item.Value = "20";
            item.NamespaceFqdn = this.GetType().Namespace;
            item.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Integer;
            item.LastChangedDate = DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            item.DisplayOrder = 14;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "ENABLEHTTPSOFFLOADING";
            // HandlerSettings.EnableHttpsOffloading treats this value and any unparsable value as
            // false. FetchDetailHandler passes the result to ConnectServiceConnection.
            item.Value = "FALSE";
            item.NamespaceFqdn = this.GetType().Namespace;
            item.HelpContextKey = "HELP_ENABLEHTTPSOFFLOADING_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Boolean;
            item.LastChangedDate = DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_ENABLEHTTPSOFFLOADING";
            item.DisplayOrder = 16;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "CONNECTVIAURL";
            // Returned as it is, even when empty, by HandlerSettings.ConnectViaUrl, which has no
            // empty check. It is passed as the last ConnectServiceConnection argument.
            item.Value = "";
            item.NamespaceFqdn = this.GetType().Namespace;
            item.HelpContextKey = "HELP_CONNECTVIAURL_CONFIGURATION";
            item.ValueType = ConfigurationValueType.Text;
            item.LastChangedDate = DateTime.Now;
            item.IsEncrypted = true;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_CONNECTVIAURL";
            item.DisplayOrder = 17;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(item);

            item = new ConfigurationVariableDto();
            item.Name = "LOGGINGLEVEL";
            // HandlerSettings.LoggingLevel converts this text with Convert.ToInt32 and casts the
            // result to the LoggingLevel enum.
            item.Value = "0";
            item.NamespaceFqdn = this.GetType().Namespace;
            item.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            // Presented as a choice from a list, while the stored value stays the number as text.
            item.ValueType = ConfigurationValueType.MultipleChoiceFromList;
            item.LastChangedDate = DateTime.Now;
            item.IsEncrypted = false;
            item.IsSettingVisible = true;
            item.IsAdvanced = true;
            item.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            item.DisplayOrder = 18;
            item.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(item);
        }
        #endregion
    }
}
