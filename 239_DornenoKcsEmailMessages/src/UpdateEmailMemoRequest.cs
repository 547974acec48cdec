/*
 * Request message carrying an e-mail id and the memo text for it, both null until a caller assigns
 * them.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class UpdateEmailMemoRequest : Message
    {
        public string EmailId { get; set; }
        public string Memo { get; set; }
        public UpdateEmailMemoRequest()
        {
        }
    }
}
