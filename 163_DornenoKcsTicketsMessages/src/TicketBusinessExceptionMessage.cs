/*
 * Adds no members to BusinessExceptionMessage; it only gives tickets a distinct type.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public class TicketBusinessExceptionMessage : BusinessExceptionMessage
    {
        public TicketBusinessExceptionMessage() : base()
        {
        }
    }
}
