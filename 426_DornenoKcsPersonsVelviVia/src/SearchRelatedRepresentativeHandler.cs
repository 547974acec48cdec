/*
 * Finds the persons related to one requested object in VelviVia and returns them to the request's
 * return address. Handle checks for a target object, sends SearchStarted, runs SearchRelatedPerson
 * and then sends SearchCompleted. SearchRelatedPerson checks the user's view right on persons,
 * opens a connection, loads the object, collects its related persons from the configured
 * collections, stamps and trims them, and hands them to SendResponseMessage for batching. The
 * instance field isSearchStartedMessageSent links the two notifications, so a completed message is
 * sent only after a started one, and only once. Exceptions are logged and, when a bus exists,
 * returned as a business exception message.
 */
using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Entities;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Linq;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Dorneno.Kcs.Core.Dtos;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Persons.VelviVia
{
    public class SearchRelatedRepresentativeHandler : IHandleMessages<SearchRelatedRepresentativeRequest>
    {
        public IBus Bus
        {
            get { return _bus; }
        }

        private readonly IBus _bus;

        private ILog _logger;

        public IEntityServiceChannel VelviViaClient;

        /// <summary>
        /// Set just before SearchStarted is sent and cleared just before SearchCompleted is sent.
        /// Example: if the search throws, the catch in Handle still sends SearchCompleted because
        /// the flag is true. If the completed send itself throws, the flag is already false, so the
        /// catch does not send a second one.
        /// </summary>
        private bool isSearchStartedMessageSent;

        public SearchRelatedRepresentativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedRepresentativeHandler));
        }

        public async Task Handle(SearchRelatedRepresentativeRequest message)
        {
            try
            {
                // A request without a SearchRelatedObject is dropped with no messages at all, not
                // even SearchStarted.
                if (message.SearchRelatedObject != null)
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
                    // The error goes to the same return address as the results. SearchCompleted
                    // follows it only if SearchStarted had already been sent.
                    BusinessExceptionMessage exMessage = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(message, e);
                    await AldevikBus.Send(Bus, message.ReturnAddress, exMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedPerson(SearchRelatedRepresentativeRequest message)
        {
            // The handler's namespace is the module key for the rights check. When the right is
            // missing the method returns quietly, so the caller receives only SearchStarted and
            // SearchCompleted.
            if (!AuthorizationManager.HasRights(EntityFqdn.Person, message.UserId, this.GetType().Namespace, OperationType.View))
            {
                _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view 'related representative person' without having privilege of the operation", message.UserId);
                return;
            }

            System.Collections.Generic.List<Dtos.PersonDto> personDtoList = new System.Collections.Generic.List<Dtos.PersonDto>();
            
            // The request's LogOnName is passed along with the password, system code and URLs from
            // HandlerSettings and any client already set on this instance.
            ConnectServiceConnection connectServiceHelper = new ConnectServiceConnection(message.LogOnName, HandlerSettings.ConnectPassword,
                     HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, this.VelviViaClient, null, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
            try
            {
            connectServiceHelper.InitConnection();
            
            // When no client exists after InitConnection, only an error is logged. The list stays
            // empty, so no response is sent.
            if (connectServiceHelper.VelviViaClient != null)
            {
                // If the configured collection list is null or empty, no lookup is made and the
                // result stays empty.
                System.Collections.Generic.List<string> collections = ConnectCollections.SplitCollections(HandlerSettings.RelatedContactPersonCollectionIdentifiers);
                if (collections != null && collections.Count > 0)
                {
                    // The object is fetched by its type mapped to an entity name and by its id,
                    // with no collection. Its related persons are then read from the configured
                    // collections.
                    personDtoList = VelviViaHelper.GetRelatedPersons(connectServiceHelper.VelviViaClient, connectServiceHelper.GetEntity(message.SearchRelatedObject.ObjectType.ToEntityFqdn(), message.SearchRelatedObject.ObjectId, collection: null), collections, true);
                }
            }
            else
            {
                _logger.Error("Failed to initialize VelviVia Connection!!!");
            }
            }
            finally
            {
            // Closed on both the success and failure paths of initialisation, and also when an
            // exception is thrown.
            connectServiceHelper.CloseConnection();
            }
            connectServiceHelper = null;

            if (personDtoList != null && personDtoList.Count > 0)
            {
                _logger.Debug("No. of person " + personDtoList.Count);
                // Select with ToList only forces the lambda to run on every DTO. It stamps each
                // one with the searched object's id and a fixed source, and the list it builds is
                // discarded. personDtoList still refers to the same changed objects.
                personDtoList.Select(person => { person.OrganizationId = message.SearchRelatedObject.ObjectId; person.ObjectSource = "Dorneno.Kcs.Organizations.VelviVia"; return person; }).ToList();

                string allowedFields = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, message.UserId, this.GetType().Namespace);
                // Private fields are reduced to those this user may see before anything leaves the
                // handler.
                personDtoList = Entities.Person.ToPrivateDto(personDtoList, allowedFields);

                await SendResponseMessage(personDtoList.ToList<BaseDto>(), message);
            }
            else
            {
                _logger.Debug("No. of person is 0 ");
            }
        }

        private async Task SendResponseMessage(System.Collections.Generic.List<BaseDto> personDtoList, SearchRelatedRepresentativeRequest requestMessage)
        {
            // One response is sent for each list that Split returns for the ResultPerResponse
            // setting. Each response copies the request's session, unique id, user and culture.
            System.Collections.Generic.List<System.Collections.Generic.List<BaseDto>> personList = personDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (System.Collections.Generic.List<BaseDto> retlist in personList)
            {
                SearchRelatedRepresentativeResponse responseMessage = new SearchRelatedRepresentativeResponse().InstantiateFrom(requestMessage);
                responseMessage.Handler = this.GetType().FullName;
                // MessageContext.Current is available only while Rebus is handling a message, so
                // the three senders must run inside Handle.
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

        private async Task SendSearchStartedNotification(SearchRelatedRepresentativeRequest requestMessage)
        {
            SearchStarted searchStartedMessage = new SearchStarted { Handler = this.GetType().FullName, ContentType = EntityFqdn.Person, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = requestMessage.UniqueId };
            // The object returned by InstantiateFrom replaces the initialised one, and that object
            // is the one sent.
            searchStartedMessage = searchStartedMessage.InstantiateFrom(requestMessage);
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStartedMessage);
        }
        
        private async Task SendSearchCompletedNotification(SearchRelatedRepresentativeRequest requestMessage)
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
