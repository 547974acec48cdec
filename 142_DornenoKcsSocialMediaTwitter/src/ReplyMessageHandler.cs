/*
 * Posts a reply to Twitter for each incoming reply request, tells the requester whether the post
 * worked, and then records the conversation history. Handle only acts on Twitter requests that
 * carry a ReplyMessage. It calls SendReplyMessage, which blocks until the post finishes and turns
 * the returned JSON into a reply DTO, or returns null on any failure. Handle then sends an Error
 * or Okay response through SendReplyMessageResponse. Only after an Okay response does it open a
 * persistence session, store the received messages that are not yet in history, and add one row
 * for the reply. Exceptions are logged and not rethrown, so the bus treats the message as handled.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Newtonsoft.Json;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    [Schema(ClassType.Handler)]
    public class ReplyMessageHandler : IHandleMessages<ReplyMessageRequest>
    {
        private readonly IBus _bus;
        /// <summary>
        /// Assigned once in the constructor and used by both the handler and the posting step to
        /// log failures.
        /// </summary>
        private ILog _logger;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }
        public ReplyMessageHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(ReplyMessageHandler));
        }

        /// <summary>
        /// The Okay response is sent before any history is written, so a later persistence error is
        /// only logged and the requester still sees success.
        /// </summary>
        public async Task Handle(ReplyMessageRequest message)
        {
            try
            {
                if (message.Type == SocialMediaType.Twitter && message.ReplyMessage != null)
                {
                    var replyMessage = this.SendReplyMessage(message);

                    // Error Message
                    if (replyMessage == null)
                    {
                        // A null DTO in the response signals failure, and the early return means
                        // no history rows are written for a failed post.
                        await this.SendReplyMessageResponse(null, message, ActionResult.Error);
                        return;
                    }
                    await this.SendReplyMessageResponse(replyMessage, message, ActionResult.Okay);
                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (var manger = pm.CdrPersistenceManager())
                        {
                            // Loads every existing history row for this contact, so the received
                            // messages below can be checked against their MessageId.
                            var query = manger.Session.CreateQuery("select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContactHistory sm where sm.SocialMediaContactId =:SocialMediaId");
                            query.SetTimeout(-1);
                            query.SetParameter("SocialMediaId", message.ReplyMessage.HandlingId);
                            IList<SocialMediaContactHistory> lst = query.List<SocialMediaContactHistory>();

                            SocialMediaContactHistory entity = null;
                            // Save Received Message History
                            if (message.ReceiveMessageList != null && message.ReceiveMessageList.Any())
                            {
                                foreach (var receiveMessage in message.ReceiveMessageList)
                                {
                                    // Only rows loaded before the loop are compared, and lst is
                                    // not updated after each save, so two entries with the same
                                    // MessageId in ReceiveMessageList would both be stored.
                                    if (!lst.Any(x => x.MessageId == receiveMessage.MessageId))
                                    {
                                        entity = SocialMediaContactHistory.FromDto(receiveMessage);
                                        manger.Save(entity);
                                    }
                                }
                            }

                            //Save Reply Message History
                            entity = new SocialMediaContactHistory();
                            entity.Message = replyMessage.Message;
                            entity.MediaType = replyMessage.MediaType;
                            if (replyMessage.MediaList != null && replyMessage.MediaList.Any())
                            {
                                // For example, a media list of "a.jpg" and "b.png" is stored as
                                // "a.jpg|b.png". MediaData stays unset when the list is null or
                                // empty.
                                entity.MediaData = string.Join("|", replyMessage.MediaList);
                            }
                            // The formatted id from the post result becomes the history MessageId,
                            // which is the key later requests use in the duplicate check above.
                            entity.MessageId = replyMessage.Id;
                            entity.ReplyBy = SocialMediaReplyBy.Handler;
                            // Uses local server time, not the time Twitter reports for the post.
                            entity.MessageDateTime = DateTime.Now;
                            entity.UserId = message.UserId;
                            entity.UserName = message.LogOnName;
                            entity.SocialMediaContactId = message.ReplyMessage.HandlingId;
                            if (replyMessage.ParentCommentId != null)
                            {
                                entity.ParentCommentId = replyMessage.ParentCommentId;
                            }

                            // The reply row is saved without a duplicate check, because its id
                            // comes from the post that just succeeded.
                            manger.Save(entity);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Logging here covers both the posting and the persistence steps.
                _logger.Error(exception);
            }
        }

        /// <summary>
        /// Returns null when no settings are found, when the post throws, when the response body is
        /// null, or when the expected id field is missing or empty.
        /// </summary>
        private SocialMediaMessageDto SendReplyMessage(ReplyMessageRequest message)
        {
            SocialMediaMessageDto replyMessage = null;
            try
            {
                // The account settings are chosen by the id of the message being replied to.
                var settings = HandlerSettings.TwitterSettings.GetSettingByMessageId(message.ReplyMessage.ParentMessageId);
                // Missing Twitter Setting Record
                if (settings != null)
                {
                    using (var helper = new TwitterHelper(settings))
                    {
                        Task<string> downloadTask = helper.PostTwitterFeed(message.ReplyMessage);
                        var task = Task.Run(async () =>
                        {
                            return await downloadTask;
                        });
                        // Blocks the handler thread until the post completes. A failure in the
                        // post surfaces as an exception from Wait, which the catch below logs, and
                        // the method then returns null.
                        task.Wait();

                        if (task.Exception != null)
                        {
                            _logger.Error("Error while replying tweet " + message.MessageId);
                        }
                        else if (downloadTask.Result != null)
                        {
                            dynamic data = JsonConvert.DeserializeObject(downloadTask.Result);
                            string messageId = string.Empty;
                            // Private replies read the new id from event.id, while public replies
                            // read it from id_str, because the two kinds of post return different
                            // JSON shapes.
                            if (message.ReplyMessage.IsPrivate)
                            {
                                if (data == null || data.@event == null || Convert.ToString(data.@event.id) == string.Empty)
                                {
                                    return replyMessage;
                                }
                                messageId = Convert.ToString(data.@event.id);
                            }
                            else
                            {
                                if (data == null || data.id_str == null || Convert.ToString(data.id_str) == string.Empty)
                                {
                                    return replyMessage;
                                }
                                messageId = Convert.ToString(data.id_str);
                            }
                            replyMessage = new SocialMediaMessageDto();
                            // The raw id is passed through the helper's ToFormattedId before it is
                            // used as the DTO Id.
                            replyMessage.Id = helper.ToFormattedId(messageId);
                            replyMessage.Message = message.ReplyMessage.Message;
                            replyMessage.MediaType = message.ReplyMessage.MediaType;
                            replyMessage.MediaList = message.ReplyMessage.MediaList;
                            replyMessage.ReplyBy = SocialMediaReplyBy.Handler;
                            replyMessage.IsPrivate = message.ReplyMessage.IsPrivate;
                            replyMessage.DateTime = DateTime.Now;
                            replyMessage.User = new SocialMediaUserDto();
                            replyMessage.User.Id = message.UserId;
                            replyMessage.User.Name = message.LogOnName;
                            // ParentCommentId and the comment-reply flag are copied only for
                            // comment replies; otherwise they keep their default values.
                            if (message.ReplyMessage.IsMessageCommentReply)
                            {
                                replyMessage.ParentCommentId = message.ReplyMessage.ParentCommentId;
                                replyMessage.IsMessageCommentReply = message.ReplyMessage.IsMessageCommentReply;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }

            return replyMessage;
        }

        private async Task SendReplyMessageResponse(SocialMediaMessageDto replyMessageDto, Message message,
            ActionResult result)
        {
            ReplyMessageResponse response = new ReplyMessageResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                ReplyMessage = replyMessageDto,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };

            var replyMsg = response.InstantiateFrom<Message, ReplyMessageResponse>(message);
            // The response is built from the original request and sent to the ReturnAddress that
            // the request carried.
            await AldevikBus.Send(this.Bus, message.ReturnAddress, replyMsg);
        }
    }
}
