/*
 * Supplies the default configuration variables for this handler's namespace. GetSettingsList
 * creates a fresh list, and SetSettings fills it with two entries: a Boolean handler-enabled flag
 * set to FALSE and an integer logging level set to 0. Both are visible, advanced, unencrypted and
 * not environment dependent, and each is stamped with the current local time as its last change.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Availability.AvayaAES
{
    /// <summary>
    /// This class is a place holder for all the default configuration settings.
    /// It is used by the <see cref="ApplicationSettingsBuilder.BuildApplicationSettings"/> function
    /// </summary>
    [Schema(ClassType.ApplicationSettings)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Reassigned on every GetSettingsList call, so a returned list is never shared with an
        /// earlier caller and repeated calls do not accumulate duplicates.
        /// </summary>
        IList<ConfigurationVariableDto> settingsList;
        /// <summary>
        /// Default constructor
        /// </summary>
        public DefaultConfigurationSettings()
        {

        }

        /// <summary>
        /// Returns the collection of default settings
        /// </summary>
        /// <returns></returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return settingsList;
        }

        /// <summary>
        /// Must run after settingsList is assigned; each entry is a new DTO, so reusing
        /// objConfigVar for the second entry leaves the first one unchanged.
        /// </summary>
        private void SetSettings()
        {
            //enable handler for this namespace namespace
            ConfigurationVariableDto objConfigVar = new ConfigurationVariableDto();
            objConfigVar.Name = "HANDLERENABLED";
            objConfigVar.Value = "FALSE";
            // Each setting is tied to this class's namespace, the same one HandlerSettings loads
            // by its literal string.
            objConfigVar.NamespaceFqdn = GetType().Namespace;
            objConfigVar.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            objConfigVar.ValueType = ConfigurationValueType.Boolean;
            objConfigVar.LastChangedDate = System.DateTime.Now;
            objConfigVar.IsEncrypted = false;
            objConfigVar.IsSettingVisible = true;
            objConfigVar.IsAdvanced = true;
            objConfigVar.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // Orders 1 and 2 place the enabled flag before the logging level.
            objConfigVar.DisplayOrder = 1;
            objConfigVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NO;
            settingsList.Add(objConfigVar);

            //set logging level viable here
            objConfigVar = new ConfigurationVariableDto();
            objConfigVar.Name = "LOGGINGLEVEL";
            objConfigVar.Value = "0";
            objConfigVar.NamespaceFqdn = GetType().Namespace;
            objConfigVar.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            objConfigVar.ValueType = ConfigurationValueType.SqlInt;
            objConfigVar.LastChangedDate = System.DateTime.Now;
            objConfigVar.IsEncrypted = false;
            objConfigVar.IsSettingVisible = true;
            objConfigVar.IsAdvanced = true;
            objConfigVar.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            objConfigVar.DisplayOrder = 2;
            objConfigVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NO;
            settingsList.Add(objConfigVar);
        }
    }
}
