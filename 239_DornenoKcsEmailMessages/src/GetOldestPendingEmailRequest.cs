/*
 * Request message with a list of mailbox names; Mailboxes is null, not empty, until a caller
 * assigns it.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Collections.Generic;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class GetOldestPendingEmailRequest : Message
    {
        public GetOldestPendingEmailRequest()
        {
        }
        public List<string> Mailboxes { get; set; }
    }
}
