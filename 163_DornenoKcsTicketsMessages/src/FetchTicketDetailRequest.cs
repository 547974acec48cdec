/*
 * Request message naming one ticket by its string TicketId so its detail can be fetched.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public class FetchTicketDetailRequest : Message
    {
        public FetchTicketDetailRequest() : base()
        {
        }
        public string TicketId { get; set; }
    }
}
