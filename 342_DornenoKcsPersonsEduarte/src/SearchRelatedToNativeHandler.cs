/*
 * Resolves related-object references that point at Eduarte persons into person DTOs and returns
 * them to the address named in the request. Handle runs only when the request lists related
 * objects, and it wraps the lookup in started and completed notifications. SearchRelatedPerson
 * checks View rights, fetches each matching student by numeric id over a DeelnemerConnection,
 * applies private-field filtering and sends the results in chunks. An instance flag pairs the
 * notifications: completed goes out only after started, and at most once for each started. On
 * failure, the exception message and the completed notification go to the request's ReturnAddress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Entities;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.SupportClasses.Eduarte;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Persons.Eduarte
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedPersonToNative>
    {
        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// Set when SearchStarted is sent and cleared when SearchCompleted is sent, so Handle's
        /// error path sends a completed notification only if a started one went before it.
        /// </summary>
        private bool isSearchStartedMessageSent = false;


        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        ///   Handlers for the SearchRelatedPersonToNative message
        /// </summary>
        /// <param name="message"></param>
        public async Task Handle(SearchRelatedPersonToNative message)
        {
            try
            {
                // A null or empty SearchRelatedObjectList sends nothing at all, not even
                // notifications.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedPerson(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                if (Bus != null)
                {
                    // The error goes to message.ReturnAddress, and unlike the person search no
                    // empty result response is sent.
                    var message1 = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, message1);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        ///   Gets the data from the Eduarte datasource.
        /// </summary>
        /// <returns></returns>
        private async Task SearchRelatedPerson(SearchRelatedPersonToNative message)
        {
            //search only if workflow instance has privilege for Person.View operation
            if (!AuthorizationManager.HasRights(EntityFqdn.Person, message.UserId, this.GetType().Namespace, OperationType.View))
            {
                // Missing rights only log an error; Handle still sends the completed notification
                // afterwards.
                _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view 'related person' without having privilege of the operation", message.UserId);
                return;
            }


            var serviceConnection = new DeelnemerConnection(HandlerSettings.ApiUrl, message.LogOnName);
            serviceConnection.InitConnection();
            try
            {

            if (serviceConnection.ConnectClient != null)
            {
                var personDtoList = new List<PersonDto>();

                //at a time there will only be 1 item in this list, but as this functionality can change
                //we will continue to use a foreach loop
                message.SearchRelatedObjectList.ForEach(relatedObject =>
                {
                    // An object is fetched only when its ObjectType maps to Person and its
                    // ObjectSource equals this namespace ignoring case; objects from other sources
                    // are skipped without a log.
                    if (!(string.IsNullOrEmpty(relatedObject.ObjectType))
                        && EntityFqdn.Person == relatedObject.ObjectType.ToEntityFqdn()
                        && !string.IsNullOrEmpty(relatedObject.ObjectSource)
                        && (string.Compare(relatedObject.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0))
                    {
                        int personId;
                        // ObjectId must parse as an int: '123' fetches student 123, while 'abc' or
                        // an empty id is logged and skipped.
                        if (int.TryParse(relatedObject.ObjectId, out personId))
                        {
                            _logger.DebugFormat("Fetching student by studentId: {0}", personId);
                            var deelnemer = serviceConnection.ConnectClient.getDeelnemer(HandlerSettings.ApiKey, personId);
                            var personDtoObject = EduarteHelper.ToPersonDto(deelnemer);
                            personDtoList.Add(personDtoObject);
                        }
                        else
                        {
                            _logger.ErrorFormat("Incorrect person Id: {0}", relatedObject.ObjectId);
                        }

                    }
                });

                // The private field list is fetched only when at least one person was found; an
                // empty result sends no response message.
                if (personDtoList != null && personDtoList.Count > 0)
                {
                    // Get private field for organisation level and fetch only authorized information using user ID
                    var personPrivateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person,
                        message.UserId, this.GetType().Namespace);
                    personDtoList = Person.ToPrivateDto(personDtoList, personPrivateFieldList);
                    await SendResponseMessage(personDtoList.ToList<BaseDto>(), message);
                }
            }
            else
            {
                // Without a client nothing is sent; Handle still sends the completed notification.
                _logger.Error("Failed to initialize Dorneno Connect Connection!!!");
            }

            }
            finally
            {
                // Runs even if a fetch throws.
                serviceConnection.CloseConnection();
            }
        }

        /// <summary>
        /// Marks each DTO Partial, then splits the list by HandlerSettings.ResultPerResponse, which
        /// is 20 when the setting is missing or invalid. Each chunk message gets InstantiateFrom
        /// first, so the assignments after it decide its handler, ids, user, culture and entity
        /// type.
        /// </summary>
        private async Task SendResponseMessage(List<BaseDto> personDtoList, SearchRelatedPersonToNative requestMessage)
        {

            if (personDtoList != null && personDtoList.Count > 0)
            {
                personDtoList.ForEach(person => person.Partial = true);
            }

            //chunk up the result
            var chunkedPersonList = personDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (var chunkedPersonDtoList in chunkedPersonList)
            {
                var responseMessage = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                responseMessage.Handler = GetType().FullName;
                responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                responseMessage.SessionId = requestMessage.SessionId;
                responseMessage.UniqueId = requestMessage.UniqueId;
                responseMessage.DtoList = chunkedPersonDtoList;
                responseMessage.UserId = requestMessage.UserId;
                responseMessage.UICulture = requestMessage.UICulture;
                responseMessage.ResponseEntityType = EntityFqdn.Person;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }

        /// <summary>
        ///   Sends a SearchStarted notification back to the core
        /// </summary>
        /// <param name="requestMessage"></param>
        private async Task SendSearchStartedNotification(SearchRelatedPersonToNative requestMessage)
        {
            var searchStarted = new SearchStarted()
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Person,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom(requestMessage);

            // The flag is set before the send, so Handle's completed notification still goes out
            // if this send throws.
            this.isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStarted);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedPersonToNative requestMessage)
        {
            if (this.isSearchStartedMessageSent)
            {
                var searchCompleted = new SearchCompleted()
                {
                    Handler = GetType().FullName,
                    ContentType = EntityFqdn.Person,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = requestMessage.UniqueId
                }.InstantiateFrom(requestMessage);

                // Cleared before sending, so a second call after the same started notification
                // sends nothing.
                this.isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompleted);
            }
        }
    }
}
