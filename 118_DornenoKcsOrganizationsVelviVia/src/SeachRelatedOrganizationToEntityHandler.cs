/*
 * Answers a request for organizations related to a given object by running a remote lookup between
 * a search-started notice and a search-completed notice, both sent to the request's return
 * address. Handle checks that the request names a related object, then sends the started notice,
 * runs SearchRelatedOrganization and sends the completed notice. On any exception it logs the
 * error, sends a business-exception message and still tries to send the completed notice. The
 * search checks view rights, opens a connection and fetches related organizations from the
 * configured collections. It then strips private fields, marks each result partial and sends the
 * results in chunks, closing the connection in a finally block. A boolean field ties the two
 * notices together, so the completed notice is sent only after a started notice and only once for
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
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
    /// This handler gets the organization related information to an entity
    /// </summary>
    public class SeachRelatedOrganizationToEntityHandler : IHandleMessages<SearchRelatedOrganizationToEntity>
    {
        #region PRIVATE_FIELDS

        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set when the started notice is sent and cleared when the completed notice is sent. Both
        /// the normal path and the catch block can reach the completed notice, so this flag keeps
        /// it from going out before a started notice or twice for one.
        /// </summary>
        private bool isSearchStartedMessageSent;
        /// <summary>
        /// Handed to each new connection helper and null unless assigned from outside; the search
        /// itself uses the helper's own VelviViaClient, not this field.
        /// </summary>
        public IEntityServiceChannel VelviViaClient = null; // This can be dependency injected

        #endregion

        #region PROPERTIES

        public IBus Bus { get { return _bus; } }

        #endregion

        #region CLASS_CONSTRUCTOR

        public SeachRelatedOrganizationToEntityHandler(IBus bus)
        {
            _bus = bus;
            // The logger is per type, so every instance writes under this handler's name.
            _logger = LogManager.GetLogger(typeof(SeachRelatedOrganizationToEntityHandler));
        }

        #endregion

        #region PUBLIC_METHODS

        /// <summary>
        /// Handles the SearchRelatedOrganizationToEntity message.
        /// </summary>
        /// <param name="message">The SearchRelatedOrganizationToEntity message.</param>
        public async Task Handle(SearchRelatedOrganizationToEntity message)
        {
            try
            {
                // A request with no related object is dropped: no notices, response or error
                // message are sent.
                if (message.SearchRelatedObject != null)
                {
                    // Send search started notification
                    await SendSearchStartedNotification(message);

                    // Search
                    await SearchRelatedOrganization(message);

                    // Send search completed notification
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                // Without a bus the exception is only logged and the client hears nothing.
                if (Bus != null)
                {
                    // If the failure came before the started notice went out, the completed call
                    // below sends nothing because the flag is still false.
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(message, exception);
                    // publish the exceptions to respective handlers
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);

                    // Send search completed notification
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        #endregion

        #region PRIVATE_METHODS

        /// <summary>
        /// This method calls the third party related organization search api
        /// </summary>
        private async Task SearchRelatedOrganization(SearchRelatedOrganizationToEntity searchRelatedOrganizationMessage)
        {
            //Check Authorization
            if (!AuthorizationManager.HasRights(EntityFqdn.Organization, searchRelatedOrganizationMessage.UserId, GetType().Namespace, OperationType.View))
            {
                // Returning here sends no result, but Handle still sends the completed notice, so
                // the client sees an empty search.
                _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view 'related organizations' without having privilege of the operation", searchRelatedOrganizationMessage.UserId);
                return;
            }
            // calling the 3rd party search api
            List<OrganizationDto> organizationDtoList = new List<OrganizationDto>();
            // A new connection is built for every request from the request's logon name and the
            // shared handler settings.
            var connectServiceHelper = new ConnectServiceConnection(searchRelatedOrganizationMessage.LogOnName, HandlerSettings.ConnectPassword,
            HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl,VelviViaClient, null, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
            
            // This must run before VelviViaClient is checked; a null client afterwards means
            // initialization failed.
            connectServiceHelper.InitConnection();
            try
            {

            if (connectServiceHelper.VelviViaClient != null)
            {
                // If no collection identifiers are configured, the list stays empty, nothing is
                // fetched and no response is sent.
                List<string> collectionNames = ConnectCollections.SplitCollections(HandlerSettings.RelatedCollectionIdentifiers);
                if (collectionNames != null && collectionNames.Count > 0)
                {
                    // Case documents are fetched as the case entity with the fourth flag set to
                    // true; every other object is fetched by its own object type, converted to an
                    // entity name, with that flag false.
                    if (ServiceHelper.IsCaseDocumentSearchRelatedObject(searchRelatedOrganizationMessage.SearchRelatedObject)) //this condition will execution for case document
                    {
                        organizationDtoList = VelviViaHelper.ToOrganizationDtoList(
                            ServiceHelper.GetRelatedOrganizations(connectServiceHelper.VelviViaClient,
                           connectServiceHelper.GetEntity(EntityFqdn.Case, searchRelatedOrganizationMessage.SearchRelatedObject.ObjectId, false, true, null),
                            collectionNames));
                    }
                    else
                    {
                        organizationDtoList = VelviViaHelper.ToOrganizationDtoList(
                        ServiceHelper.GetRelatedOrganizations(connectServiceHelper.VelviViaClient,
                       connectServiceHelper.GetEntity(searchRelatedOrganizationMessage.SearchRelatedObject.ObjectType.ToEntityFqdn(), searchRelatedOrganizationMessage.SearchRelatedObject.ObjectId, false, false, null),
                        collectionNames));
                    }  
                 }
            }
            else
            {
                _logger.Error("Failed to initialize VelviVia Connection!!!");
            }

            // A failed connection, a missing collection setting and an empty lookup all end here
            // with only a debug log and no response message.
            if (organizationDtoList != null && organizationDtoList.Count > 0)
            {
                _logger.Debug("No. of organization " + organizationDtoList.Count.ToString());
                string fieldsToIgnore = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Organization, searchRelatedOrganizationMessage.UserId, GetType().Namespace);
                // Fields this user may not see are removed before anything leaves the handler.
                organizationDtoList = Organization.ToPrivateDto(organizationDtoList, fieldsToIgnore);
                await SendResponseMessage(organizationDtoList.ToList<BaseDto>(), searchRelatedOrganizationMessage);
            }
            else
            {
                _logger.Debug("No. of organization is 0 ");
            }
            }
            finally
            {
                // Runs whether or not an exception is thrown after the connection was opened.
                connectServiceHelper.CloseConnection();
            }
        }

        /// <summary>
        /// Method to send a response message
        /// </summary>
        private async Task SendResponseMessage(List<BaseDto> organizationDtoList, SearchRelatedOrganizationToEntity requestMessage)
        {
            // Mark organization dto list as partial search results
            if (organizationDtoList != null && organizationDtoList.Count > 0)
            {
                // Every result is flagged partial before it is sent.
                organizationDtoList.ForEach(delegate (BaseDto organization)
                {
                    organization.Partial = true;
                });
            }

            // Results go out in pieces of the configured size, one response message per piece. For
            // example, with a size of 100, 250 results would go out as three messages.
            var chunks = organizationDtoList.Split(HandlerSettings.ResultPerResponse);

            foreach (List<BaseDto> chunk in chunks)
            {
                // Each chunk gets a fresh response built from the request, so every message
                // carries the same session, user and culture values.
                SearchRelatedResponse searchRelatedResponse = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                searchRelatedResponse.Handler = GetType().FullName;
                // The correlation id of the message being handled is copied so the client can
                // match responses to its request; this needs a current Rebus message context and
                // so works only during message handling.
                searchRelatedResponse.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                searchRelatedResponse.SessionId = requestMessage.SessionId;
                searchRelatedResponse.UniqueId = requestMessage.UniqueId;
                searchRelatedResponse.DtoList = chunk;
                searchRelatedResponse.UserId = requestMessage.UserId;
                searchRelatedResponse.UICulture = requestMessage.UICulture;
                searchRelatedResponse.ResponseEntityType = EntityFqdn.Organization;

                // Chunks are awaited one at a time, so they leave in list order.
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchRelatedResponse);
            }
        }

        /// <summary>
        /// This method starts search notification message to client
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        private async Task SendSearchStartedNotification(SearchRelatedOrganizationToEntity requestMessage)
        {
            var search = new SearchStarted { Handler = GetType().FullName, ContentType = EntityFqdn.Organization, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = requestMessage.UniqueId };

            var message = search.InstantiateFrom(requestMessage);
            // The flag is set before the send, so it is already true if the send throws and the
            // catch block then tries the completed notice.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
        }

        /// <summary>
        /// This method send search completed notification message to client
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        private async Task SendSearchCompletedNotification(SearchRelatedOrganizationToEntity requestMessage)
        {
            // Without a matching started notice this method does nothing.
            if (isSearchStartedMessageSent)
            {
                var search = new SearchCompleted { Handler = GetType().FullName, ContentType = EntityFqdn.Organization, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = requestMessage.UniqueId };

                var message = search.InstantiateFrom(requestMessage);
                // Clearing the flag before sending means a second call for the same search sends
                // nothing, even if this send fails.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
            }
        }

        #endregion

    }
}
