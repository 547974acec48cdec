/*
 * Caches Twitter direct messages for every configured account and then reschedules itself. For
 * each setting, Handle loads the stored message ids and the newest saved paging cursor from the
 * database. It then pages through the direct-message API and hands each parsed page to
 * StoreMessagesInDb. That method saves unseen events and returns null as soon as it meets an
 * already stored id, which ends paging for that account. Once all accounts are done, or after an
 * error, Handle defers a new request on the local bus when a numeric caching interval is
 * configured.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Newtonsoft.Json;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.ITOps;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    /// <summary> 
    /// Caching the twitter direct message
    /// </summary>
    [Schema(ClassType.Handler)]
    public partial class CacheTwitterDirectMessageHandler : IHandleMessages<CacheTwitterDirectMessageRequest>
    {
        private ILog _logger;
        /// <summary>
        /// The bus is used only to defer the next caching request back to this same endpoint.
        /// </summary>
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        public CacheTwitterDirectMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheTwitterDirectMessageHandler));
        }

        public async Task Handle(CacheTwitterDirectMessageRequest message)
        {
            try
            {
                // A null message or an empty setting list skips all fetching, but the deferral
                // after the try block still runs, so the cycle keeps repeating.
                if (message != null && HandlerSettings.TwitterSettings.TwitterSettingList.Any())
                {
                    foreach (var setting in HandlerSettings.TwitterSettings.TwitterSettingList)
                    {
                        _logger.Debug("Start caching direct message for" + setting.ScreenName);
                        string nextCursor = string.Empty;
                        string storedMessageId = string.Empty;
                        // Ids are read once per account before paging, and messages saved later in
                        // this run are not added to this list; storedMessageId receives the cursor
                        // saved with the newest cached message and may be null.
                        var messageids = GetStoredMessageIdsFromDb(setting, out storedMessageId);
                        _logger.Debug("stored message id's count from db" + messageids.Count);

                        var twitterApi = new TwitterApi(setting.ConsumerApiKey, setting.ConsumerApiSercret, setting.AccessToken, setting.AccessTokenSecret);

                        do
                        {
                            try
                            {
                                // On the first pass the cursor is empty, so null is passed;
                                // .Result blocks the handler until each page arrives.
                                var response = string.IsNullOrEmpty(nextCursor) ? twitterApi.GetDirectMessageAsync(null).Result : twitterApi.GetDirectMessageAsync(nextCursor).Result;
                                if (string.IsNullOrEmpty(response))
                                    break;
                                dynamic directMessage = JsonConvert.DeserializeObject(response);

                                if (directMessage == null)
                                    break;

                                // A page without next_cursor yields an empty cursor, which ends
                                // the do-while after this page is stored.
                                nextCursor = directMessage.next_cursor != null ? directMessage.next_cursor.ToString() : string.Empty;
                                // StoreMessagesInDb hands back the same cursor, or null once it
                                // finds an already stored id; null also ends the loop.
                                nextCursor = StoreMessagesInDb(directMessage, messageids, setting.ScreenName, nextCursor);
                                _logger.Debug("next cursor value is" + nextCursor);

                                // Stops when the next page's cursor equals the one saved with the
                                // newest cached message, that is, the page that followed it in an
                                // earlier run.
                                if (storedMessageId == nextCursor)
                                    break;
                            }
                            catch (Exception ex)
                            {
                                // A failure on one page stops only this account; the foreach moves
                                // on to the next setting.
                                _logger.Error(ex);
                                break;
                            }

                        } while (!string.IsNullOrEmpty(nextCursor));
                    }
                }
                else
                    _logger.Debug("No setting found in HandlerSettings.TwitterSettings.TwitterSettingList");
            }
            catch (Exception ex)
            {
                _logger.Error("Error processing CacheTwitterDirectMessageRequest: {0}", ex);
            }

            // Runs after success or failure alike. For example "15" defers a new request by 15
            // minutes, while an empty or non-numeric value such as "15m" schedules nothing, so the
            // cycle stops until another request arrives.
            if (!string.IsNullOrEmpty(HandlerSettings.DirectMessageCachingTime))
            {
                int defTime;
                bool result = Int32.TryParse(HandlerSettings.DirectMessageCachingTime, out defTime);
                if (result == true)
                    await Bus.DeferLocal(TimeSpan.FromMinutes(defTime), new CacheTwitterDirectMessageRequest());
            }
        }

        private string StoreMessagesInDb(dynamic objDirectMsgJson, List<string> storedMessageIds, string screenName, string nextCursor)
        {
            // Returned unchanged both when the page has no events and when every event on it is
            // new.
            string default_return_value = nextCursor;

            if (objDirectMsgJson.events == null || objDirectMsgJson.events.Count <= 0)
            {
                return default_return_value;
            }

            _logger.Debug("events count" + objDirectMsgJson.events.Count);
            using (var pManager = new PersistenceManager())
            using (var transaction = pManager.CdrPersistenceManager())
            {
                for (int i = 0; i < objDirectMsgJson.events.Count; i++)
                {
                    // Meeting a stored id returns null at once; events before it on this page were
                    // already passed to Save, and the rest of the page is skipped.
                    if (storedMessageIds.Any(e => e == (string)objDirectMsgJson.events[i]["id"]))
                    {
                        return null;
                    }
                    TwitterDirectMessage twitterMessage = new TwitterDirectMessage
                    {
                        ScreenName = screenName,
                        Type = (string)(objDirectMsgJson.events[i]["type"]),
                        Id = (string)(objDirectMsgJson.events[i]["id"]),
                        CreatedTimeStamp = TwitterHelper.ToDateTimeUnix(objDirectMsgJson.events[i]["created_timestamp"].ToString()),
                        SenderId = (string)(objDirectMsgJson.events[i]["message_create"]["sender_id"]),
                        RecipientId = (string)(objDirectMsgJson.events[i]["message_create"]["target"]["recipient_id"]),
                        Text = (string)(objDirectMsgJson.events[i]["message_create"]["message_data"]["text"]),
                        SourceAppId = (string)(objDirectMsgJson.events[i]["message_create"]["source_app_id"]),
                    };
                    // Each level is tested for a non-empty string form, and && stops at the first
                    // missing one, so ImageUrl is set only when the whole
                    // message_data.attachment.media.media_url chain is present.
                    if (!string.IsNullOrEmpty(Convert.ToString(objDirectMsgJson.events[i]["message_create"]["message_data"]))
                        && !string.IsNullOrEmpty(Convert.ToString(objDirectMsgJson.events[i]["message_create"]["message_data"]["attachment"]))
                        && !string.IsNullOrEmpty(Convert.ToString(objDirectMsgJson.events[i]["message_create"]["message_data"]["attachment"]["media"]))
                        && !string.IsNullOrEmpty(Convert.ToString(objDirectMsgJson.events[i]["message_create"]["message_data"]["attachment"]["media"]["media_url"])))
                    {
                        twitterMessage.ImageUrl = Convert.ToString(objDirectMsgJson.events[i]["message_create"]["message_data"]["attachment"]["media"]["media_url"]);
                        _logger.Debug("Image url is" + twitterMessage.ImageUrl);
                    }
                    // Only the first event of each page records the page's next_cursor, which
                    // GetStoredMessageIdsFromDb later reads back as the resume marker.
                    if (i == 0 && null != objDirectMsgJson.next_cursor)
                    {
                        twitterMessage.NextCursor = objDirectMsgJson.next_cursor.ToString();
                    }
                    transaction.Save(twitterMessage);
                }
            }
            return default_return_value;
        }

        /// <summary>
        /// Returns the ids of all messages stored for the account's screen name. Through the out
        /// parameter it also returns the NextCursor of the most recently created message that has
        /// one. When nothing is stored, the result is an empty list and an empty string.
        /// </summary>
        private List<String> GetStoredMessageIdsFromDb(TwitterSetting twitterSetting, out string nextCursor)
        {
            //function to load stored Id's from database for later use
            List<string> _storedIds = new List<string>();
            nextCursor = string.Empty;
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (var transaction = persistenceManager.CdrPersistenceManager())
                {
                    var query = transaction.Session.CreateQuery("select sm from Dorneno.Kcs.SocialMedia.Entities.TwitterDirectMessage sm where sm.ScreenName =:ScreenName");
                    query.SetTimeout(-1);
                    query.SetParameter("ScreenName", twitterSetting.ScreenName);
                    var result = query.List<TwitterDirectMessage>();

                    //Retrieving stored tweet ids to avoid duplication
                    if (result != null && result.Count > 0)
                    {
                        _storedIds = result.Select(x => x.Id).ToList();
                        // Newest first by CreatedTimeStamp, skipping messages without a cursor;
                        // FirstOrDefault gives null when stored messages exist but none carries
                        // one.
                        nextCursor = result.OrderByDescending(x => x.CreatedTimeStamp).Where(x => !string.IsNullOrEmpty(x.NextCursor)).Select(x => x.NextCursor).FirstOrDefault();
                    }
                }
            }

            return _storedIds;

        }
    }
}
