using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Products.SamenwerkendeCatalogi
{
    /// <summary>
    /// The default handler settings that the configuration manager imports: the support classes'
    /// list under this program's namespace.
    /// </summary>
    [Schema(ClassType.Configuration)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            return SupportClasses.SamenwerkendeCatalogi.DefaultConfigurationSettings.GetSettingsList(GetType().Namespace);
        }
    }
}
