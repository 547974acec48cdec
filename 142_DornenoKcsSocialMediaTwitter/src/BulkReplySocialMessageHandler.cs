/*
 * Processes a bulk reply request from the Rebus bus by posting each Twitter reply through
 * TwitterHelper and recording the conversation as SocialMediaContactHistory rows. For each entry
 * it picks Twitter settings by the reply's message id and posts the reply, blocking until the post
 * finishes. It reads the new tweet's id from the JSON response, fetches the detail of the handled
 * message and saves its earlier messages plus the new reply. After the loop, one response with the
 * overall result goes to the request's return address. An exception is logged and, when a bus is
 * present, answered with a business exception message instead.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System.Threading.Tasks;
using System;
using Rebus.Pipeline;
using System.Linq;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using Newtonsoft.Json;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Entities;
using Convert = System.Convert;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    public class BulkReplySocialMessageHandler : IHandleMessages<BulkReplyMessageRequest>
    {
        readonly IBus _bus;
        private ILog _logger = null;
        
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public BulkReplySocialMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(BulkReplySocialMessageHandler));
        }

        public async Task Handle(BulkReplyMessageRequest message)
        {
            try
            {
                // Starts as Failed and becomes Successful once any entry is posted and stored;
                // later failures never reset it, so a batch where one of three replies succeeds
                // still reports Successful.
                ActionResult actionResult = ActionResult.Failed;
                // A null or empty list skips straight to a Failed response; a Count above 32767
                // overflows Convert.ToInt16 and lands in the catch below.
                if (message != null && message.SocialMediaBulkReplyMessageDto != null && Convert.ToInt16(message.SocialMediaBulkReplyMessageDto.Count) > 0)
                {
                    foreach (SocialMediaBulkReplyMessageDto socialMediaBulkReplyMessageDto in message.SocialMediaBulkReplyMessageDto)
                    {
                        // Entries that are not Twitter, or lack a message text or id, are skipped
                        // without logging. A null ReplyMessage throws here and ends the whole
                        // batch in the catch.
                        if (socialMediaBulkReplyMessageDto.ReplyMessage.Type == SocialMediaType.Twitter && !string.IsNullOrEmpty(socialMediaBulkReplyMessageDto.ReplyMessage.Message) && !string.IsNullOrEmpty(socialMediaBulkReplyMessageDto.ReplyMessage.Id))
                        {
                            string messageReplyId = string.Empty;
                            // With no setting for this message id the entry is skipped and the
                            // result is left unchanged.
                            var setting = HandlerSettings.TwitterSettings.GetSettingByMessageId(socialMediaBulkReplyMessageDto.ReplyMessage.Id);
                            if (setting != null)
                            {
                                using (var twitterFeed = new TwitterHelper(setting))
                                {
                                    var downloadTask = twitterFeed.PostTwitterFeed(socialMediaBulkReplyMessageDto.ReplyMessage);
                                    // Wrapping the post in Task.Run lets its continuation run on
                                    // the thread pool while Wait blocks this thread.
                                    var updateTask = Task.Run(async () => await downloadTask);
                                    try
                                    {
                                        // The AggregateException is swallowed so that a faulted or
                                        // canceled post is detected by the status check below
                                        // rather than thrown.
                                        updateTask.Wait();
                                    }
                                    catch (AggregateException)
                                    {
                                    }
                                    if (updateTask.Status != TaskStatus.RanToCompletion)
                                    {
                                        // Logs the request's MessageId, not the entry's, then
                                        // moves on to the next entry.
                                        _logger.Error("Error while replying tweet " + message.MessageId);
                                        continue;
                                    }
                                    if (downloadTask.Result != null)
                                    {
                                        // The raw response string is parsed as dynamic JSON;
                                        // without a non-empty id_str the entry is not counted as a
                                        // success and nothing is saved.
                                        dynamic jsonObject = JsonConvert.DeserializeObject(downloadTask.Result);
                                        if (jsonObject != null && jsonObject.id_str != null && Convert.ToString(jsonObject.id_str) != string.Empty)
                                        {
                                            // Kept so the new reply can be excluded from the
                                            // fetched history and stored once, as the user's
                                            // reply, further down.
                                            messageReplyId = twitterFeed.ToFormattedId(Convert.ToString(jsonObject.id_str));
                                            using (PersistenceManager pm = new PersistenceManager())
                                            {
                                                using (var cdrPersistanceManager = pm.CdrPersistenceManager())
                                                {
                                                    SocialMediaContactHistory history = null;
                                                    TwitterDto dto = new TwitterDto();
                                                    // The lookup is keyed by the handled message's id,
                                                    // not the new reply's, so the fetched history
                                                    // belongs to the message being answered.
                                                    dto.Id = socialMediaBulkReplyMessageDto.HandlingMessage.MessageId;
                                                    dto.Message = new SocialMediaMessageDto();
                                                    dto.Message.Message = socialMediaBulkReplyMessageDto.ReplyMessage.Message;
                                                    var tweetDetail = twitterFeed.FetchDetail(dto);
                                                    if (tweetDetail.MessageHistoryList != null && tweetDetail.MessageHistoryList.Count > 0)
                                                    {
                                                        foreach (var item in tweetDetail.MessageHistoryList)
                                                        {
                                                            // Every history item other than the new reply is
                                                            // saved on each call; nothing here checks for rows
                                                            // already stored by an earlier reply.
                                                            if (messageReplyId != item.Id)
                                                            {
                                                                history = new SocialMediaContactHistory();
                                                                history.SocialMediaContactId = socialMediaBulkReplyMessageDto.ReplyMessage.HandlingId;
                                                                history.MessageId = item.Id;
                                                                history.Message = item.Message;
                                                                history.MediaType = item.MediaType;
                                                                if (item.MediaList != null && item.MediaList.Any())
                                                                {
                                                                    // Media entries are joined with a pipe, so
                                                                    // ["a.jpg","b.png"] becomes "a.jpg|b.png".
                                                                    history.MediaData = string.Join("|", item.MediaList);
                                                                }
                                                                // item.User is read without a null check, so an item
                                                                // with no user throws and ends the batch in the
                                                                // catch.
                                                                history.UserId = item.User.Id;
                                                                history.UserName = item.User.Name;
                                                                history.MessageDateTime = item.DateTime;
                                                                history.ReplyBy = item.ReplyBy;
                                                                cdrPersistanceManager.Save(history);
                                                            }
                                                        }
                                                    }

                                                    // The reply is recorded after the fetched history,
                                                    // marked as sent by the user, stamped with local
                                                    // time and attributed to the requesting user.
                                                    history = new SocialMediaContactHistory();
                                                    history.Message = socialMediaBulkReplyMessageDto.ReplyMessage.Message;
                                                    history.MediaType = socialMediaBulkReplyMessageDto.ReplyMessage.MediaType;
                                                    if (socialMediaBulkReplyMessageDto.ReplyMessage.MediaList != null && socialMediaBulkReplyMessageDto.ReplyMessage.MediaList.Any())
                                                    {
                                                        history.MediaData = string.Join("|", socialMediaBulkReplyMessageDto.ReplyMessage.MediaList);
                                                    }
                                                    history.MessageId = messageReplyId;
                                                    history.ReplyBy = SocialMediaReplyBy.User;
                                                    history.MessageDateTime = DateTime.Now;
                                                    history.UserId = message.UserId;
                                                    history.UserName = message.LogOnName;
                                                    history.SocialMediaContactId = socialMediaBulkReplyMessageDto.ReplyMessage.HandlingId;
                                                    cdrPersistanceManager.Save(history);
                                                }
                                            }
                                            // Set only after both the history rows and the reply
                                            // row have been saved.
                                            actionResult = ActionResult.Successful;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Runs inside the try, so a failure while sending the response also produces a
                // failure message.
                await SendBulkReplySocialMediaResponse(message, actionResult);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // Without a bus the exception is only logged and the caller receives no answer.
                if (Bus != null)
                {
                    var failureMessage = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, failureMessage);
                }
            }
        }

        private async Task SendBulkReplySocialMediaResponse(BulkReplyMessageRequest requestMessage, ActionResult result)
        {
            BulkReplyMessageResponse messageToSend = new BulkReplyMessageResponse
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Result = result,
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId,
            };
            // The cast throws InvalidCastException if InstantiateFrom returns anything other than
            // a BulkReplyMessageResponse.
            BulkReplyMessageResponse message = (BulkReplyMessageResponse)messageToSend.InstantiateFrom(requestMessage);

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
        }
    }
}
