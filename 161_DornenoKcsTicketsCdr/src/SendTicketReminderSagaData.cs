/*
 * Saga state: Id correlates requests and responses, and ProcessTicketList maps each mail's
 * MessageId to its ticket ids.
 */
using System;
using System.Collections.Generic;
using Rebus.Sagas;

namespace Dorneno.Kcs.Tickets.Cdr
{
	public class SendTicketReminderSagaData : ISagaData
    {
        public Guid Id { get; set; }
        public int Revision { get; set; }
        public IDictionary<string, List<string>> ProcessTicketList { get; set; }       
    }
}
