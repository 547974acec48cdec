/*
 * Declares a contract for supplying the list of application setting DTOs.
 */
using Dorneno.Kcs.Configuration.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Configuration.Entities
{
    public interface IDefaultApplicationSettings
    {
        IList<ApplicationSettingDto> GetSettingsList();

    }
}
