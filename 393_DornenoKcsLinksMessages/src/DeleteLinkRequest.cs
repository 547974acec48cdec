/*
 * Carries the link DTO for a delete call; the one-argument constructor stores it as given, null
 * included, without checks.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Links.Dtos;

namespace Dorneno.Kcs.Links.Messages
{
    using System;

    [Serializable]
    public class DeleteLinkRequest : Message
    {
        public LinkDto LinkDto { get; set; }

        public DeleteLinkRequest()
        {
        }
        
        public DeleteLinkRequest(LinkDto linkDto)
        {
            LinkDto = linkDto;
        }
    }
}
