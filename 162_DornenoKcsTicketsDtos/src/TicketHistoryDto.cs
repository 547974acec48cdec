/*
 * Logs one status change of a ticket with its reason, free text, recording time and creator; every
 * member is a public field.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tickets.Dtos
{
    [Serializable]
    [Schema(ClassType.Structure)]
    public class TicketHistoryDto : BaseDto
    {
        public string TicketId;

        public TicketStatus Status;
        public string StatusFieldId;

        public DateTime DateRecorded;

        public string Reason;

        public string ReasonFreeText;

        public string CreatedById;
    }

    /// <summary>
    /// Unhandled is 0, so an entry built without a status reads as Unhandled.
    /// </summary>
    public enum TicketStatus
    {
        Unhandled,
        Reassigned,
        Handled,
        Attempted
    }
}
