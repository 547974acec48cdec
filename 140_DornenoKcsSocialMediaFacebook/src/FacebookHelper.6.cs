using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Dtos.Audit;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Facebook;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Net.Mime.MediaTypeNames;
using System.Runtime.ExceptionServices;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.Configuration;
using System.Linq.Expressions;
using Microsoft.CSharp.RuntimeBinder;
using Convert = System.Convert;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Messages;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        #region Private Methods

        /// <summary>
        /// Builds the list of page conversations for one search, with message counts and
        /// last-change time, sorted newest message first. An unknown search type yields an empty
        /// list.
        /// </summary>
        internal List<SocialMediaDto> SearchPrivateMessage(SearchSocialMediaRequest message)
        {
            dynamic startEntry = null;
            var totalMessage = 0;
            int unAssignedMessage = 0;
            var storageDateTimeList = new List<SocialMediaDto>();

            switch (message.SearchType)
            {
                case SocialMediaSearchType.Normal:
                    var normalData = GetFacebookPrivateMessages();
                    if (normalData != null && normalData.data != null && Convert.ToInt16(normalData.data.Count) > 0)
                    {
                        foreach (dynamic sender in normalData.data)
                        {
                            // The per-conversation state is reset because it is declared outside
                            // the loop; otherwise a conversation with no start entry would reuse
                            // the previous one's values.
                            startEntry = null;
                            totalMessage = 0;
                            unAssignedMessage = 0;

                            string messageId = Convert.ToString(sender.id);

                            string senderUserId = GetUserIdFromSenderNode(sender.senders);
                            var lastMessageContact = GetLastPrivateMessageContact(senderUserId);
                          
                            dynamic normalMessages = sender.messages;

                            // With no stored contact record, every returned message counts as
                            // unhandled. When the message list is empty, the count falls back to
                            // the conversation's message_count field.
                            if (lastMessageContact == null)
                            {
                                int normalMessageCount = normalMessages != null && normalMessages.data != null && normalMessages.data.Count > 0
                                    ? Convert.ToInt32(normalMessages.data.Count)
                                    : Convert.ToInt32(sender.message_count);
                                totalMessage = normalMessageCount;
                                unAssignedMessage = normalMessageCount;
                                // The loop walks from the highest index down and stops at the
                                // first message not sent by the page itself. For example, with 5
                                // messages it checks index 4 first.
                                for (int i = normalMessageCount - 1; i >= 0; i--)
                                {
                                    if (normalMessages.data[i].from.id != _facebookSetting.PageId)
                                    {
                                        startEntry = normalMessages.data[i];
                                        break;
                                    }
                                }
                            }
                            else if (lastMessageContact.CurrentStatus == SocialMediaStatus.UnhandledWaiting)
                            {
                                startEntry = GetFirstPrivateMessage(sender, lastMessageContact, message.SearchType, out unAssignedMessage, out totalMessage);
                            }
                
                            if (startEntry != null)
                            {
                                var privateMessageDto = PrivateMessageToFacebookDto(startEntry, messageId);
                                privateMessageDto.TotalMessage = totalMessage;
                                privateMessageDto.UnhandledMessage = unAssignedMessage;
                                // Index 0 is taken as the most recent message of the conversation
                                // and becomes the last-changed time.
                                privateMessageDto.LastChangedDate = (DateTime)normalMessages.data[0].created_time;
                                storageDateTimeList.Add(privateMessageDto);
                            }
                        }
                    }
                    break;
                case SocialMediaSearchType.Latest:
                case SocialMediaSearchType.MessageAssigned:
                    // The assigned search narrows the stored records to one user. The latest
                    // search takes every opened record.
                    var lastPrivateMessagesContact = message.SearchType == SocialMediaSearchType.MessageAssigned ? SearchOpenedSocialMedia(isPrivate: true, userId: message.UserId) : SearchOpenedSocialMedia(isPrivate: true);

                    if (lastPrivateMessagesContact != null && lastPrivateMessagesContact.Any())
                    {
                        // Only the conversations that have stored records are fetched, by their
                        // parent ids.
                        var latestData = GetFacebookPrivateMessages(lastPrivateMessagesContact.Select(p => p.MessageParentId).ToList());

                        if (latestData != null && latestData.Count > 0)
                        {
                            foreach (dynamic sender in latestData)
                            {
                                // The id is formatted so that it matches the stored
                                // MessageParentId. Conversations without a matching record are
                                // skipped silently.
                                string messageId = ToFormattedId(Convert.ToString(sender.id));

                                dynamic latestMessages = sender.messages;

                                // If two records share a parent id, only the first one is used.
                                var currentPrivateMessageContact = lastPrivateMessagesContact.FirstOrDefault(s => s.MessageParentId == messageId);

                                if (currentPrivateMessageContact != null)
                                {
                                   
                                    startEntry = GetFirstPrivateMessage(sender, currentPrivateMessageContact, message.SearchType, out unAssignedMessage, out totalMessage);

                                    if (startEntry != null)
                                    {
                                       var privateMessageDto = PrivateMessageToFacebookDto(startEntry, messageId);
                                       privateMessageDto.TotalMessage = totalMessage;
                                       privateMessageDto.UnhandledMessage = unAssignedMessage;
                                        privateMessageDto.LastChangedDate = (DateTime)latestMessages.data[0].created_time;
                                        // The stored record is attached so the caller can see its
                                        // handling state. The normal search does not set this.
                                        privateMessageDto.MessageHandling = currentPrivateMessageContact;
                                        storageDateTimeList.Add(privateMessageDto);
                                    }
                                    else
                                    {
                                        _logger.Debug("First private message not found for: message parent id: " + currentPrivateMessageContact.MessageParentId + " and message id: " + currentPrivateMessageContact.MessageId);
                                    }
                                }
                            }
                        }
                    }
                    break;
            }

            // Sorting is by the date of each DTO's message, newest first. This can differ from
            // LastChangedDate.
            return storageDateTimeList.OrderByDescending(d => d.Message.DateTime).ToList();
        }
        #endregion
    }
}
