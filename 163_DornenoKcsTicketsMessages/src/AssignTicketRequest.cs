/*
 * Request message carrying one ticket history DTO for the assignment, a list of handler DTOs and
 * one string, CurrentHandlerTextList, all unset by default.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public class AssignTicketRequest : Message
    {
        public AssignTicketRequest() : base()
        {
        }
        public Dorneno.Kcs.Tickets.Dtos.TicketHistoryDto AssignHistory { get; set; }
        public System.Collections.Generic.List<Dorneno.Kcs.Tickets.Dtos.TicketHandlerDto> HandlerList { get; set; }
        public string CurrentHandlerTextList { get; set; }
    }
}
