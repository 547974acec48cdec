using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// Reply to received messages; the messages in ReceiveMessageList are to be made SENT.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.SocialMedia, MessageActionType.Update)]
    public class ReplyMessageRequest : Message
    {
        /// <summary>
        /// Leaves every member null or at its default.
        /// </summary>
        public ReplyMessageRequest()
        {
        }

        /// <summary>
        /// Sets all three members exactly as given.
        /// </summary>
        public ReplyMessageRequest(SocialMediaReplyMessageDto replyMessage, List<SocialMediaContactHistoryDto> receiveMessageList, SocialMediaType type)
        {
            // The reply body is marked for logging on its property.
            ReplyMessage = replyMessage;
            // The list is stored, not copied, so the caller's later changes show through.
            ReceiveMessageList = receiveMessageList;
            // The type tells which channel the reply goes out on.
            Type = type;
        }

        /// <summary>
        /// message to reply
        /// </summary>
        [ContentToBeLogged]
        public SocialMediaReplyMessageDto ReplyMessage { get; set; }

        /// <summary>
        /// these messages are to be made SENT
        /// </summary>
        public List<SocialMediaContactHistoryDto> ReceiveMessageList { get; set; }

        /// <summary>
        /// Social media type. It can be like WhatsApp, facebook etc.
        /// </summary>
        public SocialMediaType Type { get; set; }
    }
}
