/*
 * Links a ticket, by its id, to one other entity named by its kind and its id.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tickets.Dtos
{
    [Serializable]
    [Schema(ClassType.Structure)]
    public class RelatedEntityDto : BaseDto
    {
        public string TicketId { get; set; }

        public EntityFqdn EntityType { get; set; }

        public string EntityId { get; set; }
    }
}
