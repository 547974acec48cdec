/*
 * Request message whose only payload is one ticket history DTO in HandleHistory.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public class HandleTicketRequest : Message
    {
        public HandleTicketRequest() : base()
        {
        }
        public Dorneno.Kcs.Tickets.Dtos.TicketHistoryDto HandleHistory { get; set; }
    }
}
