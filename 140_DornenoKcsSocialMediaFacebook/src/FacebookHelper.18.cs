using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Messages;
using Facebook;
using log4net;
using System;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Sends the reply message.
        /// </summary>
        /// <param name="message">The message.</param>
        internal SocialMediaMessageDto SendReplyMessage(ReplyMessageRequest message)
        {
            // Stays null if sending throws or no id comes back, so callers must treat null as
            // "reply not sent".
            SocialMediaMessageDto replyOutPut = null;
            try
            {
                string id = null;
                string parentCommentId = null;
                // private message
                if (message.ReplyMessage.IsPrivate && !string.IsNullOrEmpty(message.ReplyMessage.SocialUserId))
                {
                    // A private reply needs a social user id; if IsPrivate is set without one, the
                    // reply falls through to the comment-reply or public-comment branch.
                    id = PostFacebookPrivateMessage(message.ReplyMessage.SocialUserId, message.ReplyMessage.Message);
                }
                else if (message.ReplyMessage.IsMessageCommentReply)
                {
                    // comment reply
                    id = PostFacebookCommentReply
                        (message.ReplyMessage.ParentCommentId, message.ReplyMessage.Message, out parentCommentId);
                }
                else
                {
                    // public message
                    id = PostFacebookPublicComment
                        (message.ReplyMessage.ParentMessageId, message.ReplyMessage.Message);
                }
                // A null id means nothing was recorded as posted, and the method returns null
                // without building a record.
                if (id != null)
                {
                    replyOutPut = new SocialMediaMessageDto();
                    replyOutPut.Id = id;
                    replyOutPut.Message = message.ReplyMessage.Message;
                    replyOutPut.ReplyBy = SocialMediaReplyBy.System;
                    replyOutPut.IsPrivate = message.ReplyMessage.IsPrivate;
                    // Local server time, not the time reported by Facebook.
                    replyOutPut.DateTime = DateTime.Now;
                    replyOutPut.User = new SocialMediaUserDto();
                    replyOutPut.User.Id = message.UserId;
                    replyOutPut.User.Name = message.LogOnName;
                    // The reply is shown with the page's picture, while the id and name are the
                    // agent's.
                    replyOutPut.User.Picture = "https://graph.facebook.com/"
                        + _facebookSetting.PageId + "/picture";
                    // Only the comment-reply branch can set parentCommentId.
                    if (parentCommentId != null)
                    {
                        replyOutPut.ParentCommentId = parentCommentId;
                    }
                    replyOutPut.IsMessageCommentReply = message.ReplyMessage.IsMessageCommentReply;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, never rethrown.
                _logger.Error(ex);
            }
            return replyOutPut;
        }
    }
}
