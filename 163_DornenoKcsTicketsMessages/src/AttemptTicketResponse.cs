/*
 * Adds no members to ActionResponse; it only gives the attempt reply its own type.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public class AttemptTicketResponse : ActionResponse
    {
        public AttemptTicketResponse() : base()
        {
        }
    }
}
