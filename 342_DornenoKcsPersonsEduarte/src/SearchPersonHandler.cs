/*
 * Answers person search requests from the hub against the Eduarte student service over Rebus.
 * Handle decides whether a request reaches the backend: all-source requests need the all-sources
 * setting for this namespace, and other requests may get an alternate search response instead. A
 * backend search sits between a started and a completed notification. Inside that pair,
 * SearchPerson checks the target handler, View rights and private-field rules, queries the service
 * through a DeelnemerConnection and sends the results in chunks. Any exception is logged and
 * turned into a business exception message, an empty response and a completed notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Entities;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.Eduarte;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Persons.Eduarte
{
    public class SearchPersonHandler : IHandleMessages<SearchPersonRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        /// <summary>
        /// Keeps the injected bus for all sends and replies; the logger is named after this type.
        /// </summary>
        public SearchPersonHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchPersonHandler));
        }

        /// <summary>
        /// Handle's error path checks this for null before it sends anything.
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        ///   Handlers for the SearchPersonRequest message
        /// </summary>
        /// <param name="message"></param>
        public async Task Handle(SearchPersonRequest message)
        {
            try
            {
                // A backend search is the default; each branch below can turn it off.
                var sendToBackend = true;
                // All-source requests reach the backend only when ApplicationSettings enables
                // all-sources search for this namespace, Dorneno.Kcs.Persons.Eduarte; the using
                // block disposes the settings object right after the check.
                if (message.IsAllSourceRequest)
                {
                    using (var appSettings = new ApplicationSettings())
                    {
                        sendToBackend = appSettings.IsAllSourcesSearchEnabled(this.GetType().Namespace);
                    }
                }
                else
                {
                    // For a targeted request, an enabled alternate search replaces the backend
                    // search, so only the AlternateSearchResponse goes out, with no started or
                    // completed notification.
                    if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler,
                        this.GetType().Namespace))
                    {
                        //Send AlternateSearchResponse
                        await SendAlternateSearchResponse(message);
                        sendToBackend = false;
                    }
                }

                if (sendToBackend)
                {
                    // Started goes first and completed last, so the receiver gets both even when
                    // SearchPerson returns early without sending results.
                    await SendSearchStartedNotification(message);
                    await SearchPerson(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above lands here, including format errors from criteria
                // values and failed service calls.
                _logger.Error(ex);

                if (Bus != null)
                {
                    // The exception is wrapped into a PersonBusinessExceptionMessage tied to the
                    // request and sent to the PERSON hub queue. An empty SearchPersonResponse and
                    // a completed notification then close the search for the receiver, even if no
                    // started notification went out.
                    var message1 = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.PERSON, message1);
                    await SendSearchPersonResponse(new List<PersonDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchPerson(SearchPersonRequest searchPersonRequest)
        {
            // The request's UI culture is set first so that later resource lookups use it.
            Resources.CultureLanguageId = searchPersonRequest.UICulture;

            // A request aimed at another handler is ignored. The name is compared ordinally
            // ignoring case, so 'dorneno.kcs.persons.eduarte' matches this namespace, and an empty
            // Handler means any handler. Only the two notifications go out then.
            if (!string.IsNullOrEmpty(searchPersonRequest.Handler) &&
                string.Compare(searchPersonRequest.Handler, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }

            //search only if workflow instance has privilege for Person.View operation
            if (!AuthorizationManager.HasRights(EntityFqdn.Person, searchPersonRequest.UserId, GetType().Namespace, OperationType.View))
            {
                // Missing View rights only log an error, with no response and no exception, so
                // Handle still sends the completed notification.
                _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Person without having privilege of the operation", searchPersonRequest.UserId);
                return;
            }

            // Get private field for organisation level and fetch only authorized information using user ID
            var personPrivateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person,
                searchPersonRequest.UserId, GetType().Namespace);

            // Private-field checks run only when the user has private fields for Person; the
            // searched field names are first derived from the SearchDto and stored back on it.
            if (!string.IsNullOrEmpty(personPrivateFieldList))
            {
                searchPersonRequest.SearchDto.SearchCriteriaFields =
                        HqlQueryFunctions.GetSearchCriteriaFields(searchPersonRequest.SearchDto);

                // If no searched field names can be derived, or any of them is private, the search
                // is refused with a validation response listing the searched fields, and the
                // service is never called.
                if (string.IsNullOrEmpty(searchPersonRequest.SearchDto.SearchCriteriaFields) || AuthorizationManager.IsSearchOnPrivateField(
                    personPrivateFieldList, searchPersonRequest.SearchDto.SearchCriteriaFields))
                {
                    //Send response message with list of possible fields
                    var searchPrivateFieldValidationDtoObj = new SearchPrivateFieldValidationDto()
                    {
                        SearchedPrivateFields = searchPersonRequest.SearchDto.SearchCriteriaFields
                    };

                    await SendSearchPrivateFieldValidationResponse(searchPrivateFieldValidationDtoObj, searchPersonRequest);
                    return;
                }

            }

            // Stays empty when the connection yields no client; the empty list then sends no
            // result messages.
            var finalPersonDtoList = new List<PersonDto>();

            // Built from the configured API URL and the requester's logon name; InitConnection
            // must run before ConnectClient is read.
            var serviceConnection = new DeelnemerConnection(HandlerSettings.ApiUrl, searchPersonRequest.LogOnName);
            serviceConnection.InitConnection();
            try
            {

            if (serviceConnection.ConnectClient != null)
            {

                // The raw results go through Person.ToPrivateDto together with the user's private
                // field list before anything is sent.
                finalPersonDtoList = SearchByDto(searchPersonRequest.SearchDto, serviceConnection);

                finalPersonDtoList = Person.ToPrivateDto(finalPersonDtoList, personPrivateFieldList);

            }

            }
            finally
            {
                // Also reached when SearchByDto throws; the exception then goes up to Handle.
                serviceConnection.CloseConnection();
            }

            //send response messages
            await SendResponseInChunks(finalPersonDtoList, searchPersonRequest);
        }

        /// <summary>
        /// Builds the result list from the SearchDto criteria. A null SearchDto or empty criteria
        /// lists give an empty list, and unknown criteria names are ignored. String criteria run
        /// first, then date criteria, whose results are appended.
        /// </summary>
        private List<PersonDto> SearchByDto(SearchDto searchDto, DeelnemerConnection serviceConnection)
        {
            List<PersonDto> finalPersonDtoList = new List<PersonDto>();
            if (searchDto != null)
            {
                // Getting data using StringCriteriaList
                if (searchDto.StringCriteriaList != null &&
                    searchDto.StringCriteriaList.Any())
                {
                    foreach (var stringCriteria in searchDto.StringCriteriaList)
                    {
                        _logger.DebugFormat("stringCriteria.Name: {0} value: {1}", stringCriteria.Name,
                            stringCriteria.Value);
                        // Criteria names are upper-cased with the invariant culture before
                        // matching, so the caller's casing does not matter.
                        switch (stringCriteria.Name.ToUpperInvariant())
                        {
                            case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.FORMALNAME.SURNAME":
                                // A surname search calls zoekDeelnemersOpNaam with the API key,
                                // the typed value and 0; a null array is logged as 0 results.
                                var deelnemers = serviceConnection.ConnectClient.zoekDeelnemersOpNaam(HandlerSettings.ApiKey, stringCriteria.Value, 0);
                                _logger.DebugFormat("Total result received from zoekDeelnemersOpNaam: {0}", deelnemers == null ? 0 : deelnemers.Length);
                                finalPersonDtoList = EduarteHelper.ToPersonDto(deelnemers);
                                _logger.DebugFormat("Total result after migrated to ALDEVIK model: {0}", finalPersonDtoList == null ? 0 : finalPersonDtoList.Count);
                                break;
                            case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.ID":
                                // Get result by StudentId, this is the only field as per current mapping, which can be searched on
                                // other fields can be added later, once specific mapping is available and applied on Eduarte end
                                var deelnemer = serviceConnection.ConnectClient.getDeelnemer(HandlerSettings.ApiKey, Convert.ToInt32(stringCriteria.Value));
                                var personDtoObject = EduarteHelper.ToPersonDto(deelnemer);
                                if (personDtoObject != null)
                                {
                                    finalPersonDtoList.Add(personDtoObject);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }

                if (searchDto.DateCriteriaList != null && searchDto.DateCriteriaList.Any())
                {
                    foreach (var dateCriteria in searchDto.DateCriteriaList)
                    {
                        // Dashes and slashes are stripped from the query in place, so '2001-05-17'
                        // and '2001/05/17' both become '20010517' before the integer conversion
                        // below.
                        dateCriteria.Query = dateCriteria.Query.Replace("-", "").Replace("/", "");
                        _logger.DebugFormat("dateCriteria.Name: {0} value: {1} query: {2}", dateCriteria.Name,
                            dateCriteria.Value, dateCriteria.Query);
                        switch (dateCriteria.Name.ToUpperInvariant())
                        {
                            case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.DATEOFBIRTH":
                                // Get result by StudentId, this is the only field as per current mapping, which can be searched on
                                // other fields can be added later, once specific mapping is available and applied on Eduarte end
                                var deelnemer = serviceConnection.ConnectClient.getDeelnemer(HandlerSettings.ApiKey, Convert.ToInt32(dateCriteria.Query));
                                var personDtoObject = EduarteHelper.ToPersonDto(deelnemer);

                                if (personDtoObject != null)
                                {
                                    finalPersonDtoList.Add(personDtoObject);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            return finalPersonDtoList;
        }

        /// <summary>
        /// Nothing is sent for a null or empty list. Otherwise the list is split by
        /// HandlerSettings.ResultPerResponse, which falls back to 20 when RESULTPERRESPONSE is
        /// missing or not an integer. Each piece goes out as its own SearchPersonResponse, awaited
        /// in order.
        /// </summary>
        private async Task SendResponseInChunks(List<PersonDto> personDtoList, Message message)
        {
            if (personDtoList != null && personDtoList.Any())
            {
                //chunk up the result
                var chunkedPersonList = personDtoList.Split(HandlerSettings.ResultPerResponse);
                foreach (var chunkedPersonDtoList in chunkedPersonList)
                {
                    await SendSearchPersonResponse(chunkedPersonDtoList, message);
                }
            }
        }

        /// <summary>
        ///   Sends a SearchPrivateFieldValidationResponse back to the Hub
        /// </summary>
        /// <param name="searchPrivateFieldValidationDto"></param>
        /// <param name="message"></param>
        private async Task SendSearchPrivateFieldValidationResponse(SearchPrivateFieldValidationDto searchPrivateFieldValidationDto, Message message)
        {
            // MessageId carries the Rebus correlation id header of the incoming message, read from
            // MessageContext.Current, which exists only while a message is being handled; every
            // send in this class depends on that.
            var responseMessage = new SearchPrivateFieldValidationResponse()
                {
                    Handler = GetType().FullName,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    SearchPrivateFieldValidationDto = searchPrivateFieldValidationDto,                    
                    UniqueId = message.UniqueId,
                };

            await AldevikBus.Send(Bus, HubQueueName.PERSON, responseMessage);
        }

        /// <summary>
        ///   Sends a SearchPersonResponse back to the Hub
        /// </summary>
        /// <param name="personDtoList"></param>
        /// <param name="message"></param>
        private async Task SendSearchPersonResponse(List<PersonDto> personDtoList, Message message)
        {
            // Every person is marked Partial before sending; a null or empty list, such as the one
            // from Handle's error path, passes through unchanged.
            if (personDtoList != null && personDtoList.Count > 0)
            {
                personDtoList.ForEach(person => person.Partial = true);
            }

            // Properties are set in the initializer first, and InstantiateFrom is then applied
            // with the request.
            var responseMessage = new SearchPersonResponse()
                {
                    Handler = GetType().FullName,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    PersonDtoList = personDtoList,
                    SessionId = message.SessionId,
                    UniqueId = message.UniqueId,
                }.InstantiateFrom(message);

            await AldevikBus.Send(Bus, HubQueueName.PERSON, responseMessage);
        }

        private async Task SendSearchStartedNotification(Message message)
        {
            var searchStarted = new SearchStarted()
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Person,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);

            // Both notifications go back through AldevikBus.Reply, while results and errors go to
            // the PERSON hub queue by name.
            await AldevikBus.Reply(Bus, searchStarted);
        }

        private async Task SendSearchCompletedNotification(Message message)
        {
            var searchCompleted = new SearchCompleted()
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Person,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);

            await AldevikBus.Reply(Bus, searchCompleted);
        }

        /// <summary>
        /// Sends the alternate search response.
        /// </summary>
        /// <param name="requestMessage">The request message.</param>
        private async Task SendAlternateSearchResponse(SearchPersonRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse for Eduarte");
            Resources.CultureLanguageId = requestMessage.UICulture;

            // Handler here is the namespace, not the full type name the other responses use, and
            // HandlerCaption is looked up for the same namespace.
            var responseMessage = new AlternateSearchResponse()
                                                            {
                                                                Handler = this.GetType().Namespace,
                                                                //this needs to be done to ensure sure the reply message goes to proper handler!
                                                                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                                                                AlternateSearchType = AlternateSearchType.AlternateHandlerSearch,
                                                                SessionId = requestMessage.SessionId,
                                                                HandlerCaption = ApplicationSettings.GetHandlerCaption(this.GetType().Namespace),
                                                                UserId = requestMessage.UserId,
                                                                UniqueId = requestMessage.UniqueId
                                                            }.InstantiateFrom(requestMessage);
            await AldevikBus.Send(Bus, HubQueueName.PERSON, responseMessage);
        }
    }
}
