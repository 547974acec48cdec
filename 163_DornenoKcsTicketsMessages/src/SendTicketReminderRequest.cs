/*
 * Request naming tickets by string id in TicketIdList, with two flags, IsFromScheduler and
 * CalledFromStartup, that both default to false.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public class SendTicketReminderRequest : Message
    {
        public SendTicketReminderRequest() : base()
        {
        }
        public bool IsFromScheduler { get; set; }
        public bool CalledFromStartup { get; set; }
        public System.Collections.Generic.List<string> TicketIdList { get; set; }
    }
}
