using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using System;
namespace Dorneno.Kcs.SocialMedia.Messages
{

    /// <summary>
    /// This Class handles the reassign Request Message if CDI-sender receives message from a HOUSEHOLD with multiple clients on socialmedia.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    public class ReassignMessageRequest : Message
    {
        /// <summary>
        /// Id of the Social Media
        /// </summary>
        public string SocialMediaId { get; set; }

        /// <summary>
        /// Type
        /// </summary>
        public SocialMediaType Type { get; set; }

        /// <summary>
        /// New Handler of the Socialmedia message
        /// </summary>
        public string NewHandlerId { get; set; }
    }
}
