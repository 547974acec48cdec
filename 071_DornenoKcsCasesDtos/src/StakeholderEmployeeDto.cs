/*
 * Adds an employee identifier to the name, contact and address fields inherited from
 * BaseStakeholderDto.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Cases.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class StakeholderEmployeeDto : BaseStakeholderDto
    {
        /// <summary>
        /// Instance Id employee
        /// </summary>
        public string EmployeeId;
    }
}
