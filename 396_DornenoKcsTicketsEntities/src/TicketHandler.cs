/*
 * Maps the handlers assigned to a ticket, each with a handler id and type, a reason, a creation
 * time and an active flag, to and from TicketHandlerDto. Both single-item methods return null for
 * null input, and the list methods go through them. Unlike the other child converters, both list
 * directions here return null for an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tickets.Entities
{
    [SchemaAttribute(ClassType.Table)]
    public class TicketHandler : BaseEntity
    {
        public virtual string HandlerId { get; set; }
        public virtual HandlerType HandlerType { get; set; }
        public virtual string TicketId { get; set; }
        public virtual string Reason { get; set; }
        public virtual System.DateTime CreatedOn { get; set; }
        /// <summary>
        /// Passed through both conversions unchanged; nothing here switches it.
        /// </summary>
        public virtual bool IsActive { get; set; }

        public static TicketHandlerDto ToDto(TicketHandler ticketHandler)
        {
            if (ticketHandler == null)
            {
                return null;
            }

            var ticketHandlerDto = new TicketHandlerDto
            {
                Id = ticketHandler.Id,
                TicketId = ticketHandler.TicketId,
                HandlerId = ticketHandler.HandlerId,
                HandlerType = ticketHandler.HandlerType,
                Reason = ticketHandler.Reason,
                CreatedOn = ticketHandler.CreatedOn,
                IsActive = ticketHandler.IsActive
            };

            return ticketHandlerDto;
        }

        /// <summary>
        /// Returns null for a null or empty list; a null element becomes a null entry in the
        /// returned list.
        /// </summary>
        public static List<TicketHandlerDto> ToDto(IList<TicketHandler> ticketList)
        {
            if (ticketList == null || !ticketList.Any())
            {
                return null;
            }

            return ticketList.Select(ToDto).ToList();
        }

        public static TicketHandler FromDto(TicketHandlerDto ticketHandlerDto)
        {
            if (ticketHandlerDto == null)
            {
                return null;
            }

            var ticketHandler = new TicketHandler
            {
                Id = ticketHandlerDto.Id,
                TicketId = ticketHandlerDto.TicketId,
                HandlerId = ticketHandlerDto.HandlerId,
                HandlerType = ticketHandlerDto.HandlerType,
                Reason = ticketHandlerDto.Reason,
                CreatedOn = ticketHandlerDto.CreatedOn,
                IsActive = ticketHandlerDto.IsActive,
            };

            return ticketHandler;
        }

        /// <summary>
        /// Returns null, not an empty set, for a null or empty list, and Ticket's HandlerList
        /// getter then supplies an empty set on its first read. A null DTO element adds a single
        /// null entry.
        /// </summary>
        public static HashSet<TicketHandler> FromDto(IList<TicketHandlerDto> ticketHandlerDtoList)
        {
            HashSet<TicketHandler> res = null;
            if (ticketHandlerDtoList != null && ticketHandlerDtoList.Any())
            {
                res = new HashSet<TicketHandler>();
                foreach (TicketHandlerDto ticketHandlerDto in ticketHandlerDtoList)
                {
                    res.Add(FromDto(ticketHandlerDto));
                }
            }
            return res;
        }
    }
}
