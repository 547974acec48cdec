/*
 * Handles an organization search request from the message bus: it decides whether this data source
 * should answer, announces the search, runs it and sends the results back. Handle picks one of
 * three outcomes: an alternate-search response, a skipped search, or a full search wrapped between
 * SearchStarted and SearchCompleted replies. SearchOrganization checks the target handler, the
 * user's view right, the search criteria and private fields, then queries through EdpHelper, and
 * SendResponseInChunks spreads the results over several responses. The settings built in Handle
 * are kept in a field that the later steps read, so Handle must run first. Every outgoing message
 * takes its correlation id from the current Rebus message context.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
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
using Dorneno.Kcs.SupportClasses.Edp;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SupportClasses.OrganizationStUF
{
    /// <summary>
    /// SearchOrganizationHandler; handler called by New Message Framework upon
    /// receipt of SearchOrganizationRequest
    /// </summary>
    public class SearchOrganizationHandler
    {
        #region Private Variables

        private ILog _logger;
        private readonly IBus _bus;
        /// <summary>
        /// Identifies the data source this instance serves; it is compared, ignoring case, with the
        /// request's Handler, and it selects the all-source and alternate-search configuration.
        /// </summary>
        private string _objectSource;
        /// <summary>
        /// Rebuilt from the settings dictionary at the start of each Handle call;
        /// SearchOrganization and SendResponseInChunks read it later for the source location, EDP
        /// access and chunk size.
        /// </summary>
        private HandlerSettings _handlerSettings;

        #endregion Private Variables

        /// <summary>
        /// Gets Bus
        /// </summary>
        public IBus Bus
        {
            get { return this._bus; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchOrganizationHandler" /> class.
        /// </summary>
        /// <param name="bus">Bus</param>
        /// <param name="objectSource">Name of task to identify data source to search.</param>
        public SearchOrganizationHandler(IBus bus, string objectSource)
        {
            this._bus = bus;
            this._objectSource = objectSource;
            this._logger = LogManager.GetLogger(typeof(SearchOrganizationHandler));
        }

        /// <summary>
        /// Implement of handler to process SearchOrganizationRequest and responds with SearchOrganizationResponse
        /// </summary>
        /// <param name="message">SearchOrganizationRequest</param>
        /// <param name="settings">Settings</param>
        public async Task Handle(SearchOrganizationRequest message, IDictionary<string, string> settings)
        {
            try
            {
                // Set before anything else because the search and chunking steps read it; if the
                // dictionary cannot be turned into settings, the catch block still reports an
                // error and an empty result.
                this._handlerSettings = new HandlerSettings(settings);
                bool isSearchingAllowed = true;
                // An all-sources request is answered only when configuration enables all-source
                // search for this object source; any other request may instead be diverted by the
                // alternate-search check, and a diverted request is not searched here.
                if (message.IsAllSourceRequest)
                {
                    using (ApplicationSettings applicationSettings = new ApplicationSettings())
                    {
                        isSearchingAllowed = applicationSettings.IsAllSourcesSearchEnabled(_objectSource);
                    }
                }
                else
                {
                    if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message?.Handler, this._objectSource))
                    {
                        await this.SendAlternateSearchResponse(message);
                        isSearchingAllowed = false;
                    }
                }

                if (isSearchingAllowed)
                {
                    // The source locations match when either side is empty or both are equal
                    // ignoring case, so 'Zone-A' in the request and 'zone-a' in the settings
                    // match, while 'Zone-A' and 'Zone-B' skip the search.
                    if (string.IsNullOrEmpty(message.SourceLocation) || string.IsNullOrEmpty(this._handlerSettings.SourceLocation) || string.Compare(message.SourceLocation, this._handlerSettings.SourceLocation, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        await this.SendSearchStartedNotification(message);
                        // Blocks until done and may return without sending results (handler
                        // mismatch, missing view right, private-field search), yet SearchCompleted
                        // is still replied afterwards.
                        this.SearchOrganization(message);
                        await this.SendSearchCompletedNotification(message);
                        return;
                    }
                }
                this._logger.Debug("Not searching, either because isSearchingAllowed is false or source location not matched");
            }
            catch (Exception ex)
            {
                // On any failure, the organization hub queue receives a business exception
                // message, then an empty result list, then a SearchCompleted reply, so the search
                // sequence still ends; nothing is sent when no bus was supplied.
                this._logger.Error(ex);
                if (this.Bus != null)
                {
                    var businessExceptionMessage = (OrganizationBusinessExceptionMessage)ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(this._bus, HubQueueName.ORGANIZATION, businessExceptionMessage);

                    await this.SendSearchOrganizationResponse(new List<OrganizationDto>(), message);
                    await this.SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Tells the organization hub that another handler should serve this search. The UI culture
        /// is set first so that the caption looked up for this source is in the requester's
        /// language.
        /// </summary>
        private async Task SendAlternateSearchResponse(SearchOrganizationRequest requestMessage)
        {
            this._logger.Debug("Sending AlternateSearchResponse");

            Resources.CultureLanguageId = requestMessage.UICulture;
            AlternateSearchResponse alternateSearchResponse = new AlternateSearchResponse
            {
                Handler = this._objectSource,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                AlternateSearchType = AlternateSearchType.AlternateHandlerSearch,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(this._objectSource),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom<SearchOrganizationRequest, AlternateSearchResponse>(requestMessage);

            await AldevikBus.Send(this.Bus, HubQueueName.ORGANIZATION, alternateSearchResponse);
        }

        private void SearchOrganization(SearchOrganizationRequest searchOrganizationRequest)
        {
            this._logger.Debug("[Start] SearchOrganization");

            // An empty Handler in the request lets any source answer; a non-empty one must equal
            // this object source, ignoring case.
            if ((!string.IsNullOrEmpty(searchOrganizationRequest.Handler)
                && string.Compare(searchOrganizationRequest.Handler, this._objectSource, StringComparison.OrdinalIgnoreCase) != 0))
            {
                this._logger.Debug("Not searching, because search organization request's handler value is not same as object source");
                return;
            }

            if (!AuthorizationManager.HasRights(EntityFqdn.Organization, searchOrganizationRequest.UserId, GetType().Namespace, OperationType.View))
            {
                this._logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Organization without having privilege of the operation", searchOrganizationRequest.UserId);
                return;
            }

            // Lets the localized resources used further on follow the requester's UI language.
            Resources.CultureLanguageId = searchOrganizationRequest.UICulture;

            //Building searchDto with all the supported values.
            SearchDto searchDto = SearchSupportedFields.SupportedSearchDto;
            // Checks the request's criteria against the fields and comparison types listed in
            // SearchSupportedFields.
            SearchValidationResultDto searchValidationResultDto = SearchValidator.ParseAdvanceSearch(searchOrganizationRequest.SearchDto, searchDto, this._objectSource);
            // A validation response is replied only when the result is not Error, and the search
            // below runs under the same condition.
            if (searchValidationResultDto.Result != SearchValidationResult.Error)
            {
                this.SendSearchValidationResponseMessage(searchValidationResultDto, searchOrganizationRequest).GetAwaiter().GetResult();
            }

            if (searchValidationResultDto.Result != SearchValidationResult.Error)
            {
                // Lists the organization fields this user may not see; an empty list skips the
                // private-field check entirely.
                string privateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Organization, searchOrganizationRequest.UserId, GetType().Namespace);
                if (!string.IsNullOrEmpty(privateFieldList))
                {
                    searchOrganizationRequest.SearchDto.SearchCriteriaFields = HqlQueryFunctions.GetSearchCriteriaFields(searchOrganizationRequest.SearchDto);
                    // When the user has private fields, the search is refused if no criteria
                    // fields can be derived from the request or if any criteria field is private;
                    // a private-field validation response is then sent instead of results.
                    if (string.IsNullOrEmpty(searchOrganizationRequest.SearchDto.SearchCriteriaFields) || AuthorizationManager.IsSearchOnPrivateField(privateFieldList, searchOrganizationRequest.SearchDto.SearchCriteriaFields))
                    {
                        SearchPrivateFieldValidationDto searchPrivateFieldValidationDto = new SearchPrivateFieldValidationDto
                        {
                            SearchedPrivateFields = searchOrganizationRequest.SearchDto.SearchCriteriaFields
                        };

                        this.SendSearchPrivateFieldValidationResponse(searchPrivateFieldValidationDto, searchOrganizationRequest).GetAwaiter().GetResult();
                        this._logger.Debug("Not searching, because private field validation");
                        return;
                    }
                }
                this._logger.Debug("Searching ...");
                // Queries the configured source with the request's criteria and log-on name, then
                // hides this user's private fields in each result before anything is sent.
                List<OrganizationDto> organizationDtoList = new EdpHelper(this._handlerSettings, this._objectSource).GetOrganization(searchOrganizationRequest.SearchDto, searchOrganizationRequest.LogOnName);
                organizationDtoList = Organization.ToPrivateDto(organizationDtoList, privateFieldList);

                if (organizationDtoList != null)
                    this._logger.Debug("Total " + organizationDtoList.Count + " organizations found");

                this.SendResponseInChunks(organizationDtoList, searchOrganizationRequest);
            }
            this._logger.Debug("[End] SearchOrganization");
        }

        private async Task SendSearchValidationResponseMessage(SearchValidationResultDto searchValidationResultDto, SearchOrganizationRequest searchOrganizationRequest)
        {
            SearchValidationResponse searchValidationResponse = new SearchValidationResponse
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = GetType().FullName,
                SearchValidationResultDto = searchValidationResultDto,
                SessionId = searchOrganizationRequest.SessionId,
                UniqueId = searchOrganizationRequest.UniqueId
            }.InstantiateFrom<SearchOrganizationRequest, SearchValidationResponse>(searchOrganizationRequest);

            await AldevikBus.Reply(this.Bus, searchValidationResponse);
        }

        private async Task SendSearchPrivateFieldValidationResponse(SearchPrivateFieldValidationDto searchPrivateFieldValidationDto, Message message)
        {
            SearchPrivateFieldValidationResponse searchPrivateFieldValidationResponse = new SearchPrivateFieldValidationResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                SearchPrivateFieldValidationDto = searchPrivateFieldValidationDto,
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchPrivateFieldValidationResponse>(message);
            
            await AldevikBus.Send(this.Bus, HubQueueName.ORGANIZATION, searchPrivateFieldValidationResponse);
        }

        /// <summary>
        /// Sends one response for each chunk that Split returns for ResultPerResponse; a null or
        /// empty list still produces one response carrying that list, so the requester gets a
        /// result message even when nothing was found.
        /// </summary>
        private void SendResponseInChunks(List<OrganizationDto> organizationDtoList, Message message)
        {
            if (organizationDtoList != null && organizationDtoList.Count > 0)
            {
                foreach (List<OrganizationDto> chunk in organizationDtoList.Split(this._handlerSettings.ResultPerResponse))
                {
                    this.SendSearchOrganizationResponse(chunk, message).GetAwaiter().GetResult();
                }
            }
            else
            {
                this.SendSearchOrganizationResponse(organizationDtoList, message).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Each non-null organization is marked Partial and takes its StatutoryName as Name when
        /// Name is empty, e.g. an empty Name with StatutoryName 'North Works' becomes Name 'North
        /// Works'.
        /// </summary>
        private async Task SendSearchOrganizationResponse(List<OrganizationDto> organizationDtoList, Message searchOrganizationRequest)
        {
            organizationDtoList?.ForEach(orgDto =>
            {
                if (orgDto != null)
                {
                    orgDto.Name = string.IsNullOrEmpty(orgDto.Name) ? orgDto.StatutoryName : orgDto.Name;
                    orgDto.Partial = true;
                }
            });
            
            SearchOrganizationResponse searchOrganizationResponse = new SearchOrganizationResponse
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = GetType().FullName,
                OrganizationDtoList = organizationDtoList,
                SessionId = searchOrganizationRequest.SessionId,
                UniqueId = searchOrganizationRequest.UniqueId
            }.InstantiateFrom<Message, SearchOrganizationResponse>(searchOrganizationRequest);

            await AldevikBus.Send(this._bus, HubQueueName.ORGANIZATION, searchOrganizationResponse);
        }

        /// <summary>
        /// SearchStarted and SearchCompleted are replied to the sender of the current message,
        /// whereas results go to the organization hub queue.
        /// </summary>
        private async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted searchStarted = new SearchStarted
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Organization,
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchStarted>(message);

            await AldevikBus.Reply(this.Bus, searchStarted);
        }

        /// <summary>
        /// Sends without checking whether SearchStarted went out, so the catch block in Handle can
        /// emit SearchCompleted on its own.
        /// </summary>
        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted searchCompleted = new SearchCompleted
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Organization,
                UniqueId = message.UniqueId
            }.InstantiateFrom<Message, SearchCompleted>(message);

            await AldevikBus.Reply(this.Bus, searchCompleted);
        }
    }
}
