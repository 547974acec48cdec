using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// This Class sends the bulk reply messages
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    public class BulkReplyMessageRequest : Message
    {
        /// <summary>
        /// Parameterless constructor leaves the reply list null until it is set.
        /// </summary>
        public BulkReplyMessageRequest()
        {
        }

        /// <summary>
        /// Stores the given list as is, so later changes by the caller show through here.
        /// </summary>
        public BulkReplyMessageRequest(List<SocialMediaBulkReplyMessageDto> socialMediaBulkReplyMessageDto)
        {
            // A null argument leaves the request without any replies to send.
            SocialMediaBulkReplyMessageDto = socialMediaBulkReplyMessageDto;
        }
        /// <summary>
        /// List of social media message.
        /// </summary>
        public List<SocialMediaBulkReplyMessageDto> SocialMediaBulkReplyMessageDto { get; set; }
    }
}
