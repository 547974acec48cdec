/*
 * Handles a SearchCaseTypeRequest by sending a search-status update that lists this handler's
 * namespace as active, running the case-type search through InProcesClient, and then sending a
 * status update with an empty active-handler list. Results go to the CASE hub queue as one or more
 * SearchCaseTypeResponse messages. Every outgoing message carries the correlation id read from
 * MessageContext.Current, so these methods need an active Rebus message context. On any exception
 * the error is logged, and then a business-exception message, an empty response and a completed
 * status are sent.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Cases.Dtos;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using System;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Cases.InProces
{
    public class SearchCaseTypeHandler : IHandleMessages<SearchCaseTypeRequest>
    {
        private readonly IBus _bus;

        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public SearchCaseTypeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchCaseTypeHandler));
        }

        /// <summary>
        /// Started, search and completed run in this order. If the search throws, the try block
        /// skips its completed notification and the catch sends one instead.
        /// </summary>
        public async Task Handle(SearchCaseTypeRequest message)
        {
            try
            {
                await SendSearchStartedNotification();
                await SearchCaseType(message);
                await SendSearchCompletedNotification();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // With a null bus the exception is only logged and then swallowed, and nothing is
                // reported back.
                if (Bus != null)
                {
                    var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<CaseTypeBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.CASE, businessExceptionMessage);
                    // An empty list still produces exactly one response, so the requester gets a
                    // reply from this handler even when the search failed.
                    await SendResponseMessage(new List<CaseTypeDto>(), message);
                    await SendSearchCompletedNotification();
                }
            }
        }

        private async Task SearchCaseType(SearchCaseTypeRequest searchCaseTypeRequest)
        {
            // A request naming another handler is ignored: nothing is searched and no response is
            // sent, though Handle still sends both status updates. A null or empty Handler lets
            // this handler answer. The comparison ignores case, so "dorneno.kcs.cases.inproces"
            // matches this namespace.
            if (!string.IsNullOrEmpty(searchCaseTypeRequest.Handler) &&
                  string.Compare(searchCaseTypeRequest.Handler, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }
            // A client is created for each request with the requester's logon name. It is disposed
            // when the using block ends, which is after all response chunks have been sent.
            using (var inProcesClient = new InProcesClient(searchCaseTypeRequest.LogOnName))
            {
                List<CaseTypeDto> caseTypeDtoList = inProcesClient.SearchCaseType(searchCaseTypeRequest.SearchDto);              

                await SendResponseInChunks(caseTypeDtoList, searchCaseTypeRequest);
            }
        }

        /// <summary>
        /// Non-empty results are split by HandlerSettings.ResultPerResponse and sent as one
        /// response per chunk. A null or empty list is passed on unchanged, so a single response
        /// still goes out.
        /// </summary>
        private async Task SendResponseInChunks(List<CaseTypeDto> caseTypeDtoList, Dorneno.Kcs.Core.Messages.Message message)
        {
            if (caseTypeDtoList != null && caseTypeDtoList.Count > 0)
            {
                List<List<CaseTypeDto>> caseTypeDto = caseTypeDtoList.Split<CaseTypeDto>(HandlerSettings.ResultPerResponse);
                foreach (List<CaseTypeDto> item in caseTypeDto)
                {
                    await SendResponseMessage(item, message);
                }
            }
            else
            {
                await SendResponseMessage(caseTypeDtoList, message);
            }
        }

        private async Task SendResponseMessage(List<CaseTypeDto> caseTypeDtoList, Dorneno.Kcs.Core.Messages.Message message)
        {
            if (caseTypeDtoList != null && caseTypeDtoList.Count > 0)
            {
                _logger.Debug($"Sending {caseTypeDtoList.Count} CaseTypes to client");
                // ObjectSource is overwritten on each DTO in place, so the caller's list is
                // changed too.
                caseTypeDtoList.ForEach(casetypeDto =>
                {
                    casetypeDto.ObjectSource = GetType().Namespace;
                });
            }
            // InstantiateFrom(message) runs after the initializer, so it receives a response that
            // already has Handler, MessageId, CaseTypeDtoList, SessionId and UniqueId set.
            SearchCaseTypeResponse searchCaseResponse = new SearchCaseTypeResponse()
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                CaseTypeDtoList = caseTypeDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);

            await AldevikBus.Send(Bus, HubQueueName.CASE, searchCaseResponse);
        }

        private async Task SendSearchStartedNotification()
        {
            SearchStatusDto searchStatusDto = new SearchStatusDto()
            {
                ActiveHandlers = new List<string> { GetType().Namespace },
                ContentType = EntityFqdn.CaseType
            };
            await UpdateSearchStatus(searchStatusDto);
        }

        private async Task SendSearchCompletedNotification()
        {
            // An empty ActiveHandlers list marks this handler as no longer searching for case
            // types.
            SearchStatusDto searchStatusDto = new SearchStatusDto()
            {
                ActiveHandlers = new List<string>(),
                ContentType = EntityFqdn.CaseType
            };
            await UpdateSearchStatus(searchStatusDto);
        }

        private async Task UpdateSearchStatus(SearchStatusDto searchStatusDto)
        {
            await AldevikBus.Send(this._bus, HubQueueName.CASE, new SearchStatusUpdated()
            {
                SearchStatus = searchStatusDto,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId]
            });
        }
    }
}
