/*
 * Handles organization search requests arriving over Rebus. It decides whether this handler should
 * search at all, then checks the user's read rights and private fields, and builds and runs an HQL
 * query through NHibernate. Matching organizations go back in chunks. Handle drives the flow: a
 * started notification sent by reply, then one or more SearchOrganizationResponse messages to the
 * organization hub queue, then a completed notification. Each response and notification built in
 * this class takes its MessageId from the correlation id header of the current message context.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Organizations.Entities;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Organizations.Cdr
{
    /// <summary>
    /// Rebus calls Handle once per SearchOrganizationRequest; the instance keeps only the lazily
    /// created collaborators below between calls.
    /// </summary>
    public class SearchOrganizationHandler : IHandleMessages<SearchOrganizationRequest>
    {
        /// <summary>
        /// Backing fields for the lazy properties below; the one-argument constructor leaves them
        /// null so defaults are created on first use, while the full constructor injects them.
        /// </summary>
        private ILog _logger;
        private IBus _bus;
        private IPersistenceManager _persistenceManager;
        private IMessageContext _messageContext;
        private IPersistenceManager PersistenceManager
        {
            // A default PersistenceManager is created only on first access; SearchOrganization
            // uses it only to call CdrPersistenceManager, and this outer instance is not disposed
            // here.
            get { return _persistenceManager ?? (_persistenceManager = new PersistenceManager()); }
        }

        private ILog Logger
        {
            get { return _logger ?? (_logger = LogManager.GetLogger(typeof(SearchOrganizationHandler))); }
        }

        private IMessageContext CurrentMessageContext
        {
            // MessageContext.Current is Rebus's ambient context for the message being handled; it
            // is captured on first access and reused, so every Send method reads the correlation
            // header from the same context.
            get { return _messageContext ?? (_messageContext = MessageContext.Current); }
        }

        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// Persistence, logging and message context are left to the lazy properties.
        /// </summary>
        public SearchOrganizationHandler(IBus bus)
        {
            _bus = bus;
        }

        public SearchOrganizationHandler(IBus bus,
            IPersistenceManager persistenceManager, ILog logger, IMessageContext messageContext
            , Dictionary<string, string> settings
            )
        {
            _bus = bus;
            _persistenceManager = persistenceManager;
            _messageContext = messageContext;
            _logger = logger;
            // HandlerSettings.AppSettings is static, so these settings replace those seen by every
            // other user of HandlerSettings, not just this instance.
            HandlerSettings.AppSettings = settings;
        }

        public async Task Handle(SearchOrganizationRequest message)
        {
            try
            {
                // Searching is on by default; only the two branches below can switch it off.
                var searchEnabled = true;

                // For all-source requests the configuration alone decides whether this namespace
                // takes part; the alternate search check is not consulted then.
                if (message.IsAllSourceRequest)
                {
                    using (var applicationSettings = new ApplicationSettings())
                    {
                        searchEnabled = applicationSettings.IsAllSourcesSearchEnabled(GetType().Namespace);
                    }
                }
                else if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, GetType().Namespace))
                {
                    // When an alternate search is configured, the requester gets an
                    // AlternateSearchResponse instead of results, and no started, result or
                    // completed message follows.
                    await SendAlternateSearchResponse(message);
                    searchEnabled = false;
                }

                if (searchEnabled)
                {
                    //Send started update to server handler
                    await SendSearchStartedNotification(message);

                    // An unauthorized user, a search on private fields or a request for another
                    // handler yields an empty list, which SendResponseInChunks sends as a single
                    // empty response when ResultPerResponse is zero or more.
                    List<OrganizationDto> organizationDtoList = SearchOrganization(message);
                    SendResponseInChunks(organizationDtoList, message);

                    //Send completed update to server handler
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception businessException)
            {
                // Chunks already sent before a failure stay sent; the requester then gets the
                // business exception message, an empty response and the completed notification, so
                // the search still ends. Without a bus the exception is only logged.
                Logger.Error(businessException);

                if (Bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage;
                    businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(message, businessException);

                    await AldevikBus.Send(Bus, HubQueueName.ORGANIZATION, businessExceptionMessage);
                    await SendSearchOrganizationResponse(new List<OrganizationDto>(), message);
                    //Send completed update to server handler
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SendAlternateSearchResponse(SearchOrganizationRequest requestMessage)
        {
            Logger.Debug("Sending AlternateSearchResponse");
            // Resources.CultureLanguageId is shared static state; it is set from the request's UI
            // culture before GetHandlerCaption runs below.
            Resources.CultureLanguageId = requestMessage.UICulture;

            // Handler here is the namespace, whereas the other outgoing messages use the full type
            // name; MessageId is the incoming message's Rebus correlation id.
            var alternateSearchResponse = new AlternateSearchResponse
            {
                Handler = GetType().Namespace,
                MessageId = CurrentMessageContext.Headers["rbs2-corr-id"].ToString(),
                AlternateSearchType = AlternateSearchType.AlternateHandlerSearch,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(GetType().Namespace),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId
            };

            await AldevikBus.Send(Bus, HubQueueName.ORGANIZATION, alternateSearchResponse);
        }

        /// <summary>
        /// Splits results into messages of at most HandlerSettings.ResultPerResponse items, sent
        /// one after another; a null list sends nothing at all.
        /// </summary>
        private void SendResponseInChunks(List<OrganizationDto> organizationDtoList, Message message)
        {
            if (organizationDtoList != null)
            {
                int totalCount = organizationDtoList.Count;
                int resultPerResponse = HandlerSettings.ResultPerResponse;
                int runningCount = 0;

                // Small result sets, including an empty list, go out as one message.
                if (totalCount <= resultPerResponse)
                {
                    SendSearchOrganizationResponse(organizationDtoList, message).GetAwaiter().GetResult();
                    return;
                }

                // Each pass sends the next slice, and the last slice is shortened to what remains
                // so runningCount lands exactly on totalCount. Example: 250 results with
                // ResultPerResponse 100 gives slices of 100 from 0, 100 from 100 and 50 from 200;
                // runningCount then reads 100, 200 and 250 and the loop ends.
                while (runningCount != totalCount)
                {
                    List<OrganizationDto> responseList;
                    if (runningCount + resultPerResponse > totalCount)
                    {
                        responseList = GetPartialList(runningCount, totalCount - runningCount, organizationDtoList);
                    }
                    else
                    {
                        responseList = GetPartialList(runningCount, resultPerResponse, organizationDtoList);
                    }

                    runningCount = runningCount + responseList.Count;
                    // Blocking on each send keeps the chunks in order and finishes them all before
                    // Handle sends the completed notification.
                    SendSearchOrganizationResponse(responseList, message).GetAwaiter().GetResult();
                }
            }
        }

        /// <summary>
        /// Copies count items starting at index into a new list; callers keep index + count within
        /// the list, and a null or empty source gives an empty list.
        /// </summary>
        private List<OrganizationDto> GetPartialList(int index, int count, List<OrganizationDto> organizationDtoList)
        {
            var partialList = new List<OrganizationDto>();

            if (organizationDtoList != null && organizationDtoList.Any())
            {
                for (int i = index; i < index + count; i++)
                {
                    partialList.Add(organizationDtoList[i]);
                }
            }

            return partialList;
        }

        /// <summary>
        /// Returns the DTOs to send, or an empty list whenever the search is refused, not meant for
        /// this handler or has no usable criteria.
        /// </summary>
        private List<OrganizationDto> SearchOrganization(SearchOrganizationRequest message)
        {
            var organizationDtoList = new List<OrganizationDto>();
            var searchDto = message.SearchDto;
            string privateFieldList;

            // Requests whose FromHandler matches the tests name given here skip the read-right
            // check and get an empty private field list; all others need Read rights on
            // organizations.
            if (string.Compare(message.FromHandler, "Dorneno.Kcs.Organizations.Tests", StringComparison.OrdinalIgnoreCase) != 0
                && !AuthorizationManager.HasRights(EntityFqdn.Organization, message.UserId, GetType().Namespace, OperationType.Read))
            {
                Logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Organization without having privilege of the operation", message.UserId);
                return organizationDtoList;
            }
            else
            {
                //Fetch the private fields if any
                privateFieldList = string.Compare(message.FromHandler, "Dorneno.Kcs.Organizations.Tests", StringComparison.OrdinalIgnoreCase) == 0
                                ? string.Empty
                                : AuthorizationManager.GetPrivateFieldList(EntityFqdn.Organization, message.UserId, GetType().Namespace);
            }

            // With private fields present, a search that names no criteria fields or touches any
            // private field is answered with a validation response instead of results.
            if (!string.IsNullOrEmpty(privateFieldList))
            {
                searchDto.SearchCriteriaFields = HqlQueryFunctions.GetSearchCriteriaFields(searchDto);

                if (string.IsNullOrEmpty(searchDto.SearchCriteriaFields) || AuthorizationManager.IsSearchOnPrivateField(privateFieldList, searchDto.SearchCriteriaFields))
                {
                    var searchPrivateFieldValidationDto = new SearchPrivateFieldValidationDto
                    {
                        SearchedPrivateFields = searchDto.SearchCriteriaFields
                    };

                    SendSearchPrivateFieldValidationResponse(searchPrivateFieldValidationDto, message).GetAwaiter().GetResult();
                    return organizationDtoList;
                }
            }

            // Only requests addressed to no specific handler, or to this namespace compared
            // case-insensitively, are searched.
            if (string.IsNullOrEmpty(message.Handler) || string.Compare(message.Handler, GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
            {
                if (searchDto != null && searchDto.StringCriteriaList != null)
                {
                    // At least one string or date criterion is required, but CreateQuery builds
                    // clauses from string criteria only, so a date-only search yields an empty
                    // query and no results.
                    if (searchDto.StringCriteriaList.Count > 0 || searchDto.DateCriteriaList.Count > 0)
                    {
                        // The persistence manager from CdrPersistenceManager is disposed as soon
                        // as the entities have been converted.
                        using (IPersistenceManager persistenceManager = PersistenceManager.CdrPersistenceManager())
                        {
                            var queryParameters = new Dictionary<string, object>();
                            var strQuery = CreateQuery(searchDto, queryParameters);
                            if (!string.IsNullOrEmpty(strQuery))
                            {
                                IQuery query = persistenceManager.Session.CreateQuery(strQuery);
                                query.SetTimeout(-1);
                                // isMerged is bound to false, so merged organizations are
                                // excluded; CreateQuery puts :isMerged into every non-empty query.
                                query.SetParameter("isMerged", false);
                                // Only names the HQL text actually declares are bound, so
                                // dictionary entries whose text never reached the final query, for
                                // example from a criterion skipped or rebuilt in CreateQuery, are
                                // ignored.
                                foreach (var queryParameter in queryParameters)
                                {
                                    if (query.NamedParameters.Contains(queryParameter.Key))
                                        query.SetParameter(queryParameter.Key, queryParameter.Value);
                                }

                                IList<Organization> organizationList = query.List<Organization>();

                                if (organizationList != null && organizationList.Count > 0)
                                {
                                    foreach (var organization in organizationList)
                                    {
                                        // The private field list is handed to the conversion with
                                        // each entity, and ObjectSource records this namespace as
                                        // the result's origin.
                                        var organizationDto = Organization.ToDto(organization, privateFieldList);
                                        organizationDto.ObjectSource = GetType().Namespace;
                                        organizationDtoList.Add(organizationDto);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return organizationDtoList;
        }

        /// <summary>
        /// Builds HQL by appending one condition ending in " and" per recognised criterion after
        /// the isMerged filter, then cutting off the last "and". Example: a single Name criterion
        /// gives "select o from ...Organization o where o.IsMerged=:isMerged and upper(o.Name)
        /// &lt;operator&gt; " once trimmed. Returns an empty string when no criterion added
        /// anything, which makes the caller skip the query.
        /// </summary>
        private string CreateQuery(SearchDto searchDto, Dictionary<string, object> queryParameters)
        {
            string fromQuery = "select o from Dorneno.Kcs.Organizations.Entities.Organization o";
            const string mergedOnlyClause = " where o.IsMerged=:isMerged and";
            string whereClause = mergedOnlyClause;
            string operatorWithValue;
            string strValue, filter = null;
            int houseNumber = 0;

            if (searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
            {
                foreach (StringCriteriaDto stringCriteria in searchDto.StringCriteriaList)
                {
                    strValue = string.Empty;
                    strValue = stringCriteria.Value;

                    // Computed up front for every criterion with the value upper-cased; Name,
                    // StatutoryName and RSINumber use it unchanged, while the other cases build
                    // their own operator text.
                    operatorWithValue = HqlQueryFunctions.GetOperatorWithParameter(stringCriteria.CompareType.ToString(), strValue?.ToUpperInvariant(), queryParameters);

                    // Criterion names are matched case-insensitively against the full DTO property
                    // path; a name matching no case adds nothing.
                    switch (stringCriteria.Name.ToUpperInvariant())
                    {
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.NAME":
                            whereClause += " upper(o.Name) " + operatorWithValue + " and";
                            break;

                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.STATUTORYNAME":
                            whereClause += " upper(o.StatutoryName) " + operatorWithValue + " and";
                            break;

                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.REGISTRATIONADDRESS.ADDRESS.ZIPCODE":

                            // An unparseable zipcode value skips this criterion entirely through
                            // continue, so no join is added for it.
                            if (!RegularExpressionHelper.ParseZipcodeWithHouseNumber(stringCriteria.Value, out filter, out houseNumber))
                                continue;

                            // The Contains checks add each joined entity to the from list only
                            // once when several address criteria are present, while the join
                            // condition is appended for each such criterion.
                            if (!fromQuery.Contains("Dorneno.Kcs.Organizations.Entities.OrganizationAddress oa"))
                                fromQuery += " ,Dorneno.Kcs.Organizations.Entities.OrganizationAddress oa";

                            if (!fromQuery.Contains("Dorneno.Kcs.Core.Entities.Address a"))
                                fromQuery += " ,Dorneno.Kcs.Core.Entities.Address a";

                            whereClause += " oa.OrganizationId = o.Id and oa.Address.Id = a.Id and";

                            if (!string.IsNullOrEmpty(filter))
                            {
                                operatorWithValue = HqlQueryFunctions.GetOperatorWithParameter(stringCriteria.CompareType.ToString(), filter.ToUpperInvariant(), queryParameters);
                                whereClause += " upper(a.ZipCode) " + operatorWithValue + " and";
                            }

                            // The house number goes into the HQL text as an invariant-culture
                            // integer, and only when it is positive.
                            if (houseNumber > 0)
                                whereClause += " a.HouseNumber = " + houseNumber.ToString(CultureInfo.InvariantCulture) + " and";

                            break;

                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.REGISTRATIONADDRESS.ADDRESS.STREETNAME":
                            // The street value is split into street name, house number and
                            // addition; each part adds its own condition only when present.
                            HouseAddress houseAddress = HouseNumberExtract.ExtractHouseAddress(strValue);

                            if (!fromQuery.Contains("Dorneno.Kcs.Organizations.Entities.OrganizationAddress oa"))
                                fromQuery += " ,Dorneno.Kcs.Organizations.Entities.OrganizationAddress oa";

                            if (!fromQuery.Contains("Dorneno.Kcs.Core.Entities.Address a"))
                                fromQuery += " ,Dorneno.Kcs.Core.Entities.Address a";

                            whereClause += " oa.OrganizationId = o.Id and oa.Address.Id = a.Id and";

                            if (!string.IsNullOrEmpty(houseAddress.StreetName))
                            {
                                operatorWithValue = HqlQueryFunctions.GetOperatorWithParameter(stringCriteria.CompareType.ToString(), houseAddress.StreetName.ToUpperInvariant(), queryParameters);
                                whereClause += " upper(a.StreetName) " + operatorWithValue + " and";
                            }

                            if (houseAddress.HouseNumber != 0)
                                whereClause += " a.HouseNumber = " + houseAddress.HouseNumber.ToString(CultureInfo.InvariantCulture) + " and";

                            if (!string.IsNullOrEmpty(houseAddress.HouseNumberAddition))
                            {
                                operatorWithValue = HqlQueryFunctions.GetOperatorWithParameter(stringCriteria.CompareType.ToString(), houseAddress.HouseNumberAddition.ToUpperInvariant(), queryParameters);
                                whereClause += " upper(a.HouseNumberAddition) " + operatorWithValue + " and";
                            }

                            break;

                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.ADMINISTEREDORGANIZATIONDTO.IDENTIFICATION":

                            // The value gets ".0" appended and is not upper-cased before it
                            // becomes the KvkNumber comparison.
                            operatorWithValue = HqlQueryFunctions.GetOperatorWithParameter(stringCriteria.CompareType.ToString(), strValue + ".0", queryParameters);
                            whereClause += " o.KvkNumber " + operatorWithValue + " and";
                            break;

                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.RSINUMBER":

                            whereClause += " o.RSINumber " + operatorWithValue + " and";
                            break;

                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.EMAILADDRESS":
                            operatorWithValue = HqlQueryFunctions.GetOperatorWithParameter(stringCriteria.CompareType.ToString(), strValue?.ToUpperInvariant(), queryParameters);
                            whereClause += " upper(o.EmailAddress) " + operatorWithValue + " and";
                            break;

                        // Mobile and phone number criteria both compare against o.PhoneNumber,
                        // using the value as given.
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.MOBILENUMBER":
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.PHONENUMBER":
                            operatorWithValue = HqlQueryFunctions.GetOperatorWithParameter(stringCriteria.CompareType.ToString(), strValue, queryParameters);
                            whereClause += " o.PhoneNumber " + operatorWithValue + " and";
                            break;
                    }
                }
            }

            // No recognised criterion leaves the where clause as just the isMerged filter.
            if (whereClause == mergedOnlyClause)
                return string.Empty;

            string query = fromQuery + whereClause;
            // Every appended condition ends with " and", so the last "and" is always that trailing
            // connector; cutting there leaves the query ending in a space.
            query = query.Substring(0, query.LastIndexOf("and", StringComparison.OrdinalIgnoreCase));
            return query;
        }

        /// <summary>
        /// Tells the requester the search was refused over private fields, listing the searched
        /// fields; the response is built from the request through MessageExtension.InstantiateFrom
        /// and sent to the organization hub queue.
        /// </summary>
        private async Task SendSearchPrivateFieldValidationResponse(SearchPrivateFieldValidationDto searchPrivateFieldValidationDto, Message message)
        {
            var searchPrivateFieldValidationResponse = new SearchPrivateFieldValidationResponse
            {
                Handler = GetType().FullName,
                MessageId = CurrentMessageContext.Headers["rbs2-corr-id"].ToString(),
                SearchPrivateFieldValidationDto = searchPrivateFieldValidationDto,
                UniqueId = message.UniqueId
            };

            var finalSearchPrivateFieldValidationDtoResponse = MessageExtension.InstantiateFrom<Message, SearchPrivateFieldValidationResponse>(searchPrivateFieldValidationResponse, message);
            await AldevikBus.Send(Bus, HubQueueName.ORGANIZATION, finalSearchPrivateFieldValidationDtoResponse);
        }

        /// <summary>
        /// Sends one chunk of results; an empty list is a valid response, used for no matches,
        /// refused searches and after failures.
        /// </summary>
        private async Task SendSearchOrganizationResponse(List<OrganizationDto> organizationDtoList, Message message)
        {
            var searchOrganizationResponse = new SearchOrganizationResponse
            {
                Handler = GetType().FullName,
                OrganizationDtoList = organizationDtoList,
                MessageId = CurrentMessageContext.Headers["rbs2-corr-id"].ToString(),
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };

            var finalSearchOrganizationResponse = MessageExtension.InstantiateFrom<Message, SearchOrganizationResponse>(searchOrganizationResponse, message);
            await AldevikBus.Send(Bus, HubQueueName.ORGANIZATION, finalSearchOrganizationResponse);
        }

        /// <summary>
        /// Started and completed notifications are replies to the incoming message rather than
        /// sends to the hub queue, and carry the organization entity name as ContentType.
        /// </summary>
        private async Task SendSearchStartedNotification(Message message)
        {
            var searchStarted = new SearchStarted
            {
                Handler = GetType().FullName,
                MessageId = CurrentMessageContext.Headers["rbs2-corr-id"].ToString(),
                ContentType = EntityFqdn.Organization,
                UniqueId = message.UniqueId
            };

            var finalSearchStarted = MessageExtension.InstantiateFrom<Message, SearchStarted>(searchStarted, message);
            await AldevikBus.Reply(Bus, finalSearchStarted);
        }

        /// <summary>
        /// Sent after all result chunks, or after the failure messages in Handle, marking the end
        /// of the search for this handler.
        /// </summary>
        private async Task SendSearchCompletedNotification(Message message)
        {
            var searchCompleted = new SearchCompleted
            {
                Handler = GetType().FullName,
                MessageId = CurrentMessageContext.Headers["rbs2-corr-id"].ToString(),
                ContentType = EntityFqdn.Organization,
                UniqueId = message.UniqueId
            };

            var finalSearchCompleted = MessageExtension.InstantiateFrom<Message, SearchCompleted>(searchCompleted, message);
            await AldevikBus.Reply(Bus, finalSearchCompleted);
        }
    }
}
