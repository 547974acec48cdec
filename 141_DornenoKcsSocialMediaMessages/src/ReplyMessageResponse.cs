/*
 * Response to a reply request, pairing the replied message with an ActionResult. It is built
 * either empty or through the two-argument constructor that sets both.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// This class handles the SocialMedia Message Reply Response
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.SocialMedia, MessageActionType.Update)]
    public class ReplyMessageResponse : Message
    {
        public ReplyMessageResponse()
        {
        }

        public ReplyMessageResponse(SocialMediaMessageDto replyMessage, ActionResult result)
        {
            ReplyMessage = replyMessage;
            Result = result;
        }

        [ContentToBeLogged]
        public SocialMediaMessageDto ReplyMessage { get; set; }
        /// <summary>
        /// Set on its own, apart from ReplyMessage; nothing here ties a Failed result to a null
        /// message.
        /// </summary>
        public ActionResult Result { get; set; }
    }
}
