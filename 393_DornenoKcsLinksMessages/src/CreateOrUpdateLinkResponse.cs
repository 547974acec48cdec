/*
 * Action response that also returns a link DTO, which stays null unless assigned after
 * construction.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Links.Dtos;

namespace Dorneno.Kcs.Links.Messages
{
    using System;

    [Serializable]
    public class CreateOrUpdateLinkResponse : ActionResponse
    {
        public LinkDto LinkDto { get; set; }

        public CreateOrUpdateLinkResponse()
        {
        }
    }
}
