using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Facebook;
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using Dorneno.Kcs.Core.Interfaces.Repository;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Builds the page's private message counts for the handler given by userId, using one
        /// database lookup per thread.
        /// </summary>
        private SocialMediaMessageCountDto FetchFacebookPrivateMessageCount(string userId)
        {
            var messageCountDto = new SocialMediaMessageCountDto();
            dynamic privateMessages = GetFacebookPrivateMessages();
            // An empty or failed fetch yields a DTO with every count left at its default.
            if (privateMessages != null && privateMessages.data != null)
            {
                var privateMessageList = privateMessages.data;
                foreach (var privateMessage in privateMessageList)
                {
                    var unreadCount = 0;
                    var totalCount = 0;
                    string userIdForMessage = GetUserIdFromSenderNode(privateMessage.senders);
                    var socialMediaContactDto = GetLastPrivateMessageContact(userIdForMessage);
                    // Only the latest stored contact decides the bucket: Open counts toward All
                    // and possibly My, no contact at all counts as new, and FollowUp counts as new
                    // only when a message is found after it.
                    if (socialMediaContactDto != null && socialMediaContactDto.CurrentStatus == SocialMediaStatus.Open)
                    {
                        // A thread with an open contact is counted only when a message is found
                        // for it; unreadCount stays 0 when none is found.
                        var privateMessageForHandler = GetFirstPrivateMessage(privateMessage, socialMediaContactDto, SocialMediaSearchType.MessageCount, out unreadCount, out totalCount);
                        if (privateMessageForHandler != null)
                        {
                            // The handler match ignores case, so "ABC" and "abc" are treated as
                            // the same handler.
                            if (String.Compare(socialMediaContactDto.HandlerId, userId, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                messageCountDto.MyMessageCount++;
                                // Unread messages are added per thread while MyMessageCount rises
                                // by one per thread, so with two open threads holding 3 and 0
                                // unread the result is 2 threads and 3 unread.
                                messageCountDto.MyUnreadMessageCount = messageCountDto.MyUnreadMessageCount + unreadCount;
                            }
                            messageCountDto.AllMessageCount++;
                            messageCountDto.AllUnreadMessageCount = messageCountDto.AllUnreadMessageCount + unreadCount;
                        }
                    }
                    else if (socialMediaContactDto == null)
                        messageCountDto.NewMessageCount++;
                    else if (socialMediaContactDto.CurrentStatus == SocialMediaStatus.FollowUp)
                    {
                        // For a thread under follow-up, a found message means the sender has
                        // written again, so the thread is counted as new.
                        var privateMessageForHandler = GetFirstPrivateMessage(privateMessage, socialMediaContactDto, SocialMediaSearchType.NewMessageCount, out unreadCount, out totalCount);
                        if (privateMessageForHandler != null)
                            messageCountDto.NewMessageCount++;
                    }
                }
            }
            return messageCountDto;
        }

        private List<SocialMediaContactDto> SearchOpenedSocialMedia(bool isPrivate)
        {
            return SearchOpenedSocialMedia(isPrivate, "", false);
        }

        private List<SocialMediaContactDto> SearchOpenedSocialMedia(bool isPrivate, string userId)
        {
            return SearchOpenedSocialMedia(isPrivate, userId, false);
        }
        private List<SocialMediaContactDto> SearchOpenedSocialMediaForPublishedMessage()
        {
            return SearchOpenedSocialMedia(false, "", true);
        }

        /// <summary>
        /// Returns open Facebook contacts for the configured page, optionally filtered by handler
        /// and by the page being the author; returns an empty list, never null, when nothing
        /// matches.
        /// </summary>
        private List<SocialMediaContactDto> SearchOpenedSocialMedia(bool isPrivate, string userId, bool isPublised)
        {
            var socialMediaContactDtoList = new List<SocialMediaContactDto>();
            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    // Starts empty so the base HQL runs unchanged when no handler filter and no
                    // published filter apply; each optional clause below must get its matching
                    // SetParameter or the query fails on an unbound name.
                    var addtionalQueryCriteria = string.Empty;
                    var hql = "select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.CurrentStatus =:CurrentStatus and sm.Type=:Type and sm.IsPrivate=:IsPrivate and sm.MessageParentId LIKE :PageIdPattern";
                    if (!string.IsNullOrEmpty(userId))
                    {
                        addtionalQueryCriteria = " and sm.HandlerId =:HandlerId";
                    }
                    if (isPublised)
                    {
                        addtionalQueryCriteria = addtionalQueryCriteria + " and sm.UserId =:PageId";
                    }
                    var query = cdrPersistenceManager.Session.CreateQuery(hql + addtionalQueryCriteria);
                    // A timeout of -1 is passed so the query is not cut short by the session
                    // default.
                    query.SetTimeout(-1);
                    query.SetParameter("CurrentStatus", SocialMediaStatus.Open);
                    query.SetParameter("Type", SocialMediaType.Facebook);
                    query.SetParameter("IsPrivate", isPrivate);
                    // The page id is matched as a substring anywhere in MessageParentId, so
                    // contacts from any parent whose id merely contains the configured page id are
                    // also returned.
                    query.SetParameter("PageIdPattern", "%" + _facebookSetting.PageId + "%");
                    if (!string.IsNullOrEmpty(userId))
                    {
                        query.SetParameter("HandlerId", userId);
                    }
                    if (isPublised)
                    {
                        // Appending string.Empty turns the page id into a string so it binds
                        // against the string UserId column; published messages are those whose
                        // author is the page itself.
                        query.SetParameter("PageId", _facebookSetting.PageId + string.Empty);
                    }
                    var socialMediaContactList = query.List<SocialMediaContact>();
                    if (socialMediaContactList != null && socialMediaContactList.Count > 0)
                    {
                        socialMediaContactDtoList = SocialMediaContact.ToDto(socialMediaContactList);
                    }
                }
            }
            return socialMediaContactDtoList;
        }

        /// <summary>
        /// Returns the message ids of follow-up contacts for the configured page; the order is
        /// whatever the database returns.
        /// </summary>
        private List<string> SearchClosedSocialMedia(bool isPrivate)
        {
            var socialMediaContactDtoList = new List<string>();
            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    var query = cdrPersistenceManager.Session.CreateQuery("select sm.MessageId from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.CurrentStatus =:CurrentStatus and sm.IsPrivate=:IsPrivate and sm.Type=:Type and sm.MessageParentId LIKE :PageIdPattern");
                    query.SetParameter("CurrentStatus", SocialMediaStatus.FollowUp);
                    query.SetParameter("IsPrivate", isPrivate);
                    query.SetParameter("Type", SocialMediaType.Facebook);
                    query.SetParameter("PageIdPattern", "%" + _facebookSetting.PageId + "%");
                    query.SetTimeout(-1);
                    socialMediaContactDtoList = query.List<string>().ToList();
                }
            }
            return socialMediaContactDtoList;
        }

        /// <summary>
        /// Returns the newest private contact from this sender on the configured page, or null when
        /// none exists.
        /// </summary>
        private SocialMediaContactDto GetLastPrivateMessageContact(string userId)
        {
            SocialMediaContactDto socialMediaContactDto = null;
            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    var query = cdrPersistenceManager.Session.CreateQuery("select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.UserId =:UserId and sm.IsPrivate=:IsPrivate and sm.Type=:Type and sm.MessageParentId LIKE :PageIdPattern order by sm.StartDate desc");
                    query.SetParameter("UserId", userId);
                    query.SetParameter("IsPrivate", true);
                    query.SetParameter("Type", SocialMediaType.Facebook);
                    query.SetParameter("PageIdPattern", "%" + _facebookSetting.PageId + "%");
                    query.SetTimeout(-1);
                    // Only the newest contact for this sender is needed, because StartDate
                    // descending puts the latest conversation first and its status decides how the
                    // thread is counted.
                    query.SetMaxResults(1);
                    var socialMediaContact = query.List<SocialMediaContact>().FirstOrDefault();
                    if (socialMediaContact != null)
                    {
                        socialMediaContactDto = SocialMediaContact.ToDto(socialMediaContact);
                    }
                }
            }
            return socialMediaContactDto;
        }
    }
}
