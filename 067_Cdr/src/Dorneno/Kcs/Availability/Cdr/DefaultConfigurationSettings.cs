/*
 * Supplies the three default configuration variables of this handler: HANDLERENABLED, SCHEDULETIME
 * and LOGGINGLEVEL. Each is tagged with this namespace, which is the same namespace
 * HandlerSettings passes when it fetches its settings, so these defaults and those lookups share
 * one key. All three are visible, advanced, unencrypted and not environment dependent, with
 * display orders 1 to 3.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;


namespace Dorneno.Kcs.Availability.Cdr
{
    [Schema(ClassType.Schema)]
    internal class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {

        /// <summary>
        /// Rebuilt on every GetSettingsList call, so each call returns a new list whose
        /// LastChangedDate values are the time of that call.
        /// </summary>
        private IList<ConfigurationVariableDto> _settingsList;

        /// <summary>
        /// Return all the default settings of this handler
        /// </summary>
        /// <returns></returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            _settingsList = new List<ConfigurationVariableDto>();

            SetSettings();

            return _settingsList;
        }

        private void SetSettings()
        {

            // SCHEDULETIME defaults to the same 06:00:00 that HandlerSettings.ScheduleTime falls
            // back to when its lookup fails, and LOGGINGLEVEL 0 is the number HandlerSettings
            // casts to a LoggingLevel.
            _settingsList = new List<ConfigurationVariableDto>()
            {
                new ConfigurationVariableDto
                {
                    // The value is upper case, but HandlerSettings reads it with bool.TryParse,
                    // which ignores case, so IsHandlerEnabled returns false for this default.
                    Name = "HANDLERENABLED",
                    Value = "FALSE",
                    NamespaceFqdn = GetType().Namespace,
                    LastChangedDate = DateTime.Now,
                    HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                    ValueType = ConfigurationValueType.Boolean,
                    IsEncrypted = false,
                    IsSettingVisible = true,
                    IsAdvanced = true,
                    NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                    DisplayOrder = 1,
                    IsEnvironmentDependant = EnvironmentDependancyStatus.No
                },
                new ConfigurationVariableDto
                {
                    Name = "SCHEDULETIME",
                    Value = "06:00:00",
                    NamespaceFqdn = GetType().Namespace,
                    LastChangedDate = DateTime.Now,
                    HelpContextKey = "HELP_SCHEDULETIME",
                   ValueType = ConfigurationValueType.Date,
                    IsEncrypted = false,
                    IsSettingVisible = true,
                    IsAdvanced = true,
                   NameKey = "HANDLERSETTINGNAME_SCHEDULETIME",
                    DisplayOrder = 2,
                     IsEnvironmentDependant = EnvironmentDependancyStatus.No
                },
                 new ConfigurationVariableDto
                {
                    Name = "LOGGINGLEVEL",
                    Value = "0",
                    NamespaceFqdn = GetType().Namespace,
                    LastChangedDate = DateTime.Now,
                    HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                   ValueType = ConfigurationValueType.Level,
                    IsEncrypted = false,
                    IsSettingVisible = true,
                    IsAdvanced = true,
                    NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                    DisplayOrder = 3,
                     IsEnvironmentDependant = EnvironmentDependancyStatus.No
                }

            };
        }

    }
}
