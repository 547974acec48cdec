using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tickets.Dtos
{
    /// <summary>
    /// A contact person of a ticket's third party.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Structure)]
    public class TicketThirdPartyContactDto : BaseDto
    {
        public string TicketThirdPartyId { get; set; }

        public string Name { get; set; }

        public string PhoneNumber { get; set; }

        public string MobileNumber { get; set; }

        public string Email { get; set; }

        public string EntityId { get; set; }

        public string EntitySource { get; set; }
    }
}
