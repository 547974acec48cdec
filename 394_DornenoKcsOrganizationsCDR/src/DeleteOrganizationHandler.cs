/*
 * Handles organization delete requests. It checks that the request targets this namespace and that
 * the user holds Delete rights, then removes the organization with its addresses and linked
 * records. Unless an exception occurs, it answers the organization hub with a
 * DeleteOrganizationResponse carrying Success, Failed or Denied. Handle decides the outcome,
 * DeleteOrganization does the database work in its own persistence session, and
 * SendDeleteOrganizationResponse builds the reply from the Rebus correlation header. An exception
 * anywhere on that path replaces the response with an exception message sent to the request's
 * ReturnAddress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Organizations.Entities;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.Phone;
using Rebus.Handlers;
using Rebus.Bus;
using Rebus.Pipeline;


namespace Dorneno.Kcs.Organizations.Cdr
{
    public class DeleteOrganizationHandler : IHandleMessages<DeleteOrganizationRequest>
    {
        private IBus _bus;
        public IBus Bus { get { return _bus; } }
        private IPersistenceManager _persistenceManager;
        private ILog _logger;


        private IPersistenceManager PersistenceManager
        {
            get
            {
                if (_persistenceManager == null)
                    _persistenceManager = new PersistenceManager();
                return _persistenceManager;
            }
        }
        private ILog Logger
        {
            get
            {
                if (_logger == null)
                    _logger = LogManager.GetLogger(typeof(DeleteOrganizationHandler));
                return _logger;
            }
        }
        private IMessageContext _messageContext = null;
        private IMessageContext CurrentMessageContext
        {
            get
            {
                if (_messageContext == null)
                    _messageContext = MessageContext.Current;
                return _messageContext;
            }
        }


        public DeleteOrganizationHandler(Rebus.Bus.IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Sets the static HandlerSettings.AppSettings, so the supplied settings apply to all code
        /// in the process that reads HandlerSettings, not just this instance.
        /// </summary>
        public DeleteOrganizationHandler(Rebus.Bus.IBus bus, Dictionary<string, string> settings, IPersistenceManager persistenceManager, ILog logger, IMessageContext messageContext)
        {
            _bus = bus;
            HandlerSettings.AppSettings = settings;
            _persistenceManager = persistenceManager;
            _messageContext = messageContext;
            _logger = logger;
        }

        public async Task Handle(DeleteOrganizationRequest requestMessage)
        {
            try
            {
                // The request stays Failed, and a response is still sent, when the DTO is null
                // or its ObjectSource names another namespace.
                ActionResult result = ActionResult.Failed;
                // ObjectSource is compared with the namespace ignoring case, so
                // "dorneno.kcs.organizations.cdr" also matches.
                if (requestMessage.OrganizationDto != null && string.Compare(requestMessage.OrganizationDto.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Rights are checked for the Organization entity and the Delete operation,
                    // under this namespace, for the requesting user.
                    if (AuthorizationManager.HasRights(EntityFqdn.Organization, requestMessage.UserId, GetType().Namespace, OperationType.Delete))
                    {
                        result = DeleteOrganization(requestMessage);
                    }
                    else
                    {
                        // Denied, rather than Failed, marks an authorization failure in the
                        // response.
                        result = ActionResult.Denied;
                        Logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to delete organization without having privilege of the operation", requestMessage.UserId);
                    }
                }
                // Runs for Success, Failed and Denied alike, so the hub gets a reply even when
                // nothing was deleted.
                await SendDeleteOrganizationResponse(result, requestMessage);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // With no bus the failure is only logged and the requester receives nothing.
                if (Bus != null)
                {
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, exceptionMessage);
                }
            }
        }
        /// <summary>
        /// Deletes by OrganizationDto.Id within a CDR session opened from a fresh
        /// PersistenceManager; the using blocks dispose both when the method returns or throws.
        /// </summary>
        private ActionResult DeleteOrganization(DeleteOrganizationRequest requestMessage)
        {
            ActionResult result = ActionResult.Failed;
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (var OrgPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    var query = OrgPersistenceManager.Session.CreateQuery("select o from Dorneno.Kcs.Organizations.Entities.Organization o WHERE o.Id = :organizationId");
                    query.SetParameter("organizationId", requestMessage.OrganizationDto.Id);
                    query.SetTimeout(-1);
                    // The query filters on Id, and only the first returned organization is
                    // deleted.
                    var organizationList = query.List<Organization>();
                    // An unknown id deletes nothing and leaves the result as Failed.
                    if (organizationList != null && organizationList.Any())
                    {
                        var organization = organizationList[0];
                        // Each address is deleted one by one before the organization itself.
                        if (organization.OrganizationAddresses != null && organization.OrganizationAddresses.Any())
                        {
                            foreach (var oa in organization.OrganizationAddresses)
                            {
                                OrgPersistenceManager.Delete<OrganizationAddress>(oa);
                            }
                        }
                        organization.OrganizationAddresses = null;
                        OrgPersistenceManager.CloseSession();
                        OrgPersistenceManager.Delete<Organization>(organization);
                        // These clean-ups run after the organization delete and key on
                        // organization.Id, which the in-memory entity still holds; if one throws,
                        // Handle sends an exception message instead of a response.
                        SocialMediaManager.DeleteSocialMediaLink(organization.Id);
                        LinkEmailManager.DeleteEmailEntityLinked(organization.Id);
                        // Caller ids are removed by organization id together with the entity name
                        // string and this namespace.
                        CallerIdHelper.DeleteCallerId(organization.Id, StringFunctions.ToString(EntityFqdn.Organization), GetType().Namespace);
                        result = ActionResult.Success;
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Takes the base Message type and reads only SessionId and UniqueId from the request.
        /// </summary>
        private async Task SendDeleteOrganizationResponse(ActionResult result, Message message)
        {
            Logger.DebugFormat("Sending delete organization response with result: {0} ", result.ToString());
            // MessageId is read from the incoming message's rbs2-corr-id header; if that header is
            // absent the lookup throws and Handle's catch reports an exception instead.
            DeleteOrganizationResponse response = new DeleteOrganizationResponse()
            {
                Handler = GetType().FullName,
                MessageId = CurrentMessageContext.Headers["rbs2-corr-id"].ToString(),
                Result = result,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };
            await AldevikBus.Send(Bus, HubQueueName.ORGANIZATION, response);
        }
    }
}
