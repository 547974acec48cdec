using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tickets.Dtos
{
    /// <summary>
    /// A third party involved in a ticket, optionally linked to a person or organization record,
    /// with its own contacts.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Structure)]
    public class TicketThirdPartyDto : BaseDto
    {
        public string TicketId { get; set; }

        public string Name { get; set; }

        public string PhoneNumber { get; set; }

        public string MobileNumber { get; set; }

        public string Email { get; set; }

        public string Address { get; set; }

        public string EntityId { get; set; }

        public MainEntityType EntityType { get; set; }

        public string EntitySource { get; set; }

        public List<TicketThirdPartyContactDto> Contacts { get; set; }
    }
}
