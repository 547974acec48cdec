/*
 * Supplies the default configuration entries for the file handlers. GetSettingsList creates a new
 * list, SetSettings fills it with six ConfigurationVariableDto entries, and the list is returned
 * to the caller. Every entry uses this class's namespace as its NamespaceFqdn, and each is
 * unencrypted, visible, marked advanced and not environment dependent. Each entry is also stamped
 * with the time the list is built.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Files.Cdr
{
    [Schema(ClassType.Core)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        #region Members and Constructor

        /// <summary>
        /// Created and filled only during GetSettingsList. SetSettings adds to it and so must run
        /// after the list has been created.
        /// </summary>
        IList<ConfigurationVariableDto> 
            settingsList;

        public DefaultConfigurationSettings()
        {
        }

        #endregion

        #region IDefaultConfigurationSettings Members

        /// <summary>
        /// A fresh list is created on every call, so repeated calls return the same six entries
        /// rather than a growing list, each time with new LastChangedDate stamps.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            settingsList = new List<ConfigurationVariableDto>();

            SetSettings();

            return settingsList;
        }

        #endregion

        #region Private Methods
        private void SetSettings()
        {
            // One DTO is created per entry, and the variable is reassigned before each new one, so
            // every Add stores a distinct object.
            ConfigurationVariableDto configurationVariableDto = new ConfigurationVariableDto();

            // A boolean entry stored as the text "TRUE" and placed first in display order.
            configurationVariableDto.Name = "HANDLERENABLED";
            configurationVariableDto.Value = "TRUE";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.BOOLEAN;
            // Records the moment GetSettingsList ran, not when a value was later edited.
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configurationVariableDto.DisplayOrder = 1;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NONE;
            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // The upload folder default, a string entry placed second in display order.
            configurationVariableDto.Name = "FILEUPLOADPATH";
            configurationVariableDto.Value = @"D:\JOINKLANTCONTACT\Files";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_FILEHANDLERSCDR_FILEUPLOADPATH";
            configurationVariableDto.ValueType = ConfigurationValueType.STRING;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_FILEUPLOADPATH";
            configurationVariableDto.DisplayOrder = 2;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NONE;
            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // The string entry SHAREDFILEPATH, placed third in display order.
            configurationVariableDto.Name = "SHAREDFILEPATH";
            configurationVariableDto.Value = @"";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_FILEHANDLERSCDR_SHAREDFILEPATH";
            configurationVariableDto.ValueType = ConfigurationValueType.STRING;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_SHAREDFILEPATH";
            configurationVariableDto.DisplayOrder = 3;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NONE;
            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // An integer entry kept as the text "20". Display order jumps from 3 to 5 here, and no
            // entry in this list uses 4.
            configurationVariableDto.Name = "RESULTPERRESPONSE";
            configurationVariableDto.Value = "20";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.INTEGER;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            configurationVariableDto.DisplayOrder = 5;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NONE;
            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // A parameter-typed entry, and the only one that sets VariableParameter, which names
            // "AttachmentType". Its stored value "2" is kept as text.
            configurationVariableDto.Name = "SHOWATTACHMENTTYPE";
            configurationVariableDto.Value = "2";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.VariableParameter = "AttachmentType";
            configurationVariableDto.HelpContextKey = "HELP_SHOWATTACHMENTTYPE_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.PARAMETER;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_SHOWATTACHMENTTYPE";
            configurationVariableDto.DisplayOrder = 6;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NONE;
            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // The last entry, also parameter-typed but without a VariableParameter, with the
            // default text "0" and display order 7.
            configurationVariableDto.Name = "LOGGINGLEVEL";
            configurationVariableDto.Value = "0";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.PARAMETER;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configurationVariableDto.DisplayOrder = 7;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NONE;
            settingsList.Add(configurationVariableDto);
        }
        #endregion
    }
}
