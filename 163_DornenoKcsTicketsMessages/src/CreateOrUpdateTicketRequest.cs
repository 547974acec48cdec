/*
 * Request message carrying one TicketDto; the same property serves both creating and updating a
 * ticket.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public class CreateOrUpdateTicketRequest : Message
    {
        public CreateOrUpdateTicketRequest() : base()
        {
        }
        public Dorneno.Kcs.Tickets.Dtos.TicketDto Ticket { get; set; }
    }
}
