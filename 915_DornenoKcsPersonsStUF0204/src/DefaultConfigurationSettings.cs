using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Persons.StUF0204
{
    /// <summary>
    /// The default handler settings that the configuration manager imports: the StUF-BG persons
    /// support classes' list under this program's namespace.
    /// </summary>
    [Schema(ClassType.Plugin)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            return SupportClasses.PersonStUF.DefaultConfigurationSettings.GetSettingsList(GetType().Namespace);
        }
    }
}
