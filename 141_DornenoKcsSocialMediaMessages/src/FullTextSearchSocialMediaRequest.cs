using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using System;
namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// This class represents social media full text search request
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.SocialMedia, MessageActionType.FullTextSearch)]
    public class FullTextSearchSocialMediaRequest : FullTextSearchRequest
    {
        /// <summary>
        /// This property holds the social media type.
        /// </summary>
        public SocialMediaType Type { get; set; }
    }
}
