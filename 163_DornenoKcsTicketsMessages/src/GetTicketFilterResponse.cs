/*
 * Returns a list of TicketFilterDto; nothing initializes the list, so it is null until assigned.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    public class GetTicketFilterResponse : Message
    {
        public GetTicketFilterResponse() : base()
        {
        }
        public System.Collections.Generic.List<Dorneno.Kcs.Tickets.Dtos.TicketFilterDto> TicketFilters { get; set; }
    }
}
