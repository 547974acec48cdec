/*
 * Answers a request that lists related objects by looking up the unmerged persons whose Id is
 * among those objects' ObjectIds, and replies to the request's return address. Handle sends a
 * SearchStarted notice, runs the search, then sends a SearchCompleted notice. The search maps each
 * match to a PersonDto under the user's private-field list and sends the DTOs as
 * SearchRelatedResponse messages in one or more batches. The isSearchStartedMessageSent field
 * makes the completed notice depend on a prior started notice, on the error path as well.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Entities;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Persons.Cdr
{
    public class SearchRelatedToNativeHandler : Rebus.Handlers.IHandleMessages<SearchRelatedPersonToNative>
    {
        /// <summary>
        /// All replies use this injected bus, and the catch block in Handle sends nothing when it
        /// is null.
        /// </summary>
        public Rebus.Bus.IBus Bus { get { return _bus; } }
        private readonly Rebus.Bus.IBus _bus;

        /// <summary>
        /// Becomes true when the started notice is built and false when the completed notice is
        /// built, linking the two across the calls Handle makes.
        /// </summary>
        private bool isSearchStartedMessageSent;
        private log4net.ILog _logger;
        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));

        }

        /// <summary>
        /// A null or empty SearchRelatedObjectList means nothing is sent at all. A failure in any
        /// of the three steps is logged, returned to the caller as a
        /// PersonBusinessExceptionMessage, and then followed by a completed notice if a started
        /// notice was built.
        /// </summary>
        public async System.Threading.Tasks.Task Handle(SearchRelatedPersonToNative message)
        {
            try
            {
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedPerson(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);

                if (Bus != null)
                {
                    var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);
                    // If the completed notice in the try block had already cleared the flag, this
                    // call sends nothing. Likewise, if the exception came before the started flag
                    // was set, no completed notice goes out.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async System.Threading.Tasks.Task SearchRelatedPerson(SearchRelatedPersonToNative message)
        {
            // Without View rights the search returns quietly with no results and no error reply.
            // Handle still closes the search with the completed notice.
            if (!AuthorizationManager.HasRights(EntityFqdn.Person, message.UserId, GetType().Namespace, OperationType.View))
            {
                _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view 'related person' without having privilege of the operation", message.UserId);
                return;
            }

            // Only the ObjectId of each related object is used as a person id. The other fields of
            // the list entries play no part in the query.
            List<string> personIdList = message.SearchRelatedObjectList.Select(m => m.ObjectId).ToList();
            if (personIdList != null && personIdList.Any())
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        // The ids are bound as an IN list, and merged persons are excluded. An id
                        // with no unmerged person simply adds nothing, and a person whose id
                        // appears twice in the list is still returned once.
                        NHibernate.IQuery query = cdrPersistenceManager.Session.CreateQuery("select p from Dorneno.Kcs.Persons.Entities.Person p where p.Id in (:PersonIds) and p.IsMerged=:isMerged");
                        query.SetTimeout(-1);
                        query.SetParameterList("PersonIds", personIdList);
                        query.SetParameter("isMerged", false);
                        List<Person> personList = query.List<Person>().ToList();

                        // When nothing matches, no response message is sent between the two
                        // notices.
                        if (personList != null && personList.Count > 0)
                        {
                            List<BaseDto> resultsInBaseDtoFormat = new List<BaseDto>();
                            // The private-field list is read once for the user and handed to
                            // Person.ToDto for every match.
                            var privateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, message.UserId, GetType().Namespace);
                            foreach (Person personItem in personList)
                            {
                                PersonDto personDto = Person.ToDto(personItem, privateFieldList);
                                // ObjectSource marks each DTO with this handler's namespace.
                                personDto.ObjectSource = GetType().Namespace;
                                resultsInBaseDtoFormat.Add(personDto);
                            }
                            await SendResponseMessage(resultsInBaseDtoFormat, message);
                        }
                    }
                }
            }
        }

        private async System.Threading.Tasks.Task SendResponseMessage(List<BaseDto> personDtoList, SearchRelatedPersonToNative requestMessage)
        {
            // Each sublist produced by splitting on HandlerSettings.ResultPerResponse becomes one
            // SearchRelatedResponse. Each response repeats the request's session, unique id, user
            // and culture.
            List<List<BaseDto>> personDtoListOfLists = personDtoList.Split(HandlerSettings.ResultPerResponse);

            foreach (List<BaseDto> personDtoListItem in personDtoListOfLists)
            {
                var response = new SearchRelatedResponse().InstantiateFrom(requestMessage);

                response.Handler = GetType().FullName;
                // The correlation id header comes from the message currently being handled, so
                // this must run inside a Rebus handler context.
                response.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                response.SessionId = requestMessage.SessionId;
                response.UniqueId = requestMessage.UniqueId;
                response.DtoList = personDtoListItem;
                response.UserId = requestMessage.UserId;
                response.UICulture = requestMessage.UICulture;
                response.ResponseEntityType = EntityFqdn.Person;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
            }
        }

        private async System.Threading.Tasks.Task SendSearchStartedNotification(SearchRelatedPersonToNative requestMessage)
        {
            SearchStarted searchStartedMessage = new SearchStarted();

            searchStartedMessage.Handler = GetType().FullName;
            searchStartedMessage.ContentType = EntityFqdn.Person;
            searchStartedMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            searchStartedMessage.UniqueId = requestMessage.UniqueId;

            SearchStarted response = searchStartedMessage.InstantiateFrom<SearchRelatedPersonToNative, SearchStarted>(requestMessage);
            // Setting the flag before the send means that a failed send still leads the catch
            // block in Handle to send a completed notice.
            this.isSearchStartedMessageSent = true;

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
        }

        private async System.Threading.Tasks.Task SendSearchCompletedNotification(SearchRelatedPersonToNative requestMessage)
        {
            if (this.isSearchStartedMessageSent)
            {
                SearchCompleted searchCompletedMessage = new SearchCompleted();

                searchCompletedMessage.Handler = GetType().FullName;
                searchCompletedMessage.ContentType = EntityFqdn.Person;
                searchCompletedMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                searchCompletedMessage.UniqueId = requestMessage.UniqueId;

                SearchCompleted response = searchCompletedMessage.InstantiateFrom<SearchRelatedPersonToNative, SearchCompleted>(requestMessage);

                // Clearing the flag before the send keeps the completed notice to one per started
                // notice, even if this send throws and the catch calls the method again.
                this.isSearchStartedMessageSent = false;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
            }
        }
    }
}
