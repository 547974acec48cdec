/*
 * Converts a third-party contact between the persisted entity and TicketThirdPartyContactDto,
 * copying each field one to one in both directions. TicketThirdParty uses these converters for its
 * Contacts collection. Null input gives null, and the collection overloads also map an empty input
 * to null rather than to an empty collection.
 */
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tickets.Dtos;

using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.Tickets.Entities
{
    [SchemaAttribute(ClassType.Table)]
    public class TicketThirdPartyContact : BaseEntity
    {
        public virtual string TicketThirdPartyId { get; set; }

        public virtual string Name { get; set; }
        public virtual string PhoneNumber { get; set; }
        public virtual string MobileNumber { get; set; }
        public virtual string Email { get; set; }
        
        public virtual string EntityId { get; set; }
        public virtual string EntitySource { get; set; }

        public static TicketThirdPartyContactDto ToDto(TicketThirdPartyContact ticketThirdPartyContact)
        {
            if (ticketThirdPartyContact == null)
            {
                return null;
            }

            return new TicketThirdPartyContactDto
            {
                Id = ticketThirdPartyContact.Id,
                TicketThirdPartyId = ticketThirdPartyContact.TicketThirdPartyId,
                Name = ticketThirdPartyContact.Name,
                PhoneNumber = ticketThirdPartyContact.PhoneNumber,
                MobileNumber = ticketThirdPartyContact.MobileNumber,
                Email = ticketThirdPartyContact.Email,
                EntityId = ticketThirdPartyContact.EntityId,
                EntitySource = ticketThirdPartyContact.EntitySource,
            };
        }

        /// <summary>
        /// Takes a List rather than an IList, which is why TicketThirdParty calls ToList on its set
        /// first. Null or empty input gives null. Output keeps the input order, and null elements
        /// map to null DTOs.
        /// </summary>
        public static List<TicketThirdPartyContactDto> ToDto(List<TicketThirdPartyContact> ticketThirdPartyContactList)
        {
            if (ticketThirdPartyContactList == null || !ticketThirdPartyContactList.Any())
            {
                return null;
            }

            return ticketThirdPartyContactList.Select(ToDto).ToList();
        }

        public static TicketThirdPartyContact FromDto(TicketThirdPartyContactDto ticketThirdPartyContactDto)
        {
            if (ticketThirdPartyContactDto == null)
            {
                return null;
            }

            return new TicketThirdPartyContact
            {
                Id = ticketThirdPartyContactDto.Id,
                TicketThirdPartyId = ticketThirdPartyContactDto.TicketThirdPartyId,
                Name = ticketThirdPartyContactDto.Name,
                PhoneNumber = ticketThirdPartyContactDto.PhoneNumber,
                MobileNumber = ticketThirdPartyContactDto.MobileNumber,
                Email = ticketThirdPartyContactDto.Email,
                EntityId = ticketThirdPartyContactDto.EntityId,
                EntitySource = ticketThirdPartyContactDto.EntitySource,
            };
        }

        /// <summary>
        /// Returns null, not an empty set, for a null or empty list. TicketThirdParty assigns this
        /// result straight to Contacts, and that getter then supplies an empty set.
        /// </summary>
        public static HashSet<TicketThirdPartyContact> FromDto(IList<TicketThirdPartyContactDto> ticketThirdPartyContactDtoList)
        {
            HashSet<TicketThirdPartyContact> entityList = null;

            if (ticketThirdPartyContactDtoList != null && ticketThirdPartyContactDtoList.Any())
            {
                entityList = new HashSet<TicketThirdPartyContact>();
                foreach (var dto in ticketThirdPartyContactDtoList)
                {
                    // HashSet.Add skips an item equal to one already added. Entities that compare
                    // equal therefore collapse to one entry, and so do several null DTOs. Input
                    // order is not kept.
                    entityList.Add(FromDto(dto));
                }
            }

            return entityList;
        }
    }
}
