/*
 * Adds a person identifier to the name, contact and address fields inherited from
 * BaseStakeholderDto.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Cases.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class StakeholderPersonDto : BaseStakeholderDto
    {
        /// <summary>
        /// Instance Id person
        /// </summary>
        public string PersonId;
    }
}
