using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using System;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// This class holds the details related to social media entity and to be used to fetched the detail.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.SocialMedia, MessageActionType.FetchDetail)]
    public class FetchSocialMediaDetailRequest : FetchDetailRequest
    {
        /// <summary>
        /// This property holds the social media type.
        /// </summary>
        public SocialMediaType Type { get; set; }
    }
}
