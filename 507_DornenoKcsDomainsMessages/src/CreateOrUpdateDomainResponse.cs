/*
 * Carries the domain DTO produced by a create or update back in a message.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Domains.Messages
{
    [Serializable]
    public class CreateOrUpdateDomainResponse : Message
    {
        public CreateOrUpdateDomainResponse()
        {
        }

        /// <summary>
        /// Not set by the constructor, so it stays null until assigned.
        /// </summary>
        public Dorneno.Kcs.Domains.Dtos.DomainDto NewDomainDto { get; set; }
    }
}
