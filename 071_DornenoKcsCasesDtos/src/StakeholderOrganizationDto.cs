/*
 * Adds an organization identifier and contact-person name, email, phone and mobile strings to the
 * inherited stakeholder fields.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Cases.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class StakeholderOrganizationDto : BaseStakeholderDto
    {
        public string OrganizationId;
        public string ContactPersonName;
        public string ContactPersonEmail;
        public string ContactPersonPhone;
        public string ContactPersonMobile;

    }
}
