/*
 * Supplies this handler's default configuration variables. It builds six ConfigurationVariableDto
 * objects, each tagged with this class's namespace, and adds them to a fresh list in display order
 * 0 to 5. Every call rebuilds the list and stamps each LastChangedDate with the local time of that
 * call.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Persons.Eduarte
{
    [Schema(ClassType.DefaultConfigurationSettings)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Each call returns a new list of new objects, so a caller can change them without
        /// affecting later calls.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            List<ConfigurationVariableDto> list = new List<ConfigurationVariableDto>();

            // NamespaceFqdn is this class's namespace. CreateOrUpdatePersonHandler compares
            // ObjectSource against the same value and passes it to its authorization checks.
            ConfigurationVariableDto configuration = new ConfigurationVariableDto();
            configuration.Name = "HANDLERENABLED";
            configuration.Value = "TRUE";
            configuration.NamespaceFqdn = GetType().Namespace;
            configuration.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.Boolean;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configuration.DisplayOrder = 0;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            list.Add(configuration);

            // Each setting needs a new dto because the list stores references; reusing the
            // previous object would leave every entry pointing at the last values set. APIURL
            // starts empty, is stored encrypted and is marked environment dependent.
            configuration = new ConfigurationVariableDto();
            configuration.Name = "APIURL";
            configuration.Value = "";
            configuration.NamespaceFqdn = GetType().Namespace;
            configuration.HelpContextKey = "HELP_APIURL_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = true;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_APIURL";
            configuration.DisplayOrder = 1;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            list.Add(configuration);

            // APIKEY uses the Password value type and, like APIURL, is encrypted, environment
            // dependent and empty by default.
            configuration = new ConfigurationVariableDto();
            configuration.Name = "APIKEY";
            configuration.Value = "";
            configuration.NamespaceFqdn = GetType().Namespace;
            configuration.HelpContextKey = "HELP_APIKEY_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.Password;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = true;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_APIKEY";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            list.Add(configuration);

            // RESULTPERRESPONSE defaults to the integer 20. Like the settings after it, it is
            // neither encrypted nor environment dependent.
            configuration = new ConfigurationVariableDto();
            configuration.Name = "RESULTPERRESPONSE";
            configuration.Value = "20";
            configuration.NamespaceFqdn = GetType().Namespace;
            configuration.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.Integer;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            configuration.DisplayOrder = 3;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            list.Add(configuration);

            // LOGGINGLEVEL is a drop-down setting whose default value is the string 0.
            configuration = new ConfigurationVariableDto();
            configuration.Name = "LOGGINGLEVEL";
            configuration.Value = "0";
            configuration.NamespaceFqdn = GetType().Namespace;
            configuration.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.DropDownList;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configuration.DisplayOrder = 4;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            list.Add(configuration);

            // DOMAINADDRESS starts empty. While HandlerSettings.DomainAddress is empty,
            // IsPrivateEmail treats no address as private.
            configuration = new ConfigurationVariableDto();
            configuration.Name = "DOMAINADDRESS";
            configuration.Value = "";
            configuration.NamespaceFqdn = GetType().Namespace;
            configuration.HelpContextKey = "HELP_DOMAINADDRESS_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_DOMAINADDRESS";
            configuration.DisplayOrder = 5;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            list.Add(configuration);

            // DisplayOrder runs from 0 to 5 in the same order as the list.
            return list;
        }
    }
}
