/*
 * Parameterless request message with no payload of its own; every member comes from Message.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public class FetchPendingTicketCountRequest : Message
    {
        public FetchPendingTicketCountRequest() : base()
        {
        }
    }
}
