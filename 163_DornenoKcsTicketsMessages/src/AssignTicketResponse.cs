/*
 * Adds no members to ActionResponse; the type alone marks the assign reply.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public class AssignTicketResponse : ActionResponse
    {
        public AssignTicketResponse() : base()
        {
        }
    }
}
