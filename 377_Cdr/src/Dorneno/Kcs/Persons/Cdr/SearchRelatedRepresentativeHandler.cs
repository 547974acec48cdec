/*
 * Answers a request for the unmerged persons whose OrganizationId equals the request's related
 * object id, and replies to the request's return address. Handle runs a fixed sequence: a
 * SearchStarted notice, then the search, then a SearchCompleted notice. The search turns each
 * match into a PersonDto, filtered by the user's private-field list, and sends the DTOs in one or
 * more response messages. The isSearchStartedMessageSent field ties the two notices together, so a
 * completed notice follows only a started one, on the error path as well.
 */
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
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Persons.Cdr
{
    public class SearchRelatedRepresentativeHandler : Rebus.Handlers.IHandleMessages<SearchRelatedRepresentativeRequest>
    {
        /// <summary>
        /// Every send goes through this injected bus, and the catch block in Handle checks it for
        /// null before it tries to reply.
        /// </summary>
        public Rebus.Bus.IBus Bus { get { return _bus; } }
        private readonly Rebus.Bus.IBus _bus;

        /// <summary>
        /// Set when SearchStarted is built and cleared when SearchCompleted is built. Because it is
        /// instance state, it pairs the two notices across the separate calls that Handle makes.
        /// </summary>
        private bool isSearchStartedMessageSent;
        private log4net.ILog _logger;
        public SearchRelatedRepresentativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(SearchRelatedRepresentativeHandler));

        }

        /// <summary>
        /// A request whose SearchRelatedObject is null is dropped, so no notices and no responses
        /// are sent. Otherwise the three awaits run in order. Any exception from them is logged,
        /// reported to the caller as a PersonBusinessExceptionMessage, and then followed by a
        /// completed notice.
        /// </summary>
        public async System.Threading.Tasks.Task Handle(SearchRelatedRepresentativeRequest message)
        {
            try
            {
                if (message.SearchRelatedObject != null)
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
                    // The completed notice is sent here only if the started flag is still set. If
                    // the failure came before the flag was set, no completed notice follows. If
                    // the completed notice was already built in the try block, the cleared flag
                    // stops a second one.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async System.Threading.Tasks.Task SearchRelatedPerson(SearchRelatedRepresentativeRequest message)
        {
            // A user without View rights on Person gets no results and no error reply. Handle
            // still sends the completed notice after this return.
            if (!AuthorizationManager.HasRights(EntityFqdn.Person, message.UserId, GetType().Namespace, OperationType.View))
            {
                _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view 'related representative person' without having privilege of the operation", message.UserId);
                return;
            }

            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    // The related object's ObjectId is compared with Person.OrganizationId, and
                    // merged persons are excluded, so the result holds every unmerged person
                    // attached to that id.
                    NHibernate.IQuery query = cdrPersistenceManager.Session.CreateQuery("select p from Dorneno.Kcs.Persons.Entities.Person p where p.OrganizationId = (:OrganizationId) and p.IsMerged=:isMerged");
                    query.SetTimeout(-1);
                    query.SetParameter("OrganizationId", message.SearchRelatedObject.ObjectId);
                    query.SetParameter("isMerged", false);
                    List<Person> personList = query.List<Person>().ToList();

                    // With no matching persons no response message is sent, and the caller sees
                    // only the started and completed notices.
                    if (personList != null && personList.Count > 0)
                    {
                        List<BaseDto> resultsInBaseDtoFormat = new List<BaseDto>();
                        // The private-field list is fetched once and passed to Person.ToDto for
                        // every person, so the same field restrictions apply to the whole result
                        // set.
                        var privateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, message.UserId, GetType().Namespace);

                        foreach (Person personItem in personList)
                        {
                            PersonDto personDto = Person.ToDto(personItem, privateFieldList);
                            // Each DTO is tagged with this handler's namespace as its
                            // ObjectSource.
                            personDto.ObjectSource = GetType().Namespace;
                            resultsInBaseDtoFormat.Add(personDto);
                        }

                        if (resultsInBaseDtoFormat != null && resultsInBaseDtoFormat.Count > 0)
                        {
                            _logger.Debug("No. of person " + resultsInBaseDtoFormat.Count.ToString());
                            await SendResponseMessage(resultsInBaseDtoFormat, message);
                        }
                        else
                            _logger.Debug("No. of person is 0 ");
                    }
                }
            }
        }

        private async System.Threading.Tasks.Task SendResponseMessage(List<BaseDto> personDtoList, SearchRelatedRepresentativeRequest requestMessage)
        {
            // The results are split by HandlerSettings.ResultPerResponse, and each sublist goes
            // out as its own response. Every response carries the request's session, unique id,
            // user and culture, so the caller can match all of them to one search.
            List<List<BaseDto>> personDtoListOfLists = personDtoList.Split(HandlerSettings.ResultPerResponse);

            foreach (List<BaseDto> personDtoListItem in personDtoListOfLists)
            {
                var response = new SearchRelatedRepresentativeResponse().InstantiateFrom(requestMessage);

                response.Handler = GetType().FullName;
                // MessageId is read from the correlation id header of the message being handled,
                // so this line needs a current Rebus message context.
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

        private async System.Threading.Tasks.Task SendSearchStartedNotification(SearchRelatedRepresentativeRequest requestMessage)
        {
            SearchStarted searchStartedMessage = new SearchStarted();
            searchStartedMessage.Handler = GetType().FullName;
            searchStartedMessage.ContentType = EntityFqdn.Person;
            searchStartedMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            searchStartedMessage.UniqueId = requestMessage.UniqueId;
            SearchStarted response = searchStartedMessage.InstantiateFrom<SearchRelatedRepresentativeRequest, SearchStarted>(requestMessage);
            // The flag is set before the send. If the send throws, the catch block in Handle still
            // sends a completed notice.
            this.isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
        }

        private async System.Threading.Tasks.Task SendSearchCompletedNotification(SearchRelatedRepresentativeRequest requestMessage)
        {
            if (this.isSearchStartedMessageSent)
            {
                SearchCompleted searchCompletedMessage = new SearchCompleted();
                searchCompletedMessage.Handler = GetType().FullName;
                searchCompletedMessage.ContentType = EntityFqdn.Person;
                searchCompletedMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                searchCompletedMessage.UniqueId = requestMessage.UniqueId;
                SearchCompleted response = searchCompletedMessage.InstantiateFrom<SearchRelatedRepresentativeRequest, SearchCompleted>(requestMessage);
                // The flag is cleared before the send, so at most one completed notice is sent per
                // started notice, even when this send fails and the catch in Handle calls the
                // method again.
                this.isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
            }
        }
    }
}
