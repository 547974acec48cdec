using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Cases.Dtos
{
    /// <summary>
    /// Class Stakeholders for Case
    /// </summary>
    [Schema(ClassType.Dto)]
    [Serializable]
    public class CaseStakeholderDto : BaseDto
    {
        /// <summary>
        /// The case the organization has an association with.
        /// </summary>
        public CaseEntityDto AssociatedCase;

        /// <summary>
        /// The role this organization has to the (other) party (think: requester, subject, etc.)
        /// </summary>
        public RoleDto Role;

        /// <summary>
        /// Entities that are stakeholders for a case
        /// </summary>
        public StakeholderDto Stakeholder;
    }
}
