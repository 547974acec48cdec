using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Issues.Fixi
{
    /// <summary>
    /// The default handler settings that the configuration manager imports: whether the component
    /// is on (the installer writes it), the Fixi service's address and key, and the chunk size of
    /// its answers.
    /// </summary>
    [Schema(ClassType.Plugin)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            return new List<ConfigurationVariableDto>
            {
                Setting("HANDLERENABLED", "TRUE", ConfigurationValueType.Boolean, false, 1),
                Setting("FIXIURL", "https://www.fixi.nl/open311/v2/", ConfigurationValueType.String, false, 2),
                Setting("APIKEY", "", ConfigurationValueType.Encrypted, true, 3),
                Setting("RESULTPERRESPONSE", "20", ConfigurationValueType.Integer, false, 4),
                Setting("LOGGINGLEVEL", "0", ConfigurationValueType.Enum, false, 5),
            };
        }

        private ConfigurationVariableDto Setting(string name, string value, ConfigurationValueType valueType, bool isEncrypted, int displayOrder)
        {
            return new ConfigurationVariableDto
            {
                Name = name,
                Value = value,
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_" + name + "_CONFIGURATION",
                ValueType = valueType,
                LastChangedDate = DateTime.Now,
                IsEncrypted = isEncrypted,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_" + name,
                DisplayOrder = displayOrder,
                IsEnvironmentDependant = EnvironmentDependancyStatus.No
            };
        }
    }
}
