/*
 * Response carrying the count as one SocialMediaMessageCountDto. Its empty constructor leaves
 * MessageCount null until a caller assigns it, so readers must expect null.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class FetchSocialMediaMessageCountResponse : Message
    {
        public FetchSocialMediaMessageCountResponse()
        {
        }

        /// <summary>
        /// count of social media message
        /// </summary>
        public SocialMediaMessageCountDto MessageCount { get; set; }
    }
}
