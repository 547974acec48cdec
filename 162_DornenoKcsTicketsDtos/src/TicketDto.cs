/*
 * Carries one ticket as a flat serializable record: codes paired with display texts, customer and
 * representative contacts, dates, and child lists of handlers, related entities, field values,
 * third parties and history. Public fields are mixed with properties. Json.NET writes public
 * fields as well as properties by default, so ReminderCount, ReceivedDate and RelatedEntityFqdn
 * are written like the rest.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dorneno.Kcs.Tickets.Dtos
{
    [Serializable]
    [Schema(ClassType.Structure)]
    public class TicketDto : BaseDto
    {
        public int ReminderCount;
        
        /// <summary>
        /// Each id or code here has a matching Text member for display, as do State, Priority and
        /// CreatedBy; nothing in this class keeps the pairs in step.
        /// </summary>
        public string TicketTypeId { get; set; }

        public string TicketTypeText { get; set; }

        public string State { get; set; }

        public string TicketStateText { get; set; }

        public string Priority { get; set; }

        public string PriorityText { get; set; }

        public string Description { get; set; }

        public string Result { get; set; }

        /// <summary>
        /// List members have no initializer and stay null until assigned, so readers must handle
        /// null as well as empty.
        /// </summary>
        public List<TicketHandlerDto> HandlerList { get; set; }

        public string CurrentHandlerTextList { get; set; }

        public string CustomerName { get; set; }

        public string ContactPhoneNumber { get; set; }

        public string ContactMobileNumber { get; set; }

        public string ContactEmail { get; set; }

        public string ContactAddress { get; set; }

        public string RepresentativeName { get; set; }

        public string RepresentativeContactEmail { get; set; }

        public string RepresentativeContactPhoneNumber { get; set; }

        public string RepresentativeContactMobileNumber { get; set; }

        public string MainEntityId { get; set; }

        /// <summary>
        /// No converter is attached, so Json.NET writes this enum as its number, e.g. Organization
        /// as 2, whereas DueState and RelatedEntityFqdn are written by name.
        /// </summary>
        public MainEntityType MainEntityType { get; set; }

        public string MainEntitySource { get; set; }

        public string CreatedBy { get; set; }

        public string CreatedByText { get; set; }

        /// <summary>
        /// Not nullable, so an unset value is DateTime.MinValue; the other dates use null for
        /// unset.
        /// </summary>
        public DateTime CreatedDate { get; set; }

        public DateTime? ReceivedDate;
        public DateTime? DueDate { get; set; }

        public DateTime? ClosedDate { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public TicketDueState DueState { get; set; }

        public string ExternalId { get; set; }

        /// <summary>
        /// Starts as NoteTicket on every new instance, so a ticket that is never given a kind
        /// reports that one.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.NoteTicket;

        public List<RelatedEntityDto> RelatedEntityList { get; set; }

        public List<TicketFieldDataDto> FieldDataList { get; set; }

        public List<TicketThirdPartyDto> ThirdParties { get; set; }

        public string ThirdPartyDetail { get; set; }

        public string ThirdPartyNames { get; set; }

        public int Number { get; set; }

        public int Attempts { get; set; }

        public List<TicketHistoryDto> HistoryList { get; set; }

        public bool IsMyTicket { get; set; }
    }
}
