/*
 * Request message naming an e-mail by its unique id, together with a selected user id. The
 * two-argument constructor fills both, and the empty one leaves them null.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class AssignEmailRequest : Message
    {
        public AssignEmailRequest()
        {
        }
        public AssignEmailRequest(string emailUniqueId, string selectedUserId)
        {
            this.EmailUniqueId = emailUniqueId;
            this.SelectedUserId = selectedUserId;
        }
        public string EmailUniqueId { get; set; }
        public string SelectedUserId { get; set; }
    }
}
