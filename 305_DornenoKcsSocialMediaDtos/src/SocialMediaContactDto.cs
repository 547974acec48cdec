/*
 * Holds one social media contact: the message ids, the user's identifiers, a history list, a
 * status and dates.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dorneno.Kcs.SocialMedia.Dtos
{
    public class SocialMediaContactDto:BaseDto
    {

        public string MessageId;
        public string MessageParentId;

        /// <summary>
        /// Type is written to JSON as its name, while CurrentStatus has no converter, so Newtonsoft
        /// writes it as a number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public SocialMediaType Type;
        public string HandlerId;
        public string UserId;
        public string UserMobileNumber;
        public string UserEmailAddress;
        public string UserName;
        public string UserScreenName;
        public bool IsPrivate;
        /// <summary>
        /// Starts as an empty list, so Add works without a null check, and Newtonsoft's default
        /// handling fills this existing list.
        /// </summary>
        public List<SocialMediaContactHistoryDto> SocialMediaContactHistoryList = new List<SocialMediaContactHistoryDto>();
        public SocialMediaStatus CurrentStatus;
        public DateTime StartDate;
        public DateTime? EndDate;
        public string Memo;
    }
}
