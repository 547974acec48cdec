/*
 * Describes one message in a conversation, with its media, time, sender side, read and privacy
 * flags, and the commenting user.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dorneno.Kcs.SocialMedia.Dtos
{
    public class SocialMediaMessageDto
    {
        public string Id;
        public string Message;
        public MessageMediaType MediaType;
        public List<string> MediaList;
        /// <summary>
        /// This field is not nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime DateTime;
        [JsonConverter(typeof(StringEnumConverter))]
        public SocialMediaReplyBy ReplyBy;
        public bool IsRead;
        public bool IsPrivate;
        public bool IsPhoneCallData;
        //for comment
        public SocialMediaUserDto User;
        public bool IsMessageCommentReply;
        public string ParentCommentId;
    }
}
