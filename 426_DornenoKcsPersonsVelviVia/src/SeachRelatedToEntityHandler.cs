/*
 * Handles a SearchRelatedPersonToEntity bus message by looking up persons related to the given
 * object through a VelviVia connection and replying to the message's return address. Handle sends
 * a SearchStarted notice, runs the lookup, then sends SearchCompleted. If anything throws, the
 * exception is logged, converted to a PersonBusinessExceptionMessage and sent, followed by the
 * completion notice. SearchRelatedPerson checks read rights, opens and closes the connection,
 * applies the user's private-field list and passes the result to SendResponseMessage, which sends
 * it in batches. The isSearchStartedMessageSent field links the two notices so that at most one
 * completion follows each started notice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Entities;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.VelviVia;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;

namespace Dorneno.Kcs.Persons.VelviVia
{
    /// <summary>
    /// message handler for SeachRelatedToEntityHandler
    /// </summary>
    public class SeachRelatedToEntityHandler : IHandleMessages<SearchRelatedPersonToEntity>
    {
        /// <summary>
        /// bus object
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Created in the constructor for this type and used by every method to record errors and
        /// result counts.
        /// </summary>
        ILog _logger;

        /// <summary>
        /// Velvivia client reference.
        /// </summary>
        public IEntityServiceChannel VelviViaClient;

        /// <summary>
        /// the bus object
        /// </summary>
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// default constructor of the SeachRelatedToEntityHandler class
        /// </summary>
        /// <param name="bus">bus object</param>
        public SeachRelatedToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SeachRelatedToEntityHandler));
        }

        /// <summary>
        /// message handler of the SeachRelatedToEntityHandler
        /// </summary>
        /// <param name="message">message of the type SearchRelatedPersonToEntity</param> 
        public async Task Handle(SearchRelatedPersonToEntity message)
        {
            try
            {
                // A message without a SearchRelatedObject is dropped with no notification, reply
                // or error.
                if (message.SearchRelatedObject != null)
                {
                    // The order matters: the started notice sets the flag that the completion
                    // notice checks, and completion goes out only after all response batches have
                    // been sent.
                    await SendSearchStartedNotification(message);
                    await SearchRelatedPerson(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                // With no bus nothing is reported back, and the exception is only logged.
                if (Bus != null)
                {
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(Bus, message.ReturnAddress, exceptionMessage);
                    // Sent only if the started flag is still set. For example, if reading the
                    // correlation header fails while the started notice is being built, the flag
                    // was never set, so no completion follows the exception message.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// method to search the related persons and send the response messages.
        /// </summary>
        /// <param name="message">message of the type SearchRelatedPersonToEntity.</param>
        private async Task SearchRelatedPerson(SearchRelatedPersonToEntity message)
        {
            // On missing read rights the method returns with no response, but Handle still sends
            // the completion notice, so the caller sees started and completed with no results.
            if (!AuthorizationManager.HasRights(EntityFqdn.Person, message.UserId, this.GetType().Namespace, OperationType.Read))
            {
                _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view 'related person' without having privilege of the operation", message.UserId);
                return;
            }

            // Starts empty so that a failed connection or an empty collection setting leads to the
            // no-results branch below.
            List<PersonDto> personDtoList = new List<PersonDto>();

            // The login name comes from the message and every other connection value from
            // HandlerSettings; the public VelviViaClient field is handed in as well.
            ConnectServiceConnection velviViaServiceConnection = new ConnectServiceConnection(message.LogOnName, HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, VelviViaClient, null, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
            velviViaServiceConnection.InitConnection();
            try
            {
            if (velviViaServiceConnection.VelviViaClient != null)
            {
                // Case-document objects are resolved as a Case entity with the fourth GetEntity
                // argument set to true; any other object is resolved through its ObjectType mapped
                // by ToEntityFqdn.
                if (ServiceHelper.IsCaseDocumentSearchRelatedObject(message.SearchRelatedObject))
                {
                    List<string> relatedCollectionList = ConnectCollections.SplitCollections(HandlerSettings.RelatedCollectionIdentifiers);
                    // If the configured identifiers split to null or an empty list, no lookup is
                    // made and the list stays empty.
                    if (relatedCollectionList != null && relatedCollectionList.Count > 0)
                    {
                        Entity cabinetEntityId = velviViaServiceConnection.GetEntity(EntityFqdn.Case, message.SearchRelatedObject.ObjectId, false, true, null);
                        personDtoList = VelviViaHelper.GetRelatedPersons(velviViaServiceConnection.VelviViaClient, cabinetEntityId, relatedCollectionList, false);
                    }
                }
                else
                {
                    List<string> relatedCollectionList = ConnectCollections.SplitCollections(HandlerSettings.RelatedCollectionIdentifiers);
                    if (relatedCollectionList != null && relatedCollectionList.Count > 0)
                    {
                        Entity entityId = velviViaServiceConnection.GetEntity(message.SearchRelatedObject.ObjectType.ToEntityFqdn(), message.SearchRelatedObject.ObjectId, false, false, null);
                        personDtoList = VelviViaHelper.GetRelatedPersons(velviViaServiceConnection.VelviViaClient, entityId, relatedCollectionList, false);
                    }
                }
            }
            else
            {
                _logger.Error("Failed to initialize VelviVia Connection!!!");
            }

            }
            finally
            {
                // Closed on every path, including a failed initialization and an
                // exception thrown during the lookup.
                velviViaServiceConnection.CloseConnection();
                velviViaServiceConnection = null;
            }

            // Null or empty results send no response message, only the log entry below.
            if (personDtoList != null && personDtoList.Count > 0)
            {
                _logger.Debug("No. of person " + personDtoList.Count.ToString());
                // Applied to the list before sending, so response messages carry the filtered DTOs
                // rather than the raw lookup result.
                string privateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, message.UserId, this.GetType().Namespace);
                personDtoList = Entities.Person.ToPrivateDto(personDtoList, privateFieldList);
                await SendResponseMessage(personDtoList.ToList<BaseDto>(), message);
            }
            else
            {
                _logger.Debug("No. of person is 0 ");
            }
        }

        /// <summary>
        /// method to prepare and send the response message
        /// </summary>
        /// <param name="personDtoList">person list</param>
        /// <param name="requestMessage">request message of the type SearchRelatedPersonToEntity</param>
        private async Task SendResponseMessage(List<BaseDto> personDtoList, SearchRelatedPersonToEntity requestMessage)
        {
            if (personDtoList != null && personDtoList.Count > 0)
            {
                personDtoList.ForEach(delegate (BaseDto person)
                {
                    // Every DTO is flagged Partial before batching, so each response chunk carries
                    // partial records.
                    person.Partial = true;
                });
            }

            // One response message is sent for each list that Split returns, sized by the
            // ResultPerResponse setting.
            List<List<BaseDto>> listToSend = personDtoList.Split<BaseDto>(HandlerSettings.ResultPerResponse);
            foreach (List<BaseDto> list in listToSend)
            {
                // Copies request fields first, then overwrites the routing and identity fields
                // explicitly. MessageId takes the incoming message's correlation id so the caller
                // can match every batch to its request.
                SearchRelatedResponse responseMessage = new SearchRelatedResponse().InstantiateFrom<SearchRelatedPersonToEntity, SearchRelatedResponse>(requestMessage);
                responseMessage.Handler = this.GetType().FullName;
                responseMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                responseMessage.SessionId = requestMessage.SessionId;
                responseMessage.UniqueId = requestMessage.UniqueId;
                responseMessage.DtoList = list;
                responseMessage.UserId = requestMessage.UserId;
                responseMessage.UICulture = requestMessage.UICulture;
                responseMessage.ResponseEntityType = EntityFqdn.Person;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }

        /// <summary>
        /// Per-instance state shared by the two notification methods and read again in Handle's
        /// exception path.
        /// </summary>
        private bool isSearchStartedMessageSent = false;
        private async Task SendSearchStartedNotification(SearchRelatedPersonToEntity requestMessage)
        {
            SearchStarted searchStartedMessage = new SearchStarted() { Handler = this.GetType().FullName, ContentType = EntityFqdn.Person, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = requestMessage.UniqueId };
            searchStartedMessage = searchStartedMessage.InstantiateFrom<SearchRelatedPersonToEntity, SearchStarted>(requestMessage);
            // Set before sending, so if the send itself throws, the exception path still sends a
            // completion notice.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStartedMessage);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedPersonToEntity requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompleted = new SearchCompleted() { Handler = this.GetType().FullName, ContentType = EntityFqdn.Person, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = requestMessage.UniqueId };
                searchCompleted = searchCompleted.InstantiateFrom<SearchRelatedPersonToEntity, SearchCompleted>(requestMessage);
                // Cleared before sending, so if this send throws, the exception path does not try
                // a second completion notice.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompleted);
            }
        }
    }
}
