/*
 * Closes a Twitter social media contact when a stop-handling request arrives. It loads the contact
 * by id, marks it completed with an end date, saves any history entries not yet stored, and
 * answers the request's return address with the contact as a DTO. When a chat end text is set, it
 * also queues a local ReplyMessageRequest that mentions the user. Exceptions are logged and
 * answered with a null DTO. Requests that are not Twitter, or that have no id, get no response.
 */
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    [Schema(ClassType.TelemetryProcessor)]
    public class StopHandlingMessageHandler : IHandleMessages<StopHandlingMessageRequest>
    {
        private readonly IBus _bus;
        /// <summary>
        /// Exposes the injected bus so both private send helpers use the same instance.
        /// </summary>
        public IBus Bus => _bus;
        private ILog _logger;

        public StopHandlingMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(StopHandlingMessageHandler));
        }

        /// <summary>
        /// Every path through the filter below that loads a contact sends exactly one
        /// MessageHandlingResponse, unless an exception happens after the first one is sent.
        /// Requests rejected by the filter are dropped without any reply.
        /// </summary>
        public async Task Handle(StopHandlingMessageRequest message)
        {
            try
            {
                // A null request, a null DTO, a non-Twitter type or an empty id skips all database
                // work and sends nothing back, so the sender waits in vain.
                if (message != null && message.SocialMediaMessageDto != null 
                    && message.SocialMediaMessageDto.Type == SocialMediaType.Twitter
                    && !string.IsNullOrEmpty(message.SocialMediaMessageDto.Id))
                {
                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (IPersistenceManager sm = pm.CdrPersistenceManager())
                        {
                            var query = sm.Session.CreateQuery($"select sm from {typeof(SocialMediaContact).FullName} sm where sm.Id=:SociaMediaContactId");
                            query.SetParameter("SociaMediaContactId", message.SocialMediaMessageDto.Id);
                            query.SetTimeout(-1);
                            var socialMedias = query.List<SocialMediaContact>();
                            // Only the first matching contact is closed; when none matches,
                            // nothing is saved and a response with a null DTO is sent.
                            if (socialMedias != null && socialMedias.Count > 0)
                            {
                                SocialMediaContact snMessage = socialMedias[0];
                                // The status change and the end date are made on the loaded entity
                                // and saved through the same session that later stores the history
                                // rows.
                                snMessage.CurrentStatus = SocialMediaStatus.Completed;
                                snMessage.EndDate = DateTime.Now;
                                sm.Save(snMessage);

                                // If the loaded contact has an empty id, the save still happens
                                // but no response or chat end reply is sent.
                                if (!string.IsNullOrEmpty(snMessage.Id))
                                {
                                    SocialMediaContactDto sociMediaMessageDto = SocialMediaContact.ToDto(snMessage);
                                    // The screen name comes from the request, not from the stored
                                    // contact. SendReplyMessage builds its @-mention from this
                                    // value.
                                    sociMediaMessageDto.UserScreenName = message.SocialMediaMessageDto.UserScreenName;
                                    // The caller gets its response after history is saved, so a
                                    // failure here produces only the null response of the catch
                                    // block.
                                    var contactHistoryQuery = sm.Session.CreateQuery($"select smch from  {typeof(SocialMediaContactHistory).FullName} smch where smch.SocialMediaContactId =:SociaMediaContactId");
                                    contactHistoryQuery.SetParameter("SociaMediaContactId", message.SocialMediaMessageDto.Id);
                                    contactHistoryQuery.SetTimeout(-1);
                                    var contactHistories = contactHistoryQuery.List<SocialMediaContactHistory>();

                                    // Only incoming entries whose MessageId is absent from the
                                    // history loaded above are saved, so resending the same list
                                    // adds no rows. Two entries with the same MessageId inside one
                                    // incoming list are both saved, because the stored list is
                                    // read only once. A null list throws and leads to the catch
                                    // block.
                                    foreach (SocialMediaContactHistoryDto contactHistoryMessage in message.SocialMediaMessageDto.SocialMediaContactHistoryList)
                                    {
                                        if (!contactHistories.Any(x => x.MessageId == contactHistoryMessage.MessageId))
                                        {
                                            var contactHistory = SocialMediaContactHistory.FromDto(contactHistoryMessage);
                                            sm.Save(contactHistory);
                                        }
                                    }
                                    // The success response is sent before the optional chat end
                                    // reply, so the caller hears back even if queuing that reply
                                    // fails.
                                    await SendHandlingMessageResponse(sociMediaMessageDto, message);

                                    // An empty or null ChatEndMessage turns the automatic closing
                                    // reply off.
                                    if (!string.IsNullOrEmpty(HandlerSettings.ChatEndMessage))
                                    {
                                        SendReplyMessage(sociMediaMessageDto, message);
                                    }
                                }
                            }
                            else
                            {
                                await SendHandlingMessageResponse(null, message);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // If the exception came from SendReplyMessage, a success response has already been
                // sent, so the caller then receives a second response with a null DTO.
                _logger.Error(ex);
                await SendHandlingMessageResponse(null, message);
            }
        }

        private void SendReplyMessage(SocialMediaContactDto sociMediaMessageDto, StopHandlingMessageRequest message)
        {
            var socialMediaReplyMessage = new SocialMediaReplyMessageDto();
            socialMediaReplyMessage.Message = '@' + sociMediaMessageDto.UserScreenName + " " + HandlerSettings.ChatEndMessage;
            socialMediaReplyMessage.DateTime = DateTime.Now;
            socialMediaReplyMessage.IsPrivate = sociMediaMessageDto.IsPrivate;
            socialMediaReplyMessage.ParentMessageId = sociMediaMessageDto.MessageParentId;
            socialMediaReplyMessage.HandlingId = sociMediaMessageDto.Id;
            socialMediaReplyMessage.Type = sociMediaMessageDto.Type;
            var replyMessageRequest = new ReplyMessageRequest
            {
                UserId = message.UserId,
                SessionId = message.SessionId,
                MessageId = message.MessageId,
                LogOnName = message.LogOnName,
                FromHandler = GetType().Namespace,
                ReplyMessage = socialMediaReplyMessage,
                Type = sociMediaMessageDto.Type,
                ReturnAddress = message.ReturnAddress
            };

            // Blocks until the request is on this endpoint's own queue, where the
            // ReplyMessageRequest handler picks it up with the original caller's return address.
            Bus.SendLocal(replyMessageRequest).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Reads the correlation id of the message being handled from MessageContext.Current, so it
        /// works only while a Rebus handler is running. The response is built from the request
        /// through InstantiateFrom and sent to the request's ReturnAddress.
        /// </summary>
        private async Task SendHandlingMessageResponse(SocialMediaContactDto socialMediaContactDto, Message message)
        {
            MessageHandlingResponse messageHandlingResponse = new MessageHandlingResponse
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SocialMediaMessageDto = socialMediaContactDto,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };

            var response = messageHandlingResponse.InstantiateFrom(message);
            await AldevikBus.Send(Bus, message.ReturnAddress, response);
        }
    }
}
