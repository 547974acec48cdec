/*
 * Declares a contract that supplies a list of configuration variable DTOs.
 */
using Dorneno.Kcs.Configuration.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Configuration
{
    public interface IDefaultConfigurationSettings
    {
        IList<ConfigurationVariableDto> GetSettingsList();
    }
}
