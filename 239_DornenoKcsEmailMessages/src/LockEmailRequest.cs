/*
 * Request message naming one e-mail by its unique id. The one-argument constructor sets it, and
 * the empty one leaves it null.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class LockEmailRequest : Message
    {
        public LockEmailRequest()
        {
        }
        public LockEmailRequest(string emailUniqueId)
        {
            this.EmailUniqueId = emailUniqueId;
        }
        public string EmailUniqueId { get; set; }
    }
}
