/*
 * Request message with no members of its own; only its type distinguishes it.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class FetchMyEmailsHeaderRequest : Message
    {
        public FetchMyEmailsHeaderRequest()
        {
        }
    }
}
