/*
 * Answers organization search requests by checking the criteria, turning them into a filter for a
 * remote service and sending the results back in chunks. Handle first decides whether to search at
 * all: an all-source request needs the all-sources setting switched on, and any other request is
 * diverted to an alternate-search response when that is enabled for it. A search runs between
 * started and completed notices sent as replies, while results, private-field outcomes and errors
 * go to the organization hub queue. SearchOrganization runs synchronously and blocks on each send.
 * It checks the target handler, view rights, criteria validation and private-field use before it
 * opens a connection. GetFilter maps known criterion names to remote field conditions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Organizations.Entities;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Organizations.VelviVia
{
    /// <summary>
    /// This handler gets the SearchOrganizationRequest message and post the SearchOrganizationResponse message 
    /// </summary>
    public class SearchOrganizationHandler : IHandleMessages<SearchOrganizationRequest>
    {
        #region PRIVATE_FIELDS

        private ILog _logger;
        private readonly IBus _bus;
        /// <summary>
        /// Handed to each connection helper; it is null here and the constructor sets it null
        /// again, so the search always uses the helper's own VelviViaClient.
        /// </summary>
        private readonly IEntityServiceChannel _velviViaClient = null; // This can be dependency injected

        #endregion

        #region PROPERTIES

        public IBus Bus { get { return _bus; } }

        #endregion

        #region CLASS_CONSTRUCTOR

        public SearchOrganizationHandler(IBus bus)
        {
            _bus = bus;
            _velviViaClient = null;
            _logger = LogManager.GetLogger(typeof(SearchOrganizationHandler));
        }

        #endregion

        #region PUBLIC_METHODS

        /// <summary>
        /// Handle method checks the search is a global open search or search from handler's search tab
        /// and routes the call to appropriate method
        /// </summary>
        /// <param name="message"> searchOrganizationRequest message contains search dto with search criteria object they will collection all details</param>

        public async Task Handle(SearchOrganizationRequest message)
        {
            try
            {
                // Stays true unless all-source search is switched off or an alternate search takes
                // the request.
                bool continueSearch = true;

                // All-source requests never reach the alternate-search check below, and other
                // requests never reach the all-sources setting.
                if (message.IsAllSourceRequest)
                {
                    // The settings object is disposed as soon as the flag has been read.
                    using (ApplicationSettings applicationSettings = new ApplicationSettings())
                    {
                        continueSearch = applicationSettings.IsAllSourcesSearchEnabled(GetType().Namespace);
                    }
                }
                else
                {
                    // Checking for the alternate search
                    if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, GetType().Namespace))
                    {
                        // An alternate search replaces the normal one, so no started or completed
                        // notice is sent in that case.
                        await SendAlternateSearchResponse(message);
                        continueSearch = false;
                    }
                }

                if (continueSearch)
                {
                    await SendSearchStartedNotification(message);
                    // SearchOrganization is synchronous and waits on each of its own sends, so all
                    // of its messages go out before the completed notice below.
                    SearchOrganization(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the routing, the notices or the search lands here.
                _logger.Error(ex);
                if (Bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(message, ex);
                    // On failure the client still gets the exception message, an empty result list
                    // and a completed notice, in that order. The first two go to the hub queue and
                    // the completed notice is a reply.
                    await AldevikBus.Send(_bus, HubQueueName.ORGANIZATION, businessExceptionMessage);

                    // Sending partial results
                    await SendSearchOrganizationResponse(new List<OrganizationDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        #endregion

        #region PRIVATE_METHODS

        // Send alternate search message
        private async Task SendAlternateSearchResponse(SearchOrganizationRequest requestMessage)
        {
            {
                _logger.Debug("Sending AlternateSearchResponse");

                // Switches the shared resource culture to the request's UI culture before the
                // response is built.
                Resources.CultureLanguageId = requestMessage.UICulture;

                // Sending alternate search response
                AlternateSearchResponse alternateSearchResponse = new AlternateSearchResponse();
                // This message names the handler by its namespace, whereas the other messages here
                // use the full type name.
                alternateSearchResponse.Handler = this.GetType().Namespace;
                // Copies the correlation id of the message being handled so the client can match
                // this answer to its request.
                alternateSearchResponse.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                alternateSearchResponse.AlternateSearchType = AlternateSearchType.AlternateHandlerSearch;
                alternateSearchResponse.SessionId = requestMessage.SessionId;
                // The caption is looked up by this handler's namespace.
                alternateSearchResponse.HandlerCaption = ApplicationSettings.GetHandlerCaption(this.GetType().Namespace);
                alternateSearchResponse.UserId = requestMessage.UserId;
                alternateSearchResponse.UniqueId = requestMessage.UniqueId;

                AlternateSearchResponse responseMessage = alternateSearchResponse.InstantiateFrom(requestMessage);
                await AldevikBus.Send(Bus, HubQueueName.ORGANIZATION, responseMessage);
            }
        }

        /// <summary>
        /// This method calls the 3rd party organization search api
        /// </summary>
        /// <param name="searchOrganizationRequest"></param>
        /// <returns></returns>
        private void SearchOrganization(SearchOrganizationRequest searchOrganizationRequest)
        {
            //Check Authorization
            if (!string.IsNullOrEmpty(searchOrganizationRequest.Handler) && string.Compare(searchOrganizationRequest.Handler, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                // A request aimed at another handler is dropped silently. An empty Handler value
                // lets any handler answer, and the name match ignores case.
                return;
            }

            // Without view rights the request is only logged; Handle still sends the started and
            // completed notices around this empty search.
            if (!AuthorizationManager.HasRights(EntityFqdn.Organization, searchOrganizationRequest.UserId, GetType().Namespace, OperationType.View))
            {
                _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Organization without having privilege of the operation", searchOrganizationRequest.UserId);
                return;
            }

            // Sets the culture before validation, so validation output follows the request's UI
            // culture.
            Resources.CultureLanguageId = searchOrganizationRequest.UICulture;
            SearchValidationResultDto searchValidationResultDto = SearchValidator.ParseAdvanceSearch(searchOrganizationRequest.SearchDto,
            SearchSupportedFields.SupportedSearchDto, GetType().Namespace);
            // Any result other than Success is reported to the client, but only Error stops the
            // search. Other outcomes both send a validation response and go on to search.
            if (searchValidationResultDto.Result != SearchValidationResult.Success)
            {
                // Blocks until the validation response is sent, because this method is not async.
                SendSearchValidationResponseMessage(searchValidationResultDto, searchOrganizationRequest).GetAwaiter().GetResult();
            }

            if (searchValidationResultDto.Result != SearchValidationResult.Error)
            {
                // The same private-field list is used both to check the criteria and to strip
                // fields from the results further down.
                string fieldsToIgnore = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Organization, searchOrganizationRequest.UserId, GetType().Namespace);
                // The private-field check runs only when the user has private fields; otherwise
                // any criteria are allowed.
                if (!string.IsNullOrEmpty(fieldsToIgnore))
                {
                    // The computed criteria fields are written back into the request's search
                    // data.
                    searchOrganizationRequest.SearchDto.SearchCriteriaFields = HqlQueryFunctions.GetSearchCriteriaFields(searchOrganizationRequest.SearchDto);
                    // A search with no resolvable criteria fields is treated like a search on a
                    // private field: the client gets a private-field validation response and no
                    // results.
                    if (string.IsNullOrEmpty(searchOrganizationRequest.SearchDto.SearchCriteriaFields) || AuthorizationManager.IsSearchOnPrivateField(fieldsToIgnore, searchOrganizationRequest.SearchDto.SearchCriteriaFields))
                    {
                        SearchPrivateFieldValidationDto privateFieldValidataion = new SearchPrivateFieldValidationDto();
                        privateFieldValidataion.SearchedPrivateFields = searchOrganizationRequest.SearchDto.SearchCriteriaFields;
                        // Blocks until the private-field response is sent; the return then skips
                        // the connection entirely.
                        SendSearchPrivateFieldValidationResponse(privateFieldValidataion, searchOrganizationRequest).GetAwaiter().GetResult();
                        return;
                    }
                }
                // A new connection is built for every search from the request's logon name and the
                // shared handler settings.
                var connectServiceHelper = new ConnectServiceConnection(searchOrganizationRequest.LogOnName, HandlerSettings.ConnectPassword,
                HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, _velviViaClient, null, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);

                try
                {
                // Opening inside the try means the finally block closes the connection even when
                // opening throws.
                connectServiceHelper.InitConnection();

                if (connectServiceHelper.VelviViaClient != null)
                {
                    Filter filter = GetFilter(searchOrganizationRequest.SearchDto);

                    // With no usable criteria the filter has no conditions, so nothing is searched
                    // and not even an empty response is sent.
                    if (filter.FilterConditions != null && filter.FilterConditions.Count > 0)
                    {
                        List<string> collectionNames = ConnectCollections.SplitCollections(HandlerSettings.OrganizationCollectionIdentifiers);
                        // If no collection identifiers are configured, no query runs and no
                        // response is sent.
                        if (collectionNames != null && collectionNames.Count > 0)
                        {
                            // Queries the configured collections with the filter, including any
                            // record range set on it.
                            List<OrganizationDto> organizationDtos = VelviViaHelper.GetOrganizations(connectServiceHelper.VelviViaClient, collectionNames, filter);

                            // Removing private fields
                            organizationDtos = Entities.Organization.ToPrivateDto(organizationDtos, fieldsToIgnore);
                            //Invokes the SendResponseInChunks() to send the response
                            SendResponseInChunks(organizationDtos, searchOrganizationRequest);
                        }
                    }
                }
                else
                {
                    // A failed connection is only logged; the client gets no result message, only
                    // the completed notice from Handle.
                    _logger.Error("Failed to initialize VelviVia Connection!!!");
                }

                }
                finally
                {
                    // Runs whether or not an exception is thrown.
                    connectServiceHelper.CloseConnection();
                }

                connectServiceHelper = null;
            }
        }

        /// <summary>
        /// This GetFilter method creates a filter with filter condition which considered as ANDed
        /// </summary>
        /// <param name="searchDto"></param>
        /// <returns></returns>
        private Filter GetFilter(SearchDto searchDto)
        {
            Filter filter = new Filter();
            List<FilterCondition> filterConditions = new List<FilterCondition>();

            // A limit of -1 leaves the record range unset. Any other value asks for records 0
            // through that value, for example 0 to 50 for a limit of 50.
            if (HandlerSettings.ApplySearchRecordLimit != -1)
            {
                filter.StartRecord = 0;
                filter.EndRecord = HandlerSettings.ApplySearchRecordLimit;
            }

            // A null search, a null list or an empty list gives a filter with no conditions.
            if (searchDto != null && searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
            {
                foreach (StringCriteriaDto stringCriteriaDto in searchDto.StringCriteriaList)
                {
                    // The comparison operator is taken from each criterion's compare type before
                    // its field is known, and it applies to whichever condition that criterion
                    // builds.
                    string comparisonOperator = ServiceHelper.GetComparisonOperator(stringCriteriaDto.CompareType);
                    // Names are upper-cased so matching ignores case; a criterion whose name is
                    // not listed here adds no condition.
                    switch (stringCriteriaDto.Name.ToUpperInvariant())
                    {
                        // Name criteria become a CompanyName condition with the value unchanged.
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.NAME":
                            _logger.Debug(string.Format("[Filter] CompanyName: {0}", stringCriteriaDto.Value));
                            FilterCondition filterConditionName = ServiceHelper.GetFilterCondition("CompanyName", stringCriteriaDto.Value, comparisonOperator, "");
                            filterConditions.Add(filterConditionName);
                            break;
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.ADMINISTEREDORGANIZATIONDTO.IDENTIFICATION":
                            _logger.Debug(string.Format("[Filter] Identification: {0}", stringCriteriaDto.Value));
                            // The identification value gets a ".0" suffix, so "123" is sent as
                            // "123.0".
                            FilterCondition identificationFilterCondition = ServiceHelper.GetFilterCondition("Identification", stringCriteriaDto.Value + ".0", comparisonOperator, "");
                            filterConditions.Add(identificationFilterCondition);
                            break;
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.REGISTRATIONADDRESS.ADDRESS.ZIPCODE":
                            _logger.Debug(string.Format("[Filter] MailingZipCode: {0}", stringCriteriaDto.Value));
                            // The value is the search text ("1234 AB 12"); the filter takes the postcode in it.
                            string mailingZipCode;
                            int mailingHouseNumber;
                            // If the text cannot be split into postcode and house number, the
                            // whole value is used as the postcode; the parsed house number is not
                            // used.
                            FilterCondition mailingZipCodeFilterCondition = ServiceHelper.GetFilterCondition("MailingZipCode", RegularExpressionHelper.ParseZipcodeWithHouseNumber(stringCriteriaDto.Value, out mailingZipCode, out mailingHouseNumber) ? mailingZipCode : stringCriteriaDto.Value, comparisonOperator, "");
                            filterConditions.Add(mailingZipCodeFilterCondition);
                            break;
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.ID":
                            // The identifier is parsed from the typed value first, and the parsed
                            // form is both logged and searched.
                            string identifier = ServiceHelper.ParseIdentifier(stringCriteriaDto.Value);
                            _logger.Debug(string.Format("[Filter] Identifier: {0}", identifier));
                            FilterCondition identifierFilterCondition = ServiceHelper.GetFilterCondition("Identifier", identifier, comparisonOperator, "");
                            filterConditions.Add(identifierFilterCondition);
                            break;
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.REGISTRATIONADDRESS.ADDRESS.STREETNAME":
                            {
                                // Only the street part of the typed address is searched.
                                HouseAddress houseaddress = HouseNumberExtract.ExtractHouseAddress(stringCriteriaDto.Value);
                                _logger.Debug(string.Format("[Filter] StreetName: {0}", stringCriteriaDto.Value));
                                if (string.IsNullOrEmpty(houseaddress.StreetName))
                                {
                                    // Inside the switch, continue moves on to the next criterion,
                                    // so an address without a street name adds no condition.
                                    continue;
                                }

                                FilterCondition mailingStreetNameFilterCondition = ServiceHelper.GetFilterCondition("MailingStreetName", houseaddress.StreetName, comparisonOperator, "");
                                filterConditions.Add(mailingStreetNameFilterCondition);
                            }
                            break;
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.EMAILADDRESS":
                            _logger.Debug(string.Format("[Filter] Email Address: {0}", stringCriteriaDto.Value));
                            FilterCondition emailFilterCondition = ServiceHelper.GetFilterCondition("EmailAddress", stringCriteriaDto.Value, comparisonOperator, "");
                            filterConditions.Add(emailFilterCondition);
                            break;
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.MOBILENUMBER":
                        // Mobile and phone criteria both map to the same remote phone field.
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.PHONENUMBER":
                            // Removing international codes and zeros from starts 
                            stringCriteriaDto.Value = StringFunctions.RemoveStringsFromStart(new string[] { "+31", "00", "0" }, stringCriteriaDto.Value);
                            // The stripped number was written back into the criterion itself, so
                            // it also stays in the request's search data.
                            _logger.Debug(string.Format("[Filter] Phone Number: {0}", stringCriteriaDto.Value));
                            FilterCondition phoneNumberFilterCondition = ServiceHelper.GetFilterCondition("PhoneNumber", stringCriteriaDto.Value, comparisonOperator, "");
                            filterConditions.Add(phoneNumberFilterCondition);
                            break;
                    }
                }
            }

            // When no criterion matched, an empty list is stored, which the caller treats as
            // nothing to search.
            filter.FilterConditions = filterConditions.ToList<object>();

            return filter;
        }

        /// <summary>
        /// This SendSearchValidationResponseMessage sends the search validation response to the client.
        /// </summary>
        /// <param name="searchValidationResultDto"> SearchValidationResultDto contains the information about the validation</param>
        /// <param name="searchOrganizationRequest"> searchOrganizationRequest sent by the client for reference purpose to send the SearchValidationResponse message back to the client</param>
        /// <returns></returns>
        private async Task SendSearchValidationResponseMessage(SearchValidationResultDto searchValidationResultDto, SearchOrganizationRequest searchOrganizationRequest)
        {
            var SearchValidationResponse = new SearchValidationResponse();
            SearchValidationResponse.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            SearchValidationResponse.Handler = GetType().FullName;
            // Carries the full validation result, whether it is a warning-type outcome or an
            // error.
            SearchValidationResponse.SearchValidationResultDto = searchValidationResultDto;
            SearchValidationResponse.SessionId = searchOrganizationRequest.SessionId;
            SearchValidationResponse.UniqueId = searchOrganizationRequest.UniqueId;

            var message = SearchValidationResponse.InstantiateFrom(searchOrganizationRequest);

            // Sent as a reply to the incoming message rather than to the hub queue.
            await AldevikBus.Reply(Bus, message);
        }

        /// <summary>
        /// This SendSearchPrivateFieldValidationResponse sends the search private field validation response to the client.
        /// </summary>
        /// <param name="searchPrivateFieldValidationDto"> searchPrivateFieldValidationDto contains the information about the validation</param>
        /// <param name="message">  message is a message object with recieved message info </param>
        /// <returns></returns>
        private async Task SendSearchPrivateFieldValidationResponse(SearchPrivateFieldValidationDto searchPrivateFieldValidationDto, Message message)
        {
            // Unlike the other responses, this one is not built with InstantiateFrom and carries
            // only the unique id from the request, not the session id.
            var searchPrivateFieldValidationResponse = new SearchPrivateFieldValidationResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SearchPrivateFieldValidationDto = searchPrivateFieldValidationDto,
                UniqueId = message.UniqueId
            };

            // Goes to the organization hub queue, not back to the sender as a reply.
            await AldevikBus.Send(Bus, HubQueueName.ORGANIZATION, searchPrivateFieldValidationResponse);
        }

        /// <summary>
        /// This SendResponseInChunks() splits the result in to chunks if the result exceeds a certain limit
        /// sends an each chunk as a SearchOrganizationResponse message.
        /// </summary>
        /// <param name="organizationDtoList"> the result set </param>
        /// <param name="message">  message is a message object with recieved message info for reference purpose</param>
        private void SendResponseInChunks(List<OrganizationDto> organizationDtoList, Message message)
        {
            // An empty or null list still produces one response, so the client gets an answer; a
            // non-empty list is sent piece by piece in order.
            if (organizationDtoList != null && organizationDtoList.Count > 0)
            {
                // Pieces are at most the configured result count. For example, with 100 per
                // response, 250 results would go out as three messages.
                var organizationWithLimitedResultPerResponse = organizationDtoList.Split(HandlerSettings.ResultPerResponse);

                foreach (List<OrganizationDto> organizationList in organizationWithLimitedResultPerResponse)
                {
                    // Each send is waited on synchronously, so chunks leave in order and before
                    // the completed notice.
                    SendSearchOrganizationResponse(organizationList, message).GetAwaiter().GetResult();
                }
            }
            else
            {
                // A null list here is passed through as the response's list unchanged.
                SendSearchOrganizationResponse(organizationDtoList, message).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// This method sends the SearchOrganizationResponse message to the client.
        /// </summary>
        /// <param name="organizationDtoList"> the result set </param>
        /// <param name="message"> message is a message object with recieved message info for reference purpose</param>
        /// <returns></returns>
        private async Task SendSearchOrganizationResponse(List<OrganizationDto> organizationDtoList, Message message)
        {
            var searchOrganizationResponse = new SearchOrganizationResponse
            {
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Handler = GetType().FullName,
                OrganizationDtoList = organizationDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };

            // Built from the request so each chunk carries the request's context along with the
            // values set above.
            var searchOrganizationResponseMsg = searchOrganizationResponse.InstantiateFrom(message);

            // Results go to the organization hub queue, while the started and completed notices
            // are replies.
            await AldevikBus.Send(_bus, HubQueueName.ORGANIZATION, searchOrganizationResponseMsg);
        }

        /// <summary>
        /// This method starts search notification message to client
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private async Task SendSearchStartedNotification(Message message)
        {
            var searchStarted = new SearchStarted
            {
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Organization,
                UniqueId = message.UniqueId
            };

            var searchStartedMessage = searchStarted.InstantiateFrom(message);

            // Reply targets the sender of the message being handled, so this only works inside
            // Rebus message handling.
            await AldevikBus.Reply(Bus, searchStartedMessage);
        }

        /// <summary>
        /// This method send search completed notification message to client
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private async Task SendSearchCompletedNotification(Message message)
        {
            // Nothing ties this to an earlier started notice, so it is sent on every call,
            // including from the catch block in Handle.
            var searchCompleted = new SearchCompleted
            {
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Organization,
                UniqueId = message.UniqueId
            };

            var searchCompletedMessage = searchCompleted.InstantiateFrom(message);
            await AldevikBus.Reply(Bus, searchCompletedMessage);
        }

        #endregion
    }
}
