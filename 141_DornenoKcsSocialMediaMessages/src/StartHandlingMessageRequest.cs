using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using System;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// This Class represents the request to start the handler of the social media message
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.SocialMedia, MessageActionType.Update)]
    public class StartHandlingMessageRequest : Message
    {
        /// <summary>
        /// Leaves the message null.
        /// </summary>
        public StartHandlingMessageRequest()
        {
        }

        /// <summary>
        /// Takes the contact whose handling is to start.
        /// </summary>
        public StartHandlingMessageRequest(SocialMediaContactDto socialMediaMessageDto)
        {
            // Stored as given, with no null check.
            SocialMediaMessageDto = socialMediaMessageDto;
        }

        /// <summary>
        /// message holds the message with the action to handle
        /// </summary>
        [ContentToBeLogged]
        public SocialMediaContactDto SocialMediaMessageDto { get; set; }
    }
}
