/*
 * Holds two shapes of direct-message data. The Pascal-cased TwitterDirectMessageDto and
 * MessageCreate carry a message's fields. The lower-case chain DirectMessagePost → event →
 * message_create → target/message_data mirrors a JSON body key for key, because those classes have
 * no attributes and serialize under their own property names.
 */
using System;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    public class TwitterDirectMessageDto
    {
        public string Type { get; set; }
        public string Id { get; set; }
        public DateTime CreatedTimeStamp { get; set; }
        public MessageCreate MessageCreate { get; set; }
        public DirectMessageUser User { get; set; }
    }
    public class MessageCreate
    {
        public string RecipientId { get; set; }
        public string SenderId { get; set; }
        public string SourceAppId { get; set; }
        public string Text { get; set; }
        public string MediaAttachment { get; set; }
    }
    public class DirectMessagePost
    {
        /// <summary>
        /// The @ prefix lets the C# keyword be used as a property name, so it serializes as
        /// "event".
        /// </summary>
        public EventPost @event { get; set; }
    }
    public class EventPost
    {
        public string type { get; set; }
        public message_create message_create { get; set; }
    }
    /// <summary>
    /// Pairs the recipient (target) with the message body (message_data), nested under
    /// "message_create".
    /// </summary>
    public class message_create
    {
        public target target { get; set; }
        public message_data message_data { get; set; }
    }
    public class target
    {
        public string recipient_id { get; set; }
    }
    public class message_data
    {
        public string text { get; set; }
    }
}
