/*
 * Request message wrapping one EmailDto. The one-argument constructor stores the given reference,
 * and the empty one leaves it null.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class SearchRelatedAttachmentToEmailRequest : Message
    {
        public SearchRelatedAttachmentToEmailRequest()
        {
        }
        public SearchRelatedAttachmentToEmailRequest(EmailDto emailDto)
        {
            this.EmailDto = emailDto;
        }
        public EmailDto EmailDto { get; set; }
    }
}
