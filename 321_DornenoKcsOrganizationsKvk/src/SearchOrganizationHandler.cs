/*
 * Handles organization search requests arriving over a Rebus bus: decides whether this handler
 * should serve the request, checks view rights and search criteria, runs the search and sends the
 * results. Handle is the entry point. It brackets the work of SearchOrganization between a started
 * and a completed notification. On any exception it logs it and sends an exception message, an
 * empty result and a completion. Started, completed and search-validation messages are replies to
 * the sender, while results, alternate-search and private-field responses go to the ORGANIZATION
 * hub queue, each built from the request through InstantiateFrom.
 */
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
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Organizations.Kvk
{
    public class SearchOrganizationHandler : IHandleMessages<SearchOrganizationRequest>
    {
        /// <summary>
        /// Logger named after this type; it records exceptions caught in Handle and refused
        /// authorization checks.
        /// </summary>
        private ILog _logger;
        private readonly IBus _bus;

        /// <summary>
        /// Exposes the injected bus; the error path in Handle checks it for null before sending
        /// anything.
        /// </summary>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public SearchOrganizationHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(SearchOrganizationHandler));
        }

        /// <summary>
        /// Handle SearchOrganizationRequest
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(SearchOrganizationRequest message)
        {
            // Any exception from the steps below lands in the catch, so the requester still gets
            // an empty result and a completion notification.
            try
            {
                // Starts true; only the all-sources setting or the alternate-search branch below
                // can turn processing off.
                bool handlerCanProcessSearch = true;

                // An all-sources request is served only if settings enable all-sources search for
                // this namespace; for such requests the alternate-search check is not made.
                if (message.IsAllSourceRequest)
                {
                    using (ApplicationSettings applicationSettings = new ApplicationSettings())
                    {
                        handlerCanProcessSearch = applicationSettings.IsAllSourcesSearchEnabled(GetType().Namespace);
                    }
                }
                else if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, GetType().Namespace))
                {
                    // When alternate search is enabled for this handler, only the alternate-search
                    // response is sent: no search, started or completed message follows.
                    await SendAlternateSearchResponse(message);
                    handlerCanProcessSearch = false;
                }

                //// SourceLocation not specified always ok to Handle the request
                //// OR Specified SourceLocation must match with Local SourceLocation to HandleRequest

                if (handlerCanProcessSearch && (String.IsNullOrEmpty(message.SourceLocation)
                    || String.IsNullOrEmpty(HandlerSettings.SourceLocation)
                    || String.Compare(message.SourceLocation, HandlerSettings.SourceLocation, StringComparison.OrdinalIgnoreCase) == 0))
                {
                    // Reached when processing is allowed and either side's SourceLocation is empty
                    // or both are equal ignoring case, e.g. "NL" and "nl"; the started
                    // notification is sent before the search so it precedes every result.
                    await SendSearchStartedNotification(message);

                    await SearchOrganization(message);

                    // Sent after all result chunks, marking the end of this handler's answer.
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    // Wraps the caught exception into an organization business exception message
                    // tied to the request.
                    var bem = ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(message, ex);

                    await AldevikBus.Send(_bus, HubQueueName.ORGANIZATION, bem);
                    // An empty list is sent so the hub still gets a result message from this
                    // handler, followed by the completion.
                    await SendSearchOrganizationResponse(new List<OrganizationDto>(), message);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SendAlternateSearchResponse(SearchOrganizationRequest requestMessage)
        {
            // Send Alternate Search Response
            _logger.Debug("Sending AlternateSearchResponse");
            // Set from the request before the handler caption is looked up for the response.
            Resources.CultureLanguageId = requestMessage.UICulture;

            // The message id is the correlation id header of the message being handled, so this
            // must run during Rebus handling, where MessageContext.Current is set.
            var response = new AlternateSearchResponse()
            {
                Handler = GetType().Namespace,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                AlternateSearchType = AlternateSearchType.AlternateHandlerSearch,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(GetType().Namespace),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId
            };

            // The request is applied to the filled response through InstantiateFrom, and the
            // returned object, not response itself, is what gets sent.
            var alternativeSearchResponse = response.InstantiateFrom(requestMessage);

            await AldevikBus.Send(Bus, HubQueueName.ORGANIZATION, alternativeSearchResponse);
        }

        private async Task SearchOrganization(SearchOrganizationRequest searchOrganizationRequest)
        {
            // A request naming another handler (non-empty Handler that differs, ignoring case,
            // from this namespace) is dropped here without results; Handle still sends the started
            // and completed notifications.
            if (!string.IsNullOrEmpty(searchOrganizationRequest.Handler)
                && string.Compare(searchOrganizationRequest.Handler, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }

            // Users without View right on organizations get no results and no error message; only
            // a log entry is written.
            if (!AuthorizationManager.HasRights(EntityFqdn.Organization, searchOrganizationRequest.UserId, GetType().Namespace, OperationType.View))
            {
                _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Organization without having privilege of the operation", searchOrganizationRequest.UserId);
                return;
            }

            Resources.CultureLanguageId = searchOrganizationRequest.UICulture;

            // Checks the request's criteria against the fields and compare types listed in
            // SearchSupportedFields.
            SearchValidationResultDto searchValidationResultDto = SearchValidator.ParseAdvanceSearch(searchOrganizationRequest.SearchDto, SearchSupportedFields.SupportedSearchDto, GetType().Namespace);
            // Any non-success result is reported back. Only Error (no supported criterion) stops the search
            // below; other failures are reported and the search still runs.
            if (searchValidationResultDto.Result != SearchValidationResult.Success)
            {
                // Found to be invalid so send response back
                await SendSearchValidationResponseMessage(searchValidationResultDto, searchOrganizationRequest);
            }

            if (searchValidationResultDto.Result != SearchValidationResult.Error)
            {
                // When this list is empty the private-field check below is skipped and the search
                // runs directly.
                string searchedResponseFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Organization, searchOrganizationRequest.UserId, GetType().Namespace);

                if (!string.IsNullOrEmpty(searchedResponseFieldList))
                {
                    // The criteria fields are computed and written back into the request's
                    // SearchDto, so the check below and the validation response both use that
                    // value.
                    searchOrganizationRequest.SearchDto.SearchCriteriaFields = HqlQueryFunctions.GetSearchCriteriaFields(searchOrganizationRequest.SearchDto);

                    // The search is refused when no criteria field is found or when a criterion
                    // uses a private field; the hub gets the searched field list and no search is
                    // run.
                    if (string.IsNullOrEmpty(searchOrganizationRequest.SearchDto.SearchCriteriaFields) ||
                        AuthorizationManager.IsSearchOnPrivateField(searchedResponseFieldList, searchOrganizationRequest.SearchDto.SearchCriteriaFields))
                    {
                        var searchPrivateFieldValidationDto = new SearchPrivateFieldValidationDto
                        {
                            SearchedPrivateFields = searchOrganizationRequest.SearchDto.SearchCriteriaFields
                        };

                        await SendSearchPrivateFieldValidationResponse(searchPrivateFieldValidationDto, searchOrganizationRequest);
                        return;
                    }
                }

                var organizationDtoList = new KvkHelper().SearchOrganization(searchOrganizationRequest.SearchDto);

                // Each result is passed through the private field list before it is sent.
                organizationDtoList = Organization.ToPrivateDto(organizationDtoList, searchedResponseFieldList);

                await SendResponseInChunks(organizationDtoList, searchOrganizationRequest);
            }
        }

        private async Task SendSearchValidationResponseMessage(SearchValidationResultDto searchValidationResultDto, SearchOrganizationRequest searchOrganizationRequest)
        {
            var response = new SearchValidationResponse()
            {
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Handler = this.GetType().FullName,
                SearchValidationResultDto = searchValidationResultDto,
                SessionId = searchOrganizationRequest.SessionId,
                UniqueId = searchOrganizationRequest.UniqueId
            };

            var searchValidationResponse = response.InstantiateFrom(searchOrganizationRequest);

            await AldevikBus.Reply(Bus, searchValidationResponse);
        }

        private async Task SendSearchPrivateFieldValidationResponse(SearchPrivateFieldValidationDto searchPrivateFieldValidationDto, Message message)
        {
            var response = new SearchPrivateFieldValidationResponse()
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SearchPrivateFieldValidationDto = searchPrivateFieldValidationDto,
                UniqueId = message.UniqueId
            };

            var searchPrivateFieldValidationResponse = response.InstantiateFrom(message);

            await AldevikBus.Send(Bus, HubQueueName.ORGANIZATION, searchPrivateFieldValidationResponse);
        }

        private async Task SendResponseInChunks(List<OrganizationDto> organizationDtoList, Message message)
        {
            // Non-empty results are sent as one response per sub-list returned by Split with
            // HandlerSettings.ResultPerResponse.
            if (organizationDtoList != null && organizationDtoList.Count > 0)
            {
                List<List<OrganizationDto>> splitList = organizationDtoList.Split(HandlerSettings.ResultPerResponse);
                foreach (var tempOrganizationDtoList in splitList)
                {
                    await SendSearchOrganizationResponse(tempOrganizationDtoList, message);
                }
            }
            else //send empty list to hub
            {
                // A null or empty result still produces exactly one response carrying that list,
                // so the hub learns that nothing was found.
                await SendSearchOrganizationResponse(organizationDtoList, message);
            }
        }

        private async Task SendSearchOrganizationResponse(List<OrganizationDto> organizationDtoList, Message searchOrganizationRequest)
        {
            // Null or empty lists are sent as they are; within a list only non-null entries are
            // changed.
            if (organizationDtoList != null && organizationDtoList.Any())
            {
                organizationDtoList.ForEach(orgDto =>
                {
                    if (orgDto != null)
                    {
                        // An empty Name falls back to StatutoryName: Name "" with StatutoryName
                        // "ABC" becomes "ABC".
                        orgDto.Name = string.IsNullOrEmpty(orgDto.Name) ? orgDto.StatutoryName : orgDto.Name;
                        // Every organization sent from here is marked Partial.
                        orgDto.Partial = true;
                    }
                });
            }

            var response = new SearchOrganizationResponse()
            {
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Handler = GetType().FullName,
                OrganizationDtoList = organizationDtoList,
                SessionId = searchOrganizationRequest.SessionId,
                UniqueId = searchOrganizationRequest.UniqueId
            };

            var searchOrganizationResponse = response.InstantiateFrom(searchOrganizationRequest);

            // Results are sent to the hub queue rather than as replies to the sender.
            await AldevikBus.Send(_bus, HubQueueName.ORGANIZATION, searchOrganizationResponse);
        }

        private async Task SendSearchStartedNotification(Message message)
        {
            var response = new SearchStarted()
            {
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Organization,
                UniqueId = message.UniqueId
            };

            var notification = response.InstantiateFrom(message);

            // Sent as a reply, so it goes back to the sender of the message being handled rather
            // than to the hub queue.
            await AldevikBus.Reply(Bus, notification);
        }

        private async Task SendSearchCompletedNotification(Message message)
        {
            var response = new SearchCompleted()
            {
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Organization,
                UniqueId = message.UniqueId
            };

            var notification = response.InstantiateFrom(message);

            // Uses the same reply path as the started notification; the error path in Handle sends
            // this as well.
            await AldevikBus.Reply(Bus, notification);
        }
    }
}
