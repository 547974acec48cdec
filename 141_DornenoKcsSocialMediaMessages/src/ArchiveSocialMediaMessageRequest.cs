using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// This Class archives the Social Media Messages.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    public class ArchiveSocialMediaMessageRequest: Message
    {
        /// <summary>
        /// List of social media messages to be archived.
        /// </summary>
        public List<SocialMediaDto> SocialMediaMessageList { get; set; }
    }
}
