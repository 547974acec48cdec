using Dorneno.Kcs.SocialMedia.Dtos;
using System;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Counts the unread post plus every comment and reply with an id, and moves
        /// LastChangedDate forward to the newest of them; an empty or null comment list counts only
        /// the post.
        /// </summary>
        private int GetTotalMessageCount(FacebookDto facebookDto, dynamic id)
        {
            int totalMessages = 0;
            dynamic getComments = GetFacebookPostComments(id.ToString());

            // An unread post resets LastChangedDate to the post time before comments are compared,
            // so the result is the latest of post, comments and replies.
            if (!facebookDto.Message.IsRead)
            {
                facebookDto.LastChangedDate = facebookDto.Message.DateTime;
                totalMessages++;
            }
            if (getComments != null && getComments.data != null)
            {
                foreach (dynamic comment in getComments.data)
                {
                    if (comment.id != null)
                    {
                        totalMessages++;
                        if (facebookDto.LastChangedDate < (DateTime)comment.created_time)
                        {
                            facebookDto.LastChangedDate = comment.created_time;
                        }
                    }

                    // Replies are read even when the parent comment has no id, so they still
                    // count.
                    if (comment.comments != null && comment.comments.data != null)
                    {
                        foreach (dynamic commentOnComment in comment.comments.data)
                        {
                            if (commentOnComment.id != null)
                            {
                                totalMessages++;
                                // Replies without created_time are counted but leave
                                // LastChangedDate unchanged.
                                if (commentOnComment.created_time != null)
                                {
                                    if (facebookDto.LastChangedDate < (DateTime)commentOnComment.created_time)
                                    {
                                        facebookDto.LastChangedDate = commentOnComment.created_time;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return totalMessages;
        }
    }
}
