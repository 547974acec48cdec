/*
 * Response message with no members of its own, matching LockEmailResponse in shape and attributes.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class UnlockEmailResponse : Message
    {
        public UnlockEmailResponse()
        {
        }
    }
}
