using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// This Class handles the response of Handling Message of a Social Medias
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.SocialMedia, MessageActionType.Update)]
    public class MessageHandlingResponse : Message
    {
        /// <summary>
        /// Leaves the message null.
        /// </summary>
        public MessageHandlingResponse()
        {
        }

        /// <summary>
        /// Despite the parameter name, this takes a contact DTO, not a message DTO.
        /// </summary>
        public MessageHandlingResponse(SocialMediaContactDto socialMediaMessageDto)
        {
            // Stored as given, with no null check.
            SocialMediaMessageDto = socialMediaMessageDto;
        }

        /// <summary>
        /// message holds the receive message
        /// </summary>
        [ContentToBeLogged]
        public SocialMediaContactDto SocialMediaMessageDto { get; set; }

        /// <summary>
        /// A handling response without a contact tells that the handling failed.
        /// </summary>
        public ActionResult ActionResult => SocialMediaMessageDto != null ? ActionResult.Success : ActionResult.Failed;
    }
}
