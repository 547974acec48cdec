using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// Search request for social media. It takes advance search query
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.SocialMedia, MessageActionType.Search)]
    public class SearchSocialMediaRequest : Message
    {
        /// <summary>
        /// Leaves the query null and both enums at their defaults.
        /// </summary>
        public SearchSocialMediaRequest()
        {
        }

        /// <summary>
        /// Sets the query, the channel type and the kind of search all at once.
        /// </summary>
        public SearchSocialMediaRequest(SearchDto searchDto, SocialMediaType type, SocialMediaSearchType searchType)
        {
            // The query is marked for logging on its property.
            SearchDto = searchDto;
            // Channel type the search is limited to.
            Type = type;
            // Kind of search to run, which is separate from the channel type.
            SearchType = searchType;
        }

        /// <summary>
        /// Holds the search query
        /// </summary>
        [ContentToBeLogged]
        public SearchDto SearchDto { get; set; }

        /// <summary>
        /// Type of the Social Media.
        /// </summary>
        public SocialMediaType Type { get; set; }

        /// <summary>
        /// Kind of search to run, separate from the channel Type.
        /// </summary>
        public SocialMediaSearchType SearchType { get; set; }
    }
}
