/*
 * Answers a person search request from the PERSON queue by querying the VelviVia service and
 * sending the matches back over the bus. Handle decides whether to search at all, then wraps
 * SearchPerson between a SearchStarted and a SearchCompleted reply. SearchPerson checks handler
 * targeting, view rights, search validation and private-field use, opens a connection with
 * credentials from HandlerSettings, turns the SearchDto into a Filter through GetFilter, and sends
 * the matches in chunks. Each outgoing message takes its MessageId from the correlation header of
 * the message being handled, so these methods must run inside a Rebus message context.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Entities;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;

using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Core.Repository;

namespace Dorneno.Kcs.Persons.VelviVia
{
    /// <summary>
    /// This class handles the SearchPerson request on PERSON queue. SearchPersonResponse 
    /// can be produced as an outcome.
    /// </summary>
    public class SearchPersonHandler : IHandleMessages<SearchPersonRequest>
    {
        /// <summary>
        /// The logger
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>
        /// The bus.
        /// </value>
        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// Bus given to the constructor; Handle checks it for null before reporting a failure, and
        /// every send or reply in this class goes through it via AldevikBus.
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Interface to communicate to VelviViaService Client
        /// </summary>
        public IEntityServiceChannel VelviViaClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchPersonHandler" /> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public SearchPersonHandler(IBus bus)
        {
            _bus = bus;
            // The logger serves the error entries, the unauthorized-access message and the filter
            // debug lines.
            _logger = LogManager.GetLogger(typeof(SearchPersonHandler));
        }

        /// <summary>
        /// This is an event handler method for SearchPersonRequest and results in a SearchPersonResponse being published. 
        /// This is the primary handler for the KCS.Person.VelviVia layer.
        /// </summary>
        /// <param name="message">SearchPersonRequest</param>
        public async Task Handle(SearchPersonRequest message)
        {
            try
            {
                // Stays true for an ordinary request unless the alternate-search branch applies;
                // for an all-source request it is replaced by the configured switch for this
                // handler's namespace.
                var performSearch = true;

                if (message.IsAllSourceRequest)
                {
                    // The ApplicationSettings instance is disposed as soon as the single flag has
                    // been read.
                    using (var applicationSettings = new Configuration.ApplicationSettings())
                    {
                        performSearch = applicationSettings.IsAllSourcesSearchEnabled(this.GetType().Namespace);
                    }
                }
                else if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, GetType().Namespace))
                {
                    // When alternate search is enabled for the requested type and handler, only
                    // the capability response is sent on this path; no started, completed or
                    // result message follows it.
                    await SendAlternateSearchResponse(message);
                    performSearch = false;
                }

                if (performSearch)
                {
                    // The started reply goes out before any of the checks in SearchPerson, so a
                    // request that SearchPerson drops without a message still receives both the
                    // started and the completed reply, with no result message between them.
                    await SendSearchStartedNotification(message);
                    // SearchPerson is synchronous and blocks on its own sends, so all of its
                    // result chunks are sent before the completed reply below.
                    SearchPerson(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                // Every exception from the steps above ends up here, including the HC15072 thrown
                // when no VelviVia client could be obtained and the CE15061 raised by
                // HandlerSettings getters when a connection or collection setting cannot be read
                // or is empty.
                _logger.Error(ex);

                // Without a bus only the log entry remains; with one the requester gets an
                // exception message, an empty result and a completed reply, so a search that had
                // already started is still closed off.
                if (Bus != null)
                {
                    var busExceptionMessage = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.PERSON, busExceptionMessage);

                    // An empty list skips the Partial marking in SendSearchPersonResponse and goes
                    // out as a result message carrying no persons.
                    await SendSearchPersonResponse(new System.Collections.Generic.List<PersonDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Searches the person.
        /// </summary>
        /// <param name="searchPersonRequest">The search person request.</param>
        private void SearchPerson(SearchPersonRequest searchPersonRequest)
        {
            // The culture used by Resources is set from the request before any message is built.
            Resources.CultureLanguageId = searchPersonRequest.UICulture;

            // A request naming another handler is ignored; a null or empty Handler lets this
            // handler search. The comparison ignores case.
            if (!string.IsNullOrEmpty(searchPersonRequest.Handler)
                && string.Compare(searchPersonRequest.Handler, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }

            // Without view rights on persons the search stops after logging, and this method sends
            // the requester nothing.
            if (!AuthorizationManager.HasRights(EntityFqdn.Person, searchPersonRequest.UserId, GetType().Namespace, OperationType.View))
            {
                _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Person without having privilege of the operation", searchPersonRequest.UserId);
                return;
            }

            // ParseAdvanceSearch checks the criteria against the fields listed in
            // SearchSupportedFields for this handler.
            var searchValidationResultDto = SearchValidator.ParseAdvanceSearch(searchPersonRequest.SearchDto, SearchSupportedFields.SupportedSearchDto, GetType().Namespace);

            if (searchValidationResultDto.Result == SearchValidationResult.Error)
            {
                return;
            }

            // Any result other than Success or Error is reported to the requester, but the search
            // still continues with the same criteria.
            if (searchValidationResultDto.Result != SearchValidationResult.Success)
            {
                SendSearchValidationResponseMessage(searchValidationResultDto, searchPersonRequest).GetAwaiter().GetResult();
            }

            // The private field list is read once here because ToPrivateDto needs it later, even
            // when no private field is searched.
            var privateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, searchPersonRequest.UserId, GetType().Namespace);
            if (!String.IsNullOrEmpty(privateFieldList))
            {
                // Build SearchCriteriaFields if not filled in
                searchPersonRequest.SearchDto.SearchCriteriaFields = HqlQueryFunctions.GetSearchCriteriaFields(searchPersonRequest.SearchDto);

                // Check if User has Rights for the Private Fields (if any) added in Search Criteria.
                if (string.IsNullOrEmpty(searchPersonRequest.SearchDto.SearchCriteriaFields) || AuthorizationManager.IsSearchOnPrivateField(privateFieldList, searchPersonRequest.SearchDto.SearchCriteriaFields))
                {
                    // An empty criteria field list also takes this branch, so while private fields
                    // exist a search with no criteria fields is answered with a private-field
                    // validation response and not run.
                    var searchPrivateFieldValidationDto = new SearchPrivateFieldValidationDto
                    {
                        SearchedPrivateFields = searchPersonRequest.SearchDto.SearchCriteriaFields
                    };

                    SendSearchPrivateFieldValidationResponse(searchPrivateFieldValidationDto, searchPersonRequest).GetAwaiter().GetResult();
                    return;
                }
            }

            // The logon name comes from the request, while password, system code, URL, offloading
            // flag and via URL come from HandlerSettings; ConnectUrl throws CE15061 here when its
            // setting is empty, before any connection is attempted. VelviViaClient is passed as it
            // stands and may be null.
            ConnectServiceConnection connection = new ConnectServiceConnection(searchPersonRequest.LogOnName, HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, VelviViaClient, null, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
            connection.InitConnection();

            // The client on the connection, not the field passed in, decides whether the query can
            // run.
            if (connection.VelviViaClient != null)
            {
                Filter filter = GetFilter(searchPersonRequest.SearchDto);

                // If no filters are specified, no query should be performed at all
                if (filter.FilterConditions != null && filter.FilterConditions.Count > 0)
                {
                    // Stays null when no person collection identifiers are split out and no
                    // contact persons are found.
                    List<PersonDto> personDtoList = null;

                    // Search for persons
                    var collectionIdentifiers = ConnectCollections.SplitCollections(HandlerSettings.PersonCollectionIdentifiers);
                    // PersonCollectionIdentifiers throws CE15061 when its setting is empty, so an
                    // empty setting ends the search in Handle's catch instead of merely skipping
                    // this query.
                    if (collectionIdentifiers != null && collectionIdentifiers.Count > 0)
                    {
                        personDtoList = VelviViaHelper.GetPersons(connection.VelviViaClient, collectionIdentifiers, filter);
                    }

                    // Search for related contact persons ( Optionally )
                    if (HandlerSettings.EnableContactPersonSearch)
                    {
                        // These collection identifiers are read from the settings of the
                        // Organizations VelviVia handler, not from this handler's own settings.
                        collectionIdentifiers = ConnectCollections.SplitCollections(HandlerSettings.RelatedContactPersonCollectionIdentifiers);
                        if (collectionIdentifiers != null && collectionIdentifiers.Count > 0)
                        {
                            var contactPersonDtoList = VelviViaHelper.GetContactPersons(connection.VelviViaClient, collectionIdentifiers, filter);
                            if (contactPersonDtoList != null && contactPersonDtoList.Any())
                            {
                                // The IsRepresentative flag is what separates contact persons from
                                // person collection matches once the two lists are merged.
                                contactPersonDtoList.ForEach(contactPerson => contactPerson.IsRepresentative = true);
                                // A list is created only if the person query produced none, so
                                // contact persons always come after any persons found.
                                personDtoList = personDtoList ?? new List<PersonDto>();
                                personDtoList.AddRange(contactPersonDtoList);
                            }
                        }
                    }

                    // The merged list, persons first and contact persons after, goes through
                    // ToPrivateDto with the private field list read earlier, and its result is
                    // what gets sent.
                    personDtoList = Entities.Person.ToPrivateDto(personDtoList, privateFieldList);

                    // Send results in chunks
                    SendResponseInChunks(personDtoList, searchPersonRequest);
                }

                connection = null; // required for connection release
            }
            else
            {
                connection = null; // required for connection release
                // Handle catches this, logs it, and sends the exception message, an empty result
                // and the completed reply.
                throw new BusinessException("HC15072", new Exception());
            }
        }

        /// <summary>
        /// Share information about message handler's capabilities 
        /// </summary>
        /// <param name="requestMessage">original request message</param>
        private async Task SendAlternateSearchResponse(SearchPersonRequest requestMessage)
        {
            // Builds a response naming this handler's namespace and caption with the
            // AlternateSuggestionSearch type, taking session, user and unique ids from the
            // request.
            _logger.Debug("Sending AlternateSearchResponse");
            Resources.CultureLanguageId = requestMessage.UICulture;
            AlternateSearchResponse alternateSearchResponse = new AlternateSearchResponse
            {
                Handler = GetType().Namespace,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                AlternateSearchType = Dorneno.Kcs.Core.Global.AlternateSearchType.AlternateSuggestionSearch,
                SessionId = requestMessage.SessionId,
                HandlerCaption = Configuration.ApplicationSettings.GetHandlerCaption(GetType().Namespace),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom<SearchPersonRequest, AlternateSearchResponse>(requestMessage);

            // Sent to the PERSON hub queue rather than replied, like the result messages.
            await AldevikBus.Send(Bus, HubQueueName.PERSON, alternateSearchResponse);
        }

        /// <summary>
        /// This method splits the person results in chunks.
        /// </summary>
        /// <param name="personDtoList">The person dto list.</param>
        /// <param name="message">The message.</param>
        private void SendResponseInChunks(List<PersonDto> personDtoList, Message message)
        {
            // Send results in chunks
            if (personDtoList != null)
            {
                // ResultPerResponse is read once for the Split call and falls back to 20 when its
                // setting does not parse; a null list sends no message at all.
                foreach (List<PersonDto> partialList in personDtoList.Split(HandlerSettings.ResultPerResponse))
                {
                    // Each chunk's send is awaited before the next one starts, so chunks are sent
                    // one after another in list order.
                    SendSearchPersonResponse(partialList, message).GetAwaiter().GetResult();
                }
            }
        }

        /// <summary>
        /// Gets the filter.
        /// </summary>
        /// <param name="searchDto"></param>
        /// <returns></returns>
        private Filter GetFilter(SearchDto searchDto)
        {
            // Builds one Filter from the search criteria; only the criteria names matched below
            // add conditions, and any other name is skipped without error.
            Filter filter = new Filter();

            // A limit of -1 leaves StartRecord and EndRecord unset; any other value, including the
            // 50 used when the setting does not parse, requests records 0 to that value. The
            // setting is read on each of the two uses.
            if (HandlerSettings.ApplySearchRecordLimit != -1)
            {
                filter.StartRecord = 0;
                filter.EndRecord = HandlerSettings.ApplySearchRecordLimit;
            }
            List<FilterCondition> lstFilter = new List<FilterCondition>();

            if (searchDto != null)
            {
                if (searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
                {
                    foreach (StringCriteriaDto stringCriteriaDto in searchDto.StringCriteriaList)
                    {
                        string operatorValue = ServiceHelper.GetComparisonOperator(stringCriteriaDto.CompareType);
                        FilterCondition personfilter;

                        // Names are compared in upper case, so any casing in the request matches;
                        // each case maps a PersonDto field path to a VelviVia field name.
                        switch (stringCriteriaDto.Name.ToUpperInvariant())
                        {
                            case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.FORMALNAME.FIRSTNAMES[0]":
                                personfilter = ServiceHelper.GetFilterCondition("FirstName", stringCriteriaDto.Value, operatorValue, "");
                                lstFilter.Add(personfilter);
                                break;
                            case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.ZIPCODE":
                                personfilter = ServiceHelper.GetFilterCondition("ZipCode", stringCriteriaDto.Value, operatorValue, "");
                                lstFilter.Add(personfilter);
                                break;
                            case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.STREETNAME":
                                _logger.Debug($"[Filter] StreetName: {stringCriteriaDto.Value}");
                                personfilter = ServiceHelper.GetFilterCondition("StreetName", stringCriteriaDto.Value, operatorValue, "");
                                lstFilter.Add(personfilter);
                                break;
                            case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.HOUSENUMBERADJUNCT":
                                _logger.Debug($"[Filter] Adjunct: {stringCriteriaDto.Value}");
                                personfilter = ServiceHelper.GetFilterCondition("HouseNumberAddition", stringCriteriaDto.Value, operatorValue, "");
                                lstFilter.Add(personfilter);
                                break;
                            case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.FORMALNAME.SURNAME":
                                personfilter = ServiceHelper.GetFilterCondition("LastName", stringCriteriaDto.Value, operatorValue, "");
                                lstFilter.Add(personfilter);
                                break;
                            case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.ADMINISTEREDPERSONDTO.SERVICENUMBER":
                                personfilter = ServiceHelper.GetFilterCondition("Identifier", stringCriteriaDto.Value, operatorValue, "");
                                lstFilter.Add(personfilter);
                                break;
                            // The id criterion goes through ParseIdentifier first and then lands
                            // on the same Identifier field as the service number criterion.
                            case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.ID":
                                var identifierValue = ServiceHelper.ParseIdentifier(stringCriteriaDto.Value);
                                personfilter = ServiceHelper.GetFilterCondition("Identifier", identifierValue, operatorValue, "");
                                lstFilter.Add(personfilter);
                                break;
                            case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.CITY":
                                _logger.Debug($"[Filter] City: {stringCriteriaDto.Value}");
                                personfilter = ServiceHelper.GetFilterCondition("City", stringCriteriaDto.Value, operatorValue, "");
                                lstFilter.Add(personfilter);
                                break;
                            case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.HOUSENUMBER":
                                personfilter = ServiceHelper.GetFilterCondition("HouseNumber", stringCriteriaDto.Value, operatorValue, "");
                                lstFilter.Add(personfilter);
                                break;
                            case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.EMAILADDRESS":
                                _logger.Debug($"[Filter] Email Address: {stringCriteriaDto.Value}");
                                personfilter = ServiceHelper.GetFilterCondition("EmailAddress", stringCriteriaDto.Value, operatorValue, "");
                                lstFilter.Add(personfilter);
                                break;
                            case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.MOBILENUMBER":
                            case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.PHONENUMBER":
                                // Mobile and phone criteria are handled identically: the listed
                                // leading strings are stripped from the value, the stripped value
                                // is written back to the criteria object, and it feeds two
                                // conditions, one on MobilePhoneNumber and one on PhoneNumber.
                                stringCriteriaDto.Value = StringFunctions.RemoveStringsFromStart(new[] { "+31", "00", "0" }, stringCriteriaDto.Value);
                                _logger.Debug($"[Filter] Mobile Number: {stringCriteriaDto.Value}");
                                // This is the only condition in the method built with "or" as its
                                // last argument; every other call passes an empty string.
                                personfilter = ServiceHelper.GetFilterCondition("MobilePhoneNumber", stringCriteriaDto.Value, operatorValue, "or");
                                lstFilter.Add(personfilter);

                                _logger.Debug($"[Filter] Phone Number: {stringCriteriaDto.Value}");
                                personfilter = ServiceHelper.GetFilterCondition("PhoneNumber", stringCriteriaDto.Value, operatorValue, "");
                                lstFilter.Add(personfilter);
                                break;
                        }
                    }
                }
                if (searchDto.DateCriteriaList != null && searchDto.DateCriteriaList.Count > 0)
                {
                    foreach (DateCriteriaDto dateCriteriaDto in searchDto.DateCriteriaList)
                    {
                        string operatorValue = ServiceHelper.GetComparisonOperator(dateCriteriaDto.CompareType);

                        switch (dateCriteriaDto.Name.ToUpperInvariant())
                        {
                            case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.DATEOFBIRTH":
                                // Both bounds get a literal 000000 time part, so 15 March 1980
                                // becomes 19800315000000. A null Value or ToDate converts to
                                // DateTime.MinValue, giving 00010101000000, but these bounds are
                                // used only by the Between case.
                                var fromDate = Convert.ToDateTime(dateCriteriaDto.Value, CultureInfo.InvariantCulture).ToString("yyyyMMdd000000", CultureInfo.InvariantCulture);
                                var toDate = Convert.ToDateTime(dateCriteriaDto.ToDate, CultureInfo.InvariantCulture).ToString("yyyyMMdd000000", CultureInfo.InvariantCulture);
                                // Between adds the conditions that
                                // GetFilterConditionForBetweenClause builds from the two formatted
                                // bounds.
                                if (dateCriteriaDto.CompareType == DateCompareType.Between)
                                {
                                    lstFilter.AddRange(ServiceHelper.GetFilterConditionForBetweenClause("DateOfBirth", fromDate, toDate));
                                }
                                else
                                {
                                    // Other comparisons use Value alone and add nothing when it is
                                    // null.
                                    if (dateCriteriaDto.Value.HasValue)
                                    {
                                        _logger.Debug($"[Filter] DateOfBirth: {dateCriteriaDto.Value}");
                                        var personfilter = ServiceHelper.GetFilterCondition("DateOfBirth", dateCriteriaDto.Value.Value.ToString("yyyyMMdd000000"), operatorValue, "");
                                        lstFilter.Add(personfilter);
                                    }
                                }
                                break;
                        }
                    }
                }
            }

            // The conditions are stored as a list of object; an empty list makes SearchPerson skip
            // the query and send no result message.
            filter.FilterConditions = lstFilter.ToList<object>();
            return filter;
        }

        /// <summary>
        /// Publish SearchValidationResponseMessage.
        /// </summary>
        /// <param name="searchValidationResultDto">The search validation result dto.</param>
        /// <param name="message">The message.</param>
        private async Task SendSearchValidationResponseMessage(SearchValidationResultDto searchValidationResultDto, Message message)
        {
            // Handler carries the full type name here, while the alternate search response uses
            // only the namespace.
            var searchValidationResponse = new SearchValidationResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SearchValidationResultDto = searchValidationResultDto,
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchValidationResponse>(message);

            // Replied to the sender of the current message rather than sent to the PERSON queue.
            await AldevikBus.Reply(Bus, searchValidationResponse);
        }

        /// <summary>
        /// Send search validation response for search on private field
        /// </summary>
        /// <param name="searchPrivateFieldValidationDto"></param>
        /// <param name="message"></param>
        private async Task SendSearchPrivateFieldValidationResponse(SearchPrivateFieldValidationDto searchPrivateFieldValidationDto, Message message)
        {
            // This response is built without InstantiateFrom, so nothing beyond the fields set
            // here is taken from the request.
            var searchPrivateFieldValidationResponse = new SearchPrivateFieldValidationResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SearchPrivateFieldValidationDto = searchPrivateFieldValidationDto,
                UniqueId = message.UniqueId
            };
          
            // Sent to the PERSON hub queue, whereas the search validation response is replied.
            await AldevikBus.Send(Bus, HubQueueName.PERSON, searchPrivateFieldValidationResponse);
        }

        /// <summary>
        /// Publish SearchPersonResponse.
        /// </summary>
        /// <param name="personDtoList">The person dto list.</param>
        /// <param name="message">The message.</param>
        private async Task SendSearchPersonResponse(List<PersonDto> personDtoList, Message message)
        {
            if (personDtoList != null && personDtoList.Count > 0)
            {
                // Every person in a non-empty chunk is marked Partial before sending; an empty or
                // null list is sent unchanged.
                personDtoList.ForEach(person => person.Partial = true);
            }

            // SessionId and UniqueId come from the request, and MessageId from the correlation
            // header of the message being handled.
            var searchPersonResponse = new SearchPersonResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                PersonDtoList = personDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchPersonResponse>(message);

            await AldevikBus.Send(Bus, HubQueueName.PERSON, searchPersonResponse);
        }

        /// <summary>
        /// Sends the search started notification.
        /// </summary>
        /// <param name="message">The message.</param>
        private async Task SendSearchStartedNotification(Message message)
        {
            var searchStartedMessage = new SearchStarted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Person,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchStarted>(message);

            // Replied, so the started notice goes back to the sender of the request while the
            // results go to the PERSON queue.
            await AldevikBus.Reply(Bus, searchStartedMessage);
        }

        /// <summary>
        /// Sends the search completed notification.
        /// </summary>
        /// <param name="message">The message.</param>
        private async Task SendSearchCompletedNotification(Message message)
        {
            var searchCompletedMessage = new SearchCompleted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Person,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchCompleted>(message);

            // Also replied; Handle sends it after the last chunk, and again from its catch block
            // when a bus is present.
            await AldevikBus.Reply(Bus, searchCompletedMessage);
        }
    }
}
