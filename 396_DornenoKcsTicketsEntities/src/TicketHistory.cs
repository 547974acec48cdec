/*
 * Records a ticket's status changes, each with the time it was recorded, a reason, free text and
 * the id of who made it, and maps them to and from TicketHistoryDto. The list overloads go through
 * the single-item ones, which return null for null input. Empty input is handled unevenly: an
 * empty collection passed as an IList gives an empty list, but passed as an ISet it gives null.
 */
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Entities;

namespace Dorneno.Kcs.Tickets.Entities
{
    [SchemaAttribute(ClassType.Table)]
    public class TicketHistory : BaseEntity
    {
        /// <summary>
        /// Plain backing fields; the virtual properties below only read and write them.
        /// </summary>
        private string ticketId;
        private TicketStatus status;
        private System.DateTime dateRecorded;
        private string reason;
        private string reasonFreeText;
        private string createdById;

        public virtual string TicketId
        {
            get { return ticketId; }
            set { ticketId = value; }
        }

        public virtual TicketStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        public virtual System.DateTime DateRecorded
        {
            get { return dateRecorded; }
            set { dateRecorded = value; }
        }

        public virtual string Reason
        {
            get { return reason; }
            set { reason = value; }
        }

        public virtual string ReasonFreeText
        {
            get { return reasonFreeText; }
            set { reasonFreeText = value; }
        }

        public virtual string CreatedById
        {
            get { return createdById; }
            set { createdById = value; }
        }

        /// <summary>
        /// Returns null for a null list and an empty list for an empty one; a null element is added
        /// as a null entry.
        /// </summary>
        public static List<TicketHistoryDto> ToDto(IList<TicketHistory> ticketHistoryList)
        {
            List<TicketHistoryDto> value = null;
            if (ticketHistoryList != null)
            {
                value = new List<TicketHistoryDto>();
                foreach (TicketHistory ticketHistory in ticketHistoryList)
                {
                    value.Add(ToDto(ticketHistory));
                }
            }
            return value;
        }

        /// <summary>
        /// Returns null for a null or empty set; otherwise the set is copied to a List and passed
        /// to the IList overload. A HashSet argument binds to this overload and a List argument
        /// binds to the IList one, since each type implements only one of the two interfaces.
        /// </summary>
        public static List<TicketHistoryDto> ToDto(ISet<TicketHistory> ticketHistoryList)
        {
            List<TicketHistoryDto> value = null;
            if (ticketHistoryList != null && ticketHistoryList.Any())
            {
                value = ToDto(ticketHistoryList.ToList());
            }
            return value;
        }

        /// <summary>
        /// Returns null for null input; Id comes from the base entity and the other six fields come
        /// from this class.
        /// </summary>
        public static TicketHistoryDto ToDto(TicketHistory ticketHistory)
        {
            TicketHistoryDto ticketHistoryDto = null;
            if (ticketHistory != null)
            {
                ticketHistoryDto = new TicketHistoryDto();
                ticketHistoryDto.Id = ticketHistory.Id;
                ticketHistoryDto.TicketId = ticketHistory.TicketId;
                ticketHistoryDto.Status = ticketHistory.Status;
                ticketHistoryDto.DateRecorded = ticketHistory.DateRecorded;
                ticketHistoryDto.Reason = ticketHistory.Reason;
                ticketHistoryDto.ReasonFreeText = ticketHistory.ReasonFreeText;
                ticketHistoryDto.CreatedById = ticketHistory.CreatedById;
            }
            return ticketHistoryDto;
        }

        public static TicketHistory FromDto(TicketHistoryDto ticketHistoryDto)
        {
            TicketHistory ticketHistory = null;
            if (ticketHistoryDto != null)
            {
                ticketHistory = new TicketHistory();
                ticketHistory.Id = ticketHistoryDto.Id;
                ticketHistory.TicketId = ticketHistoryDto.TicketId;
                ticketHistory.Status = ticketHistoryDto.Status;
                ticketHistory.DateRecorded = ticketHistoryDto.DateRecorded;
                ticketHistory.Reason = ticketHistoryDto.Reason;
                ticketHistory.ReasonFreeText = ticketHistoryDto.ReasonFreeText;
                ticketHistory.CreatedById = ticketHistoryDto.CreatedById;
            }
            return ticketHistory;
        }

        /// <summary>
        /// Returns null for a null list and an empty set for an empty one. Each element goes
        /// through the single-item FromDto, so a null element becomes a null entry.
        /// </summary>
        public static HashSet<TicketHistory> FromDto(IList<TicketHistoryDto> ticketHistoryDtoList)
        {
            HashSet<TicketHistory> ticketHistory = null;
            if (ticketHistoryDtoList != null)
            {
                ticketHistory = new HashSet<TicketHistory>();
                TicketHistory th;
                foreach (TicketHistoryDto ticketHistoryDto in ticketHistoryDtoList)
                {
                    th = new TicketHistory();
                    th = TicketHistory.FromDto(ticketHistoryDto);
                    ticketHistory.Add(th);
                }
            }
            return ticketHistory;
        }
    }
}
