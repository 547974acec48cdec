using System;
using System.Dynamic;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using Facebook;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using log4net;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    partial class FacebookHelper:IDisposable
    {
        #region Bulk Reply
        /// <summary>
        /// Method to save public comment after bulk reply
        /// </summary>
        /// <param name="bulkReplyMessageDto">Dto contains information regarding bulk reply</param>
        /// <param name="message">BulkReply message</param>
        /// <param name="repliedMessageId">replied message id</param>
        internal void SavePublicMessageAfterBulkReply(SocialMediaBulkReplyMessageDto bulkReplyMessageDto, BulkReplyMessageRequest message, string repliedMessageId)
        {
            //Get the Message from Facebook
            var facebookMessages = GetFacebookPostWithComments(bulkReplyMessageDto.ReplyMessage.Id);
            // The post is converted before the null check below, so whether a null result is
            // tolerated depends on PublicPostToFacebookDto; the history block further down also
            // reads messageDto without checking it.
            FacebookDto messageDto = PublicPostToFacebookDto(facebookMessages);
            if (facebookMessages != null)
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        //create the history
                        var history = GetLastStoredSocialMediaHistoryDateTime(bulkReplyMessageDto.ReplyMessage.Id);
                        // DateTime.MinValue means no history is stored yet for this post, so the
                        // post itself is saved once; otherwise only newer comments are added.
                        if (history == DateTime.MinValue)
                        {
                            var contactHistory = new SocialMediaContactHistory();
                            contactHistory.SocialMediaContactId = bulkReplyMessageDto.ReplyMessage.HandlingId;
                            contactHistory.MessageId = messageDto.Message.Id;
                            contactHistory.Message = messageDto.Message.Message;
                            contactHistory.MediaType = messageDto.Message.MediaType;
                            if (messageDto.Message.MediaList != null && messageDto.Message.MediaList.Any())
                            {
                                // Media entries are joined with "|" into one field, e.g. two items
                                // give "a|b"; left unset when the list is null or empty.
                                contactHistory.MediaData = String.Join("|", messageDto.Message.MediaList);
                            }
                            contactHistory.UserId = messageDto.User.Id;
                            contactHistory.UserName = messageDto.User.Name;
                            contactHistory.MessageDateTime = messageDto.Message.DateTime;
                            contactHistory.ReplyBy = messageDto.Message.ReplyBy;
                            cdrPersistenceManager.Save(contactHistory);
                        }

                        //get the comments
                        if (facebookMessages.comments != null)
                        {
                            foreach (var comment in facebookMessages.comments.data)
                            {
                                string commenttext = comment.message != null ? comment.message.ToString() : "";
                                if (!string.IsNullOrEmpty(commenttext))
                                {
                                    // A comment is stored only if it is newer than the last stored
                                    // history entry, or if it is the agent's own reply, so the
                                    // reply is saved even when its time is not later than that
                                    // entry.
                                    if (!((comment.created_time != null && comment.created_time > history) ||
                                          ToFormattedId(Convert.ToString(comment.id)) == repliedMessageId)) continue;

                                    // Each comment is tied to the contact through the reply's
                                    // HandlingId, the same contact used for the post.
                                    var contactHistoryComment = PublicPostCommentToSocialMediaContactHistory(comment,
                                        bulkReplyMessageDto.ReplyMessage.HandlingId);
                                    // The stored MessageId is compared against repliedMessageId,
                                    // which is assumed to be in the same form ToFormattedId
                                    // produces.
                                    if (contactHistoryComment.MessageId == repliedMessageId)
                                    {
                                        // The agent's reply is marked as sent by the agent and
                                        // attributed to the requesting user instead of the posting
                                        // account.
                                        contactHistoryComment.ReplyBy = SocialMediaReplyBy.Handler;
                                        contactHistoryComment.UserId = message.UserId;
                                        contactHistoryComment.UserName = message.LogOnName;
                                    }

                                    cdrPersistenceManager.Save(contactHistoryComment);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
