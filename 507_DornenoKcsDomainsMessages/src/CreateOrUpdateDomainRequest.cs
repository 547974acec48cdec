/*
 * Carries a domain DTO as the sole payload of a create-or-update message.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Domains.Messages
{
    [Serializable]
    public class CreateOrUpdateDomainRequest : Message
    {
        public CreateOrUpdateDomainRequest()
        {
        }

        public Dorneno.Kcs.Domains.Dtos.DomainDto DomainDto { get; set; }
    }
}
