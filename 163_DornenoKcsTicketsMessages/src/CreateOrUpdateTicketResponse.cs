/*
 * ActionResponse subtype that adds one TicketDto property alongside the inherited members.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    public class CreateOrUpdateTicketResponse : ActionResponse
    {
        public CreateOrUpdateTicketResponse() : base()
        {
        }

        public Dorneno.Kcs.Tickets.Dtos.TicketDto Ticket { get; set; }
    }
}
