using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using System;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// This Class represents the request to stop handling message from social media
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.SocialMedia, MessageActionType.Update)]
    public class StopHandlingMessageRequest : Message
    {
        /// <summary>
        /// Leaves the message null.
        /// </summary>
        public StopHandlingMessageRequest()
        {
        }

        /// <summary>
        /// Takes the contact whose handling is to stop.
        /// </summary>
        public StopHandlingMessageRequest(SocialMediaContactDto socialMediaMessageDto)
        {
            // Stored as given, with no null check.
            SocialMediaMessageDto = socialMediaMessageDto;
        }

        /// <summary>
        ///  Message will have the message with action to stop
        /// </summary>
        [ContentToBeLogged]
        public SocialMediaContactDto SocialMediaMessageDto { get; set; }
    }
}
