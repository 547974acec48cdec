/*
 * Request message pairing a reply-search SearchDto with the archived EmailDto and the original
 * e-mail body text.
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
    public class LinkReplyEmailRequest : Message
    {
        public LinkReplyEmailRequest()
        {
        }
        /// <summary>
        /// Sets the search, the archived e-mail and the body. OriginalSagaUniqueId is not a
        /// parameter and stays null unless it is assigned afterwards.
        /// </summary>
        public LinkReplyEmailRequest(SearchDto replyEmailSearchDto, EmailDto archiveEmail, string originalEmailBody)
        {
            this.ReplyEmailSearchDto = replyEmailSearchDto;
            this.ArchiveEmail = archiveEmail;
            this.OriginalEmailBody = originalEmailBody;
        }
        public SearchDto ReplyEmailSearchDto { get; set; }
        public EmailDto ArchiveEmail { get; set; }
        public string OriginalSagaUniqueId { get; set; }
        public string OriginalEmailBody { get; set; }
    }
}
