/*
 * Response message that adds no members to ActionResponse, mirroring AssignEmailResponse in base
 * class and attributes.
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
    public class UpdateEmailMemoResponse : ActionResponse
    {
        public UpdateEmailMemoResponse()
        {
        }
    }
}
