/*
 * Returns link DTOs from a search; unlike the other responses it derives from Message, not
 * ActionResponse.
 */
using Dorneno.Kcs.Links.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Links.Messages
{
    using System;

    [Serializable]
    public class SearchLinkResponse : Core.Messages.Message
    {
        public List<LinkDto> LinkDtoList { get; set; }

        #region Init

        public SearchLinkResponse()
        {
        }

        /// <summary>
        /// Stores the caller's list reference, not a copy, so later changes to that list show here.
        /// </summary>
        public SearchLinkResponse(List<LinkDto> linkDtoList)
        {
            LinkDtoList = linkDtoList;
        }

        #endregion
    }
}
