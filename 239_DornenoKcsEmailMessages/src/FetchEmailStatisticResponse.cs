/*
 * Response message holding one EntityStatisticDto under the name EmailStatisticDto. It carries no
 * NoTransaction or NoAuthenticationRequired attribute.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class FetchEmailStatisticResponse : Message
    {
        public EntityStatisticDto EmailStatisticDto { get; set; }
        public FetchEmailStatisticResponse()
        {
        }
    }
}
