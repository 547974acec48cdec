/*
 * Carries one link DTO for a create-or-update call; either constructor works, and LinkDto stays
 * null until something assigns it.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Links.Dtos;

namespace Dorneno.Kcs.Links.Messages
{
    using System;

    [Serializable]
    public class CreateOrUpdateLinkRequest : Message
    {
        public LinkDto LinkDto { get; set; }

        public CreateOrUpdateLinkRequest()
        {
        }

        public CreateOrUpdateLinkRequest(LinkDto linkDto)
            : base()
        {
            LinkDto = linkDto;
        }
    }
}
