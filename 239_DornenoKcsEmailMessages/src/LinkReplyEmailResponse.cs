/*
 * Response message carrying the archived mail id, under the name ArchievedMailId, and the
 * originating saga id; both are null by default.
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
    public class LinkReplyEmailResponse : Message
    {
        public LinkReplyEmailResponse()
        {
        }
        public string ArchievedMailId { get; set; }
        public string OriginalSagaUniqueId { get; set; }
    }
}
