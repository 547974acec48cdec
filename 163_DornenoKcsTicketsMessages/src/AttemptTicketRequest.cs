/*
 * Request message whose only payload is one ticket history DTO in AttemptHistory.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public class AttemptTicketRequest : Message
    {
        public AttemptTicketRequest() : base()
        {
        }
        public Dorneno.Kcs.Tickets.Dtos.TicketHistoryDto AttemptHistory { get; set; }
    }
}
