/*
 * Finds, in VelviVia, the persons related to each object in a request list and returns them as
 * partial DTOs in batches. Handle requires a non-empty list and brackets SearchRelatedPerson with
 * SearchStarted and SearchCompleted messages, tied together by the isSearchStartedMessageSent
 * field. After a view-right check, SearchRelatedPerson opens one connection for the whole list. It
 * queries only listed objects that are persons from this module, merges all results into one list
 * and trims private fields. SendResponseMessage then marks every DTO as partial and sends one
 * response per batch. Exceptions are logged and, when a bus exists, returned as a business
 * exception message before the completed notification.
 */
using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Entities;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Persons.Dtos;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Persons.VelviVia
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedPersonToNative>
    {
        public IBus Bus
        {
            get { return _bus; }
        }

        private readonly IBus _bus;

        private ILog _logger;

        public IEntityServiceChannel VelviViaClient;

        /// <summary>
        /// Becomes true when SearchStarted is sent and false when SearchCompleted is sent. The
        /// catch in Handle can therefore send the completed message after a failure without sending
        /// it twice. If SearchStarted fails before the flag is set, no SearchCompleted follows.
        /// </summary>
        private bool isSearchStartedMessageSent;

        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        public async Task Handle(SearchRelatedPersonToNative message)
        {
            try
            {
                // A null or empty list ends the request with no messages at all.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedPerson(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                if (Bus != null)
                {
                    BusinessExceptionMessage exMessage = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(message, e);
                    await AldevikBus.Send(Bus, message.ReturnAddress, exMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedPerson(SearchRelatedPersonToNative message)
        {
            if (!AuthorizationManager.HasRights(EntityFqdn.Person, message.UserId, this.GetType().Namespace, OperationType.View))
            {
                // The caller is not told about the denial. It receives only SearchStarted and
                // SearchCompleted from Handle.
                _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view 'related person' without having privilege of the operation", message.UserId);
                return;
            }

            List<string> collections = ConnectCollections.SplitCollections(HandlerSettings.RelatedCollectionIdentifiers);
            // Without configured RelatedCollectionIdentifiers nothing is searched and no response
            // is sent. The started and completed notifications still go out.
            if (collections != null && collections.Count > 0 && message.SearchRelatedObjectList != null)
            {
                if (message.SearchRelatedObjectList.Count > 0)
                {
                    // A single connection serves every object in the list and is closed in the
                    // finally block below.
                    ConnectServiceConnection connectServiceHelper = new ConnectServiceConnection(message.LogOnName, HandlerSettings.ConnectPassword,
                            HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, this.VelviViaClient, null, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
                    try
                    {
                    connectServiceHelper.InitConnection();
                    // When no client exists after InitConnection, only an error is logged and no
                    // results are sent.
                    if (connectServiceHelper.VelviViaClient != null)
                    {
                        List<PersonDto> personList = new List<PersonDto>();
                        // ForEach runs the lambda synchronously, so the lookups run one after
                        // another on the same connection.
                        message.SearchRelatedObjectList.ForEach(m =>
                        {
                            // Only objects whose type maps to Person and whose ObjectSource equals
                            // this handler's namespace, ignoring case, are searched. Example: a
                            // DTO stamped with the source Dorneno.Kcs.Organizations.VelviVia by
                            // the representative handler is skipped, while one with
                            // dorneno.kcs.persons.velvivia matches.
                            if (!string.IsNullOrEmpty(m.ObjectType) && EntityFqdn.Person == m.ObjectType.ToEntityFqdn() &&
                            !string.IsNullOrEmpty(m.ObjectSource) && string.Compare(m.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                List<PersonDto> relatedPersonList = null;
                                // Reads the items related to the object, with person as both
                                // source and target type, limited to the configured collections.
                                List<Entity> personDetailList = connectServiceHelper.GetRelatedItems(m.ObjectId, EntityFqdn.Person, EntityFqdn.Person, collections);
                                if (personDetailList != null && personDetailList.Count > 0)
                                {
                                    List<Citizen> connectEntityList = new List<Citizen>();
                                    foreach (var item in personDetailList)
                                    {
                                        // The as cast yields null for any item that is not a
                                        // Citizen, so such an item enters the list as a null
                                        // entry.
                                        connectEntityList.Add(item as Citizen);
                                    }
                                    relatedPersonList = VelviViaHelper.ToPersonDtoList(connectEntityList);
                                }

                                if (relatedPersonList != null && relatedPersonList.Count > 0)
                                {
                                    // Results from every object go into one list, in the order of
                                    // SearchRelatedObjectList.
                                    personList.AddRange(relatedPersonList);
                                }
                            }
                        });

                        // personList is never null here, so this check only stops an empty result
                        // from being sent.
                        if (personList != null && personList.Count > 0)
                        {
                            // The allowed field list is read once and applies to the merged
                            // results of all objects.
                            string allowedFields = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, message.UserId, this.GetType().Namespace);
                            personList = Entities.Person.ToPrivateDto(personList, allowedFields);
                            await SendResponseMessage(personList.ToList<BaseDto>(), message);
                        }
                    }
                    else
                    {
                        _logger.Error("Failed to initialize VelviVia Connection!!!");
                    }
                    }
                    finally
                    {
                        // Runs whether or not the client was created, so the connection is always
                        // closed, even when an exception is thrown.
                        connectServiceHelper.CloseConnection();
                        connectServiceHelper = null;
                    }
                }
            }
        }

        private async Task SendResponseMessage(List<BaseDto> personDtoList, SearchRelatedPersonToNative requestMessage)
        {
            if (personDtoList != null && personDtoList.Count > 0)
            {
                // Every DTO is flagged Partial before batching, so every response carries the
                // flag.
                personDtoList.ForEach(person => person.Partial = true);
            }

            // One response is sent per list that Split returns for ResultPerResponse. Each
            // response copies the request's session, unique id, user and culture.
            List<List<BaseDto>> personList = personDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (List<BaseDto> retlist in personList)
            {
                SearchRelatedResponse responseMessage = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                responseMessage.Handler = this.GetType().FullName;
                // MessageContext.Current is available only while Rebus is handling a message, so
                // this method and the notifications must be called from within Handle.
                responseMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                responseMessage.SessionId = requestMessage.SessionId;
                responseMessage.UniqueId = requestMessage.UniqueId;
                responseMessage.DtoList = retlist;
                responseMessage.UserId = requestMessage.UserId;
                responseMessage.UICulture = requestMessage.UICulture;
                responseMessage.ResponseEntityType = EntityFqdn.Person;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedPersonToNative requestMessage)
        {
            SearchStarted searchStartedMessage = new SearchStarted { Handler = this.GetType().FullName, ContentType = EntityFqdn.Person, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = requestMessage.UniqueId };
            // The object returned by InstantiateFrom replaces the initialised one and is the
            // message that gets sent.
            searchStartedMessage = searchStartedMessage.InstantiateFrom(requestMessage);
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStartedMessage);
        }
        private async Task SendSearchCompletedNotification(SearchRelatedPersonToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompletedMessage = new SearchCompleted { Handler = this.GetType().FullName, ContentType = EntityFqdn.Person, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = requestMessage.UniqueId };
                searchCompletedMessage = searchCompletedMessage.InstantiateFrom(requestMessage);
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompletedMessage);
            }
        }
    }
}
