/*
 * Records a link between a user id and an email unique id, both as strings.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Email.Dtos {
    [Serializable]
    [Schema(ClassType.DTO)]
    public class UserMailRelationshipDto : BaseDto
    {
        public string UserId;

        public string EmailUniqueId;
    }
}
