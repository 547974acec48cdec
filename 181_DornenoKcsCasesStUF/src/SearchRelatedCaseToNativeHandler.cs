/*
 * Handles a request to find cases related to a list of objects and sends the results back to the
 * request's return address. Handle sends a search-started notice, runs SearchRelatedCase, then
 * sends a search-completed notice. For each object, SearchRelatedCase looks up that object's
 * handler setting, queries a StUFZKNClient by object id, and hands the hits to
 * SendResponseMessage, which sends them in batches. The isSearchStartedMessageSent flag links the
 * two notification methods, so a completed notice goes out only after a started notice, and at
 * most once for each started notice.
 */
using Rebus.Handlers;
using System;
using System.Linq;
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.SupportClasses.StUFZKN;
using log4net;
using System.Threading.Tasks;
using Rebus.Bus;
using System.Collections.Generic;

namespace Dorneno.Kcs.Cases.StUF
{
    /// <summary>
    /// Rebus calls Handle for each SearchRelatedCaseToNative message; nothing is sent when the
    /// object list is null or empty.
    /// </summary>
    public class SearchRelatedCaseToNativeHandler : IHandleMessages<SearchRelatedCaseToNative>
    {
        private readonly IBus _bus;
        /// <summary>
        /// Logger named after this handler type; it records lookup failures, result counts and any
        /// exception caught in Handle.
        /// </summary>
        private ILog _logger;

        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// Set by SendSearchStartedNotification and cleared by SendSearchCompletedNotification, so
        /// the error path in Handle sends a completed notice only if a started notice went out
        /// first.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        public SearchRelatedCaseToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedCaseToNativeHandler));
        }

        /// <summary>
        /// The three awaits run in order, so the receiver always sees started, then the response
        /// batches, then completed.
        /// </summary>
        public async Task Handle(SearchRelatedCaseToNative message)
        {
            try
            {
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedCase(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the three steps ends up here and is not rethrown, so the message
                // is logged and answered rather than passed back to Rebus.
                _logger.Error(ex);
                if (Bus != null)
                {
                    // The failure reply is built from the original message and the exception, then
                    // sent to the same return address as normal results.
                    var failMessage = ExceptionTransmitter.GetMessageUsingException<CaseBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, failMessage);
                    // Sends nothing if the exception came before the started notice was sent,
                    // because the flag is still false.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Search case from StUF
        /// search based on object id
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private async Task SearchRelatedCase(SearchRelatedCaseToNative message)
        {
            // One list is reused for every object and cleared after each send, so each response
            // batch holds only one object's cases.
            var caseDtoList = new List<CaseEntityDto>();
            // Each object in the list is searched once with its own source's setting, and its
            // results are sent before the next object is handled.
            if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
            {
                foreach (SearchRelatedObject objectId in message.SearchRelatedObjectList)
                {
                    _logger.DebugFormat("Searching handler setting by object source:{0}", objectId.ObjectSource);
                    // Matches the object's source exactly against the configured settings; an
                    // unknown source gives null and that object is skipped with an error log.
                    HandlerSetting handlerSetting = SettingManager.GetHandlerSettings(objectId.ObjectSource);
                    if (handlerSetting == null)
                    {
                        _logger.ErrorFormat("Failed to find handler setting by object source:{0}", objectId.ObjectSource);
                    }
                    else
                    {
                        // A new client is created for each object from that object's setting and
                        // disposed as soon as its single lookup ends.
                        using (StUFZKNClient stUFClient = new StUFZKNClient(handlerSetting, true))
                        {
                            new List<SearchRelatedObject> { objectId }.ForEach(
                         m =>
                         {
                             // Queries only objects whose ObjectType converts to EntityFqdn.Case
                             // and whose ObjectSource contains this handler's namespace, ignoring
                             // case. For example, a source of "dorneno.kcs.cases.stuf" passes, but
                             // an object of another entity type is skipped.
                             if (!string.IsNullOrEmpty(m.ObjectType)
                                 && EntityFqdn.Case == m.ObjectType.ToEntityFqdn()
                                 && !string.IsNullOrEmpty(m.ObjectSource)
                                 && m.ObjectSource.Contains(GetType().Namespace, StringComparison.OrdinalIgnoreCase)

                                 )
                             {
                                 // A null result means no case was found for that id and adds
                                 // nothing.
                                 var result = stUFClient.SearchCaseById(m.ObjectId);
                                 if (result != null)
                                     caseDtoList.Add(result);
                             }
                         }
                         );
                        }
                    }
                    // caseDtoList is never null here; the results for this object are sent and
                    // then cleared before the next object.
                    _logger.DebugFormat("Found no. of cases: {0}", caseDtoList != null ? caseDtoList.Count : 0);
                    // Casts each case to BaseDto for the response DTO list. When the setting was
                    // missing or nothing matched, the list is empty and SendResponseMessage sends
                    // nothing.
                    await SendResponseMessage(caseDtoList.ConvertAll(x => (BaseDto)x), message);
                    caseDtoList.Clear();
                }
            }
        }

        /// <summary>
        /// Sends only when there are results. Each chunk from Split, sized by
        /// SettingManager.ResultPerResponse, becomes its own SearchRelatedResponse.
        /// </summary>
        private async Task SendResponseMessage(List<BaseDto> caseDtoList, SearchRelatedCaseToNative requestMessage)
        {
            if (caseDtoList != null && caseDtoList.Any())
            {
                var resultListPerResponse = caseDtoList.Split(SettingManager.ResultPerResponse);
                foreach (var resultList in resultListPerResponse)
                {
                    // Each response copies the request's context through InstantiateFrom and then
                    // sets session, user, culture and unique id again from the request.
                    var responseMessage = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                    responseMessage.Handler = GetType().FullName;
                    // Uses the Rebus correlation-id header of the message being handled, so this
                    // must run inside the handler's message context.
                    responseMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                    responseMessage.SessionId = requestMessage.SessionId;
                    responseMessage.UniqueId = requestMessage.UniqueId;
                    responseMessage.DtoList = resultList;
                    responseMessage.UserId = requestMessage.UserId;
                    responseMessage.UICulture = requestMessage.UICulture;
                    // Marks the batch as cases so the receiver can read DtoList as case DTOs.
                    responseMessage.ResponseEntityType = EntityFqdn.Case;
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
                }
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedCaseToNative requestMessage)
        {
            var searchStarted = new SearchStarted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Case,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            };
            var searchStartedMessage = searchStarted.InstantiateFrom(requestMessage);
            // The flag is set before the send, so a failed send still lets the error path in
            // Handle send a completed notice.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStartedMessage);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedCaseToNative requestMessage)
        {
            // Without a preceding started notice this method sends nothing.
            if (isSearchStartedMessageSent)
            {
                var searchCompleted = new SearchCompleted
                {
                    Handler = GetType().FullName,
                    ContentType = EntityFqdn.Case,
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = requestMessage.UniqueId
                };
                var searchCompletedMessage = searchCompleted.InstantiateFrom(requestMessage);
                // Clearing the flag before the send keeps the normal path and the error path from
                // both sending a completed notice.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompletedMessage);
            }
        }
    }
}
