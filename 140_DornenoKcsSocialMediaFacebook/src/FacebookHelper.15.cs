using System;
using Facebook;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using log4net;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.SocialMedia.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Configuration.Dtos;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Adds the post and its replies to MessageHistoryList, then links a handling record.
        /// Replies are read only when the comment fetch returns data, but the handling step always
        /// runs.
        /// </summary>
        private FacebookDto FetchPublicPost(FacebookDto facebookDto)
        {
            dynamic postComments = GetFacebookPostComments(facebookDto.Id);
            if (postComments != null && postComments.data != null)
            {
                // The post itself is added only when replies were fetched, so it comes before its
                // replies in the history.
                facebookDto.MessageHistoryList.Add(facebookDto.Message);
                foreach (dynamic comment in postComments.data)
                {
                    // A top-level reply counts when it has text, or an attachment with a non-empty
                    // url. Nested replies below are kept only when they have text.
                    if (!string.IsNullOrEmpty(Convert.ToString(comment.message)) ||
                        (!string.IsNullOrEmpty(Convert.ToString(comment.attachment)) &&
                         !string.IsNullOrEmpty(Convert.ToString(comment.attachment.url))))
                    {
                        facebookDto.MessageHistoryList.Add(
                            (PublicPostCommentToMessageDto(comment)));
                    }
                    // Only one level of nested replies is read; deeper replies are not walked.
                    if (comment.comments != null && comment.comments.data != null)
                    {
                        foreach (dynamic subComment in comment.comments.data)
                        {
                            if (!string.IsNullOrEmpty(Convert.ToString(subComment.message)))
                            {
                                facebookDto.MessageHistoryList.Add(
                                    (PublicPostCommentToMessageDto(subComment)));
                            }
                        }
                    }
                }
            }
            // An existing handling record takes priority over saving a new one, so a post is only
            // saved when it has no record yet and is published.
            if (facebookDto.MessageHandling != null)
            {
                UpdateHandlerName(facebookDto);
            }
            else if (facebookDto.IsPublishedMessage)
            {
                facebookDto.MessageHandling = SavePublicPost(facebookDto);
            }
            return facebookDto;
        }
    }
}
