/*
 * Answers a SearchRelatedCaseToNative request by looking up each requested related object that is
 * a case entity owned by this handler's namespace, one id at a time through InProcesClient. The
 * found cases go back to the request's ReturnAddress in chunked SearchRelatedResponse messages.
 * SearchStarted and SearchCompleted bracket the search and go to the same address. The
 * isSearchStartedMessageSent field pairs them, so a completed notice is sent only while a started
 * one is outstanding. A request with no related objects gets no messages at all. Errors are logged
 * and reported as a CaseBusinessExceptionMessage, followed by the completed notice.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Dtos;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Cases.InProces
{
    public class SearchRelatedCaseToNativeHandler : IHandleMessages<SearchRelatedCaseToNative>
    {
        private readonly IBus _bus;        
        private ILog _logger;
        /// <summary>
        /// This instance field is set just before SearchStarted is sent and cleared when
        /// SearchCompleted is sent. That keeps the catch path from sending a completed notice when
        /// a failure happened before the started step.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        public IBus Bus
        {
            get { return _bus; }
        }

        public SearchRelatedCaseToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedCaseToNativeHandler));
        }

        public async Task Handle(SearchRelatedCaseToNative message)
        {
            try
            {
                // A null or empty list means nothing is sent, not even status notices.
                if(message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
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
                    var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<CaseBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);
                    // This sends only if the started flag is still set, so a search that already
                    // completed gets no second completed notice.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedCase(SearchRelatedCaseToNative message)
        {
            // The check from Handle is repeated, so this method also does nothing when called with
            // no related objects.
            if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
            {
                List<CaseEntityDto> caseDtoList = new List<CaseEntityDto>();

                using (var inProcesClient = new InProcesClient(message.LogOnName))
                {
                    foreach (SearchRelatedObject searchObject in message.SearchRelatedObjectList)
                    {
                        _logger.DebugFormat("Searching handler setting by object source:{0}", searchObject.ObjectSource);

                        // An object is searched only if its type maps to the case-entity FQDN and
                        // its ObjectSource contains this namespace, ignoring case. For example, a
                        // source of "Dorneno.Kcs.Cases.InProces.X" matches. Objects of other types
                        // or sources are skipped without any message.
                        if (!string.IsNullOrEmpty(searchObject.ObjectType) && searchObject.ObjectType.ToEntityFqdn() == EntityFqdn.DORNENO_KCS_CASES_DTOS_CASEENTITYDTO
                        && !string.IsNullOrEmpty(searchObject.ObjectSource) && searchObject.ObjectSource.Contains(GetType().Namespace, StringComparison.OrdinalIgnoreCase))
                        {
                            CaseEntityDto caseDto = inProcesClient.SearchById(searchObject.ObjectId);
                            // Ids that return null are dropped, so the response can hold fewer
                            // cases than were requested.
                            if (caseDto != null)
                            {
                                caseDtoList.Add(caseDto);
                            }
                        }
                    }
                }
                _logger.DebugFormat("Found no. of cases: {0}", caseDtoList?.Count ?? 0);
                // ToList<BaseDto>() copies the cases into a list typed as the base DTO, which is
                // the element type the chunked response lists use.
                await SendResponseMessage(caseDtoList.ToList<BaseDto>(), message);
            }
        }

        private async Task SendResponseMessage(List<BaseDto> caseDtos, SearchRelatedCaseToNative requestMessage)
        {
            // An empty result sends no SearchRelatedResponse here, so the requester sees only the
            // started and completed notices.
            if (caseDtos != null && caseDtos.Any())
            {
                List<List<BaseDto>> caseDtoListChunk = caseDtos.Split<BaseDto>(HandlerSettings.ResultPerResponse);
                foreach (var item in caseDtoListChunk)
                {
                    // InstantiateFrom runs first and the fields are assigned afterwards, so these
                    // assignments take precedence over any values it sets on the same properties.
                    SearchRelatedResponse searchRelatedResponse = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                    searchRelatedResponse.Handler = GetType().FullName;
                    searchRelatedResponse.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
                    searchRelatedResponse.SessionId = requestMessage.SessionId;
                    searchRelatedResponse.UniqueId = requestMessage.UniqueId;
                    searchRelatedResponse.DtoList = item;
                    searchRelatedResponse.UserId = requestMessage.UserId;
                    searchRelatedResponse.UICulture = requestMessage.UICulture;
                    searchRelatedResponse.ResponseEntityType = EntityFqdn.Case;

                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchRelatedResponse);
                }
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedCaseToNative requestMessage)
        {
            SearchStarted searchStarted = new SearchStarted()
            {
                Handler = GetType().FullName
            };
            searchStarted.ContentType = EntityFqdn.DORNENO_KCS_CASES_DTOS_CASEENTITYDTO;

            searchStarted.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
            searchStarted.UniqueId = requestMessage.UniqueId;

            SearchStarted msgResponse = searchStarted.InstantiateFrom(requestMessage);
            // setting field for search complete
            isSearchStartedMessageSent = true;
            // The flag is set before the send, so if this send throws the flag stays set and the
            // catch path still sends SearchCompleted.
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, msgResponse);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedCaseToNative requestMessage)
        {            
            if(isSearchStartedMessageSent)
            {
                SearchCompleted searchCompleted = new SearchCompleted()
                {
                    Handler = GetType().FullName
                };
                searchCompleted.ContentType = EntityFqdn.DORNENO_KCS_CASES_DTOS_CASEENTITYDTO;


                searchCompleted.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
                searchCompleted.UniqueId = requestMessage.UniqueId;

                SearchCompleted msgResponse = searchCompleted.InstantiateFrom(requestMessage);
                // The flag is cleared before sending, so any later completed call for this search
                // sends nothing.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, msgResponse);
            }
        }
    }
}
