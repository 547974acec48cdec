using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using System;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// This class represents the message class to be used to create/update the link social media.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class LinkSocialMediaResponse : Message
    {
        /// <summary>
        /// Backing field for LinkSocialMediaDto; the property adds no logic of its own.
        /// </summary>
        private LinkSocialMediaDto linkSocialMediaDto;
        /// <summary>
        /// Leaves the link and Result null.
        /// </summary>
        public LinkSocialMediaResponse()
        {
        }

        /// <summary>
        /// Sets only the link; Result stays null.
        /// </summary>
        public LinkSocialMediaResponse(LinkSocialMediaDto linkSocialMediaDto)
        {
            // Goes through the property, which stores the value unchanged.
            this.LinkSocialMediaDto = linkSocialMediaDto;
        }

        /// <summary>
        /// This property gets and sets the property to create/update the people SM.
        /// </summary>
        public LinkSocialMediaDto LinkSocialMediaDto
        {
            // Returns the stored link, which may be null.
            get
            {
                return linkSocialMediaDto;
            }
            // Accepts null without any check.
            set
            {
                linkSocialMediaDto = value;
            }
        }
        /// <summary>
        /// Outcome of the link action; no constructor sets it.
        /// </summary>
        public ActionResult Result { get; set; }
    }
}
