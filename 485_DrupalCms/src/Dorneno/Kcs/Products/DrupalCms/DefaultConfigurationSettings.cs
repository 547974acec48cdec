/*
 * Returns this module's default configuration variables by delegating to a shared builder, which
 * it passes this class's namespace as the key.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.DrupalCms;

namespace Dorneno.Kcs.Products.DrupalCms
{

    [Schema(ClassType.Type5)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            return Dorneno.Kcs.SupportClasses.DrupalCms.DefaultConfigurationSettings.GetSettingsList(GetType().Namespace);
         }
    }


}
