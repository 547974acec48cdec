using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Cases.Dtos
{
    /// <summary>
    /// Class StakeholderDto
    /// </summary>
    [Schema(ClassType.Dto)]
    [Serializable]
    public class StakeholderDto : BaseDto
    {
        /// <summary>
        /// Employee Stakeholders
        /// </summary>
        public StakeholderEmployeeDto EmployeeStakeholder;

        /// <summary>
        /// Department Stakeholders
        /// </summary>
        public StakeholderDepartmentDto DepartmentStakeholder;

        /// <summary>
        /// Organization Stakeholders
        /// </summary>
        public StakeholderOrganizationDto OrganizationStakeholder;

        /// <summary>
        /// Person Stakeholders
        /// </summary>
        public StakeholderPersonDto PersonStakeholder;

        /// <summary>
        /// StakeholderType enumerator
        /// </summary>
        public StakeholderType StakeholderType;
    }

    /// <summary>
    /// StakeholderType enumerator
    /// </summary>
    public enum StakeholderType
    {
        /// <summary>
        /// None
        /// </summary>
        None,
        /// <summary>
        /// Department
        /// </summary>
        Department,
        /// <summary>
        /// Employee
        /// </summary>
        Employee,
        /// <summary>
        /// Organization
        /// </summary>
        Organization,
        /// <summary>
        /// Person
        /// </summary>
        Person
    };
}
