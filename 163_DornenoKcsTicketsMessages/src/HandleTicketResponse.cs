/*
 * Adds nothing to ActionResponse; it exists so the handle reply has a distinct type.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public class HandleTicketResponse : ActionResponse
    {
        public HandleTicketResponse() : base()
        {
        }
    }
}
