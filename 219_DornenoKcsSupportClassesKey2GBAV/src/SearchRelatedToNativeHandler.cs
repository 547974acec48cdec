/*
 * Answers a request for persons related to given objects. It filters the request's object list
 * down to the person ids that belong to this handler's object source, fetches those persons
 * through EdpHelper and reduces them by the user's private field list. It then sends them back to
 * the request's ReturnAddress in batches of SearchRelatedResponse. Handle brackets the search with
 * a SearchStarted and a SearchCompleted notification, and the isSearchStartedMessageSent flag lets
 * at most one SearchCompleted follow each SearchStarted, even when an exception is reported in
 * between. Handler settings are stored per call, so Handle must run before the private methods
 * that read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Entities;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Users.Authorization;
using Rebus.Bus;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Exceptions;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SupportClasses.Key2GBAV
{
    public class SearchRelatedToNativeHandler
    {
        private log4net.ILog _logger;
        /// <summary>
        /// Set when SearchStarted is sent and cleared when SearchCompleted is sent; it lets the
        /// catch block in Handle send a completion only if a start went out and no completion has
        /// followed it yet.
        /// </summary>
        private bool isSearchStartedMessageSent = false;
        private readonly string _objectSource;
        /// <summary>
        /// Rebuilt on each Handle call and read later for the EdpHelper lookup and for the batch
        /// size of the responses.
        /// </summary>
        private HandlerSettings _handlerSettings;

        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }

        public SearchRelatedToNativeHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
            _objectSource = objectSource;
        }

        public async Task Handle(SearchRelatedPersonToNative message, IDictionary<string, string> handlerSettings)
        {
            try
            {
                _handlerSettings = new HandlerSettings(handlerSettings);
                // A null or empty list produces no notifications and no response at all.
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
                // Errors are logged even without a bus; with one, the error goes back to the
                // sender as a PersonBusinessExceptionMessage and the search is closed with
                // SearchCompleted, which the flag suppresses if no SearchStarted was sent or a
                // completion already went out.
                if (Bus != null)
                {
                    BusinessExceptionMessage exceptionMessage = Dorneno.Kcs.Core.Exceptions.ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, exceptionMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedPerson(SearchRelatedPersonToNative message)
        {
            // Without view rights on persons the method returns without any response, yet Handle
            // still sends the SearchCompleted that matches its SearchStarted.
            if (!AuthorizationManager.HasRights(EntityFqdn.Person, message.UserId, GetType().Namespace, OperationType.View))
            {
                _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view 'related person' without having privilege of the operation", message.UserId);
                return;
            }

            List<PersonDto> personDtoList = new List<PersonDto>();
            List<string> personIds = new List<string>();
            if (message.SearchRelatedObjectList != null)
            {
                if (message.SearchRelatedObjectList.Count > 0)
                {
                    message.SearchRelatedObjectList.ForEach(m =>
                    {
                        // An entry counts only if its ObjectType maps to the person entity and its
                        // ObjectSource equals this handler's source ignoring case; all other
                        // entries are skipped without logging.
                        if (!string.IsNullOrEmpty(m.ObjectType) && EntityFqdn.Person == m.ObjectType.ToEntityFqdn() &&
                            !string.IsNullOrEmpty(m.ObjectSource) && string.Compare(m.ObjectSource, _objectSource, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            personIds.Add(m.ObjectId);
                        }
                    });
                    if (personIds.Any())
                    {
                        personDtoList = new EdpHelper(_handlerSettings, _objectSource).GetPersonById(personIds, message.LogOnName, "DSE");
                        string serializedFieldList =
                            AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, message.UserId, GetType().Namespace);
                        // The cast requires ToPrivateDto to return a List<PersonDto>; any other
                        // type throws InvalidCastException, which Handle reports as a business
                        // exception.
                        personDtoList = (List<PersonDto>)Person.ToPrivateDto(personDtoList, serializedFieldList);
                        _logger.Debug("No. of person " + personDtoList.Count);
                    }
                    else
                    {
                        _logger.Debug("persons not found");
                    }
                    // Called even when no ids matched, with an empty list.
                    await SendSearchPersonResponse(message, personDtoList);
                }
                else
                {
                    _logger.Debug("No Related Records Found");
                }
            }
            else
            {
                _logger.Debug("No Related Records Found");
            }
        }

        /// <summary>
        /// Marks every person as Partial, splits the list into sublists sized by ResultPerResponse
        /// and sends one SearchRelatedResponse per sublist; a null sublist is sent as an empty
        /// DtoList.
        /// </summary>
        private async Task SendSearchPersonResponse(SearchRelatedPersonToNative message, List<PersonDto> personDtoList)
        {
            if (personDtoList != null)
            {
                if (personDtoList.Count > 0)
                {
                    personDtoList.ForEach(person => person.Partial = true);
                }
            }
            List<List<PersonDto>> personDtoListMainList = personDtoList.Split<PersonDto>(this._handlerSettings.ResultPerResponse);
            foreach (List<PersonDto> personDtoListSubList in personDtoListMainList)
            {
                // InstantiateFrom runs first, so the fields set below override anything it copies
                // from the request.
                SearchRelatedResponse searchRelatedResponse = new SearchRelatedResponse().InstantiateFrom(message);
                searchRelatedResponse.Handler = _objectSource;
                if (personDtoListSubList != null)
                    searchRelatedResponse.DtoList = personDtoListSubList.ToList<BaseDto>();
                else
                    searchRelatedResponse.DtoList = new List<BaseDto>();
                // The rbs2-corr-id header is read from the Rebus message being handled, so this
                // code must run inside Rebus message processing.
                searchRelatedResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                searchRelatedResponse.UserId = message.UserId;
                searchRelatedResponse.UniqueId = message.UniqueId;
                searchRelatedResponse.ResponseEntityType = EntityFqdn.Person;
                await AldevikBus.Send(Bus, message.ReturnAddress, searchRelatedResponse); ;
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedPersonToNative requestMessage)
        {
            SearchStarted notificationMessage = new SearchStarted()
            {
                Handler = _objectSource,
                ContentType = EntityFqdn.Person,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId,
            };
            // Here InstantiateFrom runs after the initializer, so any values it sets from the
            // request take precedence over those above.
            notificationMessage = notificationMessage.InstantiateFrom(requestMessage);
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, notificationMessage);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedPersonToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted notificationMessage = new SearchCompleted()
                {
                    Handler = _objectSource,
                    ContentType = EntityFqdn.Person,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = requestMessage.UniqueId,
                };
                notificationMessage = notificationMessage.InstantiateFrom(requestMessage);
                // The flag is cleared before sending, so if the send fails and Handle catches the
                // exception, no second SearchCompleted is attempted.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, notificationMessage);
            }
        }
    }
}
