/*
 * Records one message in a contact's history, with its media, its time, and the sender's id, name
 * and picture.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dorneno.Kcs.SocialMedia.Dtos
{
    public class SocialMediaContactHistoryDto 
    {
        public string Id;
        public string SocialMediaContactId;
        public string Message;
        /// <summary>
        /// MediaType has no converter and serializes as a number, while ReplyBy below serializes as
        /// its name. An unset ReplyBy reads as User (0).
        /// </summary>
        public MessageMediaType MediaType;
        public System.Collections.Generic.List<string> MediaList;
        public string MessageId;
        public string ParentCommentId;
        public DateTime MessageDateTime;
        [JsonConverter(typeof(StringEnumConverter))]
        public SocialMediaReplyBy ReplyBy;
        public string UserId;
        public string UserName;
        public string UserPicture;
    }
}
