/*
 * Holds a ticket aggregate with its contact, representative and main-entity data plus four child
 * sets, and copies it to and from TicketDto by handing each child set to that child type's
 * converters. Before a save, ApplyBusinessLogic takes the ticket, its previously saved version
 * (null when new) and the tickets configuration, and changes the ticket in place: it numbers a new
 * ticket, sets the due date from the lead time for its priority and stamps the closed date.
 * Numbering queries the current highest Number through its own persistence context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;

namespace Dorneno.Kcs.Tickets.Entities
{
    [SchemaAttribute(ClassType.AggregateRoot)]
    public class Ticket : BaseEntity
    {
        /// <summary>
        /// Backing stores for the child sets. Each property getter creates its set empty on first
        /// read, so the properties never return null, even after the setter is given null.
        /// </summary>
        private ISet<TicketThirdParty> _thirdParties;
        private ISet<RelatedEntity> _relatedEntityList;
        private ISet<TicketFieldData> _fieldDataList;
        private ISet<TicketHandler> _handlerList;

        public virtual string TicketTypeId { get; set; }
        public virtual string Priority { get; set; }
        public virtual string State { get; set; }
        public virtual string Description { get; set; }
        public virtual string Result { get; set; }
        public virtual string CustomerName { get; set; }
        public virtual string ContactPhoneNumber { get; set; }
        public virtual string ContactMobileNumber { get; set; }
        public virtual string ContactEmail { get; set; }
        public virtual string ContactAddress { get; set; }
        public virtual string RepresentativeName { get; set; }
        public virtual string RepresentativeContactEmail { get; set; }
        public virtual string RepresentativeContactPhoneNumber { get; set; }
        public virtual string RepresentativeContactMobileNumber { get; set; }        
        public virtual string MainEntityId { get; set; }
        public virtual MainEntityType MainEntityType { get; set; }
        public virtual string MainEntitySource { get; set; }
        public virtual string CreatedBy { get; set; }
        public virtual DateTime CreatedDate { get; set; }
        public virtual DateTime? DueDate { get; set; }
        public virtual DateTime? ClosedDate { get; set; }
        public virtual string ExternalId { get; set; }
        public virtual int ReminderCount { get; set; }
        public virtual DateTime? ReceivedDate { get; set; }
        public virtual int Number { get; set; }

        public virtual ISet<TicketThirdParty> ThirdParties
        {
            get { return _thirdParties ?? (_thirdParties = new HashSet<TicketThirdParty>()); }
            set { _thirdParties = value; }
        }

        public virtual ISet<RelatedEntity> RelatedEntityList
        {
            get { return _relatedEntityList ?? (_relatedEntityList = new HashSet<RelatedEntity>()); }
            set { _relatedEntityList = value; }
        }

        public virtual ISet<TicketFieldData> FieldDataList
        {
            get { return _fieldDataList ?? (_fieldDataList = new HashSet<TicketFieldData>()); }
            set { _fieldDataList = value; }
        }

        public virtual ISet<TicketHandler> HandlerList
        {
            get { return _handlerList ?? (_handlerList = new HashSet<TicketHandler>()); }
            set { _handlerList = value; }
        }
        
        /// <summary>
        /// Leaves the ticket untouched when the configuration or its type list is missing, when no
        /// type has an Id equal to TicketTypeId, or when that type has no state entries, so
        /// numbering and the closed date are skipped in those cases too. The state entries are only
        /// checked for presence and are never matched against State.
        /// </summary>
        public static void ApplyBusinessLogic(Ticket ticket, Ticket previousSavedVersion, TicketsConfigurationDto ticketsConfiguration)
        {
            if (ticketsConfiguration == null || ticketsConfiguration.TicketTypes == null)
            {
                return;
            }

            var ticketType = ticketsConfiguration.TicketTypes.FirstOrDefault(t => t.Id == ticket.TicketTypeId);
            if (ticketType == null)
            {
                return;
            }

            if (ticketType.States == null || ticketType.States.Entries == null || ticketType.States.Entries.Count == 0)
            {
                return;
            }

            // Only a ticket with no saved version gets a number; later saves keep the number it
            // has.
            if (previousSavedVersion == null)
            {
                SetTicketNumber(ticket);
            }

            // With no lead-time entry whose Key equals Priority, DueDate stays as it is.
            if (ticketType.LeadTimes != null && ticketType.LeadTimes.Entries != null && ticketType.LeadTimes.Entries.Any())
            {
                var leadTime = ticketType.LeadTimes.Entries.FirstOrDefault(tp => tp.Key == ticket.Priority);
                if (leadTime != null)
                {
                    // A due date that is already set is kept unless the priority changed since the
                    // last save, and then it is counted again from now, not from CreatedDate. For
                    // example, a ticket created with priority A and switched to priority B gets
                    // now plus B's lead time through AddBusinessDays.
                    if (!ticket.DueDate.HasValue || (previousSavedVersion != null && ticket.Priority != previousSavedVersion.Priority))
                    {
                        ticket.DueDate = DateTime.Now.AddBusinessDays(leadTime.Value);
                    }
                }
            }

            // The match on the state text is exact and case-sensitive. ClosedDate is set to now on
            // each call while the state matches, so saving a closed ticket again moves it forward,
            // and nothing here clears it when the state changes back.
            if (ticket.State == "afgesloten")
            {
                ticket.ClosedDate = DateTime.Now;
            }
        }

        /// <summary>
        /// Copies LastChangedDate from the base entity along with every ticket field. The null
        /// checks on the child sets always pass because the getters never return null; an empty set
        /// becomes null in the child converters instead, as the shown related-entity, field-data
        /// and handler converters do.
        /// </summary>
        public static TicketDto ToDto(Ticket ticket)
        {
            var ticketDto = new TicketDto
            {
                Id = ticket.Id,
                TicketTypeId = ticket.TicketTypeId,
                State = ticket.State,
                Priority = ticket.Priority,
                Description = ticket.Description,
                Result = ticket.Result,
                LastChangedDate = ticket.LastChangedDate,
                CreatedDate = ticket.CreatedDate,
                CreatedBy = ticket.CreatedBy,
                DueDate = ticket.DueDate,
                ClosedDate = ticket.ClosedDate,
                ContactPhoneNumber = ticket.ContactPhoneNumber,
                ContactMobileNumber = ticket.ContactMobileNumber,
                ContactAddress = ticket.ContactAddress,
                CustomerName = ticket.CustomerName,
                ContactEmail = ticket.ContactEmail,
                RepresentativeName = ticket.RepresentativeName,
                RepresentativeContactEmail = ticket.RepresentativeContactEmail,
                RepresentativeContactPhoneNumber = ticket.RepresentativeContactPhoneNumber,
                RepresentativeContactMobileNumber = ticket.RepresentativeContactMobileNumber,
                MainEntityId = ticket.MainEntityId,
                MainEntityType = ticket.MainEntityType,
                MainEntitySource = ticket.MainEntitySource,
                HandlerList = ticket.HandlerList != null ? TicketHandler.ToDto(ticket.HandlerList.ToList()) : null,
                RelatedEntityList = ticket.RelatedEntityList != null ? RelatedEntity.ToDto(ticket.RelatedEntityList.ToList()) : null,
                FieldDataList = ticket.FieldDataList != null ? TicketFieldData.ToDto(ticket.FieldDataList.ToList()) : null,
                ThirdParties = ticket.ThirdParties != null ? TicketThirdParty.ToDto(ticket.ThirdParties.ToList()) : null,
                ExternalId = ticket.ExternalId,
                ReminderCount = ticket.ReminderCount,
                ReceivedDate = ticket.ReceivedDate,
                Number = ticket.Number,
            };

            return ticketDto;
        }

        /// <summary>
        /// Returns null for null input; each element goes through the single-ticket overload.
        /// </summary>
        public static List<TicketDto> ToDto(IList<Ticket> ticketList)
        {
            if (ticketList == null)
            {
                return null;
            }

            return ticketList.Select(ToDto).ToList();
        }

        public static Ticket FromDto(TicketDto ticketDto)
        {
            // LastChangedDate is always set to now. CreatedDate keeps the DTO value unless it is
            // DateTime.MinValue, the default of an unset DateTime, and then it becomes now. A
            // child list that converts to null, such as an empty handler list, is stored as null
            // and becomes an empty set on the first read of its property.
            var ticket = new Ticket
            {
                Id = ticketDto.Id,
                TicketTypeId = ticketDto.TicketTypeId,
                State = ticketDto.State,
                Priority = ticketDto.Priority,
                Description = ticketDto.Description,
                Result = ticketDto.Result,
                LastChangedDate = DateTime.Now,
                CreatedDate = (ticketDto.CreatedDate == DateTime.MinValue) ? DateTime.Now : ticketDto.CreatedDate,
                CreatedBy = ticketDto.CreatedBy,
                DueDate =  ticketDto.DueDate,
                ClosedDate = ticketDto.ClosedDate,
                ContactPhoneNumber = ticketDto.ContactPhoneNumber,
                ContactMobileNumber = ticketDto.ContactMobileNumber,
                ContactEmail = ticketDto.ContactEmail,
                ContactAddress = ticketDto.ContactAddress,
                CustomerName = ticketDto.CustomerName,
                RepresentativeName = ticketDto.RepresentativeName,
                RepresentativeContactEmail = ticketDto.RepresentativeContactEmail,
                RepresentativeContactPhoneNumber = ticketDto.RepresentativeContactPhoneNumber,
                RepresentativeContactMobileNumber = ticketDto.RepresentativeContactMobileNumber,
                MainEntityId = ticketDto.MainEntityId,
                MainEntityType = ticketDto.MainEntityType,
                MainEntitySource = ticketDto.MainEntitySource,
                HandlerList = TicketHandler.FromDto(ticketDto.HandlerList),
                RelatedEntityList = RelatedEntity.FromDto(ticketDto.RelatedEntityList),
                FieldDataList = TicketFieldData.FromDto(ticketDto.FieldDataList),
                ThirdParties = TicketThirdParty.FromDto(ticketDto.ThirdParties),
                ExternalId = ticketDto.ExternalId,
                ReminderCount = ticketDto.ReminderCount,
                ReceivedDate = ticketDto.ReceivedDate,
                Number = ticketDto.Number,
            };

            return ticket;
        }

        public static List<Ticket> FromDto(IList<TicketDto> ticketDtoList)
        {
            if (ticketDtoList == null)
            {
                return null;
            }

            return ticketDtoList.Select(FromDto).ToList();
        }

        /// <summary>
        /// Opens a persistence context of its own, apart from any session the caller holds, runs an
        /// HQL query for the highest Number over all tickets and assigns that plus one, so a
        /// maximum of 41 gives 42. When no ticket exists, max yields one row holding null, which
        /// Convert.ToInt32 turns into 0, so the first ticket gets 1. The else branch covers a
        /// result with no rows at all.
        /// </summary>
        private static void SetTicketNumber(Ticket ticket)
        {
            using (var persistenceManager = new PersistenceManager())
            {
                using (var ctx = persistenceManager.CdrPersistenceManager())
                {
                    var query = ctx.Session.CreateQuery("select max(t.Number) FROM Dorneno.Kcs.Tickets.Entities.Ticket t");
                    query.SetTimeout(-1);


                    var result = query.List();

                    if (result != null && result.Count > 0)
                    {
                        // InvariantCulture keeps the conversion independent of the server's
                        // regional settings.
                        var number = Convert.ToInt32(result[0], System.Globalization.CultureInfo.InvariantCulture);
                        ticket.Number = number + 1; 
                    }
                    else
                    {
                        ticket.Number = 1;
                    }
                }
            }
        }
    }
}
