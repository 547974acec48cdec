/*
 * Response message returning an ActionResult, an EmailDto and the sent e-mail's id. The
 * parameterless constructor is the only one, so callers set every property.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class SendEmailResponse : Message
    {
        public SendEmailResponse()
        {
        }
        public ActionResult Result { get; set; }
        public EmailDto EmailDto { get; set; }        
        public string SentEmailId { get; set; }
    }
}
