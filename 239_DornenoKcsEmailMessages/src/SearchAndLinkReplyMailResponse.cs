/*
 * Response message reporting a reply-link outcome: the archived and reply e-mail ids, an IsLinked
 * flag that defaults to false, an error message and the originating saga id.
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
    public class SearchAndLinkReplyMailResponse : Message
    {
        public SearchAndLinkReplyMailResponse()
        {
        }
        public string ArchiveEmailId { get; set; }
        public string ReplyEmailId { get; set; }
        public bool IsLinked { get; set; }
        public string ErrorMessage { get; set; }
        public string OriginalSagaUniqueId { get; set; }
    }
}
