using Facebook;
using Dorneno.Kcs.Core.Exceptions;
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using System.Xml.Serialization;
using Dorneno.Kcs.SocialMedia.Messages;
using Rebus.Bus;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Global;


namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Maps one comment from a public page post into a history entry tied to the given contact
        /// id. The comment is read dynamically, so a field that is absent fails only at run time.
        /// </summary>
        private SocialMediaContactHistory PublicPostCommentToSocialMediaContactHistory(dynamic comment, string socialMediaContactId)
        {
            var entity = new SocialMediaContactHistory();
            entity.SocialMediaContactId = socialMediaContactId;
            
            entity.MessageId = ToFormattedId(Convert.ToString(comment.id));
            entity.Message = comment.message;

            // Only a comment whose attachment carries an image source gets an image media type.
            // Otherwise the media fields keep their defaults.
            if ((comment["attachment"] != null && comment["attachment"]["media"]["image"]["src"] != null))
            {
                entity.MediaType = MessageMediaType.Image;

                entity.MediaData = Convert.ToString(comment.attachment.media.image.src);
            }

            entity.UserId = Convert.ToString(comment.from.id);
            entity.UserName = comment.from.name;

            entity.MessageDateTime = comment.created_time;

            // The page's own comments count as agent replies, and all others as NA.
            entity.ReplyBy = Convert.ToString(comment.from.id) == _facebookSetting.PageId
                                ? SocialMediaReplyBy.Handler
                                : SocialMediaReplyBy.System;

            return entity;
        }
    }
}
