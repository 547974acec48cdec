/*
 * Answers a person search request for one source, named by the objectSource string given at
 * construction. Handle first decides whether to search at all (all-sources switch,
 * alternate-search redirect, source-location match), then wraps the synchronous SearchPerson
 * between SearchStarted and SearchCompleted messages. SearchPerson runs a chain of checks (handler
 * match, user authorization, view rights, query parsing, sufficient criteria, private fields),
 * each of which can end the search with its own message, before it queries through EdpHelper and
 * sends the results in pages. The HandlerSettings built from each call's dictionary is kept in a
 * field that these later steps read.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Persons.Entities;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Core.Resources;
using Rebus.Pipeline;
using Headers = Rebus.Messages.Headers;


namespace Dorneno.Kcs.SupportClasses.Key2GBAV
{
    public class SearchPersonHandler
    {

        private readonly IBus _bus;
        private ILog _logger;
        private readonly string _objectSource;
        /// <summary>
        /// Replaced at the start of every Handle call; SearchPerson, IsSufficentSearchableCriteria
        /// and SendResponseInChunks read it, so they only work after Handle has set it.
        /// </summary>
        private HandlerSettings _handlerSettings;

        #region Properties
        /// <summary>
        /// The message Bus
        /// </summary>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        #endregion

        #region Constructor
        public SearchPersonHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchPersonHandler));
            _objectSource = objectSource;
        }
        #endregion

        #region Message Handlers Methods

        /// <summary>
        /// On the success path the order is SearchStarted, then any validation or result messages
        /// from SearchPerson, then SearchCompleted; when the search is skipped, none of these are
        /// sent.
        /// </summary>
        public async Task Handle(SearchPersonRequest requestMessage, IDictionary<string, string> handlerSettings)
        {
            try
            {
                // we need this setting object for EDPServerUrl
                _handlerSettings = new HandlerSettings(handlerSettings);
                bool performSearchingOperation = true;
                // For an all-sources request the application-wide switch for this source decides
                // alone, and the alternate-search check is not made.
                if (requestMessage.IsAllSourceRequest == true)
                {
                    using (ApplicationSettings applicationSettings = new ApplicationSettings())
                    {
                        performSearchingOperation = applicationSettings.IsAllSourcesSearchEnabled(_objectSource);
                    }
                }
                else if (Utility.IsAlternateSearchEnabled(requestMessage.AlternateSearchType, requestMessage.Handler, _objectSource))
                {
                    // The alternate response takes the place of the search, so no started or
                    // completed notifications follow it.
                    await SendAlternateSearchResponse(requestMessage);
                    performSearchingOperation = false;
                }

                if (performSearchingOperation)
                {
                    // Proceeds when either location is empty or both match ignoring case: request
                    // "north" with setting "NORTH" searches, while "north" with "south" sends
                    // nothing at all, not even SearchCompleted.
                    if (string.IsNullOrEmpty(requestMessage.SourceLocation) || string.IsNullOrEmpty(_handlerSettings.SourceLocation) ||
                        string.Compare(requestMessage.SourceLocation, _handlerSettings.SourceLocation, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        await SendSearchStartedNotification(requestMessage);
                        // Synchronous, and its sends block until done, so every result and
                        // validation message goes out before SearchCompleted.
                        SearchPerson(requestMessage);
                        await SendSearchCompletedNotification(requestMessage);

                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // With no bus the error only reaches the log. Otherwise the requester gets a
                // business exception message, an empty result list and a completion message, so a
                // failed search still ends with a result and a completion; an exception thrown
                // while sending these escapes Handle.
                if (Bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, HubQueueName.PERSON, businessExceptionMessage);
                    await SendSearchPersonResponse(new List<PersonDto>(), requestMessage);
                    await SendSearchCompletedNotification(requestMessage);
                }
            }
        }

        /// <summary>
        /// Tells the PERSON queue that this handler redirects the search instead of running it.
        /// </summary>
        private async Task SendAlternateSearchResponse(SearchPersonRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");
            // Sets the shared CultureLanguageId to the request's UI culture before the caption is
            // fetched; the value stays set after this method returns.
            Dorneno.Kcs.Core.Resources.Resources.CultureLanguageId = requestMessage.UICulture;
            AlternateSearchResponse alternateSearchResponse = new AlternateSearchResponse
            {
                Handler = _objectSource,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                AlternateSearchType = AlternateSearchType.AlternateHandlerSearch,
                SessionId = requestMessage.SessionId,
                HandlerCaption = Dorneno.Kcs.Configuration.ApplicationSettings.GetHandlerCaption(_objectSource),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom<SearchPersonRequest, AlternateSearchResponse>(requestMessage);
            await AldevikBus.Send(Bus, HubQueueName.PERSON, alternateSearchResponse);
        }

        /// <summary>
        /// A handler mismatch and an unauthorized user both fall through to the not-authorized
        /// validation at the end; every other exit returns earlier. A request with an empty Handler
        /// is accepted by any source.
        /// </summary>
        private void SearchPerson(SearchPersonRequest requestMessage)
        {
            if (string.IsNullOrEmpty(requestMessage.Handler) || string.Compare(requestMessage.Handler, _objectSource, StringComparison.OrdinalIgnoreCase) == 0)
            {
                if (new Global(_handlerSettings).IsAuthorizedUser(requestMessage.LogOnName))
                {
                    // Missing view rights end the search with only a log entry; no validation
                    // message is sent to the requester.
                    if (!AuthorizationManager.HasRights(EntityFqdn.Person, requestMessage.UserId, GetType().Namespace, OperationType.View))
                    {
                        _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Person without having privilege of the operation", requestMessage.UserId);
                        return;
                    }

                    // Parsing is checked before sufficiency, so a malformed query is reported even
                    // when it would also be insufficient.
                    SearchValidationResultDto searchValidationResultDto = SearchValidator.ParseAdvanceSearch(requestMessage.SearchDto, SearchSupportedFields.SupportedSearchDto, _objectSource);

                    if (searchValidationResultDto.Result == SearchValidationResult.Error)
                    {
                        // Blocks on the async send because this method is synchronous.
                        SendSearchValidationResponseMessage(searchValidationResultDto, requestMessage).GetAwaiter().GetResult();
                        return;
                    }

                    searchValidationResultDto = IsSufficentSearchableCriteria(requestMessage);
                    if (searchValidationResultDto.Result == SearchValidationResult.Error)
                    {
                        SendSearchValidationResponseMessage(searchValidationResultDto, requestMessage).GetAwaiter().GetResult();
                        return;
                    }

                    // When no private fields come back, the criteria check below is skipped and
                    // ToPrivateDto receives the empty string.
                    string privateFields = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, requestMessage.UserId, GetType().Namespace);

                    if (!string.IsNullOrEmpty(privateFields))
                    {
                        // The criteria fields are computed and stored on the SearchDto only here;
                        // an empty result is treated like a search on a private field and stops
                        // the search.
                        requestMessage.SearchDto.SearchCriteriaFields = HqlQueryFunctions.GetSearchCriteriaFields(requestMessage.SearchDto);
                        if (string.IsNullOrEmpty(requestMessage.SearchDto.SearchCriteriaFields) || AuthorizationManager.IsSearchOnPrivateField(privateFields, requestMessage.SearchDto.SearchCriteriaFields))
                        {
                            SearchPrivateFieldValidationDto searchPrivateFieldValidationDto = new SearchPrivateFieldValidationDto();
                            searchPrivateFieldValidationDto.SearchedPrivateFields = requestMessage.SearchDto.SearchCriteriaFields;
                            SendSearchPrivateFieldValidationResponse(searchPrivateFieldValidationDto, requestMessage).GetAwaiter().GetResult();
                            return;
                        }
                    }

                    // Reached only after every check has passed; the "DSE" literal is handed to
                    // EdpHelper unchanged.
                    List<PersonDto> personDtoList = new EdpHelper(_handlerSettings, _objectSource).SearchPerson(requestMessage.SearchDto, requestMessage.LogOnName, "DSE");
                    // The results are filtered with the same private-field list that was used for
                    // the criteria check.
                    personDtoList = Person.ToPrivateDto(personDtoList, privateFields);

                    SendResponseInChunks(personDtoList, requestMessage);
                    return;
                }

            }
            SendNotAuthorizedSearchValidation(requestMessage);
        }

        #region SendResponse

        /// <summary>
        /// Every non-null DTO is flagged Partial before sending. The list is cut into pages sized
        /// by ResultPerResponse, and each page is merged with stored external data, then sent and
        /// awaited before the next, so pages go out in list order. A null list sends nothing.
        /// </summary>
        private void SendResponseInChunks(List<PersonDto> personDtoList, Kcs.Core.Messages.Message message)
        {
            if (personDtoList != null)
            {
                personDtoList.ForEach(personDto =>
                {
                    if (personDto != null)
                        personDto.Partial = true;
                });
                var listPages = personDtoList.Split(_handlerSettings.ResultPerResponse);
                foreach (List<PersonDto> baseDtoList in listPages)
                {
                    ExternalEntityDataManager.MergeExternalData(baseDtoList.ToList<BaseDto>());
                    SendSearchPersonResponse(baseDtoList, message).GetAwaiter().GetResult();
                }
            }
        }

        /// <summary>
        /// Validation for search on AI start here
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        private SearchValidationResultDto IsSufficentSearchableCriteria(SearchPersonRequest requestMessage)
        {
            // Turns the boolean from Global into a validation DTO holding a single item; only the
            // error item carries message text, given as a resource key string.
            SearchValidationResultDto searchValidationResultDto;
            if (new Global(_handlerSettings).CheckForSufficientSearchableCriteria(requestMessage.SearchDto))
            {
                searchValidationResultDto = new SearchValidationResultDto
                {
                    Result = SearchValidationResult.Success,
                    SearchValidationItemResultDtoList = new List<SearchValidationItemResultDto>
                    {
                        new SearchValidationItemResultDto
                        {
                            Result = SearchValidationResult.Success
                        }
                    }
                };
            }
            else
            {
                searchValidationResultDto = new SearchValidationResultDto
                {
                    Result = SearchValidationResult.Error,
                    SearchValidationItemResultDtoList = new List<SearchValidationItemResultDto>
                    {
                        new SearchValidationItemResultDto
                        {
                            Result = SearchValidationResult.Error,
                            ValidationMessageText = "SearchValidationMessage_Insufficeint_Search_Parameters"
                        }
                    }
                };
            }
            return searchValidationResultDto;
        }

        /// <summary>
        /// Builds the text from two resources: the source's display name, read under the key
        /// objectSource + ".HandlerSettingName" (source "X" reads "X.HandlerSettingName"), replaces
        /// every {SOURCE} in the unauthorized-user message.
        /// </summary>
        private void SendNotAuthorizedSearchValidation(Message message)
        {
            string sourceName = Dorneno.Kcs.Core.Resources.Resources.ToString(_objectSource + ".HandlerSettingName");
            string validationMessageText = Dorneno.Kcs.Core.Resources.Resources.ToString("SearchValidationMessage_UnauthorizedUser")
                .Replace("{SOURCE}", sourceName);
            SearchValidationResultDto searchValidationResultDto = SearchValidator.GetSearchValidationResultDto(SearchValidationResult.Error, validationMessageText);
            SendSearchValidationResponseMessage(searchValidationResultDto, message).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Validation results go back through AldevikBus.Reply, while result and alternate
        /// responses go to the PERSON queue. Like every send method here, it reads the correlation
        /// id from MessageContext.Current, so it needs an active Rebus message context.
        /// </summary>
        private async Task SendSearchValidationResponseMessage(SearchValidationResultDto searchValidationResultDto, Message message)
        {
            SearchValidationResponse response = new SearchValidationResponse
            {
                Handler = _objectSource,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                SearchValidationResultDto = searchValidationResultDto,
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchValidationResponse>(message);

            await AldevikBus.Reply(Bus, response);
        }

        private async Task SendSearchPrivateFieldValidationResponse(SearchPrivateFieldValidationDto searchPrivateFieldValidationDto, Message message)
        {
            // Handler is set to the class's full type name here, not to _objectSource as in the
            // other responses.
            SearchPrivateFieldValidationResponse response = new SearchPrivateFieldValidationResponse
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                SearchPrivateFieldValidationDto = searchPrivateFieldValidationDto,
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchPrivateFieldValidationResponse>(message);

            await AldevikBus.Send(Bus, HubQueueName.PERSON, response);
        }

        private async Task SendSearchPersonResponse(List<PersonDto> personDtoList, Message message)
        {
            // Also sent with an empty list from the catch in Handle; unlike the validation and
            // notification messages, it copies the SessionId from the message.
            SearchPersonResponse response = new SearchPersonResponse
            {
                Handler = _objectSource,
                PersonDtoList = personDtoList,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchPersonResponse>(message);

            await AldevikBus.Send(Bus, HubQueueName.PERSON, response);

        }

        /// <summary>
        /// Sent at the end of a normal search and again from the error path in Handle, even when
        /// the error came before SearchStarted was sent.
        /// </summary>
        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted searchCompletedMessage = new SearchCompleted
            {
                Handler = _objectSource,
                ContentType = EntityFqdn.Person,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchCompleted>(message);

            await AldevikBus.Reply(Bus, searchCompletedMessage);
        }

        /// <summary>
        /// Goes through AldevikBus.Reply, like SearchCompleted, rather than being sent to the
        /// PERSON queue.
        /// </summary>
        private async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted searchStartedMessage = new SearchStarted
            {
                Handler = _objectSource,
                ContentType = EntityFqdn.Person,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchStarted>(message);

            await AldevikBus.Reply(Bus, searchStartedMessage);
        }
        #endregion
        #endregion
    }
}
