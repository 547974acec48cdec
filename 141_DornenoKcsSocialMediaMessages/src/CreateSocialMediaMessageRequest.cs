using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// Request to create or update one social media message, chosen by Mode.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    public class CreateSocialMediaMessageRequest : Message
    {
        /// <summary>
        /// Parameterless constructor leaves the message null and Mode at its default value.
        /// </summary>
        public CreateSocialMediaMessageRequest()
        {
        }

        /// <summary>
        /// Only the message is set here; Mode, pages and type keep their defaults.
        /// </summary>
        public CreateSocialMediaMessageRequest(SocialMediaMessageDto socialMediaMessageDto)
        {
            // The caller still owns this object; it is stored, not copied.
            SocialMediaMessageDto = socialMediaMessageDto;
        }

        /// <summary>
        /// social media message to be created
        /// </summary>
        public SocialMediaMessageDto SocialMediaMessageDto { get; set; }
        /// <summary>
        /// Create/ Update mode
        /// </summary>
        public RecordOperationMode Mode { get; set; }

        /// <summary>
        /// Only For CDI
        /// Facebook page from where message is coming
        /// </summary>
        public String FacebookPage { get; set; }
        /// <summary>
        /// Only For CDI
        /// twitter handle from where message is coming
        /// </summary>
        public String TwitterPage { get; set; }

        /// <summary>
        /// Only For CDI
        /// social media type like FACEBOOK, DIRECTMESSAGE etc.
        /// </summary>
        public SocialMediaType SocialMediaType { get; set; }
    }
}
