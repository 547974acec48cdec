// The GroupWise availability source's default settings, which are not in the first commit: the keys its HandlerSettings reads,
// written as its sibling's (069) defaults.
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Availability.GroupWise
{
    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            return new List<ConfigurationVariableDto>
            {
                Setting("GROUPWISEURL", "", ConfigurationValueType.Url, true, 1),
                Setting("GROUPWISELOGONNAME", "", ConfigurationValueType.String, true, 2),
                Setting("GROUPWISEPASSWORD", "", ConfigurationValueType.Password, true, 3),
                Setting("AVAILABILITYTYPE", "2", ConfigurationValueType.Enum, false, 4, "AvailabilityType"),
                Setting("UPDATETIMEINTERVAL", "15", ConfigurationValueType.String, false, 5),
                Setting("DURATIONTIMETOFETCHAVAILABILITY", "60", ConfigurationValueType.Integer, false, 6),
                Setting("LOGGINGLEVEL", "0", ConfigurationValueType.Enum, false, 7),
            };
        }

        ConfigurationVariableDto Setting(string name, string value, ConfigurationValueType valueType, bool isEncrypted, int displayOrder, string variableParameter = null)
        {
            return new ConfigurationVariableDto
            {
                Name = name,
                Value = value,
                NamespaceFqdn = GetType().Namespace,
                VariableParameter = variableParameter,
                HelpContextKey = "HELP_" + name + "_CONFIGURATION",
                ValueType = valueType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = isEncrypted,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_" + name,
                DisplayOrder = displayOrder,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant,
            };
        }
    }
}
