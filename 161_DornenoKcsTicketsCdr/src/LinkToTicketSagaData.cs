/*
 * Saga state for LinkToTicketHandler, persisted by Rebus between messages and matched on Id.
 */
using System;
using Rebus.Sagas;
using Message = Dorneno.Kcs.Core.Messages.Message;

namespace Dorneno.Kcs.Tickets.Cdr
{
    public class LinkToTicketSagaData : ISagaData
    {
        public Guid Id { get; set; }
        public int Revision { get; set; }
        public string Rev { get; set; }
        public string ReturnAddress { get; set; }

        /// <summary>
        /// Filled just before the e-mail fetch request is sent; the fetch response handler reads
        /// it.
        /// </summary>
        public string TicketId { get; set; }

        public string RelatedEmailId { get; set; }

        public Message RequestMessage { get; set; }
        
        public bool IsAddOrEditRequest { get; set; }
    }
}
