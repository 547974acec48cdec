/*
 * Supplies the default configuration variables for this namespace. GetSettingsList starts a new
 * list and SetVelviViaSettings appends nine variables, each stamped with this class's namespace, a
 * help key, a value type, flags and a display order. HandlerSettings.FillSettings asks the
 * configuration layer for the settings of the same namespace. The connection, paging, offloading
 * and logging properties then read these variables by name. Because the names are looked up as
 * literal strings, renaming one here breaks the matching HandlerSettings property.
 */
using System;
using System.Collections.Generic;

using Dorneno.Kcs.ContactHistory.VelviVia;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;

namespace Dorneno.Kcs.ContactHistory.VelviVia
{
    /// <summary>
    /// This class is used to send namespaces settings to the server
    /// so when the first resquest in the namespace is done we retrieve
    /// all its settings.
    /// </summary>
    [Schema(ClassType.General)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Reassigned on every GetSettingsList call. SetVelviViaSettings appends to it, so it must
        /// be called only after the list has been created.
        /// </summary>
        IList<ConfigurationVariableDto> settingsList;

        /// <summary>
        /// Prefix constructor
        /// </summary>
        public DefaultConfigurationSettings()
        {


        }

        /// <summary>
        /// Returns the list fo default configuration settings for this namespace
        /// </summary>
        /// <returns>The settings list</returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A fresh list is made on each call, so repeated calls return nine entries instead of
            // accumulating duplicates.
            settingsList = new List<ConfigurationVariableDto>();
            SetVelviViaSettings();
            return settingsList;
        }



        /// <summary>
        /// Sets the default VelviVia settings
        /// </summary>
        private void SetVelviViaSettings()
        {
            ConfigurationVariableDto configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "HANDLERENABLED";
            configurationVariable.Value = "TRUE";
            // The namespace comes from the runtime type. For this class it equals the namespace
            // HandlerSettings.FillSettings requests, which is how these defaults and the handler's
            // lookup meet.
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.BOOLEAN;
            // Local time at the moment the list is built, so every call stamps new dates.
            configurationVariable.LastChangedDate = System.DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;        
            configurationVariable.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configurationVariable.DisplayOrder = 1;
            // Marked as not environment-dependent, unlike the connection settings below, which are
            // marked True.
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
       
            settingsList.Add(configurationVariable);

            // VelviVia
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "CONNECTRELAYURL";
            // The default relay URL is empty and must be supplied per environment.
            configurationVariable.Value = "";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_CASEHANDLERSVELVIVIA_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Url;
            configurationVariable.LastChangedDate = System.DateTime.Now;
            // Unlike the enable flag above, this URL is stored encrypted.
            configurationVariable.IsEncrypted = true;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_CONNECTRELAYURL";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
                     
            settingsList.Add(configurationVariable);

            // Connect Host
            configurationVariable = new ConfigurationVariableDto();
            // HandlerSettings.ConnectURL returns this value, and ConnectHelper passes it to the
            // connection as the service endpoint.
            configurationVariable.Name = "CONNECTURL";
            configurationVariable.Value = "http://203.0.113.10/web/aspx/connect/webservices/EntityService.svc";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_CONTACTHISTORYHANDLERSVELVIVIA_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Url;
            configurationVariable.LastChangedDate = System.DateTime.Now;
            configurationVariable.IsEncrypted = true;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_CONNECTURL";
            configurationVariable.DisplayOrder = 3;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariable);

            // ConnectSystem
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "CONNECTSYSTEMCODE";
            // Returned by HandlerSettings.ConnectSystemCode and passed to each connection along
            // with the caller's logon name.
            configurationVariable.Value = "KCS";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_CONTACTHISTORYHANDLERSVELVIVIA_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Text;
            configurationVariable.LastChangedDate = System.DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_CONNECTSYSTEMCODE";
            configurationVariable.DisplayOrder = 5;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariable);

            // ConnectPassword
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "CONNECTPASSWORD";
            // Typed as Password and encrypted; HandlerSettings.ConnectPassword returns it for
            // every connection.
            configurationVariable.Value = "<connect-password>";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_CONTACTHISTORYHANDLERSVELVIVIA_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Password; 
            configurationVariable.LastChangedDate = System.DateTime.Now;
            configurationVariable.IsEncrypted = true;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_CONNECTPASSWORD";
            // DisplayOrder 4 lists the password before the system code (5), even though it is
            // added after it.
            configurationVariable.DisplayOrder = 4;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariable);

            //Max Results per response
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "RESULTPERRESPONSE";
            // This default matches the fallback of 20 that HandlerSettings.ResultPerResponse
            // returns when the stored value cannot be parsed as an integer.
            configurationVariable.Value = "20";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.INTEGER;
            configurationVariable.LastChangedDate = System.DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;          
            configurationVariable.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            configurationVariable.DisplayOrder = 6;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.False;

            settingsList.Add(configurationVariable);

            //Enable Https Offloading
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "ENABLEHTTPSOFFLOADING";
            // HandlerSettings reads this with bool.TryParse, which ignores case, so "FALSE" parses
            // to false. Any unparsable value also ends as false.
            configurationVariable.Value = "FALSE";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_ENABLEHTTPSOFFLOADING_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.BOOLEAN;
            configurationVariable.LastChangedDate = System.DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_ENABLEHTTPSOFFLOADING";
            configurationVariable.DisplayOrder = 7;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariable);

            //Connect Via URL
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "CONNECTVIAURL";
            // The empty default is handed to the connection unchanged through
            // HandlerSettings.ConnectViaUrl.
            configurationVariable.Value = "";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_CONNECTVIAURL_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Url;
            configurationVariable.LastChangedDate = System.DateTime.Now;
            configurationVariable.IsEncrypted = true;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_CONNECTVIAURL";
            configurationVariable.DisplayOrder = 8;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariable);

            // logging level
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "LOGGINGLEVEL";
            // HandlerSettings converts this with Convert.ToInt32 and casts it to LoggingLevel, so
            // "0" gives the same level as its fallback default(LoggingLevel). RefreshAppSettings
            // compares the old and new values to decide whether to change the logging
            // configuration.
            configurationVariable.Value = "0";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.LoggingLevel;
            configurationVariable.LastChangedDate = System.DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configurationVariable.DisplayOrder = 9;
            // The logging level is not tied to an environment, like the enable flag and page size.
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
    
            settingsList.Add(configurationVariable);
        }

    }
}
