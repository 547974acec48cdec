/*
 * Reply that extends ActionResponse with an EntityLockDto, alongside the inherited Result and
 * ErrorMessage.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class LockEntityResponse:ActionResponse
    {
        public EntityLockDto EntityLockDto { get; set; }
    }
}
