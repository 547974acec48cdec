using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// This class represents the request to update the memo of a social media message
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.SocialMedia, MessageActionType.Update)]
    public class UpdateSocialMediaMemoRequest : Message
    {
        /// <summary>
        /// Id of the message whose memo is replaced.
        /// </summary>
        public string SocialMediaId { get; set; }

        /// <summary>
        /// New memo text; null is passed through without a check.
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// Leaves both the id and the memo null.
        /// </summary>
        public UpdateSocialMediaMemoRequest()
        {

        }

        /// <summary>
        /// Sets the target id and the new memo text.
        /// </summary>
        public UpdateSocialMediaMemoRequest(string socialMediaId, string memo)
        {
            // Stored as given, with no check that the id is set.
            this.SocialMediaId = socialMediaId;
            // Stored as given, even when null or empty.
            this.Memo = memo;
        }
    }
}
