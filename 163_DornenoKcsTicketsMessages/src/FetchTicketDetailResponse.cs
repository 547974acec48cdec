/*
 * Returns a TicketDto together with a free-form string status; it derives from Message, not
 * ActionResponse.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    public class FetchTicketDetailResponse : Message
    {
        public FetchTicketDetailResponse() : base()
        {
        }
        public Dorneno.Kcs.Tickets.Dtos.TicketDto Ticket { get; set; }
        public string TicketDetailResponseStatus { get; set; }

    }
}
