/*
 * Handles a request for links related to a native item. The requested related objects are parsed,
 * and the matching Link rows are loaded from the CDR database in one query. They are then filtered
 * by the user's local group privileges, converted to DTOs and sent back to the link hub queue in
 * packages. A search with at least one related object is bracketed by a SearchStarted and a
 * SearchCompleted message, and the instance field isSearchStartedMessageSent pairs them so that a
 * completed notice follows only a started one. Failures are logged and reported as a
 * LinkBusinessExceptionMessage on the same queue.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Links.Dtos;
using Dorneno.Kcs.Links.Entities;
using Dorneno.Kcs.Links.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Links.Cdr
{
    public class SearchRelatedLinkToNativeHandler : IHandleMessages<SearchRelatedLinkToNative>
    {
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        private ILog _logger;

        /// <summary>
        /// Set just before the started notice is sent and cleared just before the completed notice
        /// is sent; the error path in Handle relies on it to decide whether a completed notice is
        /// still owed.
        /// </summary>
        private bool isSearchStartedMessageSent;

        public SearchRelatedLinkToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedLinkToNativeHandler));
        }

        public async Task Handle(SearchRelatedLinkToNative message)
        {
            try
            {
                // The parsed list replaces the incoming one; when it comes back null or empty the
                // handler sends nothing at all, not even the start and completion notices.
                message.SearchRelatedObjectList = SearchValidator.ParseRelatedNativeObjects(EntityFqdn.Link, message.MainItem,
                    message.SearchRelatedObjectList);

                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    // Order matters here: the started notice sets the flag that
                    // SendSearchCompletedNotification checks, so the completed notice is sent only
                    // after this call has run.
                    await SendSearchStartedNotification(message);
                    await this.SearchRelatedLink(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Without a bus the exception is only logged and no message goes out.
                if (Bus != null)
                {
                    BusinessExceptionMessage messageToSend = ExceptionTransmitter.GetMessageUsingException<LinkBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.LINK, messageToSend);
                    // A failure before SendSearchStartedNotification ran, for example during
                    // parsing, leaves the flag false, so only the exception message is sent; a
                    // later failure produces the exception message followed by the completed
                    // notice.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedLink(SearchRelatedLinkToNative requestMessage)
        {
            // Only the ObjectId of each related object is used to look up links.
            List<string> searchRelatedLinkIdList = requestMessage.SearchRelatedObjectList.Select(m => m.ObjectId).ToList();

            if (searchRelatedLinkIdList != null && searchRelatedLinkIdList.Any())
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager iPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        // One HQL query loads the requested links by Id through a bound parameter
                        // list; ids without a matching row simply yield no entity.
                        IQuery sqlQuery = iPersistenceManager.Session.CreateQuery("select f from Dorneno.Kcs.Links.Entities.Link f where f.Id in (:LinkIds)");
                        sqlQuery.SetTimeout(-1);
                        sqlQuery.SetParameterList("LinkIds", searchRelatedLinkIdList);
                        List<Link> linkList = sqlQuery.List<Link>().ToList();
                        if (linkList != null && linkList.Count > 0)
                        {
                            // Filtering happens after loading, so fewer links than were found may
                            // be returned; the count check above applies only to the unfiltered
                            // list.
                            linkList = LinksHelper.FilterByLocalGroupPrivileges(linkList, requestMessage.UserId);
                            List<BaseDto> linkDtoList = new List<BaseDto>();
                            foreach (Link link in linkList)
                            {
                                LinkDto linkDto = Link.ToDto(link);
                                // Each DTO is marked with this handler's namespace,
                                // Dorneno.Kcs.Links.Cdr, as its ObjectSource.
                                linkDto.ObjectSource = GetType().Namespace;
                                linkDtoList.Add(linkDto);
                            }

                            await SendResponseMessage(linkDtoList, requestMessage);
                        }
                    }
                }
            }
        }

        private async Task SendResponseMessage(List<BaseDto> linkDtoList, SearchRelatedLinkToNative requestMessage)
        {
            // Each package produced by splitting on HandlerSettings.ResultPerResponse becomes its
            // own SearchRelatedResponse, so one request can yield several responses sharing the
            // same MessageId, SessionId and UniqueId.
            List<List<BaseDto>> linkDtoPackageList = linkDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (List<BaseDto> linkDtoPackage in linkDtoPackageList)
            {
                SearchRelatedResponse linkSearchResponse = new SearchRelatedResponse();
                linkSearchResponse = linkSearchResponse.InstantiateFrom<SearchRelatedLinkToNative, SearchRelatedResponse>(requestMessage);

                linkSearchResponse.Handler = GetType().FullName;
                // MessageId comes from the correlation id header of the message being handled,
                // which needs a current Rebus message context; both notifications read it the same
                // way.
                linkSearchResponse.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                linkSearchResponse.SessionId = requestMessage.SessionId;
                linkSearchResponse.UniqueId = requestMessage.UniqueId;
                linkSearchResponse.DtoList = linkDtoPackage;
                linkSearchResponse.UserId = requestMessage.UserId;
                linkSearchResponse.UICulture = requestMessage.UICulture;

                linkSearchResponse.ResponseEntityType = EntityFqdn.Link;
                await AldevikBus.Send(Bus, HubQueueName.LINK, linkSearchResponse);
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedLinkToNative requestMessage)
        {
            SearchStarted searchStartedMessage = new SearchStarted()
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Link,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId
            };
            // The copy from the request runs after the initializer, so any value InstantiateFrom
            // gives these properties takes precedence over the ones set above.
            searchStartedMessage = searchStartedMessage.InstantiateFrom<SearchRelatedLinkToNative, SearchStarted>(requestMessage);
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, HubQueueName.LINK, searchStartedMessage);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedLinkToNative requestMessage)
        {
            // A second call, or a call without a prior started notice, sends nothing.
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompletedMessage = new SearchCompleted()
                {
                    Handler = GetType().FullName,
                    ContentType = EntityFqdn.Link,
                    MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId
                };
                // As with the started notice, values copied from the request by InstantiateFrom
                // take precedence over those set in the initializer.
                searchCompletedMessage = searchCompletedMessage.InstantiateFrom<SearchRelatedLinkToNative, SearchCompleted>(requestMessage);
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, HubQueueName.LINK, searchCompletedMessage);
            }
        }
    }
}
