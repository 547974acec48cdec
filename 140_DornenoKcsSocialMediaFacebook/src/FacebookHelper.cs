/*
 * Reads a Facebook page's feed, published posts, comments and conversations through the Graph API
 * client, maps them to FacebookDto and SocialMediaMessageDto objects, and joins them with
 * SocialMediaContact and SocialMediaContactHistory rows queried through NHibernate to report
 * totals, unhandled counts and handling state. Most Get methods wrap a call in up to three tries
 * with one-second pauses and merge paged data arrays; Search, Fetch and count methods consume
 * their results. Other methods post comments, replies, private messages and page posts, delete
 * posts and store history after bulk replies. Calls share one FacebookClient per page id from a
 * locked static dictionary, and ids are kept as pageId|rawId, stripped before API calls.
 */
using Dorneno.Kcs.SocialMedia.Entities;
using Facebook;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SocialMedia.Messages;
using Newtonsoft.Json.Linq;
using System.Linq.Expressions;
using Castle.Windsor;
using NHibernate.Linq;
using Dorneno.Kcs.Core.Entities;
using System.Data.SqlClient;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using NHibernate;
using Rebus.Bus;
using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Dtos.Audit;
using Dorneno.Kcs.Core.Resources;
using NHibernate.Criterion;
using static System.Net.Mime.MediaTypeNames;
using System.Runtime.ExceptionServices;
using Microsoft.CSharp.RuntimeBinder;
using Convert = System.Convert;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Interfaces;
using System.Dynamic;
using System.Net.Http;
using Dorneno.Kcs.Core.ITOps;
using System.Diagnostics;
using System.Threading;
using log4net.Repository.Hierarchy;
using System.Xml.Serialization;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using System.Xml.XPath;
using NHibernate.SqlCommand;
using System.IO;
using NHibernate.Transform;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Static but assigned in the constructor, so every instance writes the same log4net logger
        /// for this type into it; methods log through it only after some instance has been
        /// constructed.
        /// </summary>
        private static ILog _logger;
        /// <summary>
        /// Page settings for this helper: PageId filters out the page's own posts and messages,
        /// prefixes stored ids and scopes most HQL queries through a LIKE pattern; PageAccessToken
        /// builds the client; SourceName, SourceId and BackgroundColor are copied onto the
        /// FacebookDto objects built from Graph data.
        /// </summary>
        private FacebookSetting _facebookSetting;       
        /// <summary>
        /// Instance-level copy of the client taken from the shared dictionary on first use; once
        /// set it is reused without locking, even after the dictionary has been replaced.
        /// </summary>
        private FacebookClient _singleTonFacebookObject = null;
        
        /// <summary>
        /// Only stores the settings; no client is created and no request is made until
        /// SingletonFacebookClient is first read.
        /// </summary>
        internal FacebookHelper(FacebookSetting facebookSetting)
        {
            this._facebookSetting = facebookSetting;
            _logger = log4net.LogManager.GetLogger(typeof(FacebookHelper));
        }
        
        /// <summary>
        /// Lazily resolves the client for this page: the instance field is checked first without a
        /// lock, then under the lock the dictionary entry for PageId is created if missing and
        /// copied into the field. The entry is keyed by page id alone, so the token of the first
        /// helper to touch a page wins; a later helper for the same page with another token gets
        /// that same client until ClearSingletonFacebookClientList replaces the dictionary.
        /// </summary>
        private FacebookClient SingletonFacebookClient
        {
            get
            {
                if (_singleTonFacebookObject == null) 
                {
                    // Handlers run on several threads and share the list, so it is read and
                    // filled under its lock.
                    lock (_singletonFacebookClientListLock)
                    {
                        if (!_singletonFacebookClientList.ContainsKey(this._facebookSetting.PageId))
                        {
                            _singletonFacebookClientList.Add(this._facebookSetting.PageId, new FacebookClient(this._facebookSetting.PageAccessToken));
                        }
                        _singleTonFacebookObject = _singletonFacebookClientList[this._facebookSetting.PageId];
                    }
                }
                return _singleTonFacebookObject;
            }
            
        }

		/// <summary>
		/// Swaps in a new empty dictionary instead of clearing the old one; helpers that already
		/// cached a client in their own field keep using it, while helpers that have not yet read
		/// SingletonFacebookClient will build fresh clients from their current tokens.
		/// </summary>
		public static void ClearSingletonFacebookClientList()
		{
			lock (_singletonFacebookClientListLock)
			{
				_singletonFacebookClientList = new Dictionary<string, FacebookClient>(); 
			}
		}

        /// <summary>
        /// Builds the list of public posts for one search type: New takes visitor posts from the
        /// feed that have neither an Open nor a FollowUp record, Open and Client take posts behind
        /// Open records, and Published takes the page's own posts. Other search types fall through
        /// with an empty list. Each post is handled in its own try, so a post whose dynamic fields
        /// fail to bind is logged and skipped while the rest are returned. The list is sorted
        /// newest first by message date.
        /// </summary>
        internal List<SocialMediaDto> SearchPublicPost(SearchSocialMediaRequest message)
        {
            var result = new List<SocialMediaDto>();

            switch (message.SearchType)
            {
                case SocialMediaSearchType.New:
                    // Feed posts since HandlerSettings.LastNoOfDays days back, with all pages
                    // merged into one data array.
                    var getFacebookPosts = GetFacebookPosts();
                    if (getFacebookPosts != null && getFacebookPosts.data != null && Convert.ToInt16(getFacebookPosts.data.Count) > 0)
                    {
                        // Open and FollowUp records are loaded once before the loop so each post
                        // is matched in memory rather than with a query per post.
                        var openedSocialMedia = SearchOpenedSocialMedia(false);
                        var closedSocialMedia = SearchClosedSocialMedia(false);

                        foreach (dynamic key in getFacebookPosts.data)
                        {
                            try
                            {
                                // Keeps posts that have text and an author other than the page;
                                // the page's own posts belong to the Published branch.
                                if (!string.IsNullOrEmpty(Convert.ToString(key.message)) && key.from != null && Convert.ToString(key.from.id) != _facebookSetting.PageId)
                                {
                                    // Stored records hold ids as pageId|rawId, so the Graph id is
                                    // formatted before matching; with PageId 55 a raw id 987
                                    // becomes 55|987.
                                    string postId = ToFormattedId(Convert.ToString(key.id));

                                    var valid = openedSocialMedia.FirstOrDefault(s => s.MessageId == postId);
                                    // A post is new only when no Open record has its id and its id
                                    // is not among the FollowUp message ids.
                                    if (valid == null && !closedSocialMedia.Contains(postId))
                                    {
                                        var matchingSmedia = PublicPostToFacebookDto(key);

                                        // valid is null inside this branch, so new posts leave
                                        // without a handling record and GetUnhandledMessageCount
                                        // is not called for them.
                                        matchingSmedia.MessageHandling = valid;

                                        // Counts the post plus its comments and replies, fetching
                                        // the comments from the Graph, and moves LastChangedDate
                                        // to the newest of those times.
                                        matchingSmedia.TotalMessage = GetTotalMessageCount(matchingSmedia, postId);

                                        result.Add(matchingSmedia); 
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                _logger.Error(ex);
                            }
                        }
                    }
                    break;
                case SocialMediaSearchType.Open:
                case SocialMediaSearchType.Client:
                    // Client narrows the Open records to those whose HandlerId equals the
                    // requesting user; Open takes every Open public record of this page.
                    var socialMedia = message.SearchType == SocialMediaSearchType.Client
                        ? SearchOpenedSocialMedia(false, message.UserId)
                        : SearchOpenedSocialMedia(false);


                    if (socialMedia != null && socialMedia.Any())
                    {
                        // Fetches each stored post by id with its own retries, one request per
                        // record; posts that fail every try are left out, so getFBPosts can be
                        // shorter than socialMedia.
                        var getFBPosts = GetFacebookPosts(socialMedia.Select(p => p.MessageId).ToList());
                        if (getFBPosts != null && getFBPosts.Count > 0)
                        {
                            foreach (dynamic key in getFBPosts)
                            {
                                try
                                {
                                    string postId = ToFormattedId(Convert.ToString(key.id));

                                    if (!string.IsNullOrEmpty(Convert.ToString(key.message)) && key.from != null && Convert.ToString(key.from.id) != _facebookSetting.PageId)
                                    {
                                        // A fetched post is kept only when a record with the same
                                        // formatted id exists.
                                        var valid = socialMedia.FirstOrDefault(s => s.MessageId == postId);
                                        if (valid != null)
                                        {
                                            var matchingSmedia = PublicPostToFacebookDto(key);
                                            matchingSmedia.MessageHandling = valid;
                                            matchingSmedia.TotalMessage = GetTotalMessageCount(matchingSmedia, postId);
                                            // The total just computed is passed in so
                                            // GetUnhandledMessageCount does not fetch the comments
                                            // a second time; it subtracts the stored history rows
                                            // of this record.
                                            matchingSmedia.UnhandledMessage = GetUnhandledMessageCount(matchingSmedia, postId, matchingSmedia.TotalMessage);

                                            result.Add(matchingSmedia);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    _logger.Error(ex);
                                }
                            }
                        }
                    }


                    break;
                case SocialMediaSearchType.Published:
                    // The page's own posts since HandlerSettings.LastNoOfDaysOfPublishedMessage
                    // days back, requested with their comments and merged across pages.
                    var publishedMessages = GetPublishedMessages();
                    if (publishedMessages != null && publishedMessages.data != null && Convert.ToInt16(publishedMessages.data.Count) > 0)
                    {
                        // Open public records whose UserId is the page id, which is how records of
                        // page-authored posts are found.
                        var openedSMediaForPublishedMessage = SearchOpenedSocialMediaForPublishedMessage();
                        var closedSocialMedia = SearchClosedSocialMedia(false);

                        foreach (dynamic key in publishedMessages.data)
                        {
                            try
                            {
                                // Inverse of the New filter: keeps only posts with text whose
                                // author is the page.
                                if (!string.IsNullOrEmpty(Convert.ToString(key.message)) && key.from != null && Convert.ToString(key.from.id) == _facebookSetting.PageId)
                                {
                                    string postId = ToFormattedId(Convert.ToString(key.id));

                                    // valid may be null here; a published post is listed even when
                                    // no record exists, and then has no handling.
                                    var valid = openedSMediaForPublishedMessage.FirstOrDefault(s => s.MessageId == postId);

                                    var matchingSmedia = PublicPostToFacebookDto(key);

                                    matchingSmedia.MessageHandling = valid;

                                    matchingSmedia.TotalMessage = GetTotalMessageCount(matchingSmedia, postId);

                                    // Without a record GetUnhandledMessageCount returns the total
                                    // unchanged, which the check below then turns into zero.
                                    matchingSmedia.UnhandledMessage = GetUnhandledMessageCount(matchingSmedia, postId, matchingSmedia.TotalMessage);

                                    matchingSmedia.IsPublishedMessage = true;

                                    // A published post counts as archived when its id is among the
                                    // FollowUp message ids.
                                    matchingSmedia.IsArchivedMessage = closedSocialMedia.Contains(postId);

                                    // When nothing has been subtracted the unhandled count is
                                    // reset to zero; with a total of 4, an unhandled count of 4
                                    // becomes 0 while 1 stays 1.
                                    if (matchingSmedia.TotalMessage == matchingSmedia.UnhandledMessage)
                                    {
                                        matchingSmedia.UnhandledMessage = 0;
                                    }

                                    if (valid != null)
                                    {
                                        // Shows the record's stored user name instead of the
                                        // author name from the Graph.
                                        matchingSmedia.User.Name = valid.UserName;
                                    }

                                    if (matchingSmedia.MessageHistoryList == null)
                                    {
                                        matchingSmedia.Message.ReplyBy = SocialMediaReplyBy.User;
                                    }

                                    result.Add(matchingSmedia);
                                }
                            }
                            catch (Exception ex)
                            {
                                _logger.Error(ex);
                            }
                        }
                    }
                    break;
            };
            // Sorts all branches the same way, newest Message.DateTime first; Message.DateTime
            // comes from created_time.
            return result.OrderByDescending(d => d.Message.DateTime).ToList();
        }

        /// <summary>
        /// Maps a dynamic Graph post into a FacebookDto whose user is the post author. Both Id and
        /// Message.Id hold the formatted post id, and LastChangedDate starts at created_time so
        /// GetTotalMessageCount can move it forward. The post needs a from object; without it the
        /// dynamic member access throws, which the SearchPublicPost loops catch per post.
        /// </summary>
        private FacebookDto PublicPostToFacebookDto(dynamic post)
        {
            SocialMediaUserDto user = new SocialMediaUserDto() { Status = "Available" };
            user.Name = post.from.name;
            // The picture URL is the Graph profile picture endpoint for the author id, built as a
            // string without a request.
            user.Picture = "https://graph.facebook.com/" + Convert.ToString(post.from.id) + "/picture";
            user.MobileNumber = "";
            user.Id = post.from.id;

            var facebookDto = new FacebookDto();
            facebookDto.Id = ToFormattedId(Convert.ToString(post.id));
            facebookDto.Type = SocialMediaType.Facebook;
            facebookDto.User = user;
            facebookDto.Message = new SocialMediaMessageDto();
            facebookDto.Message.Id = ToFormattedId(Convert.ToString(post.id));
            facebookDto.Message.Message = post.message;
            facebookDto.Message.DateTime = post.created_time;
            facebookDto.Message.ReplyBy = SocialMediaReplyBy.User;
            facebookDto.Message.IsRead = false;
            facebookDto.Message.IsPrivate = false;
            facebookDto.Message.User = user;
            facebookDto.LastMessage = post.message;
            facebookDto.LastChangedDate = post.created_time;

            // The indexer returns null when the response has no full_picture field, so text-only
            // posts get neither media type nor media list.
            if (post["full_picture"] != null)
            {
                facebookDto.Message.MediaType = MessageMediaType.Picture;
                facebookDto.Message.MediaList = new List<string>();
                facebookDto.Message.MediaList.Add(Convert.ToString(post.full_picture));
            }

            facebookDto.StringRepresentation = facebookDto.Message.Message;
            facebookDto.ObjectSource = this.GetType().Namespace;
            facebookDto.SourceName = _facebookSetting.SourceName;
            facebookDto.SourceId = _facebookSetting.SourceId;
            facebookDto.BackgroundColor = _facebookSetting.BackgroundColor;
            return facebookDto;
        }

        /// <summary>
        /// Gets the date/time of the latest stored history entry of the message
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private DateTime GetLastStoredSocialMediaHistoryDateTime(string id)
        {
            // DateTime.MinValue is the result when no history row exists;
            // SavePublicMessageAfterBulkReply tests for it to decide whether to store the post
            // itself first.
            var result = DateTime.MinValue;
            using (var persistenceManager = new PersistenceManager())
            {
                using (var cdrSession = persistenceManager.CdrPersistenceManager())
                {
                    // Loads every history row of records whose MessageId is this id and orders
                    // them in memory to take the newest MessageDateTime.
                    var query = cdrSession.Session.CreateQuery(@"select smch from  Dorneno.Kcs.SocialMedia.Entities.SocialMediaContactHistory smch where smch.SocialMediaContactId in (select sm.Id from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.MessageId =:MessageId)");
                    // Formatting leaves an id that already contains '|' unchanged and prefixes a
                    // raw id, so both forms match the stored value.
                    query.SetParameter("MessageId", ToFormattedId(Convert.ToString(id)));
                    query.SetTimeout(-1);
                    var alreadyProcessedMessage = query.List<SocialMediaContactHistory>();
                    if (alreadyProcessedMessage != null && alreadyProcessedMessage.Count > 0)
                        result = alreadyProcessedMessage.OrderByDescending(x => x.MessageDateTime).First().MessageDateTime;
                }
            }
            return result;
        }
        /// <summary>
        /// Gets the number of unhandled messages
        /// </summary>
        /// <param name="facebookDto">Social media Facebook data transfer object</param>
        /// <param name="totalCount">Total number of (unfiltered) messages available on remote center</param>
        /// <param name="id"></param>
        /// <returns>Total number of unhandled messages (between totalCount and local store)</returns>
        private int GetUnhandledMessageCount(FacebookDto facebookDto, dynamic id, int totalCount = -1)
        {
            // Without a handling record the unhandled count equals the total. With one, the number
            // of stored history rows of records with this MessageId is subtracted, for example 5
            // messages and 3 stored rows give 2; the result is not limited to zero. A totalCount
            // of -1, the default, makes the method fetch the comments itself.
            int noOfUnhandledMessages = totalCount > -1 ? totalCount : GetTotalMessageCount(facebookDto, id);
            if (facebookDto.MessageHandling != null)
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var cdrSession = persistenceManager.CdrPersistenceManager())
                    {
                        var query = cdrSession.Session.CreateQuery(@"select smch from  Dorneno.Kcs.SocialMedia.Entities.SocialMediaContactHistory smch where smch.SocialMediaContactId in (select sm.Id from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.MessageId =:MessageId)");
                        query.SetParameter("MessageId", ToFormattedId(Convert.ToString(id)));
                        query.SetTimeout(-1);
                        var unhandledMessageList = query.List<SocialMediaContactHistory>();
                        if (unhandledMessageList != null && unhandledMessageList.Count > 0)
                        {
                            noOfUnhandledMessages -= unhandledMessageList.Count;
                        }
                    }
                }
            }
            return noOfUnhandledMessages;
        }

        /// <summary>
        /// Counts the messages of a public post and moves LastChangedDate to the newest of them.
        /// The post itself counts when unread, which is the case for DTOs from
        /// PublicPostToFacebookDto; then each top-level comment with an id and each reply with an
        /// id count one, so a post with 2 comments, one of them carrying 3 replies, gives 1 + 2 + 3
        /// = 6. Replies come from the nested comments field of the comments request, which is not
        /// paged further.
        /// </summary>
        private int GetTotalMessageCount(FacebookDto facebookDto, dynamic id)
        {
            int totalMessages = 0;
            dynamic getComments = GetFacebookPostComments(id.ToString());

            if (!facebookDto.Message.IsRead)
            {
                // The latest-time search starts from the post's own date, overwriting whatever
                // LastChangedDate held.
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

                    // Replies arrive as comment.comments.data because the comments request asks
                    // for nested comments.
                    if (comment.comments != null && comment.comments.data != null)
                    {
                        foreach (dynamic commentOnComment in comment.comments.data)
                        {
                            if (commentOnComment.id != null)
                            {
                                totalMessages++;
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

        #region Private Methods

        /// <summary>
        /// Builds the list of private conversations for one search type. Normal walks all
        /// conversations and uses the newest private record of each contact: none means every
        /// returned message is unhandled, UnhandledWaiting means counting up to the record's
        /// message, and other statuses skip the conversation. Latest and MessageAssigned start from
        /// Open private records, the latter limited to the requesting handler, and fetch just those
        /// conversations. Other search types return an empty list; the result is sorted newest
        /// first.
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
                            // The per-conversation values are reset so a skipped conversation
                            // cannot carry the previous one's start entry or counts.
                            startEntry = null;
                            totalMessage = 0;
                            unAssignedMessage = 0;

                            // Left unformatted here; PrivateMessageToFacebookDto formats it into
                            // the DTO id.
                            string messageId = Convert.ToString(sender.id);

                            // The contact is the first sender that is not the page; its newest
                            // private record for this page, of any status, decides how the
                            // conversation is counted.
                            string senderUserId = GetUserIdFromSenderNode(sender.senders);
                            var lastMessageContact = GetLastPrivateMessageContact(senderUserId);
                          
                            dynamic normalMessages = sender.messages;

                            if (lastMessageContact == null)
                            {
                                // With no record, every message counts as total and unhandled;
                                // when the messages array is missing or empty the conversation's
                                // message_count field is used instead, so 3 returned messages give
                                // 3 and 3.
                                int normalMessageCount = normalMessages != null && normalMessages.data != null && normalMessages.data.Count > 0
                                    ? Convert.ToInt32(normalMessages.data.Count)
                                    : Convert.ToInt32(sender.message_count);
                                totalMessage = normalMessageCount;
                                unAssignedMessage = normalMessageCount;
                                // The loop walks the returned messages from the highest index
                                // down and stops at the first message not sent by the page
                                // itself. For example, with 5 messages it checks index 4 first.
                                for (int i = (normalMessages?.data?.Count ?? 0) - 1; i >= 0; i--)
                                {
                                    // Given that the code treats index 0 as the newest message,
                                    // this picks the oldest returned message from the contact as
                                    // the start entry; a conversation holding only page messages
                                    // yields none and is skipped.
                                    if (normalMessages.data[i].from.id != _facebookSetting.PageId)
                                    {
                                        startEntry = normalMessages.data[i];
                                        break;
                                    }
                                }
                            }
                            else if (lastMessageContact.CurrentStatus == SocialMediaStatus.UnhandledWaiting)
                            {
                                // Normal is not SearchNewMessage, so GetFirstPrivateMessage
                                // returns the message matching the record's MessageId and counts
                                // the messages from the newest down to it.
                                startEntry = GetFirstPrivateMessage(sender, lastMessageContact, message.SearchType, out unAssignedMessage, out totalMessage);
                            }
                
                            if (startEntry != null)
                            {
                                var privateMessageDto = PrivateMessageToFacebookDto(startEntry, messageId);
                                privateMessageDto.TotalMessage = totalMessage;
                                privateMessageDto.UnhandledMessage = unAssignedMessage;
                                // LastChangedDate is the created_time at index 0, the message the
                                // code treats as the latest.
                                privateMessageDto.LastChangedDate = (DateTime)normalMessages.data[0].created_time;
                                storageDateTimeList.Add(privateMessageDto);
                            }
                        }
                    }
                    break;
                case SocialMediaSearchType.Latest:
                case SocialMediaSearchType.MessageAssigned:
                    // MessageAssigned limits the Open private records to those whose HandlerId is
                    // the requesting user.
                    var lastPrivateMessagesContact = message.SearchType == SocialMediaSearchType.MessageAssigned ? SearchOpenedSocialMedia(isPrivate: true, userId: message.UserId) : SearchOpenedSocialMedia(isPrivate: true);

                    if (lastPrivateMessagesContact != null && lastPrivateMessagesContact.Any())
                    {
                        // MessageParentId of a private record holds the conversation id; one
                        // conversation is fetched per record, with all message pages appended, and
                        // failed ones are omitted.
                        var latestData = GetFacebookPrivateMessages(lastPrivateMessagesContact.Select(p => p.MessageParentId).ToList());

                        if (latestData != null && latestData.Count > 0)
                        {
                            foreach (dynamic sender in latestData)
                            {
                                // Formatted so it compares with the stored MessageParentId.
                                string messageId = ToFormattedId(Convert.ToString(sender.id));

                                dynamic latestMessages = sender.messages;

                                var currentPrivateMessageContact = lastPrivateMessagesContact.FirstOrDefault(s => s.MessageParentId == messageId);

                                if (currentPrivateMessageContact != null)
                                {
                                   
                                    // Latest and MessageAssigned also take the
                                    // non-SearchNewMessage path, returning the record's own
                                    // message with counts up to it.
                                    startEntry = GetFirstPrivateMessage(sender, currentPrivateMessageContact, message.SearchType, out unAssignedMessage, out totalMessage);

                                    if (startEntry != null)
                                    {
                                       var privateMessageDto = PrivateMessageToFacebookDto(startEntry, messageId);
                                       privateMessageDto.TotalMessage = totalMessage;
                                       privateMessageDto.UnhandledMessage = unAssignedMessage;
                                        privateMessageDto.LastChangedDate = (DateTime)latestMessages.data[0].created_time;
                                        // The record is attached so the caller gets the
                                        // conversation together with who handles it.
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

            return storageDateTimeList.OrderByDescending(d => d.Message.DateTime).ToList();
        }
        #endregion

  
        /// <summary>
        /// Finds the message that marks where handling starts and the counts above it, scanning
        /// from index 0, which the code treats as the newest. The target id is the record's
        /// MessageId, or for SearchNewMessage the newest history entry's MessageId. For other
        /// search types the matching message is returned with a total of its index + 1 and an
        /// unhandled count that also subtracts the history rows, so a match at index 2 with 1 row
        /// gives total 3 and unhandled 2. No match, or no messages, returns null with both counts
        /// 0.
        /// </summary>
        private dynamic GetFirstPrivateMessage(dynamic data, SocialMediaContactDto socialMediaContact, SocialMediaSearchType searchType, out int unhandledMessageCount, out int totalMessageCount)
        {
            dynamic firstPrivateMessage = null;
            unhandledMessageCount = 0;
            totalMessageCount = 0;

            if (data.messages.data != null && data.messages.data.Count > 0)
            {
                string messageId = socialMediaContact.MessageId;
                if (searchType == SocialMediaSearchType.SearchNewMessage && socialMediaContact.SocialMediaContactHistoryList != null && socialMediaContact.SocialMediaContactHistoryList.Count >= 1)
                {
                    // Reassigning the sorted list changes the caller's SocialMediaContactDto as
                    // well, so later readers of that object see the history in ascending date
                    // order.
                    socialMediaContact.SocialMediaContactHistoryList = socialMediaContact.SocialMediaContactHistoryList.OrderBy(sm => sm.MessageDateTime).ToList();
                    messageId = socialMediaContact.SocialMediaContactHistoryList[socialMediaContact.SocialMediaContactHistoryList.Count - 1].MessageId;
                }

                int msgIndex = 0;
                while (msgIndex < data.messages.data.Count)
                {
                    dynamic msg = data.messages.data[msgIndex];
                    // The Graph id is formatted before it is compared, ignoring case, with the
                    // stored id.
                    if (String.Compare(ToFormattedId(Convert.ToString(msg.id)), messageId, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // SearchNewMessage looks for contact messages newer than the last stored
                        // one instead of returning the match itself.
                        if (searchType == SocialMediaSearchType.SearchNewMessage)
                        {
                            // A match at index 0 means the stored message is the newest, so there
                            // is nothing new and null is returned.
                            if (msgIndex == 0)
                            {
                                break;
                            }

                            bool isMessageFromContact = false;
                            int i = msgIndex - 1;
                            // loop back into the newer messages to find the first message whose "from" is not our page id
                            for (; i >= 0; i--)
                            {
                                if (data.messages.data[i].from.id != _facebookSetting.PageId)
                                {
                                    isMessageFromContact = true;
                                    break;
                                }
                            }
                            // When every newer message came from the page, nothing new from the
                            // contact exists and null is returned with counts 0.
                            if (!isMessageFromContact)
                            {
                                break;
                            }

                            // The first contact message found walking from just above the match
                            // toward index 0 is returned, and both counts equal the match index,
                            // the number of newer messages; a match at 3 with a page message at 2
                            // and a contact message at 1 returns that message with counts 3.
                            firstPrivateMessage = data.messages.data[i];
                            unhandledMessageCount = msgIndex;
                            totalMessageCount = msgIndex;
                            break;
                        }

                        firstPrivateMessage = msg;
                        unhandledMessageCount = msgIndex + 1;
                        totalMessageCount = msgIndex + 1;
                        if (socialMediaContact.SocialMediaContactHistoryList != null && socialMediaContact.SocialMediaContactHistoryList.Any())
                        {
                            // Only the unhandled count is reduced by the stored history rows; the
                            // total keeps index + 1.
                            unhandledMessageCount -= socialMediaContact.SocialMediaContactHistoryList.Count;
                        }
                        break;
                    }

                    msgIndex++;
                }
            }
            return firstPrivateMessage;
        }

        #region Message Conversion

        /// <summary>
        /// Maps one private message into a FacebookDto whose Id is the formatted conversation id
        /// and whose user is that message's sender. ReplyBy is Handler when the sender is the page
        /// and User otherwise. TotalMessage is set to 0 here and overwritten by the callers.
        /// </summary>
        private FacebookDto PrivateMessageToFacebookDto(dynamic msgObj, string messageId)
        {
            FacebookDto dto = new FacebookDto();
            dto.Id = ToFormattedId(messageId);
            dto.Type = SocialMediaType.Facebook;
            dto.TotalMessage = 0;

            // fill up the user info
            dto.User = new SocialMediaUserDto();
            dto.User.Id = Convert.ToString(msgObj.from.id);
            dto.User.Status = "Available";
            dto.User.Name = msgObj.from.name;
            dto.User.Picture = "https://graph.facebook.com/" + dto.User.Id + "/picture";
            dto.User.MobileNumber = "";

            // fill up the message info
            dto.Message = new SocialMediaMessageDto();
            dto.Message.Id = ToFormattedId(Convert.ToString(msgObj.id));
            dto.Message.Message = msgObj.message;
            dto.Message.DateTime = msgObj.created_time;
            dto.Message.ReplyBy = (Convert.ToString(msgObj.from.id) == _facebookSetting.PageId) ? SocialMediaReplyBy.Handler : SocialMediaReplyBy.User;
            dto.Message.IsRead = false;
            dto.Message.IsPrivate = true;

            dto.LastMessage = msgObj.message;
            dto.StringRepresentation = dto.Message.Message;

            //message media list
            var reaction = msgObj["attachments"] != null && msgObj["attachments"]["data"] != null && msgObj["attachments"]["data"][0] != null && msgObj["attachments"]["data"][0]["image_data"] != null && msgObj["attachments"]["data"][0]["image_data"]["url"] != null;
            if (reaction)
            {
                // Images in private messages are typed Image here, while
                // PrivateMessageToSocialMediaMessageDto types the same attachment as File.
                dto.Message.MediaType = MessageMediaType.Image;
                dto.Message.MediaList = new List<String>();
                dto.Message.MediaList.Add(Convert.ToString(msgObj.attachments.data[0].image_data.url));
            }

            dto.ObjectSource = this.GetType().Namespace;
            dto.SourceName = _facebookSetting.SourceName;
            dto.SourceId = _facebookSetting.SourceId;
            dto.BackgroundColor = _facebookSetting.BackgroundColor;


            return dto;
        }
        #endregion

        /// <summary>
        /// Returns the id of the first sender that is not the page; an empty string results when
        /// the node is null, has no data, lists only the page, or throws while being read, in which
        /// case the error is logged.
        /// </summary>
        private string GetUserIdFromSenderNode(dynamic senderNode)
        {
            string senderUserId = string.Empty;

            try
            {
                if ((senderNode) != null && (((senderNode).data) != null))
                {
                    foreach (var node in ((senderNode).data))
                    {
                        if (Convert.ToString((node).id) != _facebookSetting.PageId)
                        {
                            senderUserId = (node).id;
                            return senderUserId;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return senderUserId;
        }

        /// <summary>
        /// Loads one public post by id and returns it with its handling record and counts, or null
        /// when the id is empty, the post cannot be fetched, has no text, or was written by the
        /// page. The handling record is looked up by MessageParentId equal to socialMediaId as
        /// given, in any status.
        /// </summary>
        internal FacebookDto SearchRelatedPublicPost(string socialMediaId)
        {
            FacebookDto facebookResponseDto = null;

            if (!String.IsNullOrEmpty(socialMediaId))
            {
                dynamic facebookPost = GetFacebookPost(socialMediaId);
                if (facebookPost != null)
                {
                    string postId = Convert.ToString(facebookPost.id);

                    // Only posts with a message that were not written by the page itself.
                    if (!String.IsNullOrEmpty(Convert.ToString(facebookPost.message)) && Convert.ToString(facebookPost.from.id) != _facebookSetting.PageId)
                    {
                        facebookResponseDto = PublicPostToFacebookDto(facebookPost);

                        #region Handling and Notes
                        facebookResponseDto.MessageHandling = SearchSocialMedia(socialMediaId, false);
                        #endregion

                        #region Total Message and Unhandle Message
                        // GetTotalMessageCount and GetUnhandledMessageCount receive the raw
                        // dynamic id; both convert it to a string, and the unhandled count formats
                        // it before querying.
                        facebookResponseDto.TotalMessage = GetTotalMessageCount(facebookResponseDto, facebookPost.id);
                        facebookResponseDto.UnhandledMessage = GetUnhandledMessageCount(facebookResponseDto, facebookPost.id, facebookResponseDto.TotalMessage);
                        #endregion
                    }
                }
            }

            return facebookResponseDto;
        }

        #region Internals

        /// <summary>
        /// Fetches one conversation by id and returns its DTO when an Open private record has that
        /// conversation as MessageParentId. Related takes the non-SearchNewMessage path of
        /// GetFirstPrivateMessage, so counts run from the newest message down to the record's
        /// MessageId. Null comes back for an empty id, a conversation without an Open record, or a
        /// record whose message is not found.
        /// </summary>
        internal FacebookDto SearchRelatedPrivateMessage(string socialMediaId)
        {
            _logger.Debug(">> SearchRelatedPrivateMessage");

            dynamic data = null;
            int totalMessage = 0;
            int unhandledMessage = 0;
            FacebookDto facebookDto = null;

            if (!String.IsNullOrEmpty(socialMediaId))
            {
                var ids = new List<string>() { socialMediaId };
                var messages = GetFacebookPrivateMessages(ids);
                // All Open private records of this page are loaded and matched in memory against
                // the fetched conversation's formatted id.
                var connectedMedia = SearchOpenedSocialMedia(true);

                if (messages != null)
                {
                    var firstMessage = messages[0];
                    string messageId = ToFormattedId(Convert.ToString(firstMessage.id));
                    var scm = connectedMedia.FirstOrDefault(s => s.MessageParentId == messageId);

                    if (scm != null)
                    {
                        data = GetFirstPrivateMessage(firstMessage, scm, SocialMediaSearchType.Related, out unhandledMessage,
                            out totalMessage);

                        if (data != null)
                        {
                            var result = PrivateMessageToFacebookDto(data, messageId);

                            result.TotalMessage = totalMessage;
                            result.UnhandledMessage = unhandledMessage;
                            result.LastChangedDate = (DateTime)firstMessage.messages.data[0].created_time;
                            result.MessageHandling = scm;

                            facebookDto = result;
                        }
                        else
                        {
                            _logger.Debug(
                                $"First private message not found for: message parent id: {scm.MessageParentId} and message id: {scm.MessageId}");
                        }
                    }
                }
            }

            _logger.Debug("<< SearchRelatedPrivateMessage");
            return facebookDto;
        }

        /// <summary>
        /// Fills MessageHistoryList for the conversation or post: private DTOs go through
        /// FetchPrivateMessage, public ones through FetchPublicPost, which both append to the fresh
        /// list. The list is then reversed, so whatever order the fetch built is inverted; for a
        /// public post the post itself, added first, ends up last. A null DTO is returned as null.
        /// </summary>
        internal FacebookDto FetchDetail(FacebookDto facebookDto)
        {
            if (facebookDto != null)
            {
                facebookDto.MessageHistoryList = new List<SocialMediaMessageDto>();
                if (facebookDto.Message.IsPrivate)
                {
                    facebookDto = FetchPrivateMessage(facebookDto);
                }
                else
                {
                    facebookDto = FetchPublicPost(facebookDto);
                }

                facebookDto.MessageHistoryList = facebookDto.MessageHistoryList.AsEnumerable().Reverse().ToList();
            }

            return facebookDto;
        }

        #endregion

        #region Post Methods

        /// <summary>
        /// Loads the page's conversations, picks the first whose non-page sender matches
        /// facebookDto.User.Id ignoring case, and appends its history up to the contact's newest
        /// private record. MessageHandling is replaced only when that record is in the Inbox
        /// status; otherwise the DTO keeps its previous handling, and when handling is present
        /// UpdateHandlerName sets handler ids on replies. With no matching conversation the DTO
        /// comes back unchanged apart from that last step.
        /// </summary>
        internal FacebookDto FetchPrivateMessage(FacebookDto facebookDto)
        {
            dynamic privateMessages = GetFacebookPrivateMessages();
            if (privateMessages != null && privateMessages.data != null)
            {
                foreach (var senderNode in privateMessages.data)
                {
                    string userId = GetUserIdFromSenderNode(senderNode.senders);
                    if (string.Compare(userId, facebookDto.User.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        var messageHandling = GetLastPrivateMessageContact(userId);
                        // messageHandling is null when the contact has no private record for this
                        // page.
                        List<SocialMediaMessageDto> privateMessagesChat = GetPrivateMessageHistoryList(senderNode, messageHandling);
                        if (privateMessagesChat != null && privateMessagesChat.Any())
                        {
                            if (facebookDto.MessageHistoryList == null)
                            {
                                facebookDto.MessageHistoryList = new List<SocialMediaMessageDto>();
                            }

                            facebookDto.MessageHistoryList.AddRange(privateMessagesChat);
                        }

                        if (messageHandling?.CurrentStatus == SocialMediaStatus.Inbox)
                        {
                            facebookDto.MessageHandling = messageHandling;
                        }

                        // Only the first matching conversation is used.
                        break;
                    }
                }
            }

            if (facebookDto.MessageHandling != null)
            {
                UpdateHandlerName(facebookDto);
            }

            return facebookDto;
        }

        #endregion Post Methods

        /// <summary>
        /// Collects private messages from a conversation in the order returned, stopping at the
        /// message whose raw id equals the stop id. The stop id is the record's MessageId, or for
        /// InProgress records the MessageId of the newest history entry. The stop message itself is
        /// included only for NotFinished records; with messages m0, m1, m2 and a stop at m2 the
        /// result is m0, m1, or m0, m1, m2 for NotFinished. Messages from the page are checked
        /// against stored history to tell handler replies from thread starters.
        /// </summary>
        List<SocialMediaMessageDto> GetPrivateMessageHistoryList(dynamic privateMsgJson, SocialMediaContactDto socialMediaContact)
        {
            List<SocialMediaMessageDto> objSocialMediaMessage = new List<SocialMediaMessageDto>();
            if (privateMsgJson.messages.data != null)
            {
                var msgId = string.Empty;

                if (socialMediaContact != null)
                {
                    msgId = socialMediaContact.MessageId;

                    if (socialMediaContact.CurrentStatus == SocialMediaStatus.InProgress)
                    {
                        if (socialMediaContact.SocialMediaContactHistoryList != null && socialMediaContact.SocialMediaContactHistoryList.Count >= 1)
                        {
                            // Sorted by DateTime, ascending.
                            socialMediaContact.SocialMediaContactHistoryList = socialMediaContact.SocialMediaContactHistoryList.OrderBy(sm => sm.MessageDateTime).ToList();

                            // Last trackable message in ticket.
                            msgId = (socialMediaContact.SocialMediaContactHistoryList[socialMediaContact.SocialMediaContactHistoryList.Count - 1].MessageId);
                        }
                    }
                }
                foreach (dynamic msg in privateMsgJson.messages.data)
                {                    
                    SocialMediaMessageDto privateMessage = PrivateMessageToSocialMediaMessageDto(msg);

                    // Handle replies from association. This if the fromId is not in the socialMediaContact object.
                    if (privateMessage.ReplyBy != SocialMediaReplyBy.User && socialMediaContact != null)
                    {
                        // Expects SocialMediaContactHistoryList to be non-null whenever a record
                        // is passed, since it is searched here directly.
                        var fromMessage = socialMediaContact.SocialMediaContactHistoryList.FirstOrDefault(x => x.MessageId == privateMessage.Id);
                        if (fromMessage != null)
                        {
                            privateMessage.User.Id = fromMessage.UserId;
                            privateMessage.ReplyBy = SocialMediaReplyBy.Handler; // It is a reply.
                        }
                        else
                        {
                            privateMessage.ReplyBy = SocialMediaReplyBy.User; // Thread-starter.
                        }

                    }

                    // If the data of Facebook chat api is not sorted, therefor this if with the break is necessary.
                    if (string.Compare(Convert.ToString(msg.id), ToOrignalId(msgId), StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // Only when the status is NotFinished the matching message itself is included.
                        if (socialMediaContact.CurrentStatus == SocialMediaStatus.NotFinished)
                        {
                            objSocialMediaMessage.Add(privateMessage);
                            break;
                        }
                        else
                        {
                            break;
                        }

                    }

                    objSocialMediaMessage.Add(privateMessage);
                }                    
            }
            return objSocialMediaMessage;
        }

        /// <summary>
        /// Maps a private message to a SocialMediaMessageDto with the formatted message id and the
        /// sender as user; ReplyBy is Handler when the sender is the page. The first attachment's
        /// image URL becomes the single media entry, typed File.
        /// </summary>
        private SocialMediaMessageDto PrivateMessageToSocialMediaMessageDto(dynamic msg)
        {
            var socialMediaDto = new SocialMediaMessageDto()
            {
                Message = msg.message,
                Id = ToFormattedId(Convert.ToString(msg.id)),
                IsPrivate = true,
                DateTime = msg.created_time,
                ReplyBy = Convert.ToString(msg.from.id) == _facebookSetting.PageId ? SocialMediaReplyBy.Handler : SocialMediaReplyBy.User
            };

            socialMediaDto.User = new SocialMediaUserDto();
            socialMediaDto.User.Status = "Available";
            socialMediaDto.User.Name = msg.from.name;
            socialMediaDto.User.Picture = "https://graph.facebook.com/" + Convert.ToString(msg.from.id) + "/picture";
            socialMediaDto.User.Id = Convert.ToString(msg.from.id);

            if (msg["attachments"] != null && msg["attachments"]["data"][0]["image_data"] != null && msg["attachments"]["data"][0]["image_data"]["url"] != null)
            {
                socialMediaDto.MediaType = MessageMediaType.File;
                socialMediaDto.MediaList = new List<string>();
                socialMediaDto.MediaList.Add(Convert.ToString(msg.attachments.data[0].image_data.url));
            }

            return socialMediaDto;
        }

        /// <summary>
        /// Builds the history of a public post: when the comments request succeeds, the post is
        /// added first, then each comment with text or an attachment URL, and each reply with text.
        /// When the comments cannot be fetched the history stays empty, without the post.
        /// Afterwards a post with a handling record gets handler ids from stored history, while a
        /// published post without one is stored as a new Open record, which becomes its handling.
        /// </summary>
        private FacebookDto FetchPublicPost(FacebookDto facebookDto)
        {
            dynamic postComments = GetFacebookPostComments(facebookDto.Id);
            if (postComments != null && postComments.data != null)
            {
                facebookDto.MessageHistoryList.Add(facebookDto.Message);
                foreach (dynamic comment in postComments.data)
                {
                    if (!string.IsNullOrEmpty(Convert.ToString(comment.message)) ||
                        (!string.IsNullOrEmpty(Convert.ToString(comment.attachment)) &&
                         !string.IsNullOrEmpty(Convert.ToString(comment.attachment.url))))
                    {
                        facebookDto.MessageHistoryList.Add(
                            (PublicPostCommentToMessageDto(comment)));
                    }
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

        /// <summary>Saves the public post.</summary>
        /// <param name="facebookDto">The facebook data transfer object.</param>
        private SocialMediaContactDto SavePublicPost(FacebookDto facebookDto)
        {
            SocialMediaContactDto result = new SocialMediaContactDto();
            SocialMediaContact socialMediaContact = SocialMediaContact.FromDto(new SocialMediaContactDto()
            {
                UserId              = facebookDto.User.Id,
                UserName            = facebookDto.User.Name,
                IsPrivate           = facebookDto.Message.IsPrivate,
                CurrentStatus       = SocialMediaStatus.Open,
                MessageId           = facebookDto.Id,
                MessageParentId     = facebookDto.Id,
                Type                = SocialMediaType.Facebook,
                StartDate           = facebookDto.Message.DateTime
            });
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    cdrPersistenceManager.Save<SocialMediaContact>(socialMediaContact);
                    result = GetLastPublicMessageContact(socialMediaContact.UserId);
                }
            }
            return result;
        }


        /// <summary>
        /// Marks the messages in the history that were replied by a handler and sets the handler's user id
        /// </summary>
        public FacebookDto UpdateHandlerName(FacebookDto facebookDto)
        {
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    NHibernate.IQuery query = cdrPersistenceManager.Session.CreateQuery("select smch from  Dorneno.Kcs.SocialMedia.Entities.SocialMediaContactHistory smch where smch.ReplyBy = :ReplyBy and smch.SocialMediaContactId in (select sm.Id from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.MessageId =:MessageId)");
                    query.SetParameter("MessageId", facebookDto.Id);
                    query.SetParameter("ReplyBy", SocialMediaReplyBy.Handler);
                    query.SetTimeout(-1);

                    IList<SocialMediaContactHistory> socialMediaContactHistories = query.List<SocialMediaContactHistory>();
                    if (socialMediaContactHistories != null && socialMediaContactHistories.Count > 0)
                    {
                        foreach (var history in socialMediaContactHistories)
                        {
                            var message = facebookDto.MessageHistoryList.FirstOrDefault(x => x.Id == history.MessageId);
                            if (message != null)
                            {
                                message.User.Id = history.UserId;
                                message.ReplyBy = SocialMediaReplyBy.Handler;
                            }
                        }
                    }
                }
            }
            return facebookDto;
        }

        /// <summary>
        /// Maps a comment or reply to a SocialMediaMessageDto with the formatted comment id;
        /// ReplyBy is Handler when the page wrote it and User otherwise. DateTime keeps its default
        /// when created_time is missing. ParentCommentId comes from parent.id, which the comments
        /// request asks for on nested replies.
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
            // an attachment, or whose attachment has no image, gets no media type and no media list.
            if ((comment["attachment"] != null) && (comment["attachment"]["media"]?["image"]?["src"] != null))
            {
                commentMessage.MediaType = MessageMediaType.Image;
                commentMessage.MediaList = new List<string>();
                commentMessage.MediaList.Add(Convert.ToString(comment.attachment.media.image.src));
            }

            return commentMessage;
        }

        /// <summary>
        /// Sends the reply message.
        /// </summary>
        /// <param name="message">The message.</param>
        internal SocialMediaMessageDto SendReplyMessage(ReplyMessageRequest message)
        {
            SocialMediaMessageDto replyOutPut = null;
            try
            {
                string id = null;
                string parentCommentId = null;
                // private message
                if (message.ReplyMessage.IsPrivate && !string.IsNullOrEmpty(message.ReplyMessage.SocialUserId))
                {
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
                if (id != null)
                {
                    // The returned DTO uses the page's picture but the requesting user's id and
                    // logon name.
                    replyOutPut = new SocialMediaMessageDto();
                    replyOutPut.Id = id;
                    replyOutPut.Message = message.ReplyMessage.Message;
                    replyOutPut.ReplyBy = SocialMediaReplyBy.System;
                    replyOutPut.IsPrivate = message.ReplyMessage.IsPrivate;
                    replyOutPut.DateTime = DateTime.Now;
                    replyOutPut.User = new SocialMediaUserDto();
                    replyOutPut.User.Id = message.UserId;
                    replyOutPut.User.Name = message.LogOnName;
                    replyOutPut.User.Picture = "https://graph.facebook.com/"
                        + _facebookSetting.PageId + "/picture";
                    // ParentCommentId is only set on comment replies, from the comment the reply
                    // was actually posted under.
                    if (parentCommentId != null)
                    {
                        replyOutPut.ParentCommentId = parentCommentId;
                    }
                    replyOutPut.IsMessageCommentReply = message.ReplyMessage.IsMessageCommentReply;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return replyOutPut;
        }

        #region Publish FB comment

        /// <summary>
        /// Posts a reply to a comment, up to three tries. The Graph is asked for the comment's
        /// parent field: a reply to a reply comes back with both id and parent and the reply is
        /// posted under the parent, while a top-level comment comes back with only its id and the
        /// reply goes under commentId itself. parentCommentId reports the comment posted under.
        /// </summary>
        private string PostFacebookCommentReply(string commentId, string commentMessage, out string parentCommentId)
        {
            // Three tries with a one-second pause after each exception, the pattern the Graph
            // calls in this class share.
            int maxRetries = 3;
            int delayTime = 1000;
            string replyId = null;
            parentCommentId = null;

            for (var z = 1; z <= maxRetries; z++)
            {
                try
                {
                    dynamic updateParameters = new ExpandoObject();
                    updateParameters.message = commentMessage;

                    //Get Parent Id
                    dynamic parentId = SingletonFacebookClient.Get("/" + commentId + "/?fields=parent");
                    dynamic result = new ExpandoObject();

                    //Add comment to a comment
                    if (parentId.Count != 1)
                    {
                        result = SingletonFacebookClient.Post("/" + Convert.ToString(parentId["parent"]["id"]) + "/comments", updateParameters);
                        parentCommentId = Convert.ToString(parentId["parent"]["id"]);
                    }
                    else
                    {
                        result = SingletonFacebookClient.Post("/" + commentId + "/comments", updateParameters);
                        parentCommentId = commentId;
                    }

                    // The reply id is read from the id field of the response and returned in
                    // formatted form; a response without it retries at once, without the pause.
                    if (result != null && !string.IsNullOrEmpty(Convert.ToString(result["id"])))
                    {
                        replyId = ToFormattedId(Convert.ToString(result["id"]));
                        break;
                    }
                }
                catch (Exception exception)
                {
                    // Only the final failure is logged as an error; earlier ones leave a debug
                    // line.
                    if (z == maxRetries)
                    {
                        _logger.Error(exception);
                    }
                    _logger.Debug($"Request count for posting FB public post comment:{z}");
                    // The pause follows every exception, including the last, so three failures
                    // take about three seconds before null is returned.
                    System.Threading.Thread.Sleep(delayTime);
                }
            }
            return replyId;
        }

        #endregion

        /// <summary>
        /// Posts a comment on a post, with the page prefix stripped from postId, and returns the
        /// new comment's formatted id, or null after three failed tries. Exceptions pause one
        /// second before the next try; a response without id retries immediately.
        /// </summary>
        internal string PostFacebookPublicComment(string postId, string commentMessage)
        {
            const int retryTimeMax = 3;
            const int pauseTime = 1000; // ms
            string commentId = null;
            for (int retryTimeIx = 1; retryTimeIx <= retryTimeMax; ++retryTimeIx)
            {
                try
                {
                    dynamic parameters = new ExpandoObject();
                    parameters.message = commentMessage;
                    dynamic result = SingletonFacebookClient.Post("/" + ToOrignalId(postId) + "/comments", parameters);
                    if (result != null && !string.IsNullOrEmpty(Convert.ToString(result["id"])))
                    {
                        commentId = ToFormattedId(Convert.ToString(result["id"]));
                        break;
                    }
                }
                catch (Exception ex)
                {
                    if (retryTimeIx == retryTimeMax)
                    {
                        // Failed last retry                
                        _logger.Error(ex);
                    }

                    _logger.Debug(@"Request count for posting FB public post comment:" + retryTimeIx.ToString());
                    System.Threading.Thread.Sleep(pauseTime);

                }
            }

            return commentId;
        }

        /// <summary>
        /// Posts the facebook private message.
        /// </summary>
        /// <param name="userId">The user unique identifier.</param>
        /// <param name="privateMessage">The private message.</param>
        internal string PostFacebookPrivateMessage(string userId, string privateMessage)
        {
            int maxRequestCount = 3;
            int retryInterval = 1000;
            string messageId = null;
            for (int requestCount = 1; requestCount <= maxRequestCount; requestCount++)
            {
                try
                {
                    dynamic receptiptObject = new ExpandoObject();
                    receptiptObject.recipient = new ExpandoObject();
                    receptiptObject.recipient.id = userId;

                    receptiptObject.message = new ExpandoObject();
                    receptiptObject.message.text = privateMessage;

                    dynamic response = SingletonFacebookClient.Post("/me/messages", receptiptObject);
                    // The message endpoint reports the new id in message_id rather than id.
                    if (response != null && !string.IsNullOrEmpty(Convert.ToString(response["message_id"])))
                    {
                        messageId = ToFormattedId(Convert.ToString(response["message_id"]));
                        break;
                    }
                }
                catch (Exception e)
                {
                    if (requestCount == maxRequestCount)
                    {
                        _logger.Error(e);
                    }
                    _logger.Debug("Request count for getting FB private messages:" + requestCount.ToString());
                    Thread.Sleep(retryInterval);
                }
            }
            return messageId;
        }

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
            FacebookDto messageDto = PublicPostToFacebookDto(facebookMessages);
            if (facebookMessages != null)
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        //create the history
                        var history = GetLastStoredSocialMediaHistoryDateTime(bulkReplyMessageDto.ReplyMessage.Id);
                        // With no stored history the cut-off stays DateTime.MinValue, so every
                        // text comment with a time is stored as well.
                        if (history == DateTime.MinValue)
                        {
                            var contactHistory = new SocialMediaContactHistory();
                            // The history is attached to the handling id given in the bulk reply,
                            // not to a record looked up here.
                            contactHistory.SocialMediaContactId = bulkReplyMessageDto.ReplyMessage.HandlingId;
                            contactHistory.MessageId = messageDto.Message.Id;
                            contactHistory.Message = messageDto.Message.Message;
                            contactHistory.MediaType = messageDto.Message.MediaType;
                            if (messageDto.Message.MediaList != null && messageDto.Message.MediaList.Any())
                            {
                                // Several media entries are joined with '|' into one MediaData
                                // string.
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
                                // Comments without text are skipped; an attachment alone is not
                                // stored here.
                                string commenttext = comment.message != null ? comment.message.ToString() : "";
                                if (!string.IsNullOrEmpty(commenttext))
                                {
                                    // A comment passes when its created_time is after the cut-off
                                    // or its formatted id is the replied message id; others are
                                    // skipped.
                                    if (!((comment.created_time != null && comment.created_time > history) ||
                                          ToFormattedId(Convert.ToString(comment.id)) == repliedMessageId)) continue;

                                    var contactHistoryComment = PublicPostCommentToSocialMediaContactHistory(comment,
                                        bulkReplyMessageDto.ReplyMessage.HandlingId);
                                    if (contactHistoryComment.MessageId == repliedMessageId)
                                    {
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

        /// <summary>
        /// Rebuilds the conversation of userId through FetchPrivateMessage and stores each
        /// collected message as a history row of the handling record that call attached. The
        /// replied message is stored as a Handler reply by the requesting user, others keep their
        /// mapped user and ReplyBy. Storing requires MessageHandling, which FetchPrivateMessage
        /// attaches only for a record in the Inbox status.
        /// </summary>
        internal void SavePrivateMessageAfterBulkReply(string userId, BulkReplyMessageRequest requestMessage, string repliedMessageId)
        {
            FacebookDto facebookDto = new FacebookDto
            {
                User = new SocialMediaUserDto { Id = userId }
            };
            // The DTO is changed in place; the return value is the same object.
            FetchPrivateMessage(facebookDto);

            if (facebookDto.MessageHistoryList != null && facebookDto.MessageHistoryList.Count > 0)
            {
                using (PersistenceManager persistenceManager = new PersistenceManager()) // CDR
                {
                    using (IPersistenceManager iPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        foreach (SocialMediaMessageDto item in facebookDto.MessageHistoryList)
                        {
                            SocialMediaContactHistory history = new SocialMediaContactHistory();
                            // facebookDto.MessageHandling is the record FetchPrivateMessage
                            // attached and must be set here.
                            history.SocialMediaContactId = facebookDto.MessageHandling.Id;
                            history.MessageId = item.Id;
                            history.Message = item.Message;
                            history.MediaType = item.MediaType;
                            if (item.MediaList != null && item.MediaList.Any())
                            {
                                history.MediaData = string.Join("|", item.MediaList);
                            }
                            history.UserId = item.User.Id;
                            history.UserName = item.User.Name;
                            history.MessageDateTime = item.DateTime;
                            history.ReplyBy = item.ReplyBy;

                            // The replied message is identified by its formatted id, the form the
                            // mapping gives every collected message.
                            if (history.MessageId == repliedMessageId)
                            {
                                history.ReplyBy = SocialMediaReplyBy.Handler;
                                history.UserId = requestMessage.UserId;
                                history.UserName = requestMessage.LogOnName;
                            }
                            iPersistenceManager.Save(history);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps a Graph comment to a history row of the given record with the formatted comment id,
        /// the comment's own time and author, and the image source as MediaData. ReplyBy is Handler
        /// for the page and System for anyone else, unlike PublicPostCommentToMessageDto, which
        /// uses User.
        /// </summary>
        private SocialMediaContactHistory PublicPostCommentToSocialMediaContactHistory(dynamic comment, string socialMediaContactId)
        {
            var entity = new SocialMediaContactHistory();
            entity.SocialMediaContactId = socialMediaContactId;
            
            entity.MessageId = ToFormattedId(Convert.ToString(comment.id));
            entity.Message = comment.message;

            if ((comment["attachment"] != null && comment["attachment"]["media"]?["image"]?["src"] != null))
            {
                entity.MediaType = MessageMediaType.Image;

                // A single image source is stored directly as MediaData, without joining.
                entity.MediaData = Convert.ToString(comment.attachment.media.image.src);
            }

            entity.UserId = Convert.ToString(comment.from.id);
            entity.UserName = comment.from.name;

            entity.MessageDateTime = comment.created_time;

            entity.ReplyBy = Convert.ToString(comment.from.id) == _facebookSetting.PageId
                                ? SocialMediaReplyBy.Handler
                                : SocialMediaReplyBy.System;

            return entity;
        }

        /// <summary>
        /// Counts feed posts with text over HandlerSettings.LastNoOfDays: opened counts those whose
        /// id is among the FollowUp message ids from SearchClosedSocialMedia, and created counts
        /// those whose created_time date equals the date of DateTime.Now. Posts by the page are
        /// included. Both stay 0 when the feed cannot be read.
        /// </summary>
        internal void FetchFacebookCount(out int created, out int opened)
        {
            created = 0;
            opened = 0;

            dynamic postsObj = GetFacebookPosts();
            if (postsObj != null)
            {
                if (postsObj.data != null)
                {
                    List<string> openInfos = SearchClosedSocialMedia(false);
                    foreach (dynamic postObj in postsObj.data)
                    {
                        if (!String.IsNullOrEmpty(Convert.ToString(postObj.message)))
                        {
                            var id = this.ToFormattedId(Convert.ToString(postObj.id));
                            if (openInfos.Contains(id))
                            {
                                opened++;
                            }
                            var createdTime = (DateTime)postObj.created_time;
                            if (createdTime.Date == DateTime.Now.Date)
                            {
                                created++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The page's public post counts for the handler given by userId: a visitor's post with
        /// text and without an opened or closed record is new; an opened record counts toward All
        /// (and My when userId handles it); the page's own posts are published.
        /// </summary>
        private SocialMediaMessageCountDto FetchFacebookPublicMessageCount(string userId)
        {
            // All and My come from the Open records alone, even when the feed cannot be read; the
            // unread and archive counts are not set here.
            var messageCountDto = new SocialMediaMessageCountDto();
            var openedSocialMedia = SearchOpenedSocialMedia(false);
            messageCountDto.AllMessageCount = openedSocialMedia.Count;
            messageCountDto.MyMessageCount = openedSocialMedia.Count(s => String.Compare(s.HandlerId, userId, StringComparison.OrdinalIgnoreCase) == 0);
            dynamic posts = GetFacebookPosts();
            if (posts != null && posts.data != null)
            {
                var closedSocialMedia = SearchClosedSocialMedia(false);
                foreach (dynamic post in posts.data)
                {
                    string postId = ToFormattedId(Convert.ToString(post.id));
                    // A post by the page counts as published whether or not it has text.
                    if (post.from != null && Convert.ToString(post.from.id) == _facebookSetting.PageId)
                        messageCountDto.PublishedMessageCount++;
                    else if (!string.IsNullOrEmpty(Convert.ToString(post.message)) && !openedSocialMedia.Any(s => s.MessageId == postId) && !closedSocialMedia.Contains(postId))
                        messageCountDto.NewMessageCount++;
                }
            }
            return messageCountDto;
        }

        /// <summary>
        /// Combines the public and private counts: My, MyUnread, New, All and AllUnread are sums,
        /// while the published counts come from the public side alone. Both sides read the Graph
        /// and the database, so one call costs a full feed read and a full conversation read.
        /// </summary>
        internal SocialMediaMessageCountDto FetchMessageCount(string userId)
        {
            var socialMediaMessageCount = new SocialMediaMessageCountDto();
            socialMediaMessageCount.Type = SocialMediaType.Facebook;
            SocialMediaMessageCountDto facebookPublicMessageCountDto = FetchFacebookPublicMessageCount(userId);
            SocialMediaMessageCountDto facebookPrivateMessageCountDto = FetchFacebookPrivateMessageCount(userId);

            socialMediaMessageCount.MyMessageCount = facebookPublicMessageCountDto.MyMessageCount + facebookPrivateMessageCountDto.MyMessageCount;
            socialMediaMessageCount.MyUnreadMessageCount = facebookPublicMessageCountDto.MyUnreadMessageCount + facebookPrivateMessageCountDto.MyUnreadMessageCount;
            socialMediaMessageCount.NewMessageCount = facebookPublicMessageCountDto.NewMessageCount + facebookPrivateMessageCountDto.NewMessageCount;
            socialMediaMessageCount.AllMessageCount = facebookPublicMessageCountDto.AllMessageCount + facebookPrivateMessageCountDto.AllMessageCount;
            socialMediaMessageCount.AllUnreadMessageCount = facebookPublicMessageCountDto.AllUnreadMessageCount + facebookPrivateMessageCountDto.AllUnreadMessageCount;

            socialMediaMessageCount.PublishedMessageCount = facebookPublicMessageCountDto.PublishedMessageCount;
            socialMediaMessageCount.PublishedUnreadMessageCount = facebookPublicMessageCountDto.PublishedUnreadMessageCount;
            socialMediaMessageCount.PublishArchiveMessageCount = facebookPublicMessageCountDto.PublishArchiveMessageCount;
            return socialMediaMessageCount;
        }

        /// <summary>
        /// Counts conversations by the contact's newest private record. An Open record counts
        /// toward All, and toward My when its HandlerId matches userId ignoring case, adding the
        /// unhandled count from GetFirstPrivateMessage; the record's message at index 1 with 1
        /// stored row adds 1. No record counts as new, and a FollowUp record counts as new when its
        /// message is still found in the conversation. Other statuses are not counted.
        /// </summary>
        private SocialMediaMessageCountDto FetchFacebookPrivateMessageCount(string userId)
        {
            var messageCountDto = new SocialMediaMessageCountDto();
            dynamic privateMessages = GetFacebookPrivateMessages();
            if (privateMessages != null && privateMessages.data != null)
            {
                var privateMessageList = privateMessages.data;
                foreach (var privateMessage in privateMessageList)
                {
                    var unreadCount = 0;
                    var totalCount = 0;
                    string userIdForMessage = GetUserIdFromSenderNode(privateMessage.senders);
                    var socialMediaContactDto = GetLastPrivateMessageContact(userIdForMessage);
                    if (socialMediaContactDto != null && socialMediaContactDto.CurrentStatus == SocialMediaStatus.Open)
                    {
                        var privateMessageForHandler = GetFirstPrivateMessage(privateMessage, socialMediaContactDto, SocialMediaSearchType.MessageCount, out unreadCount, out totalCount);
                        if (privateMessageForHandler != null)
                        {
                            if (String.Compare(socialMediaContactDto.HandlerId, userId, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                messageCountDto.MyMessageCount++;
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
                        var privateMessageForHandler = GetFirstPrivateMessage(privateMessage, socialMediaContactDto, SocialMediaSearchType.NewMessageCount, out unreadCount, out totalCount);
                        if (privateMessageForHandler != null)
                            messageCountDto.NewMessageCount++;
                    }
                }
            }
            return messageCountDto;
        }

        /// <summary>
        /// An empty userId applies no handler filter.
        /// </summary>
        private List<SocialMediaContactDto> SearchOpenedSocialMedia(bool isPrivate)
        {
            return SearchOpenedSocialMedia(isPrivate, "", false);
        }

        private List<SocialMediaContactDto> SearchOpenedSocialMedia(bool isPrivate, string userId)
        {
            return SearchOpenedSocialMedia(isPrivate, userId, false);
        }
        /// <summary>
        /// Open public records whose UserId is the page id, used for the page's own published
        /// posts.
        /// </summary>
        private List<SocialMediaContactDto> SearchOpenedSocialMediaForPublishedMessage()
        {
            return SearchOpenedSocialMedia(false, "", true);
        }

        /// <summary>
        /// Returns Open Facebook records of this page for the given privacy, optionally filtered by
        /// handler and by UserId equal to the page id, as DTOs; an empty list when none match. The
        /// page is matched with LIKE '%PageId%' on MessageParentId, which holds pageId|rawId, so
        /// any MessageParentId containing the page id anywhere matches.
        /// </summary>
        private List<SocialMediaContactDto> SearchOpenedSocialMedia(bool isPrivate, string userId, bool isPublised)
        {
            var socialMediaContactDtoList = new List<SocialMediaContactDto>();
            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    var addtionalQueryCriteria = string.Empty;
                    var hql = "select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.CurrentStatus =:CurrentStatus and sm.Type=:Type and sm.IsPrivate=:IsPrivate and sm.MessageParentId LIKE :PageIdPattern";
                    // The HQL text and the parameter bindings test the same conditions, so each
                    // named parameter is bound only when it appears in the query.
                    if (!string.IsNullOrEmpty(userId))
                    {
                        addtionalQueryCriteria = " and sm.HandlerId =:HandlerId";
                    }
                    if (isPublised)
                    {
                        addtionalQueryCriteria = addtionalQueryCriteria + " and sm.UserId =:PageId";
                    }
                    var query = cdrPersistenceManager.Session.CreateQuery(hql + addtionalQueryCriteria);
                    query.SetTimeout(-1);
                    query.SetParameter("CurrentStatus", SocialMediaStatus.Open);
                    query.SetParameter("Type", SocialMediaType.Facebook);
                    query.SetParameter("IsPrivate", isPrivate);
                    query.SetParameter("PageIdPattern", "%" + _facebookSetting.PageId + "%");
                    if (!string.IsNullOrEmpty(userId))
                    {
                        query.SetParameter("HandlerId", userId);
                    }
                    if (isPublised)
                    {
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
        /// Returns the MessageId values of FollowUp Facebook records of this page for the given
        /// privacy; callers treat these ids as closed or archived.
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
        /// Returns the newest private record of userId for this page by StartDate, in any status,
        /// or null; only one row is read.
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

        #region Public Methods

        /// <summary>
        /// Gets the last public message contact.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns>last public message contact.</returns>
        internal SocialMediaContactDto GetLastPublicMessageContact(string userId)
        {
            SocialMediaContactDto dto = null;
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager cdrPm = pm.CdrPersistenceManager())
                {
                    // Same query as GetLastPrivateMessageContact with IsPrivate false: newest by
                    // StartDate, one row, any status.
                    var query = cdrPm.Session.CreateQuery("select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.UserId =:UserId and sm.IsPrivate=:IsPrivate and sm.Type=:Type and sm.MessageParentId LIKE :PageIdPattern order by sm.StartDate desc");
                    query.SetParameter<string>("UserId", userId);
                    query.SetParameter<bool>("IsPrivate", false);
                    query.SetParameter<SocialMediaType>("Type", SocialMediaType.Facebook);
                    query.SetParameter<string>("PageIdPattern", "%" + _facebookSetting.PageId + "%");
                    query.SetTimeout(-1);
                    query.SetMaxResults(1);
                    var socialMediaContact = query.List<SocialMediaContact>().FirstOrDefault();
                    if (socialMediaContact != null)
                    {
                        dto = SocialMediaContact.ToDto(socialMediaContact);
                    }
                }
            }
            return dto;
        }

        /// <summary>
        /// Searches the social media.
        /// </summary>
        /// <param name="socialMediaId">The social media id.</param>
        /// <param name="isPrivateMessage">if set to true [is private message]. Private message indicates the message was extracted from message API and not conversation API.</param>
        /// <returns></returns>
        private SocialMediaContactDto SearchSocialMedia(string socialMediaId, bool isPrivateMessage)
        {
            SocialMediaContactDto dto = null;

            if (!string.IsNullOrEmpty(socialMediaId))
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPm = pm.CdrPersistenceManager())
                    {
                        var queryText = "select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.MessageParentId =:MessageParentId";

                        if (isPrivateMessage)
                        {
                            //fetch the pending message
                            queryText += " and sm.CurrentStatus =:CurrentStatus";
                        }

                        var query = cdrPm.Session.CreateQuery(queryText);

                        query.SetTimeout(-1);
                        query.SetParameter<string>("MessageParentId", socialMediaId);

                        // The status is bound by checking the final query text, which keeps
                        // binding in step with the optional clause.
                        if (queryText.Contains(":CurrentStatus"))
                        {
                            query.SetParameter<SocialMediaStatus>("CurrentStatus", SocialMediaStatus.Pending);
                        }

                        var tmp = query.List<SocialMediaContact>();

                        if (tmp != null && tmp.Count > 0)
                        {
                            dto = SocialMediaContact.ToDto(tmp[0]);
                        }
                    }
                }
            }

            return dto;
        }

        #endregion

    /// <summary>
    /// Reads the page feed since GetLastDayRecords and follows paging.next, concatenating each
    /// page's data array into the first page's array. Responses are serialized to JSON and parsed
    /// into JObject so dynamic access and merging work on one type. An exception anywhere,
    /// including on a later page, restarts the whole read after a one-second pause; the third
    /// failure is logged as an error.
    /// </summary>
    private dynamic GetFacebookPosts()
    {
      int retryCount = 3;
      int retryInterval = 1000;
      dynamic responseList = null;
      for (int i = 1; i <= retryCount; i++)
      {
        try
        {
          // fields limits each post to message, from, created_time and full_picture, the fields
          // the converters read besides the id.
          dynamic response = SingletonFacebookClient.Get($"/{_facebookSetting.PageId}/feed?fields=message,from,created_time,full_picture&since={GetLastDayRecords()}");
          if (response != null)
          {
            string json = JsonConvert.SerializeObject(response);
            responseList = JsonConvert.DeserializeObject(json);
            dynamic mergedList = JObject.Parse(JsonConvert.SerializeObject(responseList));

            // Stops when the page just fetched has no next link; the merged object keeps the first
            // page's paging.
            while (responseList != null && responseList.paging != null && responseList.paging.next != null)
            {
              var responses = SingletonFacebookClient.Get(Convert.ToString(responseList.paging.next));
              string newJson = JsonConvert.SerializeObject(responses);
              responseList = JsonConvert.DeserializeObject(newJson);
              dynamic newData = JObject.Parse(JsonConvert.SerializeObject(responseList));

              JsonMergeSettings settings = new JsonMergeSettings
              {
                MergeArrayHandling = MergeArrayHandling.Concat
              };

              var dataArray = mergedList.SelectToken("data") as JArray;
              if (dataArray != null)
              {
                dataArray.Merge(newData.SelectToken("data"), settings);
              }
            }
            // The merged first page, holding all posts, is returned instead of the last page
            // fetched.
            responseList = mergedList;
          }
        }
        catch (Exception ex)
        {
          if (i == retryCount)
          {
            _logger.Error(ex);
          }
          _logger.Debug("Request count for getting FB posts:" + i.ToString());
          Thread.Sleep(retryInterval);
          continue;
        }
        break;
      }
      return responseList;
    }

        #region Private Member

        /// <summary>
        /// Same read and merge as GetFacebookPosts, over the page's own posts endpoint with a
        /// window from GetLastDayPublishedMEssageRecords.
        /// </summary>
        private dynamic GetPublishedMessages()
        {
            int retryCount = 3;
            int fbRequestWaitTime = 1000;
            dynamic res = null;
            int maxRetryCount = retryCount;
            for (int i = 1; i <= maxRetryCount; i++)
            {
                try
                {
                    // Unlike the feed request, this one includes the comments field.
                    dynamic result = SingletonFacebookClient.Get("/" + _facebookSetting.PageId + "/posts?fields=message,comments,created_time,from,full_picture&since=" + GetLastDayPublishedMEssageRecords());
                    if (result != null)
                    {
                        string resultJson = JsonConvert.SerializeObject(result);
                        res = JsonConvert.DeserializeObject(resultJson);
                        dynamic content = JObject.Parse(JsonConvert.SerializeObject(res));
                        while (res != null && res.paging != null && res.paging.next != null)
                        {
                            dynamic nextPage = SingletonFacebookClient.Get(Convert.ToString(res.paging.next));
                            string nextPageJson = JsonConvert.SerializeObject(nextPage);
                            res = JsonConvert.DeserializeObject(nextPageJson);
                            dynamic nextContent = JObject.Parse(JsonConvert.SerializeObject(res));
                            var mergeSettings = new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Concat };
                            JArray data = content.SelectToken("data") as JArray;
                            if (data != null)
                            {
                                data.Merge(nextContent.SelectToken("data"), mergeSettings);
                            }
                        }
                        res = content;
                    }
                }
                catch (Exception exc)
                {
                    if (i == retryCount)
                    {
                        _logger.Error(exc);
                    }
                    _logger.Debug("Request count for getting FB posts:"+ i.ToString());
                    Thread.Sleep(fbRequestWaitTime);
                    continue;
                }
                break;
            }

            return res;
        }
        #endregion

       /// prepares complete list of posts.
       /// <returns>List of posts for the all posts</returns>
       private List<dynamic> GetFacebookPosts(List<string> postIdList)
        {
           List<dynamic> posts = new List<dynamic>();
            foreach (var post in postIdList)
            {
                var tempPost = GetFacebookPost(post);
                if (tempPost != null)
                {
                    posts.Add(tempPost);
                }
            }
            return posts;
        }
        /// Creates https call, parse response and prepare posts
        /// <param name="postId">A single post id</param>
        /// <returns>
        /// The post, or null when it could not be retrieved.
        ///</returns>
        private dynamic GetFacebookPost(string postId)
        {
            dynamic fbResponseMessage = null;
            int maxNumberOfTries = 3; 
            int waitTimeInMilliseconds = 1000;

            for (int i = 1; i <= maxNumberOfTries; i++)
            {
                try
                {
                    // The page prefix is stripped before requesting; a null response ends the loop
                    // without retrying, and only exceptions lead to another try.
                    var post = SingletonFacebookClient.Get("/" + ToOrignalId(postId) + "?fields=message,from,created_time,full_picture");
                    if ((post) != null)
                    {
                        fbResponseMessage = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(post));
                    }

                }
                catch (Exception e)
                {

                    if (i == maxNumberOfTries)
                    {
                        _logger.Error(e);
                    }
                    _logger.Debug("Request count for getting FB posts:" + i.ToString());
                    System.Threading.Thread.Sleep(waitTimeInMilliseconds);
                    continue;
                }
                break;
            }

            return fbResponseMessage;
        }


        /// <summary>
        /// Like GetFacebookPost but with the comments field; the comments come back as their first
        /// page only, since no paging is followed.
        /// </summary>
        internal dynamic GetFacebookPostWithComments(string postId)
        {
            dynamic fbResponseMessage = null;
            int maxNumberOfTries = 3;
            int waitTimeInMilliseconds = 1000;

            for (int i = 1; i <= maxNumberOfTries; i++)
            {
                try
                {
                    var post = SingletonFacebookClient.Get("/" + ToOrignalId(postId) + "?fields=message,from,created_time,full_picture,comments");
                    if ((post) != null)
                    {
                        fbResponseMessage = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(post));
                    }
                }
                catch (Exception e)
                {

                    if (i == maxNumberOfTries)
                    {
                        _logger.Error(e);
                    }
                    _logger.Debug("Request count for getting FB posts:" + i.ToString());
                    System.Threading.Thread.Sleep(waitTimeInMilliseconds);
                    continue;
                }
                break;
            }

            return fbResponseMessage;
        }


        #region private properties
        /// <summary>
        /// Date-only since parameter: today's local date minus HandlerSettings.LastNoOfDays, as
        /// yyyy-MM-dd; with 7 days the value is the date seven days before today, whatever the
        /// current time.
        /// </summary>
        private static string GetLastDayRecords()
        {

            DateTime dateToWorkFrom = DateTime.Now;

            ///Assigning the past date, from where the SM should take post data.
            dateToWorkFrom = dateToWorkFrom.AddDays(-HandlerSettings.LastNoOfDays);
            return dateToWorkFrom.ToString("yyyy-MM-dd");

        }

        /// <summary>
        /// The same for published posts, using HandlerSettings.LastNoOfDaysOfPublishedMessage.
        /// </summary>
        private static string GetLastDayPublishedMEssageRecords()
        {

            DateTime dateToWorkFrom = DateTime.Now;
            dateToWorkFrom = dateToWorkFrom.AddDays(-HandlerSettings.LastNoOfDaysOfPublishedMessage);

            return dateToWorkFrom.ToString("yyyy-MM-dd");

        }
        #endregion

        /// <summary>
        /// Reads all top-level comments of a post, following paging.next and concatenating data
        /// arrays, with each comment's id, text, author, time, attachment and its nested replies.
        /// Nested replies are not paged, so each comment carries its first page of replies. A null
        /// response ends the loop; exceptions retry after a one-second pause.
        /// </summary>
        private dynamic GetFacebookPostComments(string postId)
        {

            int requestCount = 3; // equals to retry times
            int delay = 1000; //time in milliseconds between retries
            dynamic allComments = null;
            for (var currentRequest = 1;
                currentRequest <= requestCount;
                currentRequest++)
            {
                try
                {
                    //get post comment of public content
                    dynamic result = SingletonFacebookClient.Get("/" + ToOrignalId(postId) + "/comments?fields=message,id,from,created_time,attachment,comments.summary(true){parent{id},message,from,created_time}");
                    if (result != null)
                    {
                        allComments = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(result));
                        var resultJs = JObject.Parse(JsonConvert.SerializeObject(allComments));
                        while (allComments.paging != null && allComments.paging.next != null)
                        {
                            // merge data
                            var jo = SingletonFacebookClient.Get(Convert.ToString(allComments.paging.next));
                            allComments = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(jo));
                            var currentComments = JObject.Parse(JsonConvert.SerializeObject(allComments));

                            var settings = new Newtonsoft.Json.Linq.JsonMergeSettings
                            {
                                MergeArrayHandling = Newtonsoft.Json.Linq.MergeArrayHandling.Concat
                            };

                            var currentData = resultJs.SelectToken("data") as JArray;
                            if (currentData != null)
                            {
                                currentData.Merge(currentComments.SelectToken("data"), settings);
                            }
                        }
                        allComments = resultJs;
                    }
                    break;
                }
                catch (Exception ex)
                {
                    if (currentRequest == requestCount)
                        _logger.Error(ex);

                    _logger.Debug("Request count for getting FB public post comments:" + currentRequest.ToString());
                    Thread.Sleep(delay);
                }
            }
            return allComments;
        }

        /// <summary>
        /// Reads the page's conversations with their messages. Conversations are not paged, but for
        /// a conversation whose message_count exceeds 25, further message pages are fetched through
        /// paging.next and concatenated into a parsed copy of the conversation, which then replaces
        /// the entry in the result. Exceptions restart the whole read after a one-second pause.
        /// </summary>
        private dynamic GetFacebookPrivateMessages()
        {
            int maxRequestCount = 3;
            int sleepCounter = 1000;
            dynamic result = null;
            for (int requestCount = 1; requestCount <= maxRequestCount; requestCount++)
            {
                try
                {

                    // The messages field selects time, author, id, text, recipients and
                    // attachments for each message.
                    dynamic conversations = SingletonFacebookClient.Get(_facebookSetting.PageId + "/conversations?fields=message_count,id,senders,unread_count,messages{created_time,from,id,message,to,attachments}");

                    if (conversations != null)
                    {
                        string jsonData = JsonConvert.SerializeObject(conversations);
                        result = JsonConvert.DeserializeObject(jsonData);
                        dynamic completeData = JObject.Parse(JsonConvert.SerializeObject(result));

                        for (int counter = 0; counter < completeData.data.Count; counter++)
                        {
                            dynamic count = Convert.ToInt16(completeData.data[counter].message_count);
                            int messageCount = 0;
                            dynamic conversation = JObject.Parse(JsonConvert.SerializeObject(completeData.data[counter]));

                            // The loop runs only while fewer messages are held than message_count,
                            // that count exceeds 25, and the conversation's messages carry paging.
                            while (messageCount < count && count > 25 && completeData.data[counter].messages != null && completeData.data[counter].messages.paging != null)
                            {
                                dynamic pagedResult = SingletonFacebookClient.Get(Convert.ToString(completeData.data[counter].messages.paging.next));
                                jsonData = JsonConvert.SerializeObject(pagedResult);
                                result = JsonConvert.DeserializeObject(jsonData);
                                dynamic nextMessages = JObject.Parse(JsonConvert.SerializeObject(result));

                                JsonMergeSettings settings = new JsonMergeSettings() { MergeArrayHandling = MergeArrayHandling.Concat };

                                JArray data = conversation.SelectToken("messages").SelectToken("data") as JArray;
                                if (data != null)
                                    data.Merge(nextMessages.SelectToken("data"), settings);

                                // Pages after the first extra one are followed from the page just
                                // fetched.
                                while (result.paging != null && result.paging.next != null)
                                {
                                    dynamic nextPage = SingletonFacebookClient.Get(Convert.ToString(result.paging.next));
                                    jsonData = JsonConvert.SerializeObject(nextPage);
                                    result = JsonConvert.DeserializeObject(jsonData);
                                    dynamic nextPageMessages = JObject.Parse(JsonConvert.SerializeObject(result));

                                    JsonMergeSettings pageSettings = new JsonMergeSettings() { MergeArrayHandling = MergeArrayHandling.Concat };

                                    data = conversation.SelectToken("messages").SelectToken("data") as JArray;
                                    if (data != null)
                                        data.Merge(nextPageMessages.SelectToken("data"), pageSettings);
                                }

                                // messageCount is the number of messages now held, compared with
                                // message_count in the loop condition.
                                messageCount = conversation.SelectToken("messages").SelectToken("data").Count;
                            }

                            // The conversation copy holding all fetched pages replaces the
                            // original entry.
                            completeData.data[counter] = conversation;
                        }
                        result = completeData;
                    }
                    break;
                }
                catch (Exception ex)
                {
                    if (requestCount == maxRequestCount)
                    {
                        _logger.Error(ex);
                    }
                    _logger.Debug("Request count for getting FB private messages:" + requestCount);
                    Thread.Sleep(sleepCounter);
                }
            }
            return result;
        }

        /// <summary>
        /// Fetches each conversation id with its messages and appends every further message page
        /// into messages.data, replacing paging until no next link remains. Ids whose request fails
        /// three times are left out, so the list can be shorter than the input or empty, but it is
        /// not null.
        /// </summary>
        private List<dynamic> GetFacebookPrivateMessages(List<string> messageIdList)
        {
            var messages = new List<dynamic>();

            foreach (var messageId in messageIdList)
            {
                int retry = 3;
                int retryInterval = 1000; //1000 milleseconds =1 second

                for (int i = 1; i <= retry; i++)
                {
                    try
                    {
                        dynamic fbMessage = SingletonFacebookClient.Get("/" + ToOrignalId(messageId) + "?fields=message_count,id,senders,unread_count,messages{created_time,from,id,message,to,attachments}");

                        if (fbMessage != null)
                        {
                            dynamic messagesResult = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(fbMessage));
                            Newtonsoft.Json.Linq.JObject joFBMessages = Newtonsoft.Json.Linq.JObject.Parse(JsonConvert.SerializeObject(messagesResult));

                            while (messagesResult.messages != null && messagesResult.messages.paging != null && messagesResult.messages.paging.next != null)
                            {
                                dynamic nextPage = SingletonFacebookClient.Get(Convert.ToString(messagesResult.messages.paging.next));
                                dynamic nextResult = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(nextPage));

                                // Items are appended to the deserialized object's own array, so no
                                // separate merge step is needed.
                                foreach (var item in nextResult.data)
                                {
                                    messagesResult.messages.data.Add(item);
                                }

                                messagesResult.messages.paging = nextResult.paging;
                            }

                            messages.Add(messagesResult);
                        }

                        break;
                    }
                    catch (Exception ex)
                    {
                        if (i == retry)
                        {
                            _logger.Error(ex);
                        }
                        _logger.Debug("Request count for getting FB messages:" + i);
                        System.Threading.Thread.Sleep(retryInterval);
                    }
                }
            }

            return messages;
        }

        /// <summary>
        /// Single request without retries for one conversation's messages, without attachments;
        /// errors are logged and null returned.
        /// </summary>
        private dynamic GetFacebookPrivateMessage(string conversationId)
        {
            object privateMessageArray = null;
            try
            {
                dynamic chatResult = SingletonFacebookClient.Get(ToOrignalId(conversationId) + "?fields=messages{created_time,message,from,id},id");
                if (chatResult != null)
                    privateMessageArray = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(chatResult));
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
            }
            return privateMessageArray;
        }

		#region Internal Methods

		/// <summary>
		/// Publishes a post on the page and returns it as a FacebookDto with an unsaved Open
		/// handling record. With media, the first entry of MediaList is resolved under the
		/// application temp folder, written back into the caller's list, uploaded to me/photos as
		/// image/jpeg and deleted afterwards; without it the text goes to the page feed. The post
		/// is then read back; when no id was obtained or the read fails, an empty FacebookDto is
		/// returned.
		/// </summary>
		internal FacebookDto PostMessageToFacebook(SocialMediaMessageDto socialMediaMessageDto)
		{
			const int MaxCount = 3;
			const int WaitTimeInMiliSec = 1000;
			string facebookPostId = null;
			string mediaFilePath = string.Empty;
			dynamic body = new System.Dynamic.ExpandoObject();
			body.message = socialMediaMessageDto.Message;

			if (socialMediaMessageDto.MediaList != null && Convert.ToInt32(socialMediaMessageDto.MediaList.Count) > 0)
			{
				// Path.Combine returns the second argument unchanged when it is rooted, so an
				// absolute path in MediaList stays as it is.
				socialMediaMessageDto.MediaList[0] = Path.Combine(StringFunctions.GetApplicationTempFolderPath(), socialMediaMessageDto.MediaList[0]);
				mediaFilePath = Convert.ToString(socialMediaMessageDto.MediaList[0]);
			}
			for (int retryCount = 1; retryCount <= MaxCount; retryCount++)
			{
				try
				{
					dynamic response;
					if (!string.IsNullOrEmpty(mediaFilePath))
					{
						FacebookMediaStream facebookMediaStream = new FacebookMediaStream() { ContentType = "image/jpeg", FileName = Path.GetFileName(mediaFilePath) };
						// The file is opened again on each try and the stream is disposed when the
						// using block ends.
						using (var fbStream = facebookMediaStream.SetValue(File.OpenRead(mediaFilePath)))
						{
							response = SingletonFacebookClient.Post("me/photos", new { message = socialMediaMessageDto.Message, source = fbStream });
							// Photo uploads report post_id; a response without it retries
							// immediately through continue, skipping the feed post below.
							if (response != null && !string.IsNullOrEmpty(Convert.ToString(response["post_id"])))
							{
								facebookPostId = Convert.ToString(response["post_id"]);
								break;
							}
							continue;
						}
					}
					// Feed posts report the new id in id.
					response = SingletonFacebookClient.Post($"/{_facebookSetting.PageId}/feed", body);
					if (response != null && !string.IsNullOrEmpty(Convert.ToString(response["id"])))
					{
						facebookPostId = Convert.ToString(response["id"]);
						break;
					}
				}
				catch (Exception exception)
				{
					if (retryCount == MaxCount)
					{
						_logger.Error(exception);
					}
					_logger.Debug("Request count for posting message to Facebook:" + retryCount);
					Thread.Sleep(WaitTimeInMiliSec);
				}
				finally
				{
					// Runs after each try: the temp file is deleted once a post id exists or on
					// the last try, so earlier failed tries keep it for the next upload.
					if ((facebookPostId != null || retryCount == MaxCount) && !string.IsNullOrEmpty(mediaFilePath) && File.Exists(mediaFilePath))
					{
						File.Delete(mediaFilePath);
					}
				}
			}
			var result = GetFacebookPost(facebookPostId);
			var facebookDto = new FacebookDto();
			if (result != null)
			{
				facebookDto.User = new SocialMediaUserDto();
				//message
				facebookDto.MessageHandling = new SocialMediaContactDto();
				// The handling record uses the formatted post id as both MessageId and
				// MessageParentId, the same pair SavePublicPost stores.
				facebookDto.MessageHandling.MessageId = ToFormattedId(Convert.ToString(result.id));
				facebookDto.MessageHandling.MessageParentId = ToFormattedId(Convert.ToString(result.id));
				facebookDto.MessageHandling.Type = SocialMediaType.Facebook;
				facebookDto.MessageHandling.UserId = result.from.id;
				facebookDto.MessageHandling.UserName = result.from.name;
				facebookDto.MessageHandling.IsPrivate = false;
				facebookDto.MessageHandling.CurrentStatus = SocialMediaStatus.Open;
				facebookDto.MessageHandling.StartDate = result.created_time;
				//Conversation
				facebookDto.Message = new SocialMediaMessageDto();
				facebookDto.Message.Id = facebookDto.MessageHandling.MessageId;
				facebookDto.Message.Message = result.message;
				if (result["full_picture"] != null)
				{
					// A picture on the read-back post is typed Hyperlink, whereas
					// PublicPostToFacebookDto types full_picture as Picture.
					facebookDto.Message.MediaType = MessageMediaType.Hyperlink;
					facebookDto.Message.MediaList = new List<string>();
					facebookDto.Message.MediaList.Add(Convert.ToString(result.full_picture));
				}
				// Posts without a picture are typed Text.
				if (result["full_picture"] == null)
					facebookDto.Message.MediaType = MessageMediaType.Text;
				facebookDto.StringRepresentation = facebookDto.Message.Message;
				facebookDto.ObjectSource = GetType().Namespace;
				facebookDto.SourceName = _facebookSetting.SourceName;
				facebookDto.SourceId = _facebookSetting.SourceId;
				facebookDto.BackgroundColor = _facebookSetting.BackgroundColor;
			}
			return facebookDto;
		}
		#endregion

        /// <summary>
        /// Shared by all helpers in the process, keyed by page id; ClearSingletonFacebookClientList
        /// replaces it, and it is read and filled only under the lock below.
        /// </summary>
        private static Dictionary<String, FacebookClient> _singletonFacebookClientList = new Dictionary<string, FacebookClient>();
        /// <summary>
        /// Readonly, so the same lock object guards both the old and the replacing dictionaries.
        /// </summary>
        private static readonly object _singletonFacebookClientListLock = new object();

        /// <summary>
        /// Deletes a post by its raw id, up to three tries, and returns true once a response
        /// carries a non-empty success field; false after three tries without one.
        /// </summary>
        internal bool DeleteFacebookPublicPost(string postId)
        {
            int maximumRequestsCount = 3;
            int requestRetryMilliSecondsInterval = 1000;
            bool isDeleted = false;

            for (int requestCount = 1; requestCount <= maximumRequestsCount; requestCount++)
            {
                try
                {
                    var deleteResult = SingletonFacebookClient.Delete("/" + ToOrignalId(postId));

                    if (deleteResult != null && !String.IsNullOrEmpty(Convert.ToString(deleteResult["success"])))
                    {
                        isDeleted = true;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    if (requestCount == maximumRequestsCount)
                    {
                        _logger.Error(ex);
                    }

                    _logger.Debug("Request count for Delete Facebook Public Post:" + requestCount);
                    System.Threading.Thread.Sleep(requestRetryMilliSecondsInterval);
                }
            }

            return isDeleted;
        }

        /// <summary>
        /// Turns a raw Graph id into the stored form by prefixing PageId and '|'; ids that already
        /// contain '|' are returned unchanged, so formatting twice gives the same value. With
        /// PageId 55, 987 becomes 55|987. A null id throws NullReferenceException.
        /// </summary>
        private string ToFormattedId(string postId)
        {
            if (postId.IndexOf('|') == -1)
            {

                return _facebookSetting.PageId + "|" + postId;
            }

            return postId;
        }

        /// <summary>
        /// Strips the page prefix: when the id splits into exactly two parts on '|', the second is
        /// returned, otherwise the input; 55|987 gives 987, 987 gives 987 and a|b|c stays a|b|c.
        /// </summary>
        private string ToOrignalId(string formattedId)
        {
            string orignalId = formattedId;
            string[] ids = formattedId.Split('|');
            if (ids.Length == 2)
            {
                orignalId = ids[1];
            }

            return orignalId;
        }

        /// <summary>
        /// Same split as ToOrignalId, static so callers without a helper instance can strip the
        /// prefix.
        /// </summary>
        internal static string ToCommentId(string formattedId)
        {
            string orignalId = formattedId;
            string[] ids = formattedId.Split('|');
            if (ids.Length == 2)
            {
                orignalId = ids[1];
            }

            return orignalId;
        }

        /// <summary>
        /// Copies the listed fields from a SocialMediaDto; User, Message, MessageHandling and
        /// MessageHistoryList are shared references, not copies, and fields not listed, such as
        /// LastMessage, LastChangedDate and BackgroundColor, are not set here.
        /// </summary>
        internal FacebookDto ToFacebookDto(SocialMediaDto socialMediaDto)
        {
            var facebookDto = new FacebookDto
            {
                Id = socialMediaDto.Id,
                Type = socialMediaDto.Type,
                User = socialMediaDto.User,
                TotalMessage = socialMediaDto.TotalMessage,
                UnhandledMessage = socialMediaDto.UnhandledMessage,
                Message = socialMediaDto.Message,
                MessageHandling = socialMediaDto.MessageHandling,
                MessageHistoryList = socialMediaDto.MessageHistoryList,
                SourceName = socialMediaDto.SourceName,
                SourceId = socialMediaDto.SourceId,
                AutoUpdate = socialMediaDto.AutoUpdate
            };

            return facebookDto;
        }

        /// <summary>
        /// Builds an unsaved record for a conversation or post: MessageParentId from the DTO id,
        /// MessageId from its message id, status Opened, StartDate set to the local current time,
        /// and the given handler.
        /// </summary>
        internal static SocialMediaContact ToSocialMediaContactEntity(SocialMediaDto socialMediaDto, string handlerId)
        {
            var socialMediaContact = new SocialMediaContact
            {
                MessageParentId = socialMediaDto.Id,
                MessageId = socialMediaDto.Message.Id,
                Type = socialMediaDto.Type,
                UserMobileNumber = socialMediaDto.User.MobileNumber,
                UserEmailAddress = socialMediaDto.User.EmailAddress,
                UserName = socialMediaDto.User.Name,
                IsPrivate = socialMediaDto.Message.IsPrivate,
                UserId = socialMediaDto.User.Id,
                CurrentStatus = SocialMediaStatus.Opened,
                StartDate = DateTime.Now,
                HandlerId = handlerId
            };

            return socialMediaContact;
        }

        /// <summary>
        /// Builds a history row from a message DTO; several media entries are joined with '|', so
        /// a.jpg and b.jpg become a.jpg|b.jpg, and IsReplyBySystem is true exactly when ReplyBy is
        /// Handler.
        /// </summary>
        internal SocialMediaContactHistory ToSocialMediaContactHistoryEntity(SocialMediaMessageDto socialMediaMessageDto, string socialMediaContactId)
        {
            var socialMediaContactHistory = new SocialMediaContactHistory();
            socialMediaContactHistory.SocialMediaContactId = socialMediaContactId;
            socialMediaContactHistory.Message = socialMediaMessageDto.Message;
            socialMediaContactHistory.MediaType = socialMediaMessageDto.MediaType;

            if (socialMediaMessageDto.MediaList != null && socialMediaMessageDto.MediaList.Any() == true)
            {
                socialMediaContactHistory.MediaData = String.Join("|", socialMediaMessageDto.MediaList);
            }

            socialMediaContactHistory.MessageId = socialMediaMessageDto.Id;
            socialMediaContactHistory.UserId = socialMediaMessageDto.User.Id;
            socialMediaContactHistory.UserName = socialMediaMessageDto.User.Name;
            socialMediaContactHistory.MessageDateTime = socialMediaMessageDto.DateTime;
            socialMediaContactHistory.ReplyBy = socialMediaMessageDto.ReplyBy;
            socialMediaContactHistory.IsReplyBySystem = socialMediaMessageDto.ReplyBy == SocialMediaReplyBy.Handler;

            return socialMediaContactHistory;
        }

        /// <summary>
        /// Like ToSocialMediaContactHistoryEntity, but the user comes from the request and the time
        /// from the record's StartDate; socialMediaContactDto is read only for that date.
        /// </summary>
        internal SocialMediaContactHistory ToSocialMediaContactHistory(SocialMediaContactDto socialMediaContactDto,
                                                                        SocialMediaMessageDto socialMediaMessageDto,
                                                                        string socialMediaContactId,
                                                                        CreateSocialMediaMessageRequest message)
        {
            var socialMediaContactHistory = new Entities.SocialMediaContactHistory();
            socialMediaContactHistory.SocialMediaContactId = socialMediaContactId;
            socialMediaContactHistory.Message = socialMediaMessageDto.Message;
            socialMediaContactHistory.MediaType = socialMediaMessageDto.MediaType;

            if (socialMediaMessageDto.MediaList != null && socialMediaMessageDto.MediaList.Any() == true)
            {
                socialMediaContactHistory.MediaData = String.Join("|", socialMediaMessageDto.MediaList);
            }

            socialMediaContactHistory.MessageId = socialMediaMessageDto.Id;
            socialMediaContactHistory.UserId = message.UserId;
            socialMediaContactHistory.UserName = message.LogOnName;
            socialMediaContactHistory.MessageDateTime = socialMediaContactDto.StartDate;
            socialMediaContactHistory.ReplyBy = socialMediaMessageDto.ReplyBy;
            socialMediaContactHistory.IsReplyBySystem = socialMediaMessageDto.ReplyBy == SocialMediaReplyBy.Handler;

            return socialMediaContactHistory;
        }

        /// <summary>
        /// Nothing is released; the client stays in the static dictionary for later helpers of the
        /// same page.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
