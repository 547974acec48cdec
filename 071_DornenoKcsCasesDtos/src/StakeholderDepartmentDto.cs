/*
 * Adds a department identifier to the name, contact and address fields inherited from
 * BaseStakeholderDto.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Cases.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class StakeholderDepartmentDto : BaseStakeholderDto
    {
        /// <summary>
        /// INtance Id dept
        /// </summary>
        public string DepartmentId;
    }
}
