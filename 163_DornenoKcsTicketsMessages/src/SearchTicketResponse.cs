/*
 * Holds a list of TicketDto results; the one-argument constructor chains to the parameterless one
 * and keeps the caller's list itself, not a copy.
 */
using Dorneno.Kcs.Tickets.Dtos;
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public partial class SearchTicketResponse : Message
    {
        public List<TicketDto> TicketDtoList { get; set; }

        public SearchTicketResponse() : base()
        {
        }

        public SearchTicketResponse(List<TicketDto> ticketDtoList) : this()
        {
            TicketDtoList = ticketDtoList;
        }
    }
}
