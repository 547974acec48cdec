/*
 * Message carrying one SearchRelatedObject from the core DTOs as its only payload.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    public class SearchRelatedTicketToEntity : Message
    {
        public SearchRelatedTicketToEntity() : base()
        {
        }
        public Dorneno.Kcs.Core.Dtos.SearchRelatedObject SearchRelatedObject { get; set; }
    }
}
