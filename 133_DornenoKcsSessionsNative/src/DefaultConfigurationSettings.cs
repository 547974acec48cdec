/*
 * Supplies the default configuration variables for this handler's namespace. GetSettingsList
 * builds a new list on every call, and SetSettings appends five entries in a fixed order:
 * HANDLERENABLED, DELETEOLDERSESSIONS, LOCATIONBASEDSESSIONS, RESULTPERRESPONSE and LOGGINGLEVEL.
 * Each entry stores its value as a string, with ValueType telling how it is read, and is stamped
 * with the runtime type's namespace and the current local time.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;


namespace Dorneno.Kcs.Sessions.Native
{
    [Schema(ClassType.Others)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Reassigned on every GetSettingsList call, so a list returned earlier is not changed by a
        /// later call.
        /// </summary>
        IList<ConfigurationVariableDto> settingsList;
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// Purpose: returns the default configuration settings of this handler
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Must be created before SetSettings runs, because SetSettings only appends to this
            // field.
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }

        #region Private Method
        /// <summary>
        /// Purpose: private method to set configuration default values settings
        /// </summary>
        void SetSettings()
        {
            // Each entry is a separate DTO instance; the variable is reassigned before each later
            // entry, so the entries already added are not overwritten.
            ConfigurationVariableDto dto = new ConfigurationVariableDto();
            //Boolean Switch on or off handler
            dto.Name = "HANDLERENABLED";
            dto.Value = "TRUE";
            // GetType() is the runtime type, so a derived class would report its own namespace
            // instead of this one.
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.Boolean;
            dto.LastChangedDate = DateTime.Now;
            dto.IsEncrypted = false;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            dto.DisplayOrder = 1;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            //integer setting for deleting older sessions
            dto = new ConfigurationVariableDto();
            // Integer entry with default "10"; it uses the same help key and the same DisplayOrder
            // of 1 as the HANDLERENABLED entry.
            dto.Name = "DELETEOLDERSESSIONS";
            dto.Value = "10";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.Integer;
            dto.LastChangedDate = DateTime.Now;
            dto.IsEncrypted = false;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_DELETEOLDERSESSIONS";
            dto.DisplayOrder = 1;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            //Boolean that keep track of if its allowed to open session out of current location
            dto = new ConfigurationVariableDto();
            // Boolean entry defaulting to "FALSE"; it is the only one of the five entries with
            // IsAdvanced set to false.
            dto.Name = "LOCATIONBASEDSESSIONS";
            dto.Value = "FALSE";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_LOCATIONBASEDSESSIONS_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.Boolean;
            dto.LastChangedDate = DateTime.Now;
            dto.IsEncrypted = false;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = false;
            dto.NameKey = "HANDLERSETTINGNAME_LOCATIONBASEDSESSIONS";
            dto.DisplayOrder = 3;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            //Integer that defines the max number of results per response
            dto = new ConfigurationVariableDto();
            // Integer entry with default "10", shown fourth; the display orders across the list
            // are 1, 1, 3, 4 and 5.
            dto.Name = "RESULTPERRESPONSE";
            dto.Value = "10";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.Integer;
            dto.LastChangedDate = DateTime.Now;
            dto.IsEncrypted = false;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            dto.DisplayOrder = 4;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            //Loggingsetting
            dto = new ConfigurationVariableDto
            {
                Name = "LOGGINGLEVEL",
                Value = "0",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                ValueType = ConfigurationValueType.LookupValue,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
            // The last entry is built with an object initializer but has the same shape as the
            // others; it is a LookupValue whose stored default is the string "0".
            settingsList.Add(dto);
        }

        #endregion Private Method

    }
}
