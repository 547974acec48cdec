/*
 * Response message with no members of its own; only its type and attributes distinguish it.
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
    public class LockEmailResponse : Message
    {
        public LockEmailResponse()
        {
        }
    }
}
