/*
 * Records one handler assignment of a ticket, by handler id and kind, with a reason, an active
 * flag and a creation time.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dorneno.Kcs.Tickets.Dtos
{
    [Serializable]
    [Schema(ClassType.Structure)]
    public class TicketHandlerDto : BaseDto
    {
        public BaseDto HandlerObject;

        /// <summary>
        /// Written by name rather than by number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public HandlerType HandlerType;

        public string HandlerId { get; set; }

        public string TicketId { get; set; }

        public string Reason { get; set; }

        public bool IsActive { get; set; }

        public DateTime CreatedOn { get; set; }
    }

    public enum HandlerType
    {
        /// <summary>
        /// The explicit 0 makes Employee 1, Department 2 and Mailbox 3, the same numbers those
        /// names have in TicketFilterCriteriaType.
        /// </summary>
        None = 0,
        Employee,
        Department,
        Mailbox
    }
}
