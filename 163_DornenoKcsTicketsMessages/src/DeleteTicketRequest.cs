/*
 * Request message identifying the ticket to delete by a string TicketId, not a full DTO.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public class DeleteTicketRequest : Message
    {
        public DeleteTicketRequest() : base()
        {
        }
        public string TicketId { get; set; }
    }
}
