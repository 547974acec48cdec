/*
 * Answers requests for organizations related to given organization records, using a VelviVia
 * connection. For a request with a non-empty object list, Handle sends a search-started notice,
 * then any related organizations as one or more response batches, then a search-completed notice,
 * all to the request's return address. The started flag, set by SendSearchStartedNotification and
 * cleared by SendSearchCompletedNotification, lets a completed notice go out only after a started
 * one. On an exception, a business exception message is sent first and the completed notice is
 * retried. Results pass an authorization check and private-field filtering, and are marked partial
 * before they are sent.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Organizations.Entities;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Organizations.VelviVia
{
    public class SearchRelatedOrganizationToNativeHandler : IHandleMessages<SearchRelatedOrganizationToNative>
    {
        private readonly IBus _bus;

        public IBus Bus
        {
            get { return _bus; }
        }
        private ILog _logger;

        /// <summary>
        /// Passed as-is into every ConnectServiceConnection created in SearchRelatedOrganization;
        /// nothing in this class assigns it.
        /// </summary>
        public IEntityServiceChannel VelviViaClient;

        /// <summary>
        /// Instance state shared between the two notification methods, so a completed notice is
        /// sent only while a started notice is outstanding.
        /// </summary>
        private bool isSearchStartedMessageSent;

        public SearchRelatedOrganizationToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedOrganizationToNativeHandler));
        }

        public async Task Handle(SearchRelatedOrganizationToNative message)
        {
            try
            {
                // A null or empty object list sends nothing at all, not even the started and
                // completed notices.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedOrganization(message);
                    await SendSearchCompletedNotification(message);
                }

            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);

                // Without a bus the error is only logged; otherwise the exception is turned into
                // an OrganizationBusinessExceptionMessage for the caller.
                if (Bus != null)
                {
                    BusinessExceptionMessage messageToBeSentToCore = ExceptionTransmitter.
                                GetMessageUsingException<OrganizationBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, messageToBeSentToCore);
                    // This sends only if the started flag is still set, so a failure before the
                    // started notice yields no completed notice.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// A failed rights check returns quietly with no response message, but Handle still sends
        /// both notifications.
        /// </summary>
        private async Task SearchRelatedOrganization(SearchRelatedOrganizationToNative message)
        {
            // Authorization check
            if (!AuthorizationManager.HasRights((EntityFqdn)EntityFqdn.Organization,
                                               message.UserId, GetType().Namespace, OperationType.View))
            {
                _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: " +
                        "{0} tried to view 'related organizations' without having privilege of the operation", message.UserId);
                return;
            }

            // entitymappings support the "related" names of the property they refer to, i.e. "related-{property name}"
            // in collectionIdentifiers you need to specify the named fields which you expect parents for.
            List<string> collectionIdentifiers = ConnectCollections.SplitCollections(HandlerSettings.RelatedCollectionIdentifiers);

            // No configured collection identifiers means no connection is opened and no results
            // are sent.
            if (collectionIdentifiers != null && collectionIdentifiers.Any() &&
                message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
            {
                ConnectServiceConnection connectServiceHelper = new ConnectServiceConnection(message.LogOnName,
                                            HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode,
                                            HandlerSettings.ConnectUrl, VelviViaClient, null, 
                                            HandlerSettings.EnableHttpsOffloading,
                                            HandlerSettings.ConnectViaUrl);

                // The finally block closes the connection even when InitConnection or a lookup
                // throws; the exception still reaches Handle's catch.
                try
                {
                connectServiceHelper.InitConnection();

                if (connectServiceHelper.VelviViaClient != null)
                {
                    List<OrganizationDto> organizationDtoList = new List<OrganizationDto>();

                    message.SearchRelatedObjectList.ForEach(m =>
                    {
                        // Only entries whose type maps to Organization and whose source equals
                        // this handler's namespace, ignoring case, are looked up; the others are
                        // skipped silently.
                        if (!string.IsNullOrEmpty(m.ObjectType) &&
                            (EntityFqdn)EntityFqdn.Organization == m.ObjectType.ToEntityFqdn() &&
                            !string.IsNullOrEmpty(m.ObjectSource) &&
                            string.Compare(m.ObjectSource, GetType().Namespace, System.StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            List<OrganizationDto> organizationList = null;

                            // One lookup per matching entry, with Organization as both the source
                            // and the related entity type.
                            List<Entity> relatedItemList = connectServiceHelper.GetRelatedItems(m.ObjectId,
                                    (EntityFqdn)EntityFqdn.Organization,
                                    (EntityFqdn)EntityFqdn.Organization,
                                    collectionIdentifiers, false, false, null);

                            if (relatedItemList != null && relatedItemList.Any())
                            {
                                List<CompanyNHR> dornenoCompanyList = new List<CompanyNHR>();

                                foreach (var relatedItem in relatedItemList)
                                {
                                    dornenoCompanyList.Add(relatedItem as CompanyNHR);
                                }

                                organizationList = VelviViaHelper.ToOrganizationDtoList(dornenoCompanyList);
                                
                                if(organizationList != null && organizationList.Any())
                                {
                                    organizationDtoList.AddRange(organizationList);
                                }
                            }
                        }
                    });

                    // Results from all matching entries are merged, so at most one filtering pass
                    // runs; with no results no response is sent.
                    if (organizationDtoList != null && organizationDtoList.Any())
                    {                        
                        //Filter allowed properties
                        string privateFieldList = AuthorizationManager.GetPrivateFieldList(
                                                        (EntityFqdn)EntityFqdn.Organization,
                                                        message.UserId, GetType().Namespace);
                        
                        // Filtering uses the requesting user's private field list for
                        // organizations, read from the same namespace as the rights check.
                        organizationDtoList = Organization.ToPrivateDto(organizationDtoList, privateFieldList);

                        await SendResponseMessage(organizationDtoList.ToList<BaseDto>(), message);
                    }
                }
                else
                {
                    _logger.Error("Failed to initialize VelviVia Connection!!!");
                }

                }
                finally
                {
                    // Connection cleanup
                    connectServiceHelper.CloseConnection();
                    connectServiceHelper = null;
                }
            }
        }

        private async Task SendResponseMessage(List<BaseDto> organizationDtoList, SearchRelatedOrganizationToNative requestMessage)
        {
            if (organizationDtoList != null && organizationDtoList.Count > 0)
            {
                // Every DTO sent from here is flagged as partial.
                organizationDtoList.ForEach(organization =>
                {
                    organization.Partial = true;
                });
            }

            // The list is split by HandlerSettings.ResultPerResponse, and each batch is sent as
            // its own SearchRelatedResponse.
            List<List<BaseDto>> organizationBatchList = organizationDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (List<BaseDto> organizationList in organizationBatchList)
            {
                // Built from the request, then the handler, ids, user, culture, DTO batch and
                // entity type are set explicitly.
                SearchRelatedResponse returnMessage = new SearchRelatedResponse().InstantiateFrom<SearchRelatedOrganizationToNative, SearchRelatedResponse>(requestMessage);
                returnMessage.Handler = this.GetType().FullName;
                // Reads the correlation id header of the current Rebus message, so this must run
                // inside message handling.
                returnMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                returnMessage.SessionId = requestMessage.SessionId;
                returnMessage.UniqueId = requestMessage.UniqueId;
                returnMessage.DtoList = organizationList;
                returnMessage.UserId = requestMessage.UserId;
                returnMessage.UICulture = requestMessage.UICulture;
                returnMessage.ResponseEntityType = EntityFqdn.Organization;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, returnMessage);
            }

        }

        private async Task SendSearchStartedNotification(SearchRelatedOrganizationToNative requestMessage)
        {
            SearchStarted templateMessage = new SearchStarted();
            templateMessage.Handler = this.GetType().FullName;
            templateMessage.ContentType = EntityFqdn.Organization;
            templateMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            templateMessage.UniqueId = requestMessage.UniqueId;
            // The message sent is the one returned by InstantiateFrom, not the template itself.
            SearchStarted messageToReturn = templateMessage.InstantiateFrom<SearchRelatedOrganizationToNative, SearchStarted>(requestMessage);
            // The flag is set before sending, so if this send throws, the catch block still sends
            // a completed notice.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, messageToReturn);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedOrganizationToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted templateMessage = new SearchCompleted();
                templateMessage.Handler = this.GetType().FullName;
                templateMessage.ContentType = EntityFqdn.Organization;
                templateMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                templateMessage.UniqueId = requestMessage.UniqueId;
                SearchCompleted messageToReturn = templateMessage.InstantiateFrom<SearchRelatedOrganizationToNative, SearchCompleted>(requestMessage);
                // Cleared before sending, so a failure in this send does not make the catch block
                // send a second completed notice.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, messageToReturn);
            }
        }
    }
}
