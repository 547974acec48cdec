/*
 * Backs the WhatsApp channel: it reads stored WhatsApp messages for one configured sender number,
 * groups them into conversations, and joins them with open handling records from the database, and
 * it sends replies as hand-built JSON to the configured API. Conversation ids take the form
 * "MobileNumber|ChatId"; ToFormattedId and ToFormattedChatId convert between that form and the
 * bare chat id, and the search, count and delete paths all rely on it. Reads go through
 * ReadAllMessage, then SearchMessages, then ParseMessageList, which attaches the open
 * SocialMediaContact for each conversation and trims its history. A reply passes through
 * ToMessageJson (with UploadMedia for attachments) and the HTTP post, then ValidateResponse, and
 * ends in SaveReplyMessgeInDb, so the sent message later shows up in the same stored history.
 * Every database access opens and disposes its own persistence scope, and the instance keeps only
 * its WhatsAppSetting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using NHibernate.Linq;
using System.IO.Ports;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Core.Global;
using System.Text.RegularExpressions;

using KcsWebClient = Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    /// <summary>
    /// Bound to one WhatsAppSetting: its MobileNumber scopes every read, and its token, namespace
    /// and template feed every send.
    /// </summary>
    internal class WhatsAppApiHelper : IDisposable
    {
        #region Variables
        /// <summary>
        /// Static, yet reassigned by every constructor call; all instances end up with the same
        /// logger for this type.
        /// </summary>
        private static ILog _logger;
        private WhatsAppSetting _whatsAppSetting { get; set; }
        #endregion
        #region Constructors
        internal WhatsAppApiHelper(WhatsAppSetting whatsAppSetting)
        {
            _whatsAppSetting = whatsAppSetting;
            _logger = LogManager.GetLogger(typeof(WhatsAppApiHelper));
        }
        #endregion
        #region Functions
        /// <summary>
        /// Picks the conversation set by search type. Closed and OpenAll load the open contacts
        /// without a handler filter, and OpenMe loads those handled by message.UserId. Each result
        /// then gets LinkedEntity, looked up by the conversation user's id, which is the sender's
        /// number. An unknown search type returns an empty list.
        /// </summary>
        internal List<SocialMediaDto> Search(SearchSocialMediaRequest message)
        {
            List<SocialMediaDto> socialMediaDtoList = new List<SocialMediaDto>();
            switch (message.SearchType)
            {
                // Closed search: all conversations are built with the open contacts attached, then
                // any conversation whose id matches an open contact's MessageParentId is removed.
                // What remains has no open handling record.
                case SocialMediaSearchType.Closed:
                    List<SocialMediaContactDto> openSocialMediaList = SearchOpenSocialMediaList();
                    List<string> messageIds = openSocialMediaList.Select(x => x.MessageParentId).ToList();
                    socialMediaDtoList = SearchMessages(openSocialMediaList);
                    socialMediaDtoList =socialMediaDtoList.Where(x => !messageIds.Contains(x.Id)).ToList();
                    break;
                // With no open contacts for this user the result stays empty; SearchMessages is
                // never called with an empty id list, which would mean no filter.
                case SocialMediaSearchType.OpenMe:
                    List<SocialMediaContactDto> myOpenSocialMediaList = SearchOpenSocialMediaList(message.UserId);
                    if (myOpenSocialMediaList.Any())
                    {
                        List<string> myMessageIds = myOpenSocialMediaList.Select(x => x.MessageParentId).ToList();
                        socialMediaDtoList = SearchMessages(myMessageIds, myOpenSocialMediaList);
                    }
                    break;
                case SocialMediaSearchType.OpenAll:
                    List<SocialMediaContactDto> allOpenSocialMediaList = SearchOpenSocialMediaList();
                    if (allOpenSocialMediaList.Any())
                    {
                        List<string> allMessageIds = allOpenSocialMediaList.Select(x => x.MessageParentId).ToList();
                        socialMediaDtoList = SearchMessages(allMessageIds, allOpenSocialMediaList);
                    }
                    break;
                default:
                    break;
            }
            if (socialMediaDtoList.Any())
            {
                foreach (var item in socialMediaDtoList)
                {
                    item.LinkedEntity = SocialMediaManager.GetEntity(item.User.Id);
                }
            }
            return socialMediaDtoList;
        }
        /// <summary>
        /// NewMessageCount counts conversations that have no open handling record. The unread sums
        /// add up UnhandledMessage over handled conversations. For example, if two handled
        /// conversations have 3 and 1 unhandled messages, AllUnreadMessageCount is 4.
        /// MyMessageCount and AllMessageCount stay 0 unless open contacts exist.
        /// </summary>
        internal SocialMediaMessageCountDto FetchMessageCount(string userId)
        {
            var messageDetailsList = SearchMessages();
            var socialMediaMessageCountDto = new SocialMediaMessageCountDto
            {
                Type = SocialMediaType.WhatsApp,
                NewMessageCount = messageDetailsList.Count(x => x.MessageHandling == null),
                MyMessageCount = 0,
                AllMessageCount = 0,
                MyUnreadMessageCount = messageDetailsList.Where(x => x.MessageHandling != null && x.MessageHandling.HandlerId == userId).Sum(x => x.UnhandledMessage),
                AllUnreadMessageCount = messageDetailsList.Where(x => x.MessageHandling != null).Sum(x => x.UnhandledMessage)
            };
            var openMessageListDto = SearchOpenSocialMediaList();
            if (openMessageListDto != null && openMessageListDto.Any())
            {
                socialMediaMessageCountDto.AllMessageCount = openMessageListDto.Count;
                socialMediaMessageCountDto.MyMessageCount = openMessageListDto.Count(s => s.HandlerId == userId);
            }
            return socialMediaMessageCountDto;
        }

        /// <summary>
        /// A cheaper pair of totals: conversations without an open contact, and the number of open
        /// contacts for this number.
        /// </summary>
        internal void FetchWhatsAppCount(out int created, out int opened)
        {
            created = SearchMessages().Count(x => x.MessageHandling == null);
            opened = SearchOpenSocialMediaList().Count;
        }

        /// <summary>
        /// Ids must be in "MobileNumber|ChatId" form, because SearchMessages compares them that
        /// way. Conversations are kept only if they are unhandled or their handling record is still
        /// Open.
        /// </summary>
        internal List<SocialMediaDto> SearchRelated(List<string> socialMediaIdList)
        {
            var socialMediaList = SearchMessages(socialMediaIdList);
            if (socialMediaList.Any())
            {
                socialMediaList = socialMediaList.Where(x => x.MessageHandling == null || x.MessageHandling.CurrentStatus == SocialMediaStatus.Open).ToList();
            }
            return socialMediaList;
        }
        /// <summary>
        /// Removes every cached WhatsAppMessage row of one chat. The source number comes from the
        /// setting that HandlerSettings finds for the contact's parent id, not from this instance's
        /// setting, and the chat id is the part after '|' when present.
        /// </summary>
        internal void DeleteFromCachedMessages(SocialMediaContact socialMediaContact)
        {
            using (var persistenceManager = new PersistenceManager())
            {
                using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    var messageSetting= HandlerSettings.WhatsAppSettings.GetSettingByMessageId(socialMediaContact.MessageParentId);
                    var query = cdrPersistenceManager.Session.CreateQuery("delete from Dorneno.Kcs.SocialMedia.Entities.WhatsAppMessage wm where wm.ChatId=:chatId and wm.SourceId=:sourceId");
                    string messageId = socialMediaContact.MessageParentId.IndexOf('|') == -1 ? socialMediaContact.MessageParentId : socialMediaContact.MessageParentId.Split(new[]{ '|' })[1];
                    query.SetParameter("chatId", messageId);
                    query.SetParameter("sourceId", messageSetting.MobileNumber);
                    query.SetTimeout(-1);
                    query.ExecuteUpdate();
                }
            }
        }
        /// <summary>
        /// Reloads one conversation by its formatted id and flags it Partial. It returns null when
        /// no stored message matches, and it returns null input unchanged.
        /// </summary>
        internal WhatsAppDto FetchDetail(WhatsAppDto whatsAppDto)
        {
            if (whatsAppDto != null)
            {
                var messages = SearchMessages(new List<string>() { whatsAppDto.Id });
                if (messages != null && messages.Any())
                {
                    // The cast holds because SearchMessages builds only WhatsAppDto instances.
                    whatsAppDto = messages[0] as WhatsAppDto;
                    whatsAppDto.Partial = true;
                }
                else
                {
                    whatsAppDto = null;
                }
            }
            return whatsAppDto;
        }
        internal List<SocialMediaContactDto> SearchOpenSocialMediaList()
        {
            return SearchOpenSocialMediaList(null);
        }
        /// <summary>
        /// Open, private WhatsApp contacts whose MessageParentId contains this setting's mobile
        /// number, optionally limited to one handler, newest StartDate first. An empty or null
        /// userId means all handlers.
        /// </summary>
        internal List<SocialMediaContactDto> SearchOpenSocialMediaList(string userId)
        {
            var socialMediaDtoList = new List<SocialMediaContactDto>();
            using (var persistenceManager = new PersistenceManager())
            {
                using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    string query= "select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.CurrentStatus =:CurrentStatus and sm.Type=:Type and sm.IsPrivate=:IsPrivate and sm.MessageParentId LIKE :MobileNumber";
                    if (!String.IsNullOrEmpty(userId))
                    {
                        query += " and sm.HandlerId =:HandlerId";
                    }
                    var hqlQuery = cdrPersistenceManager.Session.CreateQuery(query);
                    hqlQuery.SetTimeout(-1);
                    hqlQuery.SetParameter("Type", SocialMediaType.WhatsApp);
                    hqlQuery.SetParameter("CurrentStatus", SocialMediaStatus.Open);
                    hqlQuery.SetParameter("IsPrivate", true);
                    // A contains-match on the number, so any parent id that includes it matches,
                    // not only ones that start with it.
                    hqlQuery.SetParameter("MobileNumber", "%" + _whatsAppSetting.MobileNumber + "%");
                    if (!String.IsNullOrEmpty(userId))
                    {
                        hqlQuery.SetParameter("HandlerId", userId);
                    }

                    var socialMediaList = hqlQuery.List<SocialMediaContact>();

                    if (socialMediaList != null && socialMediaList.Any())
                    {
                        socialMediaDtoList = SocialMediaContact.ToDto(socialMediaList).OrderByDescending(x => x.StartDate).ToList();
                    }
                }
            }
            return socialMediaDtoList;
        }
        public void Dispose()
        {

        }
        internal List<SocialMediaDto> SearchMessages(List<string> messageIds)
        {
            return SearchMessages(messageIds, null);
        }

        internal List<SocialMediaDto> SearchMessages(List<SocialMediaContactDto> openSocialMediaList)
        {
            return SearchMessages(null, openSocialMediaList);
        }

        internal List<SocialMediaDto> SearchMessages()
        {
            return SearchMessages(null, null);
        }

        /// <summary>
        /// Core read path: loads all stored messages for this number, optionally keeps only chats
        /// whose "MobileNumber|ChatId" is in messageIds, and groups the messages into one
        /// WhatsAppDto per formatted chat id. The conversation's User comes from the first message
        /// seen for that chat. A null socialMediaList makes ParseMessageList fetch the open
        /// contacts itself. Exceptions are logged, and the list as built so far is returned.
        /// </summary>
        internal List<SocialMediaDto> SearchMessages(List<string> messageIds, List<SocialMediaContactDto> socialMediaList)
        {
            var whatsAppDtoList = new List<SocialMediaDto>();
            try
            {
                var messages = ReadAllMessage();
                if (messages != null && messages.Any())
                {
                    if (messageIds != null && messageIds.Any())
                    {
                        // Only this branch re-sorts by Time; the unfiltered list is already
                        // time-ordered by ReadAllMessage.
                        messages = messages.Where(x => messageIds.Contains(_whatsAppSetting.MobileNumber + "|" + x.ChatId)).ToList().OrderBy(x => x.Time);
                    }
                    foreach (var item in messages)
                    {
                        var whatsAppId = ToFormattedId(item.ChatId);
                        if (!string.IsNullOrEmpty(whatsAppId))
                        {
                            // Linear lookup per message keeps the grouping order-preserving, so
                            // conversations appear in the order their first message was read.
                            var whatsAppDto = whatsAppDtoList.FirstOrDefault(w => w.Id == whatsAppId) as WhatsAppDto;
                            if (whatsAppDto == null)
                            {
                                whatsAppDto = new WhatsAppDto();

                                whatsAppDto.Id = whatsAppId;
                                whatsAppDto.Type = SocialMediaType.WhatsApp;
                                whatsAppDto.TotalMessage = 1;
                                whatsAppDto.ObjectSource = GetType().Namespace;
                                whatsAppDto.SourceName = _whatsAppSetting.SourceName;
                                whatsAppDto.SourceId = _whatsAppSetting.SourceId;
                                whatsAppDto.BackgroundColor = _whatsAppSetting.BackgroundColor;
                                whatsAppDto.User = new SocialMediaUserDto();
                                whatsAppDto.User.Id = item.Author;
                                whatsAppDto.User.Name = item.SenderName + " (" + whatsAppDto.User.Id + ")";
                                whatsAppDto.User.Picture = "";
                                whatsAppDto.User.MobileNumber = whatsAppDto.User.Id;
                                whatsAppDto.MessageHistoryList = new List<SocialMediaMessageDto>();

                                whatsAppDtoList.Add(whatsAppDto);
                            }
                            var messageHistoryDto = ToSocialMediaMessageDto(item);
                            whatsAppDto.MessageHistoryList.Add(messageHistoryDto);
                        }
                    }
                    whatsAppDtoList = ParseMessageList(whatsAppDtoList, socialMediaList);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return whatsAppDtoList;
        }
        /// <summary>
        /// Loads the handling history rows of one contact id and returns them as DTOs, or an empty
        /// list when there are none.
        /// </summary>
        internal List<SocialMediaContactHistoryDto> SearchSocialMediaContactHistory(string messageId)
        {
            var socialMediaContactHistoryList = new List<SocialMediaContactHistoryDto>();
            using (var persistenceManager = new PersistenceManager())
            {
                using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    var hqlQuery = cdrPersistenceManager.Session.CreateQuery("select smh from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContactHistory smh where smh.SocialMediaContactId =:MessageId");
                    hqlQuery.SetTimeout(-1);
                    hqlQuery.SetParameter("MessageId", messageId);
                    var socialMediaContactHistory = hqlQuery.List<SocialMediaContactHistory>();
                    if (socialMediaContactHistory != null && socialMediaContactHistory.Any())
                    {
                        socialMediaContactHistoryList = SocialMediaContactHistory.ToDto(socialMediaContactHistory).ToList();
                    }
                }
            }
            return socialMediaContactHistoryList;
        }
        /// <summary>
        /// Sorts each conversation's history by time and attaches its open contact, matched on
        /// MessageParentId equal to the conversation id. A matched conversation keeps only the
        /// messages from the contact's MessageId onward. Handler replies in it take the user name,
        /// id and ReplyBy recorded in the contact history for the same message id. Conversations
        /// left with no messages are dropped, which includes a matched contact whose MessageId is
        /// not in the history.
        /// </summary>
        private List<SocialMediaDto> ParseMessageList(List<SocialMediaDto> whatsAppDtoList, List<SocialMediaContactDto> socialMediaList)
        {
            var socialMediaDtoList = new List<SocialMediaDto>();
            if (socialMediaList == null)
            {
                socialMediaList = SearchOpenSocialMediaList();
            }
            foreach (var whatsAppDto in whatsAppDtoList)
            {
                whatsAppDto.MessageHistoryList = whatsAppDto.MessageHistoryList.OrderBy(m => m.DateTime).ToList();
                var socialMediaDto = whatsAppDto as SocialMediaDto;
                var socialMediaContactDto = socialMediaList.FirstOrDefault(m => m.MessageParentId == whatsAppDto.Id);
                if (socialMediaContactDto != null)
                {
                    // Sorted so that later readers of the attached contact see its history in time
                    // order.
                    socialMediaContactDto.SocialMediaContactHistoryList = socialMediaContactDto.SocialMediaContactHistoryList.OrderBy(m => m.MessageDateTime).ToList();
                    socialMediaDto = whatsAppDto;
                    socialMediaDto.MessageHandling = socialMediaContactDto;
                    socialMediaDto.MessageHistoryList = GetFilterMessageHistoryList(whatsAppDto, socialMediaContactDto.MessageId,true);
                    foreach (var message in socialMediaDto.MessageHistoryList)
                    {
                        // Outbound messages read from storage carry only the fixed system sender
                        // name; the contact history row tells which handler actually sent them.
                        if (message.ReplyBy == SocialMediaReplyBy.Handler)
                        {
                            var messageContactHistoryDto = socialMediaContactDto.SocialMediaContactHistoryList.FirstOrDefault(x => x.MessageId == message.Id);
                            if (messageContactHistoryDto != null)
                            {
                                message.User.Name = messageContactHistoryDto.UserName;
                                message.User.Id = messageContactHistoryDto.UserId;
                                message.ReplyBy = messageContactHistoryDto.ReplyBy;
                            }
                        }
                    }
                }
                if (socialMediaDto.MessageHistoryList.Any())
                {
                    var count = socialMediaDto.MessageHistoryList.Count();
                    // Message is the first visible message, and ToSocialMediaContactEntity later
                    // takes its Id as the contact's starting MessageId.
                    socialMediaDto.Message = socialMediaDto.MessageHistoryList[0];
                    socialMediaDto.LastChangedDate = socialMediaDto.MessageHistoryList[count - 1].DateTime;
                    socialMediaDto.LastMessage = socialMediaDto.MessageHistoryList[count - 1].Message;
                    socialMediaDto.TotalMessage = count;
                    socialMediaDto.UnhandledMessage = socialMediaDto.TotalMessage;
                    if (socialMediaContactDto != null && socialMediaContactDto.SocialMediaContactHistoryList.Any())
                    {
                        // Unhandled equals total minus the contact's history rows. For example, 5
                        // visible messages and 2 history rows give 3. Without history, every
                        // message counts as unhandled.
                        socialMediaDto.UnhandledMessage = socialMediaDto.TotalMessage - socialMediaContactDto.SocialMediaContactHistoryList.Count;
                    }
                    socialMediaDtoList.Add(socialMediaDto);
                }
            }
            return socialMediaDtoList;
        }
        /// <summary>
        /// Returns the tail of the history starting at the message with messageId, including it
        /// when fromMessage is true and excluding it otherwise. For example, in 5 messages with a
        /// match at index 2, true gives indexes 2 to 4 and false gives 3 to 4. No match, or an
        /// empty history, gives an empty list.
        /// </summary>
        private List<SocialMediaMessageDto> GetFilterMessageHistoryList(SocialMediaDto whatsAppDto, string messageId, bool fromMessage)
        {
            List<SocialMediaMessageDto> messageHistoryList= new List<SocialMediaMessageDto>();
            if (whatsAppDto.MessageHistoryList == null || !whatsAppDto.MessageHistoryList.Any()) 
            {
                return messageHistoryList;
            }
            var message= whatsAppDto.MessageHistoryList.FirstOrDefault(x => x.Id == messageId);
            if (message != null)
            {
                var messageIdIndex = whatsAppDto.MessageHistoryList.IndexOf(message);
                if (messageIdIndex < whatsAppDto.MessageHistoryList.Count)
                {
                    messageIdIndex = fromMessage ? messageIdIndex : messageIdIndex + 1;
                    messageHistoryList = whatsAppDto.MessageHistoryList.GetRange(messageIdIndex, whatsAppDto.MessageHistoryList.Count - messageIdIndex);
                }
            }
            return messageHistoryList;
        }
        /// <summary>
        /// Sends one reply to the chat named by ReplyMessage.ParentMessageId and stores it on
        /// success. It returns true only when the API answers with a reference id. An empty
        /// ParentMessageId, a JSON build failure, an empty reference, or any exception (including
        /// unparsable response JSON) gives false.
        /// </summary>
        internal bool SendReplyMessage(ReplyMessageRequest message)
        {
            try
            {
                using (var webClient = new KcsWebClient())
                {

                    string messageText = "";
                    if (!string.IsNullOrEmpty(message.ReplyMessage.Message))
                    {
                        // All whitespace runs, line breaks included, collapse to one space,
                        // because the text is pasted straight into a hand-built JSON string.
                        // Backslashes and quotes are then escaped for the same reason. The unescaped copy in
                        // messageText is restored after sending so the stored reply reads
                        // normally.
                        message.ReplyMessage.Message = Regex.Replace(message.ReplyMessage.Message, @"\s+", " ");
                        messageText = message.ReplyMessage.Message;
                        message.ReplyMessage.Message = message.ReplyMessage.Message.Replace("\\", "\\\\").Replace("\"", "\\\"");
                    }
                    string url = _whatsAppSetting.ApiUrl;
                    _logger.DebugFormat("Url: {0}, From: {1}, Type: {2}", url, _whatsAppSetting.MobileNumber, message.ReplyMessage.MediaType.ToString());
                    if (!string.IsNullOrEmpty(message.ReplyMessage.ParentMessageId))
                    {
                        // The parent id may be formatted or bare; either way only the chat number
                        // is used as the recipient.
                        var chatId = ToFormattedChatId(message.ReplyMessage.ParentMessageId);
                        // An inbound message older than 24 hours switches the text to the
                        // preconfigured template message instead of free text.
                        bool isReplyAfterOneDay = IsReplyAfterOneDay(chatId);
                        _logger.DebugFormat("isReplyAfterOneDay: {0}", isReplyAfterOneDay);
                        string blobURL = string.Empty;
                        var replyMessageJSON = ToMessageJson(message, chatId, isReplyAfterOneDay, out blobURL);
                        if (!string.IsNullOrEmpty(replyMessageJSON))
                        {
                            // The body is posted as-is; ValidateResponse pulls the sent message's
                            // reference out of the reply.
                            var responseJson = webClient.UploadString(url, replyMessageJSON);
                            message.MessageId = ValidateResponse(responseJson);
                            if (!string.IsNullOrEmpty(messageText))
                            {
                                // Restored before saving, so the database keeps the collapsed but
                                // unescaped text.
                                message.ReplyMessage.Message = messageText;
                            }
                            if (!string.IsNullOrEmpty(message.MessageId))
                            {
                                _logger.DebugFormat("Replied message Id: {0}", message.MessageId);
                                SaveReplyMessgeInDb(message.MessageId, _whatsAppSetting.MobileNumber, chatId, message.ReplyMessage);
                                return true;
                            }
                            else
                            {
                                _logger.Debug("Message Id is empty");
                            }
                        }
                        else
                        {
                            _logger.Debug("Failed to convert message into json");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return false;
        }
        /// <summary>
        /// Finds the newest inbound (FromMe false) stored message of the chat and reports whether
        /// it is more than 24 hours old. With no inbound message, or on an exception, the answer is
        /// false.
        /// </summary>
        private bool IsReplyAfterOneDay(string messageId)
        {
            bool isreplyAfterOneDay = false;
            try
            {
                // The caller already passes a bare chat id, and a string without '|' comes back
                // unchanged.
                string chatId = ToFormattedChatId(messageId);
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        var query = cdrPersistenceManager.Session.CreateQuery("SELECT wm FROM Dorneno.Kcs.SocialMedia.Entities.WhatsAppMessage wm where wm.ChatId=:chatId and wm.FromMe =:fromMe");
                        query.SetParameter("chatId", chatId);
                        query.SetParameter("fromMe", false);
                        query.SetTimeout(-1);
                        var responseMessage = query.List<WhatsAppMessage>().OrderByDescending(x => x.Time).Distinct().FirstOrDefault();
                        if (responseMessage != null)
                        {
                            double timeDifference= (DateTime.Now - responseMessage.Time).TotalHours;
                            isreplyAfterOneDay = timeDifference > 24;
                            _logger.DebugFormat("retValue: {0} timeDifference {1}", isreplyAfterOneDay, timeDifference);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return isreplyAfterOneDay;
        }
        /// <summary>
        /// Same envelope as ConvertToMessageJson, but the conversation holds one WhatsApp template
        /// element: the configured namespace and template name, a fixed language code, and the
        /// reply text as the single body text parameter. An empty message yields an empty
        /// conversation array. Values are concatenated without escaping, so the caller must escape
        /// the message first.
        /// </summary>
        private string ConvertToTemplateMessageJson(string productToken, string to, string from,
            string message, string namespaceId, string templateName, string mediaName = "", string mediaUri = "", string mimeType = "")
        {
            string json = "{\"messages\": {\"authentication\": {\"productToken\": \"" + productToken + "\"}," +
                              "\"msg\": [{\"body\": {\"type\": \"auto\",\"content\": \"\"},\"to\": [{\"number\": \"" + to + "\"}]," +
                              "\"from\": \"" + from + "\",\"reference\": \"" + StringFunctions.GenerateCharacterGuid() + "\",\"allowedChannels\": [\"WhatsApp\"]," +
                              "\"richContent\": {\"conversation\": [";


            if (!string.IsNullOrEmpty(message))
            {
                json += "{\"template\":{\"whatsapp\":{\"namespace\":\"" + namespaceId + "\",\"element_name\":\"" + templateName + "\",\"language\":{ \"policy\": \"deterministic\",\"code\": \"nl\"},\"components\": [{\"type\": \"body\",\"parameters\": [{\"type\": \"text\",\"text\": \"" + message + "\"}]}]}}}";
            }
            json += "]}}]}}";
            return json;
        }
        /// <summary>
        /// Text replies become template or free-text JSON depending on the 24-hour check. With
        /// media, only MediaList[0] is uploaded, and a failed upload leaves the result empty, which
        /// the caller logs as a conversion failure. After an upload the MIME type reclassifies the
        /// reply: any type containing "image" is IMAGE and everything else, including an unknown
        /// extension that yields "", is OTHER. The request's media list entry is replaced by the
        /// server-relative path.
        /// </summary>
        private string ToMessageJson(ReplyMessageRequest message, string chatId, bool isReplyAfterOneDay, out string blobURL)
        {
            string json = "";
            blobURL = "";
            if (message.ReplyMessage.MediaType == MessageMediaType.NONE)
            {
                json = isReplyAfterOneDay ? ConvertToTemplateMessageJson(_whatsAppSetting.AccessToken, chatId, _whatsAppSetting.MobileNumber, message.ReplyMessage.Message, _whatsAppSetting.NamespaceId, _whatsAppSetting.TemplateName) :
                    ConvertToMessageJson(_whatsAppSetting.AccessToken, chatId, _whatsAppSetting.MobileNumber, message.ReplyMessage.Message);
            }
            else
            {
                string mediaType;
                string fileNewPath;
                if (UploadMedia(message.ReplyMessage.MediaList[0], out blobURL, out mediaType, out fileNewPath))
                {
                    var mediaTitle = message.ReplyMessage.MediaList[0];
                    message.ReplyMessage.MediaType = mediaType.Contains("image") ? MessageMediaType.IMAGE : MessageMediaType.OTHER;
                    // For images the reply text travels as the media name with no separate text
                    // entry; for other files the text is sent as its own entry and the original
                    // file name is used as the media name.
                    if (message.ReplyMessage.MediaType == MessageMediaType.IMAGE)
                        json = ConvertToMessageJson(_whatsAppSetting.AccessToken, chatId, _whatsAppSetting.MobileNumber, "", message.ReplyMessage.Message, blobURL, mediaType);
                    else
                        json = ConvertToMessageJson(_whatsAppSetting.AccessToken, chatId, _whatsAppSetting.MobileNumber, message.ReplyMessage.Message, mediaTitle, blobURL, mediaType);
                    message.ReplyMessage.MediaTitle = mediaTitle;
                    message.ReplyMessage.MediaList[0] = fileNewPath;
                }
            }
            _logger.DebugFormat("JsonData: {0}", json);
            return json;
        }
        /// <summary>
        /// Builds the send request envelope with an optional text entry and an optional media
        /// entry, separated by a comma only when both are present. With neither, the conversation
        /// array is empty.
        /// </summary>
        private string ConvertToMessageJson(string productToken, string to, string from, string message, string mediaName = "", string mediaUri = "", string mimeType = "")
        {
            string json = "{\"messages\": {\"authentication\": {\"productToken\": \"" + productToken + "\"}," +
                              "\"msg\": [{\"body\": {\"type\": \"auto\",\"content\": \"\"},\"to\": [{\"number\": \"" + to + "\"}]," +
                              "\"from\": \"" + from + "\",\"reference\": \"" + StringFunctions.GenerateCharacterGuid() + "\",\"allowedChannels\": [\"WhatsApp\"]," +
                              "\"richContent\": {\"conversation\": [";
            if (!string.IsNullOrEmpty(message))
            {
                json += "{\"text\": \"" + message + "\"}" + (string.IsNullOrEmpty(mediaUri) ? "" : ",");
            }
            if (!string.IsNullOrEmpty(mediaUri))
            {
                json += "{\"media\": {\"mediaName\": \"" + mediaName + "\",\"mediaUri\": \"" + mediaUri + "\",\"mimeType\": \"" + mimeType + "\"}}";
            }
            json += "]}}]}}";
            return json;
        }

        /// <summary>
        /// Returns messages[0].reference only when errorCode is the string "0"; any other shape
        /// logs an error and returns "". Invalid JSON throws from the deserializer and is handled
        /// by the caller's catch.
        /// </summary>
        private string ValidateResponse(string responseJson)
        {
            _logger.DebugFormat("responseJson: {0}", responseJson);
            string referenceId = string.Empty;
            if (!string.IsNullOrEmpty(responseJson))
            {
                JObject jsonObj = JsonConvert.DeserializeObject<JObject>(responseJson);
                if (jsonObj != null)
                {
                    if (jsonObj["errorCode"] != null && jsonObj["errorCode"].ToString() == "0" && jsonObj["messages"] != null && jsonObj["messages"][0] != null && jsonObj["messages"][0]["reference"] != null)
                    {
                        referenceId = jsonObj["messages"][0]["reference"].ToString();
                    }
                    else
                    {
                        _logger.Error("Reference id is not found");
                    }
                }
            }
            return referenceId;
        }
        /// <summary>
        /// Maps a stored message to a history entry. For non-text types with no MediaUrl, Body is
        /// taken as the media URL and cleared. FromMe marks a Handler reply, shown under the fixed
        /// system sender name until ParseMessageList replaces it. Type is compared in lower case,
        /// so stored "IMAGE" from SaveReplyMessgeInDb maps back to IMAGE.
        /// </summary>
        private SocialMediaMessageDto ToSocialMediaMessageDto(WhatsAppMessage messageObject)
        {
            var messageHistoryDto = new SocialMediaMessageDto();
            if (messageObject.Type.ToLower() == "text")
            {
                messageHistoryDto.Message = messageObject.Body;
                messageHistoryDto.MediaType = MessageMediaType.NONE;
            }
            else
            {
                if (string.IsNullOrEmpty(messageObject.MediaUrl))
                {
                    // This mutates the loaded entity in memory as well as filling the DTO.
                    messageObject.MediaUrl = messageObject.Body;
                    messageObject.MediaTitle = "";
                    messageObject.Body = "";
                }
                
                messageHistoryDto.Message = messageObject.Body;
                messageHistoryDto.MediaType = messageObject.Type.ToLower() == "image" ? MessageMediaType.IMAGE : MessageMediaType.OTHER;
                messageHistoryDto.MediaList = new List<string>() { messageObject.MediaUrl };
            }
            messageHistoryDto.Id = messageObject.Id;
            messageHistoryDto.IsPrivate = true;
            messageHistoryDto.DateTime = messageObject.Time;
            messageHistoryDto.ReplyBy = messageObject.FromMe.ToString().ToLowerInvariant() == "true" ? SocialMediaReplyBy.Handler : SocialMediaReplyBy.User;
            messageHistoryDto.User = new SocialMediaUserDto();
            messageHistoryDto.User.Status = "Available";
            messageHistoryDto.User.Id = messageObject.Author;
            messageHistoryDto.User.Name = messageHistoryDto.ReplyBy == SocialMediaReplyBy.User ? messageObject.SenderName : "Systeem";
            messageHistoryDto.User.MobileNumber = messageHistoryDto.User.Id;
            return messageHistoryDto;
        }
        /// <summary>
        /// All stored messages whose SourceId is this setting's number, sorted by Time, optionally
        /// narrowed to one chat id. The filter runs in memory after the full query.
        /// </summary>
        internal IEnumerable<WhatsAppMessage> ReadAllMessage(string chatId = null)
        {
            List<WhatsAppMessage> queryResult = new List<WhatsAppMessage>();
            using (var persistenceManager = new PersistenceManager())
            {
                using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    var query = cdrPersistenceManager.Session.CreateQuery("SELECT wm FROM Dorneno.Kcs.SocialMedia.Entities.WhatsAppMessage wm where wm.SourceId=:SourceId");
                    query.SetParameter("SourceId", _whatsAppSetting.MobileNumber);
                    query.SetTimeout(-1);
                    queryResult = query.List<WhatsAppMessage>().OrderBy(x => x.Time).Distinct().ToList();
                    if (queryResult.Any() && !string.IsNullOrEmpty(chatId))
                    {
                        queryResult = queryResult.Where(x => x.ChatId == chatId).ToList();
                    }
                }
            }
            return queryResult;
        }
        /// <summary>
        /// Builds the history entry for a reply just sent, stamped with the current local time and
        /// the request's user as sender.
        /// </summary>
        internal static SocialMediaMessageDto ToReplyMessage(ReplyMessageRequest message)
        {
            var replyMessage = new SocialMediaMessageDto()
            {
                Id = message.MessageId,
                Message = message.ReplyMessage.Message,
                MediaType = message.ReplyMessage.MediaType,
                MediaList = message.ReplyMessage.MediaList,
                ReplyBy = SocialMediaReplyBy.Handler,
                IsPrivate = true,
                DateTime = DateTime.Now,
                User = new SocialMediaUserDto()
            };
            replyMessage.User.Id = message.UserId;
            replyMessage.User.Name = message.ReplyMessage.UserName;
            return replyMessage;
        }
        /// <summary>
        /// Opens a new handling record for a conversation. It takes the formatted parent id, the
        /// first visible message as the starting MessageId, and the current time as StartDate.
        /// </summary>
        internal SocialMediaContact ToSocialMediaContactEntity(SocialMediaDto socialMediaDto, string handlerId)
        {
            return new SocialMediaContact
            {
                MessageParentId = ToFormattedId(socialMediaDto.Id),
                MessageId = socialMediaDto.Message.Id,
                Type = socialMediaDto.Type,
                UserMobileNumber = socialMediaDto.User.MobileNumber,
                UserEmailAddress = socialMediaDto.User.EmailAddress,
                UserName = socialMediaDto.User.Name,
                UserId = socialMediaDto.User.Id,
                IsPrivate = socialMediaDto.Message.IsPrivate,
                CurrentStatus = SocialMediaStatus.Open,
                StartDate = DateTime.Now,
                HandlerId = handlerId
            };
        }
        /// <summary>
        /// Adds the "MobileNumber|" prefix unless the id already has a '|'. For example, with
        /// number "111", "222" becomes "111|222" and "111|222" stays as is.
        /// </summary>
        internal string ToFormattedId(string messageId)
        {
            if (messageId.IndexOf('|') != -1)
            {
                return messageId;
            }
            return _whatsAppSetting.MobileNumber + "|" + messageId;
        }
        /// <summary>
        /// Inverse of ToFormattedId: returns the part after the first '|', or the input when there
        /// is none, so "111|222" gives "222".
        /// </summary>
        internal string ToFormattedChatId(string messageParentId)
        {
            if (messageParentId.IndexOf('|') == -1)
            {
                return messageParentId;
            }
            return messageParentId.Split(new[] { '|' })[1];
        }
        /// <summary>
        /// Turns one inbound API message object into an unsaved WhatsAppMessage, or null when
        /// "reference" is missing. The sender number fills both ChatId and Author, the recipient
        /// number becomes SourceId, and Time is the moment of parsing. Without a media contentType
        /// the type is "text"; otherwise it is "image" when the content type contains "image" and
        /// "other" for anything else.
        /// </summary>
        internal static WhatsAppMessage ToWhatsAppMessage(JObject item)
        {
            WhatsAppMessage socialMediaMessageDetailDto = null;
            if (item != null && item["reference"] != null)
            {
                socialMediaMessageDetailDto = new WhatsAppMessage
                {
                    Id = item["reference"].ToString(),
                    SourceId = item["to"] != null && item["to"]["number"] != null ? item["to"]["number"].ToString() : string.Empty,
                    Body = item["message"] != null && item["message"]["text"] != null ? item["message"]["text"].ToString() : string.Empty,
                    FromMe = false,
                    Time = DateTime.Now,
                    ChatId = item["from"] != null && item["from"]["number"] != null ? item["from"]["number"].ToString() : string.Empty,
                    ParentMessageId = item["messageContext"] != null ? item["messageContext"].ToString() : string.Empty,
                    Type = item["message"] != null && item["message"]["media"] != null && item["message"]["media"]["contentType"] != null ? item["message"]["media"]["contentType"].ToString() : string.Empty,
                    SenderName = item["from"] != null && item["from"]["name"] != null ? item["from"]["name"].ToString() : string.Empty,
                    Author = item["from"] != null && item["from"]["number"] != null ? item["from"]["number"].ToString() : string.Empty,
                };
                if (string.IsNullOrEmpty(socialMediaMessageDetailDto.Type))
                {
                    socialMediaMessageDetailDto.Type = "text";
                }
                else
                {
                    socialMediaMessageDetailDto.Type = socialMediaMessageDetailDto.Type.IndexOf("image") != -1 ? "image" : "other";
                    // Reached only when contentType exists, so message.media is known to be
                    // present here.
                    if (item["message"]["media"]["mediaUri"] != null)
                    {
                        socialMediaMessageDetailDto.MediaUrl = item["message"]["media"]["mediaUri"].ToString();
                    }
                    if (item["message"]["media"]["title"] != null)
                    {
                        var title = item["message"]["media"]["title"].ToString();
                        // A media title is kept as the file title for other files and used as the
                        // caption for images that have no text.
                        if (socialMediaMessageDetailDto.Type == "other")
                        {
                            socialMediaMessageDetailDto.MediaTitle = title;
                        }
                        else if (socialMediaMessageDetailDto.Type == "image" && string.IsNullOrEmpty(socialMediaMessageDetailDto.Body))
                        {
                            socialMediaMessageDetailDto.Body = title;
                        }
                    }
                }
            }
            return socialMediaMessageDetailDto;
        }

        /// <summary>
        /// Stores a sent reply as an outbound (FromMe true) message under the API reference id. A
        /// row with the same id already present is left untouched, so repeated saves do not
        /// duplicate it. Media types other than NONE are stored as the enum name.
        /// </summary>
        private static void SaveReplyMessgeInDb(string messageId, string from, string chatId, SocialMediaReplyMessageDto message)
        {
            using (var persistenceManager = new PersistenceManager())
            {
                using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    var messageObject = new WhatsAppMessage()
                    {
                        Id = messageId,
                        SourceId = from,
                        Body = message.Message,
                        MediaUrl = message.MediaList != null && message.MediaList.Any() ? message.MediaList[0] : "",
                        MediaTitle = message.MediaTitle,
                        FromMe = true,
                        Time = DateTime.Now,
                        ChatId = chatId,
                        Author = from,
                        SenderName = message.UserName,
                        ParentMessageId = "",
                        Type = message.MediaType == MessageMediaType.NONE ? "text" : message.MediaType.ToString(),
                    };
                    var messageexist = cdrPersistenceManager.Session.QueryOver<WhatsAppMessage>().Where(x => x.Id == messageObject.Id).SingleOrDefault();
                    if (messageexist == null)
                    {
                        cdrPersistenceManager.Save(messageObject);
                    }
                }
            }
        }
        /// <summary>
        /// Sends a system-signed text reply to the chat of an inbound message. The parent id is
        /// built as SourceId plus "|" plus ChatId so that ToFormattedChatId yields the chat number.
        /// The outcome of the send is not reported.
        /// </summary>
        internal void SendAutoReply(WhatsAppMessage whatsAppMessage,string message)
        {
            var replyMessage = new ReplyMessageRequest
            {
                ReplyMessage = new SocialMediaReplyMessageDto()
                {
                    Message = message,
                    ParentMessageId = whatsAppMessage.SourceId + "|" + whatsAppMessage.ChatId,
                    UserName = "Systeem"
                }
            };
            SendReplyMessage(replyMessage);
        }
        #endregion
        #region Upload Media
        /// <summary>
        /// Treats media as a file relative to the temp folder and refuses paths that resolve
        /// outside it. The file is moved into the web assets folder under a unique name and
        /// uploaded to blob storage, and the out values give the public URL, the MIME type and the
        /// server-relative path. Any exception returns false; the out values may then be partly
        /// set.
        /// </summary>
        private bool UploadMedia(string media, out string blobUrl, out string mediaType, out string fileNewPath)
        {
            var isUploaded = true;

            blobUrl = "";
            mediaType = "";
            fileNewPath = "";
            try
            {
                var tempFolderPath = StringFunctions.GetApplicationTempFolderPath();
                var fileInfo = Path.Combine(tempFolderPath, media);
                if (!IsInsideFolder(tempFolderPath, fileInfo))
                {
                    _logger.ErrorFormat("Media file is outside the temp folder: {0}", media);
                    return false;
                }
                var extension = Path.GetExtension(fileInfo); // extension
                var fileName = Path.GetFileNameWithoutExtension(fileInfo); // file name

                var regex = new Regex(@"_\d{8}\d{6}$"); // remove date from filename
                // For example, "my photo_11112222333444.png" loses its 14-digit suffix and its
                // space and becomes "myphoto-" plus a 32-hex-digit GUID plus ".png".
                var newFileName = regex.Replace(fileName, "").Replace(" ", "") + "-" + Guid.NewGuid().ToString("N").ToString() + extension; // file name with guid and without date
                var newdirectoryPath = Path.Combine(StringFunctions.GetPhysicalPathForWeb()
                    , "assets", "images", "whatsapp"); // directory path
                if (!Directory.Exists(newdirectoryPath))
                {
                    Directory.CreateDirectory(newdirectoryPath);
                }
                fileNewPath = Path.Combine(newdirectoryPath, newFileName); // file physical path

                File.Move(fileInfo, fileNewPath); // move file
                mediaType = GetMediaType(extension); // get image/other type
                blobUrl = HandlerSettings.MediaStorageUrl.TrimEnd('/') + "/" + HandlerSettings.MediaStorageContainer + "/" +
                          Path.GetFileName(fileNewPath); // get blob url
                new AzureBlobStorage().Create(fileNewPath, mediaType); // upload file to blob
                fileNewPath = @"assets\images\whatsapp\" + Path.GetFileName(fileNewPath); // set original path which is saved on server
            }
            catch (Exception ex)
            {
                isUploaded = false;
                _logger.Error(ex);
            }

            return isUploaded;
        }
        /// <summary>
        /// Compares full paths case-insensitively, and the base is given a trailing separator so
        /// that a sibling such as "temp2" does not pass as inside "temp". An empty base means the
        /// current directory.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            var basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Maps a file extension, case-insensitively, to a MIME type; unknown or empty extensions
        /// give "", which ToMessageJson then treats as a non-image attachment.
        /// </summary>
        private string GetMediaType(string extension)
        {
            string mediaType = "";
            if (!string.IsNullOrEmpty(extension))
            {
                switch (extension.ToLowerInvariant())
                {
                    case ".png":
                        mediaType = "image/png";
                        break;
                    case ".jpg":
                    case ".jpeg":
                        mediaType = "image/jpeg";
                        break;
                    case ".mp4":
                        mediaType = "video/mp4";
                        break;
                    case ".3gpp":
                        mediaType = "video/3gpp";
                        break;
                    case ".webp":
                        mediaType = "image/webp";
                        break;
                    case ".mp3":
                        mediaType = "audio/mp3";
                        break;
                    case ".aac":
                        mediaType = "audio/aac";
                        break;
                    case ".amr":
                        mediaType = "audio/amr";
                        break;
                    case ".mpeg":
                        mediaType = "audio/mpeg";
                        break;
                    case ".pdf":
                        mediaType = "application/pdf";
                        break;
                    case ".txt":
                        mediaType = "text/plain";
                        break;
                    case ".doc":
                        mediaType = "application/msword";
                        break;
                    case ".docx":
                        mediaType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
                        break;
                    case ".xls":
                        mediaType = "application/vnd.ms-excel";
                        break;
                    case ".xlsx":
                        mediaType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                        break;
                    case ".ppt":
                        mediaType = "application/vnd.ms-powerpoint";
                        break;
                    case ".pptx":
                        mediaType = "application/vnd.openxmlformats-officedocument.presentationml.presentation";
                        break;
                    default:
                        break;

                }
            }
            return mediaType;
        }
        #endregion
    }
}
