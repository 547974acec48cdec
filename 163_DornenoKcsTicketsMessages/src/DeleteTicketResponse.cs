/*
 * Carries nothing beyond ActionResponse; the type alone marks it as the delete reply.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public class DeleteTicketResponse : ActionResponse
    {
        public DeleteTicketResponse() : base()
        {
        }
    }
}
