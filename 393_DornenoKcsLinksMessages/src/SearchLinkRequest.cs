/*
 * Search request pairing a generic search DTO with a link id string; the two-argument constructor
 * stores both as given, and neither is checked for null.
 */
using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Links.Messages
{
    using System;

    [Serializable]
    public class SearchLinkRequest : Message
    {
        public SearchDto SearchDto { get; set; }
        public string LinkId { get; set; }

        #region Init

        public SearchLinkRequest()
        {
        }

        public SearchLinkRequest(SearchDto searchDto, string linkId)
        {
            SearchDto = searchDto;
            LinkId = linkId;
        }

        #endregion
    }
}
