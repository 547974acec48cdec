/*
 * Supplies the default configuration variables for this organization variant by asking the shared
 * defaults class for the list belonging to this class's namespace; the Schema attribute marks it
 * as an Organizations class.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.OrganizationStUF;
using System.Collections.Generic;

namespace Dorneno.Kcs.Organizations.StUF02041
{
    [Schema(ClassType.Organizations)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            return SupportClasses.OrganizationStUF.DefaultConfigurationSettings.GetSettingsList(GetType().Namespace);
        }

    }
}
