/*
 * Carries an outgoing reply: text or media, the parent message, the user, the handling record, the
 * platform and comment-reply flags.
 */
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.SocialMedia.Dtos
{
    public class SocialMediaReplyMessageDto
    {
        public string Id;
        public string Message;
        public MessageMediaType MediaType;
        public List<string> MediaList;
        public string MediaTitle;
        public DateTime DateTime;
        public bool IsPrivate;
        public string ParentMessageId;
        public string SocialUserId;

        public string HandlingId;
        /// <summary>
        /// This Type has no StringEnumConverter, so it serializes as a number, for example Twitter
        /// as 2.
        /// </summary>
        public SocialMediaType Type;
        public bool IsMessageCommentReply;
        public string ParentCommentId;
        public string UserName;
    }
}
