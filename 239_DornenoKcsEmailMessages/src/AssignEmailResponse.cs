/*
 * Response message that adds no members to ActionResponse; it differs only by its own type and its
 * attributes.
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
    public class AssignEmailResponse : ActionResponse
    {
        public AssignEmailResponse()
        {
        }
    }
}
