/*
 * Request message with no members of its own; the type itself names the request.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class FetchEmailHeaderRequest : Message
    {
        public FetchEmailHeaderRequest()
        {
        }
    }
}
