/*
 * Request message carrying an archived e-mail, its original body and a reply-search SearchDto,
 * plus a mailbox and an originating saga id.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class SearchAndLinkReplyMailRequest : Message
    {
        public SearchAndLinkReplyMailRequest()
        {
        }
        /// <summary>
        /// Besides the fields declared here, it sets UserId, SessionId, MessageId and UniqueId,
        /// which are inherited from Message. Mailbox and OriginalSagaUniqueId are not parameters
        /// and stay null.
        /// </summary>
        public SearchAndLinkReplyMailRequest(EmailDto archiveEmail, string originalEmailBody, string userId, string sessionId, string messageId, string uniqueId, SearchDto replyEmailSearchDto)
        {
            this.ArchiveEmail = archiveEmail;
            this.OriginalEmailBody = originalEmailBody;
            this.UserId = userId;
            this.SessionId = sessionId;
            this.MessageId = messageId;
            this.UniqueId = uniqueId;
            this.ReplyEmailSearchDto = replyEmailSearchDto;
        }
        public SearchDto ReplyEmailSearchDto { get; set; }
        public EmailDto ArchiveEmail { get; set; }
        public string Mailbox { get; set; }
        public string OriginalEmailBody { get; set; }
        public string OriginalSagaUniqueId { get; set; }
    }
}
