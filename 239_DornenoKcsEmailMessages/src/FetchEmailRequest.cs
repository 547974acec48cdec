/*
 * Request message that adds nothing to FetchDetailRequest beyond its own type and its Schema
 * marking.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class FetchEmailRequest : FetchDetailRequest
    {
        public FetchEmailRequest()
        {
        }
    }
}
