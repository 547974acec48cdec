using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// This class represents the social media search related to native request.
    /// </summary>
    public class SearchRelatedSocialMediaToNative : Message
    {
        /// <summary>
        /// This property gets and sets the search related object DTOs.
        /// </summary>
        public List<SearchRelatedObject> SearchRelatedObjectList { get; set; }

        /// <summary>
        /// The entry the related list is centred on; it may also appear in SearchRelatedObjectList.
        /// </summary>
        public SearchRelatedObject MainItem { get; set; }
    }
}
