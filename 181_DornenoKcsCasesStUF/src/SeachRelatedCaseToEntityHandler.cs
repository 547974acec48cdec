/*
 * Answers a request for cases related to a person or organization by querying each configured StUF
 * ZKN source and sending the results to the requester's return address. Handle brackets the search
 * with SearchStarted and SearchCompleted notifications. SearchRelatedCase picks a BSN or KvK
 * lookup from the object type and passes each source's results to SendResponseMessage, which
 * splits them into batches. The isSearchStartedMessageSent field links the two notifications: a
 * completion is sent only after a start was sent, and at most once per start, even when Handle's
 * error path also tries to send it.
 */
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SupportClasses.StUFZKN;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Cases.StUF
{
    public class SeachRelatedCaseToEntityHandler : IHandleMessages<SearchRelatedCaseToEntity>
    {
        private readonly IBus _bus;
        private ILog _logger;

        private bool isSearchStartedMessageSent;

        public IBus Bus => _bus;

        public SeachRelatedCaseToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SeachRelatedCaseToEntityHandler));
        }

        public async Task Handle(SearchRelatedCaseToEntity message)
        {
            try
            {
                // A request without a SearchRelatedObject is dropped silently, with no
                // notifications and no response.
                if (message.SearchRelatedObject != null)
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedCase(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    // Failures reaching this point are ones that escape SearchRelatedCase's own
                    // catch, such as a failed start notification; the requester gets a business
                    // exception message and, if a start was sent, the completion notice.
                    BusinessExceptionMessage busExceptionMsg = ExceptionTransmitter.GetMessageUsingException<CaseBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, busExceptionMsg);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        async Task SearchRelatedCase(SearchRelatedCaseToEntity message)
        {
            // Exceptions from any source client are logged here and not rethrown, so Handle still
            // sends SearchCompleted normally after a failed lookup.
            try
            {
                if (message != null && message.SearchRelatedObject != null && !string.IsNullOrEmpty(message.SearchRelatedObject.ObjectType))
                {
                    // Each handler setting gets its own client and its own series of responses, so
                    // results from different sources are never merged.
                    foreach (var handlerSetting in SettingManager.HandlerSettings)
                    {
                        using (var stUFClient = new StUFZKNClient(handlerSetting, false))
                        {
                            var caseDtoList = new List<CaseEntityDto>();

                            if (message.SearchRelatedObject.ObjectType.ToEntityFqdn() == EntityFqdn.Person)
                            {
                                // The BSN query is the configured prefix followed by the object's
                                // ExtendedId; a prefix "X" and ExtendedId "42" give "X42".
                                var bsnQuery = SettingManager.BSNPrefixRelatedSearch + message.SearchRelatedObject.ExtendedId;
                                caseDtoList = stUFClient.SearchCaseByBSN(bsnQuery);
                            }
                            else if (message.SearchRelatedObject.ObjectType.ToEntityFqdn() == EntityFqdn.Organization)
                            {
                                caseDtoList = stUFClient.SearchCaseByKvK(message.SearchRelatedObject.ExtendedId);
                            }

                            // Object types other than person or organization leave the list empty,
                            // so the log shows 0 and SendResponseMessage sends nothing.
                            _logger.Debug(string.Format("Found no. of cases: {0}", caseDtoList?.Count ?? 0));
                            await SendResponseMessage(caseDtoList.ToList<BaseDto>(), message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        async Task SendResponseMessage(List<BaseDto> caseDtoList, Message requestMessage)
        {
            // Null or empty lists send no message; otherwise each batch from Split, sized by
            // SettingManager.ResultPerResponse, goes out as a separate SearchRelatedResponse
            // carrying the request's session, user and culture, and the current Rebus message's
            // correlation id as MessageId.
            if (caseDtoList != null && caseDtoList.Any())
            {
                List<List<BaseDto>> resultSet = caseDtoList.Split(SettingManager.ResultPerResponse);
                foreach (var results in resultSet)
                {
                    SearchRelatedResponse relatedResponseMessage = new SearchRelatedResponse().InstantiateFrom<Message, SearchRelatedResponse>(requestMessage);
                    relatedResponseMessage.Handler = GetType().FullName;
                    relatedResponseMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                    relatedResponseMessage.SessionId = requestMessage.SessionId;
                    relatedResponseMessage.UniqueId = requestMessage.UniqueId;
                    relatedResponseMessage.DtoList = results;
                    relatedResponseMessage.UserId = requestMessage.UserId;
                    relatedResponseMessage.UICulture = requestMessage.UICulture;
                    relatedResponseMessage.ResponseEntityType = EntityFqdn.Case;
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, relatedResponseMessage);
                }
            }
        }

        async Task SendSearchStartedNotification(SearchRelatedCaseToEntity requestMessage)
        {
            SearchStarted searchStarted = new SearchStarted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Case,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId
            };
            SearchStarted searchStartedMsg = searchStarted.InstantiateFrom<SearchRelatedCaseToEntity, SearchStarted>(requestMessage);
            // The flag is set before the send, so if the send throws, Handle's catch still emits a
            // matching completion.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStartedMsg);
        }

        async Task SendSearchCompletedNotification(SearchRelatedCaseToEntity requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompleted = new SearchCompleted
                {
                    Handler = GetType().FullName,
                    ContentType = EntityFqdn.Case,
                    MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId
                };
                SearchCompleted searchCompletedMsg = searchCompleted.InstantiateFrom<SearchRelatedCaseToEntity, SearchCompleted>(requestMessage);
                // Clearing the flag prevents a second SearchCompleted for the same start.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompletedMsg);
            }
        }
    }
}
