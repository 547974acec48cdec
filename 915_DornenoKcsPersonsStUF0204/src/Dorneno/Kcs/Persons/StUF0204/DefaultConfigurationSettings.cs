using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Persons.StUF0204
{
    [Schema(ClassType.Plugin)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Default settings come from the shared implementation, keyed by this plugin's
            // namespace.
            return SupportClasses.PersonStUF.DefaultConfigurationSettings.GetSettingsList(GetType().Namespace);
        }
    }
}
