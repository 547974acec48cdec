/*
 * Response listing social media records together with the social media type they belong to. The
 * empty constructor leaves the list null, so readers must check for null before iterating.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class SearchSocialMediaResponse : Message
    {
        public SearchSocialMediaResponse()
        {
        }

        /// <summary>
        /// Stores the given list reference as passed; a null list stays null.
        /// </summary>
        public SearchSocialMediaResponse(List<SocialMediaDto> socialMediaList, SocialMediaType type)
        {
            SocialMediaList = socialMediaList;
            Type = type;
        }

        public List<SocialMediaDto> SocialMediaList { get; set; }

        public SocialMediaType Type { get; set; }
    }
}
