/*
 * Describes one social media conversation for display: its platform type, the user, message
 * counts, the latest message, its handling contact and its history. FacebookDto, TwitterDto and
 * WhatsAppDto extend it with platform counters and a RelatedEntityFqdn that a field initializer
 * presets.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace Dorneno.Kcs.SocialMedia.Dtos
{
    public class SocialMediaDto : BaseDto
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public SocialMediaType Type;
        public SocialMediaUserDto User;
        public int TotalMessage;
        public int UnhandledMessage;
        public SocialMediaMessageDto Message;
        public string LastMessage;
        public SocialMediaContactDto MessageHandling;

        /// <summary>
        /// Has no initializer, so it stays null until set, unlike the contact's history list.
        /// </summary>
        public List<SocialMediaMessageDto> MessageHistoryList;
        
        public string SourceName;
        public string SourceId;
        public bool AutoUpdate; 

        public bool IsPublishedMessage; 
        public bool IsArchivedMessage; 
        public LinkSocialMediaDto LinkedEntity;
    }
    public class FacebookDto : SocialMediaDto
    {
        public int TotalLike;
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.Facebooks;
    }
    public class TwitterDto : SocialMediaDto
    {
        public int TotalRetweet;
        public int TotalLike;
        public int TotalFollowing;
        public int TotalFollower;

        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.Tweets;
    }
    public class WhatsAppDto : SocialMediaDto
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.WhatsApps;
    }
}
