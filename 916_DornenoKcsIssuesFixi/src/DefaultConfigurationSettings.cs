using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Issues.Fixi
{
    /// <summary>
    /// The handler settings the installer (136) writes for this component: HANDLERENABLED, and the
    /// address of Fixi's API.
    /// </summary>
    [Schema(ClassType.Plugin)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        [ConfigurationValue(ConfigurationValueType.BooleanType, order: 0)]
        public bool HandlerEnabled { get; set; }

        [ConfigurationValue(ConfigurationValueType.Url, isMandatory: true, order: 1)]
        public string ApiUrl { get; set; }

        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            var factory = new ConfigurationFactory<DefaultConfigurationSettings>();
            return factory.GetDefaultSettings();
        }
    }
}
