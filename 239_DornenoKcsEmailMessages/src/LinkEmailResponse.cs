/*
 * Response message returning a LinkEmailDto together with an ActionResult outcome; the constructor
 * sets neither of them.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class LinkEmailResponse : Message
    {
        public LinkEmailDto LinkEmailDto { get; set; }
        public ActionResult Result { get; set; }
        public LinkEmailResponse()
        {
        }
    }
}
