/*
 * Carries message counts for one platform as properties. Each count is 0 unless set, and Type is
 * written to JSON as its name, so an unset Type appears as "All".
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dorneno.Kcs.SocialMedia.Dtos
{
    public class SocialMediaMessageCountDto
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public SocialMediaType Type { get; set; }
        public int NewMessageCount { get; set; }
        public int MyMessageCount { get; set; }
        public int MyUnreadMessageCount { get; set; }
        public int AllMessageCount { get; set; }
        public int AllUnreadMessageCount { get; set; }
        public int PublishedMessageCount { get; set; }
        public int PublishedUnreadMessageCount { get; set; }
        public int PublishArchiveMessageCount { get; set; }
    }
}
