/*
 * Reads one Twitter account's public search results and its stored direct messages, turns them
 * into social media dtos with their stored contacts, filters and counts them by search type, and
 * posts tweets and replies through a TwitterApi built from the account's keys. The search, detail
 * and count methods each call GetSocialMediaDtoFromJson, which resets and refills the five list
 * properties; Filter and the conversions then read those lists, so their contents hold only until
 * the next load. Ids handed out are formatted as screen name, '|' and Twitter id, and ToRawId
 * strips that prefix before any lookup against API data. Direct messages come from the database,
 * and only the correspondents' user details are asked of the API.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Newtonsoft.Json;
using System.Linq;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Repository;
using Newtonsoft.Json.Linq;
using System.Globalization;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    public partial class TwitterHelper : IDisposable
    {
        /// <summary>
        /// Per instance, so each helper keeps the setting of the account it was built for.
        /// </summary>
        private TwitterSetting _twitterSetting;
        private readonly ILog _logger = LogManager.GetLogger(typeof(TwitterHelper));
        private Task<string> task = null;

        #region fields
        private const int MAXIMUM_TWEET_COUNT_PERREQUEST = 100;
        private const int TWEET_MESSAGE_CHUNK_SIZE = 275;
        #endregion

        #region Properties

        /// <summary>
        /// The list properties stay null until ResetProperties or a load runs, so reading them
        /// straight after construction gives null.
        /// </summary>
        internal TwitterHelper(TwitterSetting twitterSetting)
        {
            _twitterSetting = twitterSetting;
        }

        /// <summary>
        /// Holds the JObject statuses of the last public search; the conversions cast or convert
        /// them back to JObject.
        /// </summary>
        public List<object> AllTweets { get; set; }
        /// <summary>
        /// Keyed by the correspondent's raw Twitter id (no screen name prefix), each list holding
        /// that conversation's messages in database order.
        /// </summary>
        public Dictionary<string, List<TwitterDirectMessageDto>> AllDirectMessages { get; set; }
        public List<object> AllNotificationTweets { get; set; }
        /// <summary>
        /// LoadContacts fills these two lists: contacts whose CurrentStatus is Open go here, every
        /// other status goes to CloseSocialMediaContactDtos.
        /// </summary>
        public List<SocialMediaContactDto> OpenSocialMediaContactDtos { get; set; }
        public List<SocialMediaContactDto> CloseSocialMediaContactDtos { get; set; }
        #endregion

        /// <summary>
        /// Method to reset all properties.
        /// </summary>
        internal void ResetProperties()
        {
            // Assigns new lists rather than clearing the old ones, so a list reference taken
            // before a reset keeps its contents; FetchTwitterCount relies on this.
            AllTweets = new List<object>();
            AllDirectMessages = new Dictionary<string, List<TwitterDirectMessageDto>>();
            AllNotificationTweets = new List<object>();
            OpenSocialMediaContactDtos = new List<SocialMediaContactDto>();
            CloseSocialMediaContactDtos = new List<SocialMediaContactDto>();
        }

        /// <summary>
        /// Method to get social media dtos.
        /// </summary>
        /// <param name="message">Instance of search message.</param>
        /// <returns>Dtos.</returns>
        internal List<SocialMediaDto> SearchPublic(SearchSocialMediaRequest message)
        {
            // Starts empty so that a failure anywhere below still returns a list, never null.
            var dtos = new List<SocialMediaDto>();
            try
            {
                // Only these four types load data; any other type (New, My, Published) skips the
                // load and filters whatever the properties hold from an earlier call, or yields an
                // empty list when AllTweets is still null.
                switch (message.SearchType)
                {
                    case SocialMediaSearchType.Unread:
                        GetSocialMediaDtoFromJson(message.UserId, SocialMediaSearchType.Unread);
                        break;
                    case SocialMediaSearchType.DirectMessage:
                        GetSocialMediaDtoFromJson(message.UserId, SocialMediaSearchType.DirectMessage);
                        break;
                    case SocialMediaSearchType.All:
                        GetSocialMediaDtoFromJson(message.UserId, SocialMediaSearchType.All);
                        break;
                    case SocialMediaSearchType.Notification:
                        GetSocialMediaDtoFromJson(message.UserId, SocialMediaSearchType.Notification);
                        break;
                }
                // For DirectMessage this returns an empty list, since conversations are turned
                // into dtos only by SearchPrivateMessage and FetchDetail.
                dtos = FilteredTweetBySearchType(message.SearchType, OpenSocialMediaContactDtos, CloseSocialMediaContactDtos, AllTweets, AllNotificationTweets);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller gets an empty list unless the
                // filtering step already assigned its result.
                _logger.Error(ex);
            }
            return dtos;
        }

        #region Public Member

        /// <summary>
        /// Parses a JSON array of user objects into DirectMessageUser entries; null or empty JSON,
        /// and an empty array, give an empty list.
        /// </summary>
        private List<DirectMessageUser> GetUsers(string json)
        {
            var directMessageUers = new List<DirectMessageUser>();

            if (string.IsNullOrEmpty(json))
            {
                return directMessageUers;
            }

            // Without a target type the deserializer yields a JArray for an array response, so
            // Count and foreach below work on its elements and the string indexers read each
            // user's fields.
            dynamic dynamicResult = JsonConvert.DeserializeObject(json);
            if (dynamicResult != null && dynamicResult.Count > 0)
            {
                foreach (var value in dynamicResult)
                {
                    var directMessageUer = new DirectMessageUser
                    {
                        Name = value["name"],
                        Id = value["id_str"],
                        ScreenName = value["screen_name"],
                        Picture = value["profile_image_url_https"]
                    };
                    directMessageUers.Add(directMessageUer);
                }
            }
            return directMessageUers;
        }
        
        /// <summary>
        /// Get all stored direct messages from the database into the cache
        /// </summary>
        private void GetCachedDirectMessage()
        {
            _logger.Debug("start GetCachedDirectMessage");

            // Empties every list, the tweets and contacts included, so after a direct message load
            // AllTweets and AllNotificationTweets are empty until a search load refills them.
            ResetProperties();

            try
            {
                var twitterDirectMessages = GetTwitterDirectMessages(_twitterSetting);

                if (twitterDirectMessages.Any())
                {
                    _logger.Debug("GetTwitterDirectMessages count is" + twitterDirectMessages.Count);
                    // The user lookup inside ConvertToDirectMessage blocks on .Result; its failure
                    // lands in the catch below and leaves AllDirectMessages empty.
                    var dictionary = ConvertToDirectMessage(twitterDirectMessages);
                    if (dictionary.Count == 0)
                    {
                        // Returning here skips the closing debug log.
                        return;
                    }

                    // AllDirectMessages was just emptied and the grouped keys are distinct, so
                    // each key takes the Add branch here.
                    foreach (var message in dictionary)
                    {
                        if (AllDirectMessages.ContainsKey(message.Key))
                        {
                            AllDirectMessages[message.Key].AddRange(message.Value);
                        }
                        else
                        {
                            AllDirectMessages.Add(message.Key, message.Value);
                        }
                    }
                }
                else
                {
                    _logger.Debug("directMessageList count is empty");
                }
            }
            catch (Exception ex)
            {

                _logger.Error(ex);
            }

            _logger.Debug("end GetCachedDirectMessage");
        }

        /// <summary>
        /// get stored twitter direct messages from database
        /// </summary>
        private List<Entities.TwitterDirectMessage> GetTwitterDirectMessages(TwitterSetting twitterSetting)
        {
            // Starts empty so that no rows and a failed query both give an empty list; callers
            // never receive null.
            List<Entities.TwitterDirectMessage> chatActionsList = new List<Entities.TwitterDirectMessage>();

            try
            {
                using (var pm = new PersistenceManager())
                {
                    using (IPersistenceManager ipm = pm.CdrPersistenceManager())
                    {
                        // The HQL limits the rows to this account's screen name, so one helper
                        // only ever sees its own account's messages.
                        NHibernate.IQuery query = ipm.Session.CreateQuery("select sm from Dorneno.Kcs.SocialMedia.Entities.TwitterDirectMessage sm where sm.ScreenName =:ScreenName");

                        query.SetTimeout(-1);
                        query.SetParameter("ScreenName", twitterSetting.ScreenName);

                        var twitterChatActions = query.List<Entities.TwitterDirectMessage>();

                        if (twitterChatActions != null && twitterChatActions.Count > 0)
                        {
                            chatActionsList = twitterChatActions.ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return chatActionsList;
        }

        #endregion

        public void Dispose()
        {
            ResetProperties();
        }

        #region Search

        /// <summary>
        /// Loads the account's public timeline search (every tweet into AllTweets, the tweets that
        /// answer or mention the account also into AllNotificationTweets) and the account's stored
        /// contacts, open and closed. A direct message search loads the cached direct messages.
        /// </summary>
        private void GetSocialMediaDtoFromJson(string userId, SocialMediaSearchType searchType)
        {
            // Each call loads only one source: the direct message path resets and leaves the tweet
            // lists empty, the search path resets and leaves AllDirectMessages empty. Contacts are
            // loaded either way.
            if (searchType == SocialMediaSearchType.DirectMessage)
            {
                GetCachedDirectMessage();
            }
            else
            {
                ResetProperties();
                // AuthResponse may be null; the null-conditional reads then pass null token type
                // and token to GetSearch.
                var auth = _twitterSetting.AuthResponse;
                var json = HandlerSettings.TwitterSettings.GetSearch(_twitterSetting.PublicSearchUrl, auth?.TokenType, auth?.AccessToken);
                if (!string.IsNullOrEmpty(json))
                {
                    // A response without a "statuses" array makes the cast give null, and the loop
                    // below runs over an empty array instead.
                    var statuses = JObject.Parse(json)["statuses"] as JArray;
                    foreach (JObject status in statuses ?? new JArray())
                    {
                        AllTweets.Add(status);
                        var author = (string)status["user"]?["screen_name"];
                        // A tweet counts as a notification when someone other than the account
                        // wrote it and it either replies to the account or its text contains "@"
                        // plus the screen name, compared case-insensitively. For account "Shop", a
                        // tweet by "alice" replying to "shop", or with text "hi @SHOP", is added;
                        // the account's own tweets never are.
                        if (string.Compare(author, _twitterSetting.ScreenName, StringComparison.OrdinalIgnoreCase) != 0
                            && (string.Compare((string)status["in_reply_to_screen_name"], _twitterSetting.ScreenName, StringComparison.OrdinalIgnoreCase) == 0
                                || ((string)status["text"] ?? string.Empty).IndexOf("@" + _twitterSetting.ScreenName, StringComparison.OrdinalIgnoreCase) >= 0))
                        {
                            AllNotificationTweets.Add(status);
                        }
                    }
                }
            }
            // Runs after either source, so dtos from both paths can be matched against the
            // account's stored contacts.
            LoadContacts();
        }

        /// <summary>
        /// The account's stored Twitter contacts (their MessageParentId starts with its screen
        /// name), open ones and handled ones.
        /// </summary>
        private void LoadContacts()
        {
            // Query errors are not caught here; SearchPublic and SearchPrivateMessage log them,
            // while FetchDetail and the count methods pass them on to their callers.
            using (var pm = new PersistenceManager())
            {
                using (IPersistenceManager ipm = pm.CdrPersistenceManager())
                {
                    var query = ipm.Session.CreateQuery($"select sm from {typeof(SocialMediaContact).FullName} sm where sm.Type=:Type and sm.MessageParentId like :Account");
                    query.SetParameter("Type", SocialMediaType.Twitter);
                    // Contacts store the formatted id as MessageParentId, so the pattern "Shop|%"
                    // matches "Shop|12345" and picks out this account's contacts only.
                    query.SetParameter("Account", _twitterSetting.ScreenName + "|%");
                    foreach (var contact in query.List<SocialMediaContact>())
                    {
                        if (contact.CurrentStatus == SocialMediaStatus.Open)
                            OpenSocialMediaContactDtos.Add(SocialMediaContact.ToDto(contact));
                        else
                            CloseSocialMediaContactDtos.Add(SocialMediaContact.ToDto(contact));
                    }
                }
            }
        }

        /// <summary>
        /// Turns the loaded tweets into dtos, each with its contact when one is stored: All gives
        /// every tweet, New the tweets of others that have no contact yet, My those whose open
        /// contact the user handles, Notification the tweets that answer or mention the account,
        /// Published the account's own tweets.
        /// </summary>
        private List<SocialMediaDto> FilteredTweetBySearchType(SocialMediaSearchType searchType, List<SocialMediaContactDto> openContacts, List<SocialMediaContactDto> closedContacts, List<object> allTweets, List<object> notificationTweets)
        {
            // Notification searches read the subset of tweets that answer or mention the account;
            // every other type reads all tweets.
            var tweets = searchType == SocialMediaSearchType.Notification ? notificationTweets : allTweets;
            if (tweets == null || searchType == SocialMediaSearchType.DirectMessage)
                return new List<SocialMediaDto>();
            // Each tweet is converted with a freshly generated open contact, which Filter replaces
            // when a stored one exists.
            var dtos = tweets.Select(tweet => (SocialMediaDto)PublicPostToDto(tweet)).ToList();
            // _searchUserId is passed as the handler id that the My filter compares against.
            return Filter(dtos, searchType, openContacts, closedContacts, _searchUserId);
        }

        private string _searchUserId;

        private List<SocialMediaDto> Filter(List<SocialMediaDto> dtos, SocialMediaSearchType searchType, List<SocialMediaContactDto> openContacts, List<SocialMediaContactDto> closedContacts, string userId)
        {
            var result = new List<SocialMediaDto>();
            foreach (var dto in dtos)
            {
                // The lookup matches MessageParentId against the dto's formatted id and tries open
                // contacts first, so when both lists hold a match the open contact wins.
                var contact = (openContacts ?? new List<SocialMediaContactDto>()).FirstOrDefault(c => c.MessageParentId == dto.Id)
                    ?? (closedContacts ?? new List<SocialMediaContactDto>()).FirstOrDefault(c => c.MessageParentId == dto.Id);
                // Writes the stored contact into the passed dto, so dtos carry it afterwards even
                // when the filter leaves them out; without a stored contact they keep the one
                // generated by the conversion.
                dto.MessageHandling = contact ?? dto.MessageHandling;
                bool isOwn = dto.IsPublishedMessage;
                // For a tweet "Shop|42" whose stored contact is closed: New leaves it out (it has
                // a contact), My leaves it out (not open), All and Notification keep it, and
                // Published keeps it only if the account wrote it. A null userId makes My match
                // only open contacts whose HandlerId is null.
                switch (searchType)
                {
                    case SocialMediaSearchType.New:
                        if (contact == null && !isOwn) result.Add(dto);
                        break;
                    case SocialMediaSearchType.My:
                        if (contact != null && contact.CurrentStatus == SocialMediaStatus.Open && contact.HandlerId == userId) result.Add(dto);
                        break;
                    case SocialMediaSearchType.Published:
                        if (isOwn) result.Add(dto);
                        break;
                    // All, Notification and any other type keep every dto.
                    default:
                        result.Add(dto);
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// The direct message conversations of the account, one dto a correspondent, filtered as
        /// the public search is.
        /// </summary>
        internal List<SocialMediaDto> SearchPrivateMessage(SearchSocialMediaRequest message)
        {
            var dtos = new List<SocialMediaDto>();
            try
            {
                // Loads the conversations and the contacts in one pass, so the Filter below sees
                // contacts from the same load.
                GetSocialMediaDtoFromJson(message.UserId, SocialMediaSearchType.DirectMessage);
                var conversations = AllDirectMessages.Select(c => (SocialMediaDto)ConversationToDto(c.Key, c.Value)).ToList();
                // A DirectMessage search maps to All so that every conversation is kept; New, My
                // and Published filter conversations by their contacts just as they filter tweets.
                var searchType = message.SearchType == SocialMediaSearchType.DirectMessage ? SocialMediaSearchType.All : message.SearchType;
                dtos = Filter(conversations, searchType, OpenSocialMediaContactDtos, CloseSocialMediaContactDtos, message.UserId);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return dtos;
        }

        /// <summary>
        /// The posts with these (formatted) ids, each with its thread.
        /// </summary>
        internal List<SocialMediaDto> SearchRelated(List<string> ids)
        {
            var dtos = new List<SocialMediaDto>();
            // Distinct drops repeated ids. FetchDetail hands back the dto it was given, with a
            // null Message, when it finds nothing, so the Message check below skips unknown ids.
            // Each id costs a direct message load and, for tweets, a search load.
            foreach (var id in ids.Distinct())
            {
                var dto = FetchDetail(new TwitterDto { Id = id });
                if (dto != null && dto.Message != null)
                    dtos.Add(dto);
            }
            return dtos;
        }

        /// <summary>
        /// The post or conversation with the dto's id, with its thread in MessageHistoryList (the
        /// replies to a tweet, or every message of a conversation) and its stored contact.
        /// </summary>
        internal TwitterDto FetchDetail(TwitterDto twitterDto)
        {
            // Conversations are keyed by the correspondent's raw id, so a conversation's formatted
            // id resolves here first; any other id falls through to the public search.
            var rawId = ToRawId(twitterDto.Id);
            GetSocialMediaDtoFromJson(null, SocialMediaSearchType.DirectMessage);
            TwitterDto detail = null;
            List<TwitterDirectMessageDto> conversation;
            if (AllDirectMessages.TryGetValue(rawId, out conversation))
            {
                detail = ConversationToDto(rawId, conversation);
            }
            else
            {
                // This second load resets AllDirectMessages and reloads the contacts, so the
                // contact match below uses this load's lists.
                GetSocialMediaDtoFromJson(null, SocialMediaSearchType.All);
                var tweet = AllTweets.Cast<JObject>().FirstOrDefault(t => (string)t["id_str"] == rawId);
                if (tweet == null)
                    return twitterDto;
                detail = PublicPostToDto(tweet);
                // The thread is the tweet itself followed by its direct replies among the loaded
                // search results, sorted by time; replies to those replies, and replies missing
                // from the search results, are not included.
                detail.MessageHistoryList = new List<SocialMediaMessageDto> { detail.Message };
                detail.MessageHistoryList.AddRange(AllTweets.Cast<JObject>()
                    .Where(t => (string)t["in_reply_to_status_id_str"] == rawId)
                    .Select(t => PublicPostToDto(t).Message)
                    .OrderBy(m => m.DateTime));
            }
            // The stored contact, open before closed, replaces the one generated by the
            // conversion; a post without a stored contact keeps the generated open contact.
            detail.MessageHandling = OpenSocialMediaContactDtos.Concat(CloseSocialMediaContactDtos).FirstOrDefault(c => c.MessageParentId == detail.Id) ?? detail.MessageHandling;
            // For a tweet this is 1 plus its found replies; for a conversation, every stored
            // message of it.
            detail.TotalMessage = detail.MessageHistoryList.Count;
            return detail;
        }

        /// <summary>
        /// New and open contacts of the account: the tweets and conversations without a contact,
        /// and the open contacts.
        /// </summary>
        internal void FetchTwitterCount(out int newCount, out int openCount)
        {
            GetSocialMediaDtoFromJson(null, SocialMediaSearchType.DirectMessage);
            var conversations = AllDirectMessages.Select(c => (SocialMediaDto)ConversationToDto(c.Key, c.Value)).ToList();
            // These references outlive the next load, because ResetProperties assigns new lists
            // instead of clearing them, so open and closed keep the contacts of the direct message
            // load.
            var open = OpenSocialMediaContactDtos;
            var closed = CloseSocialMediaContactDtos;
            GetSocialMediaDtoFromJson(null, SocialMediaSearchType.All);
            var tweets = AllTweets.Select(t => (SocialMediaDto)PublicPostToDto(t)).ToList();
            // New counts the tweets by others and the conversations that have no stored contact;
            // the null user id does not affect New.
            newCount = Filter(tweets, SocialMediaSearchType.New, open, closed, null).Count + Filter(conversations, SocialMediaSearchType.New, open, closed, null).Count;
            // Counts every open contact of the account, whoever handles it.
            openCount = open.Count;
        }

        /// <summary>
        /// The counts of the search types for the user.
        /// </summary>
        internal SocialMediaMessageCountDto FetchMessageCount(string userId)
        {
            GetSocialMediaDtoFromJson(userId, SocialMediaSearchType.DirectMessage);
            // Conversations are built before the search load below, which empties
            // AllDirectMessages.
            var conversations = AllDirectMessages.Select(c => (SocialMediaDto)ConversationToDto(c.Key, c.Value)).ToList();
            GetSocialMediaDtoFromJson(userId, SocialMediaSearchType.All);
            // Example: 5 tweets, one of them the account's own and one other with an open contact
            // the user handles, plus 2 conversations without contacts or the published flag. New
            // is 3 + 2 = 5, My is 1, Published is 1, and All is 7, since AllMessageCount takes
            // every loaded dto without filtering.
            var all = AllTweets.Select(t => (SocialMediaDto)PublicPostToDto(t)).Concat(conversations).ToList();
            return new SocialMediaMessageCountDto
            {
                Type = SocialMediaType.Twitter,
                NewMessageCount = Filter(all, SocialMediaSearchType.New, OpenSocialMediaContactDtos, CloseSocialMediaContactDtos, userId).Count,
                MyMessageCount = Filter(all, SocialMediaSearchType.My, OpenSocialMediaContactDtos, CloseSocialMediaContactDtos, userId).Count,
                AllMessageCount = all.Count,
                PublishedMessageCount = Filter(all, SocialMediaSearchType.Published, OpenSocialMediaContactDtos, CloseSocialMediaContactDtos, userId).Count
            };
        }

        #endregion

        #region Posting

        /// <summary>
        /// Publishes a new tweet from the account.
        /// </summary>
        internal Task<string> PostTweet(SocialMediaMessageDto socialMediaMessageDto)
        {
            // Returns the API task unawaited; the caller awaits or blocks on it.
            return Api().PostTweet(socialMediaMessageDto.Message, string.Empty);
        }

        /// <summary>
        /// Answers a post: a direct message to the correspondent when private, else a tweet in
        /// reply to the parent tweet.
        /// </summary>
        internal Task<string> PostTwitterFeed(SocialMediaReplyMessageDto replyMessage)
        {
            if (replyMessage.IsPrivate)
            {
                // Without a SocialUserId the raw parent id serves as the recipient, which for a
                // conversation dto is the correspondent's id, since conversation ids are formatted
                // correspondent ids.
                return Api().ReplyDirectMessage(replyMessage.Message, string.IsNullOrEmpty(replyMessage.SocialUserId) ? ToRawId(replyMessage.ParentMessageId) : replyMessage.SocialUserId);
            }
            // A public reply targets the parent tweet's raw id.
            return Api().Tweet(replyMessage.Message, ToRawId(replyMessage.ParentMessageId));
        }

        private TwitterApi Api()
        {
            // A new TwitterApi is built on each call from the account's four keys; nothing is
            // cached between calls.
            return new TwitterApi(_twitterSetting.ConsumerApiKey, _twitterSetting.ConsumerApiSercret, _twitterSetting.AccessToken, _twitterSetting.AccessTokenSecret);
        }

        #endregion

        #region Conversions

        /// <summary>
        /// A tweet (the JSON the API answers) as a dto with its message, author and a new open
        /// contact for it.
        /// </summary>
        internal TwitterDto PublicPostToDto(dynamic tweet)
        {
            // Accepts a JObject as loaded into AllTweets, or any object JObject.FromObject can
            // serialize.
            JObject status = tweet as JObject ?? JObject.FromObject(tweet);
            var id = ToFormattedId((string)status["id_str"]);
            var user = new SocialMediaUserDto
            {
                Id = (string)status["user"]?["id_str"],
                UserId = (string)status["user"]?["id_str"],
                Name = (string)status["user"]?["name"],
                ScreenName = (string)status["user"]?["screen_name"],
                Picture = (string)status["user"]?["profile_image_url_https"]
            };
            var message = new SocialMediaMessageDto
            {
                Id = id,
                Message = (string)status["full_text"] ?? (string)status["text"],
                MediaType = MessageMediaType.Text,
                DateTime = ToDateTime((string)status["created_at"]),
                User = user
            };
            // The post is the account's own when its author's screen name equals the account's,
            // compared case-insensitively; such posts count as Published and are marked as replied
            // by the handler.
            bool isOwn = string.Compare(user.ScreenName, _twitterSetting.ScreenName, StringComparison.OrdinalIgnoreCase) == 0;
            message.ReplyBy = isOwn ? SocialMediaReplyBy.Handler : SocialMediaReplyBy.User;
            return new TwitterDto
            {
                Id = id,
                Type = SocialMediaType.Twitter,
                User = user,
                Message = message,
                LastMessage = message.Message,
                SourceName = _twitterSetting.SourceName,
                SourceId = _twitterSetting.SourceId,
                IsPublishedMessage = isOwn,
                TotalRetweet = (int?)status["retweet_count"] ?? 0,
                TotalLike = (int?)status["favorite_count"] ?? 0,
                TotalFollower = (int?)status["user"]?["followers_count"] ?? 0,
                TotalFollowing = (int?)status["user"]?["friends_count"] ?? 0,
                MessageHandling = new SocialMediaContactDto
                {
                    MessageId = id,
                    MessageParentId = id,
                    Type = SocialMediaType.Twitter,
                    UserId = user.Id,
                    UserName = user.Name,
                    UserScreenName = user.ScreenName,
                    IsPrivate = false,
                    CurrentStatus = SocialMediaStatus.Open,
                    StartDate = DateTime.Now
                }
            };
        }

        /// <summary>
        /// A direct message conversation with one correspondent as a dto: its id is the
        /// correspondent's id, its history every message in time order.
        /// </summary>
        private TwitterDto ConversationToDto(string correspondentId, List<TwitterDirectMessageDto> messages)
        {
            // The dto's id is the formatted correspondent id, so contacts, FetchDetail and private
            // replies all find the conversation by that id.
            var id = ToFormattedId(correspondentId);
            var ordered = messages.OrderBy(m => m.CreatedTimeStamp).ToList();
            // ConvertToDirectMessage gives every message of a group the correspondent as User, so
            // the first message normally supplies the name and picture; without a match these stay
            // null.
            var correspondent = ordered.Select(m => m.User).FirstOrDefault(u => u != null && u.Id == correspondentId);
            var user = new SocialMediaUserDto
            {
                Id = correspondentId,
                UserId = correspondentId,
                Name = correspondent?.Name,
                ScreenName = correspondent?.ScreenName,
                Picture = correspondent?.Picture
            };
            // Messages are sent by the correspondent (shown as the user) or by the account (shown
            // as the handler, with the account's screen name).
            var history = ordered.Select(m => new SocialMediaMessageDto
            {
                Id = ToFormattedId(m.Id),
                Message = m.MessageCreate?.Text,
                MediaType = string.IsNullOrEmpty(m.MessageCreate?.MediaAttachment) ? MessageMediaType.Text : MessageMediaType.Image,
                MediaList = string.IsNullOrEmpty(m.MessageCreate?.MediaAttachment) ? null : new List<string> { m.MessageCreate.MediaAttachment },
                DateTime = m.CreatedTimeStamp,
                IsPrivate = true,
                ReplyBy = m.MessageCreate?.SenderId == correspondentId ? SocialMediaReplyBy.User : SocialMediaReplyBy.Handler,
                User = m.MessageCreate?.SenderId == correspondentId ? user : new SocialMediaUserDto { Id = m.MessageCreate?.SenderId, ScreenName = _twitterSetting.ScreenName }
            }).ToList();
            // Messages are in ascending time order, so the last entry is the newest and becomes
            // the dto's Message and the contact's MessageId; an empty list would leave both null.
            var last = history.LastOrDefault();
            return new TwitterDto
            {
                Id = id,
                Type = SocialMediaType.Twitter,
                User = user,
                Message = last,
                LastMessage = last?.Message,
                MessageHistoryList = history,
                TotalMessage = history.Count,
                SourceName = _twitterSetting.SourceName,
                SourceId = _twitterSetting.SourceId,
                MessageHandling = new SocialMediaContactDto
                {
                    MessageId = last?.Id,
                    MessageParentId = id,
                    Type = SocialMediaType.Twitter,
                    UserId = correspondentId,
                    UserName = user.Name,
                    UserScreenName = user.ScreenName,
                    IsPrivate = true,
                    CurrentStatus = SocialMediaStatus.Open,
                    StartDate = DateTime.Now
                }
            };
        }

        /// <summary>
        /// The stored direct messages grouped by correspondent (the other party of each message),
        /// each with the user the API reports for that id.
        /// </summary>
        private Dictionary<string, List<TwitterDirectMessageDto>> ConvertToDirectMessage(List<Entities.TwitterDirectMessage> twitterDirectMessages)
        {
            // Each message's correspondent is its other party. With PageId "100", a message from
            // "100" to "200" files under "200", and one from "300" to "100" under "300"; a message
            // where neither side is "100" files under its sender.
            var accountId = _twitterSetting.PageId;
            var dtos = twitterDirectMessages.Select(m => new TwitterDirectMessageDto
            {
                Type = m.Type,
                Id = m.Id,
                CreatedTimeStamp = m.CreatedTimeStamp,
                MessageCreate = new MessageCreate { RecipientId = m.RecipientId, SenderId = m.SenderId, SourceAppId = m.SourceAppId, Text = m.Text, MediaAttachment = m.ImageUrl }
            }).ToList();
            var correspondents = dtos.Select(d => d.MessageCreate.SenderId == accountId ? d.MessageCreate.RecipientId : d.MessageCreate.SenderId).Distinct().ToList();
            // One API call fetches every correspondent's user by a comma-joined id list, blocking
            // on .Result; an exception from it propagates to GetCachedDirectMessage.
            var users = correspondents.Any() ? GetUsers(Api().GetUsersAsync(string.Join(",", correspondents)).Result) : new List<DirectMessageUser>();
            var result = new Dictionary<string, List<TwitterDirectMessageDto>>();
            foreach (var dto in dtos)
            {
                var key = dto.MessageCreate.SenderId == accountId ? dto.MessageCreate.RecipientId : dto.MessageCreate.SenderId;
                // Ids the API does not report get a user carrying only the id, so every message
                // has a User whose Id equals its group key.
                dto.User = users.FirstOrDefault(u => u.Id == key) ?? new DirectMessageUser { Id = key };
                if (!result.ContainsKey(key))
                    result.Add(key, new List<TwitterDirectMessageDto>());
                result[key].Add(dto);
            }
            return result;
        }

        /// <summary>
        /// The contact that stores a post (deleted or archived by the user): handled at once.
        /// </summary>
        internal SocialMediaContact ToSocialMediaContactEntity(SocialMediaDto socialMediaDto, string userId)
        {
            // The contact is closed at once and its parent id is the formatted post id, so
            // LoadContacts finds it and Filter drops the post from New and My afterwards.
            return new SocialMediaContact
            {
                MessageId = socialMediaDto.Message?.Id,
                MessageParentId = socialMediaDto.Id,
                Type = SocialMediaType.Twitter,
                HandlerId = userId,
                UserId = socialMediaDto.User?.Id,
                UserName = socialMediaDto.User?.Name,
                IsPrivate = socialMediaDto.Message != null && socialMediaDto.Message.IsPrivate,
                CurrentStatus = SocialMediaStatus.Closed,
                StartDate = DateTime.Now,
                EndDate = DateTime.Now
            };
        }

        /// <summary>
        /// The history entry of a message posted from here, written by the requesting user.
        /// </summary>
        internal SocialMediaContactHistory ToSocialMediaContactHistory(SocialMediaContactDto socialMediaContactDto, SocialMediaMessageDto message, string socialMediaContactId, Core.Messages.Message request)
        {
            return new SocialMediaContactHistory
            {
                SocialMediaContactId = socialMediaContactId,
                MessageId = message.Id,
                Message = message.Message,
                MediaType = message.MediaType,
                MediaData = message.MediaList != null && message.MediaList.Any() ? string.Join("|", message.MediaList) : null,
                MessageDateTime = message.DateTime,
                UserId = request.UserId,
                UserName = request.LogOnName,
                ReplyBy = SocialMediaReplyBy.Handler
            };
        }

        /// <summary>
        /// A post's id as the connector gives it out: the account's screen name, '|' and the
        /// Twitter id, so that GetSettingByMessageId finds the account again.
        /// </summary>
        internal string ToFormattedId(string id)
        {
            // "Shop" and "42" give "Shop|42"; a null id gives "Shop|".
            return _twitterSetting.ScreenName + "|" + id;
        }

        /// <summary>
        /// The screen name part of a formatted id (the whole id when it has no '|').
        /// </summary>
        internal static string GetScreenName(string formattedId)
        {
            // "Shop|42" gives "Shop", "Shop" gives "Shop", and null gives an empty string.
            return (formattedId ?? string.Empty).Split('|')[0];
        }

        private static string ToRawId(string formattedId)
        {
            // Splits at the first '|': "Shop|42" gives "42", an id without '|' comes back
            // unchanged, and null comes back as null.
            var index = (formattedId ?? string.Empty).IndexOf('|');
            return index < 0 ? formattedId : formattedId.Substring(index + 1);
        }

        /// <summary>
        /// A Unix time in milliseconds (as the direct message events give it) as local time.
        /// </summary>
        internal static DateTime ToDateTimeUnix(string milliseconds)
        {
            // "1000" gives one second after the 1970 epoch in UTC, then converted to local time; a
            // null string converts to 0 and gives the epoch itself, and a non-numeric string
            // throws FormatException.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(Convert.ToInt64(milliseconds)).ToLocalTime();
        }

        private static DateTime ToDateTime(string createdAt)
        {
            DateTime value;
            // Expects the status format of day name, month, day, time, numeric offset and year;
            // because the text carries an offset, the parsed value is in local time. Text that
            // does not parse gives the current time instead of failing.
            return DateTime.TryParseExact(createdAt, "ddd MMM dd HH:mm:ss zzz yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out value) ? value : DateTime.Now;
        }

        /// <summary>
        /// The Twitter user id of a screen name, asked of the API with the first account's keys;
        /// null when it is unknown.
        /// </summary>
        internal static string GetTwitterAccountIdByScreenName(string screenName)
        {
            // The first configured account's keys are used whatever account the screen name
            // belongs to; no configured account, or an empty screen name, gives null.
            var setting = HandlerSettings.TwitterSettings.TwitterSettingList.FirstOrDefault();
            if (setting == null || string.IsNullOrEmpty(screenName))
                return null;
            var json = new TwitterHelper(setting).Api().GetUserByScreenNameAsync(screenName).Result;
            // The call blocks on .Result; an empty answer, or one without "id_str", gives null.
            return string.IsNullOrEmpty(json) ? null : (string)JObject.Parse(json)["id_str"];
        }

        #endregion
    }
}
