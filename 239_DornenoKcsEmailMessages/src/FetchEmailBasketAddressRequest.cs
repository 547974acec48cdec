/*
 * Request message carrying a single Query string, which is null until set; no constructor takes it
 * as an argument.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class FetchEmailBasketAddressRequest : Message
    {
        public FetchEmailBasketAddressRequest()
        {
        }
        public string Query { get; set; }
    }
}
