/*
 * Maps a ticket's third party between the persisted entity and TicketThirdPartyDto in both
 * directions. Each direction copies the same scalar fields one by one and hands the Contacts
 * collection to the matching TicketThirdPartyContact converters, so adding a field means editing
 * both directions. Null input gives null, and the list overloads also turn an empty list into
 * null.
 */
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tickets.Dtos;

using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.Tickets.Entities
{
    [SchemaAttribute(ClassType.Table)]
    public class TicketThirdParty : BaseEntity
    {
        private ISet<TicketThirdPartyContact> _contacts;

        public virtual string TicketId { get; set; }

        public virtual string Name { get; set; }
        public virtual string PhoneNumber { get; set; }
        public virtual string MobileNumber { get; set; }
        public virtual string Email { get; set; }
        public virtual string Address { get; set; }

        public virtual string EntityId { get; set; }
        public virtual MainEntityType EntityType { get; set; }
        public virtual string EntitySource { get; set; }

        /// <summary>
        /// This getter never returns null: a null backing field, such as one left by FromDto, is
        /// replaced by a new empty HashSet that is then kept.
        /// </summary>
        public virtual ISet<TicketThirdPartyContact> Contacts
        {
            get { return _contacts ?? (_contacts = new HashSet<TicketThirdPartyContact>()); }
            set { _contacts = value; }
        }

        public static TicketThirdPartyDto ToDto(TicketThirdParty ticketThirdParty)
        {
            if (ticketThirdParty == null)
            {
                return null;
            }

            // Contacts is copied with ToList because the contact converter takes a List; an empty
            // set comes back as null, so a party with no contacts gives a DTO whose Contacts is
            // null.
            return new TicketThirdPartyDto
            {
                Id = ticketThirdParty.Id,
                TicketId = ticketThirdParty.TicketId,
                Name = ticketThirdParty.Name,
                PhoneNumber = ticketThirdParty.PhoneNumber,
                MobileNumber = ticketThirdParty.MobileNumber,
                Email = ticketThirdParty.Email,
                Address = ticketThirdParty.Address,
                EntityId = ticketThirdParty.EntityId,
                EntitySource = ticketThirdParty.EntitySource,
                EntityType = ticketThirdParty.EntityType,
                Contacts = ticketThirdParty.Contacts != null ? TicketThirdPartyContact.ToDto(ticketThirdParty.Contacts.ToList()) : null,
            };
        }

        public static List<TicketThirdPartyDto> ToDto(IList<TicketThirdParty> ticketThirdPartyList)
        {
            // Both null and empty give null, so callers must null-check the result; null elements
            // in a non-empty list become null DTOs in the same position.
            if (ticketThirdPartyList == null || !ticketThirdPartyList.Any())
            {
                return null;
            }

            return ticketThirdPartyList.Select(ToDto).ToList();
        }

        public static TicketThirdParty FromDto(TicketThirdPartyDto ticketThirdPartyDto)
        {
            if (ticketThirdPartyDto == null)
            {
                return null;
            }

            // A null or empty DTO Contacts leaves Contacts null here until the getter replaces it
            // with an empty set.
            return new TicketThirdParty
            {
                Id = ticketThirdPartyDto.Id,
                TicketId = ticketThirdPartyDto.TicketId,
                Name = ticketThirdPartyDto.Name,
                PhoneNumber = ticketThirdPartyDto.PhoneNumber,
                MobileNumber = ticketThirdPartyDto.MobileNumber,
                Email = ticketThirdPartyDto.Email,
                Address = ticketThirdPartyDto.Address,
                EntityId = ticketThirdPartyDto.EntityId,
                EntitySource = ticketThirdPartyDto.EntitySource,
                EntityType = ticketThirdPartyDto.EntityType,
                Contacts = TicketThirdPartyContact.FromDto(ticketThirdPartyDto.Contacts),
            };
        }

        public static HashSet<TicketThirdParty> FromDto(IList<TicketThirdPartyDto> ticketThirdPartyDtoList)
        {
            HashSet<TicketThirdParty> entityList = null;

            if (ticketThirdPartyDtoList != null && ticketThirdPartyDtoList.Any())
            {
                entityList = new HashSet<TicketThirdParty>();
                foreach (var dto in ticketThirdPartyDtoList)
                {
                    // HashSet.Add skips an item already present, so several null DTOs become one
                    // null entry, and input order is not kept.
                    entityList.Add(FromDto(dto));
                }
            }

            return entityList;
        }
    }
}
