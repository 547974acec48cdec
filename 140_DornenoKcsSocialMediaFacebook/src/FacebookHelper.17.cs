namespace Dorneno.Kcs.SocialMedia.Facebook
{
    using Dorneno.Kcs.SocialMedia.Dtos;
    using System;
    using System.Collections.Generic;

    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Maps one public page comment to a message record; IsPrivate is always false here because
        /// the source is a public thread.
        /// </summary>
        private SocialMediaMessageDto PublicPostCommentToMessageDto(dynamic comment)
        {
            var commentMessage = new SocialMediaMessageDto();
            commentMessage.Message = comment.message;
            commentMessage.Id = ToFormattedId(Convert.ToString(comment.id));
            if (comment.created_time != null)
            {
                commentMessage.DateTime = comment.created_time;
            }

            // A comment is the operator's only when its author id equals the configured page id;
            // every other author counts as a user.
            commentMessage.ReplyBy = Convert.ToString(comment.from.id) == _facebookSetting.PageId ? SocialMediaReplyBy.Handler : SocialMediaReplyBy.User;
            commentMessage.IsPrivate = false;
            commentMessage.User = new SocialMediaUserDto();
            commentMessage.User.Status = "Available";
            commentMessage.User.Name = comment.from.name;
            commentMessage.User.Picture = "https://graph.facebook.com/" + Convert.ToString(comment.from.id) + "/picture";
            commentMessage.User.Id = Convert.ToString(comment.from.id);
            if (comment.parent != null)
            {
                commentMessage.ParentCommentId = comment.parent.id;
            }

            // Checks the attachment before indexing into media, image and src; a comment without
            // an attachment gets no media type and no media list.
            if ((comment["attachment"] != null) && (comment["attachment"]["media"]["image"]["src"] != null))
            {
                commentMessage.MediaType = MessageMediaType.Image;
                commentMessage.MediaList = new List<string>();
                commentMessage.MediaList.Add(Convert.ToString(comment.attachment.media.image.src));
            }

            return commentMessage;
        }
    }
}
