/*
 * Request message with no members, marked NoAuthenticationRequired but, unlike the responses here,
 * not NoTransaction.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    [NoAuthenticationRequired]
    public class FetchPendingEmailCountRequest : Message
    {
        public FetchPendingEmailCountRequest()
        {
        }
    }
}
