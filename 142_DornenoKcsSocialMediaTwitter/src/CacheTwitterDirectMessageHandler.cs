using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Newtonsoft.Json;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    /// <summary> 
    /// Caching the twitter direct message
    /// </summary>
    [Schema(ClassType.Handler)]
    public partial class CacheTwitterDirectMessageHandler : IHandleMessages<CacheTwitterDirectMessageRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        public CacheTwitterDirectMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheTwitterDirectMessageHandler));
        }

        /// <summary>
        /// Scheduling at the end runs even when caching throws or settings are empty, so the loop
        /// of deferred requests keeps going; a null message skips caching but still reschedules.
        /// </summary>
        public async Task Handle(CacheTwitterDirectMessageRequest message)
        {
            try
            {
                if (message != null && HandlerSettings.TwitterSettings.TwitterSettingList.Any())
                {
                    foreach (var setting in HandlerSettings.TwitterSettings.TwitterSettingList)
                    {
                        _logger.Debug("Start caching direct message for" + setting.ScreenName);
                        string nextCursor = string.Empty;
                        string storedMessageId = string.Empty;
                        // The stored ids let StoreMessagesInDb skip messages already saved;
                        // storedMessageId marks where paging should stop.
                        var messageids = GetStoredMessageIdsFromDb(setting, out storedMessageId);
                        _logger.Debug("stored message id's count from db" + messageids.Count);

                        var twitterApi = new TwitterApi(setting.ConsumerApiKey, setting.ConsumerApiSercret, setting.AccessToken, setting.AccessTokenSecret);

                        do
                        {
                            try
                            {
                                // Blocking on Result inside an async handler; a null cursor
                                // requests the first page.
                                var response = string.IsNullOrEmpty(nextCursor) ? twitterApi.GetDirectMessageAsync(null).Result : twitterApi.GetDirectMessageAsync(nextCursor).Result;
                                if (string.IsNullOrEmpty(response))
                                    break;
                                dynamic directMessage = JsonConvert.DeserializeObject(response);

                                if (directMessage == null)
                                    break;

                                // A missing next_cursor becomes empty, which ends the do-while
                                // after this page.
                                nextCursor = directMessage.next_cursor != null ? directMessage.next_cursor.ToString() : string.Empty;
                                // StoreMessagesInDb may replace the cursor, so the stop check
                                // below compares its returned value.
                                nextCursor = StoreMessagesInDb(directMessage, messageids, setting.ScreenName, nextCursor);
                                _logger.Debug("next cursor value is" + nextCursor);

                                // Reaching the cursor equal to the stored id means older pages are
                                // already cached.
                                if (storedMessageId == nextCursor)
                                    break;
                            }
                            catch (Exception ex)
                            {
                                _logger.Error(ex);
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

            if (!string.IsNullOrEmpty(HandlerSettings.DirectMessageCachingTime))
            {
                int defTime;
                // A non-numeric setting silently stops rescheduling; "30" defers the next run by
                // 30 minutes.
                bool result = Int32.TryParse(HandlerSettings.DirectMessageCachingTime, out defTime);
                if (result == true)
                    await Bus.DeferLocal(TimeSpan.FromMinutes(defTime), new CacheTwitterDirectMessageRequest());
            }
        }
    }
}
