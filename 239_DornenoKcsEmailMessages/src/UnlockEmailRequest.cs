/*
 * Request message naming one e-mail by its unique id, mirroring LockEmailRequest. The one-argument
 * constructor sets EmailUniqueId, and the empty one leaves it null.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class UnlockEmailRequest : Message
    {
        public UnlockEmailRequest()
        {
        }
        public UnlockEmailRequest(string emailUniqueId)
        {
            this.EmailUniqueId = emailUniqueId;
        }
        public string EmailUniqueId { get; set; }
    }
}
