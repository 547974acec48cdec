/*
 * Handles organization create and edit requests from the bus. Handle checks whether the mode is
 * allowed and whether the user holds the matching right. CreateOrUpdateOrganization then saves the
 * organization through a CDR persistence manager and saves its addresses and countries separately.
 * After a successful save it may refresh social media and email links, masks private fields, and
 * sends a CreateOrganizationResponse to the request's return address. The persistence manager,
 * logger and message context are created lazily unless injected; exceptions are logged and, when a
 * bus exists, returned to the sender as an OrganizationBusinessExceptionMessage, while requests
 * failing the mode or rights checks get no reply.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Organizations.Entities;
using Dorneno.Kcs.Organizations.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using NHibernate;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Rebus.Pipeline;
using log4net;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.SupportClasses.AllHandlers;

namespace Dorneno.Kcs.Organizations.Cdr
{
    public class CreateOrUpdateOrganizationHandler : IHandleMessages<CreateOrganizationRequest>
    {
        #region fields
        private IBus _bus;
        private ILog _logger;
        private IPersistenceManager _persistenceManager;
        private IMessageContext _messageContext;
        #endregion

        #region Properties

        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// Builds a new PersistenceManager on first use unless one was injected;
        /// CreateOrUpdateOrganization opens its CdrPersistenceManager() once per request.
        /// </summary>
        private IPersistenceManager PersistenceManager
        {
            get
            {
                if (_persistenceManager == null)
                {
                    _persistenceManager = new PersistenceManager();
                }
                return _persistenceManager;
            }
        }

        private ILog Logger
        {
            get
            {
                if (_logger == null)
                {
                    _logger = LogManager.GetLogger(typeof(CreateOrUpdateOrganizationHandler));
                }
                return _logger;
            }
        }

        /// <summary>
        /// Read from MessageContext.Current only on first access, so it must first be touched while
        /// a message is being handled; the response takes its correlation id from it.
        /// </summary>
        private IMessageContext CurrentMessageContext
        {
            get
            {
                if (_messageContext == null)
                {
                    _messageContext = MessageContext.Current;
                }
                return _messageContext;
            }
        }
        #endregion

        #region Ctor and Dtor

        public CreateOrUpdateOrganizationHandler(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Assigns HandlerSettings.AppSettings through the type, so the settings given here are
        /// seen by every reader of HandlerSettings, not only by this instance.
        /// </summary>
        public CreateOrUpdateOrganizationHandler(IBus bus, Dictionary<string, string> settings, IPersistenceManager persistenceManager, ILog logger, IMessageContext messageContext)
        {
            _bus = bus;
            HandlerSettings.AppSettings = settings;
            _persistenceManager = persistenceManager;
            _messageContext = messageContext;
            _logger = logger;
        }

        public async Task Handle(CreateOrganizationRequest requestMessage)
        {
            try
            {
                // Add is allowed only when the settings permit adds. Edit is allowed only for
                // records whose ObjectSource equals this handler's namespace, compared ignoring
                // case, which SearchOrganizationById stamps on DTOs it returns. Any other
                // combination, including an unknown mode, falls through with no reply.
                if ((HandlerSettings.CanPerformAddOperation && requestMessage.Mode == RecordOperationMode.New)
                    || (requestMessage.Mode == RecordOperationMode.Edit &&
                        string.Compare(requestMessage.OrganizationDto.ObjectSource, GetType().Namespace,
                            StringComparison.OrdinalIgnoreCase) == 0))
                {
                    // New maps to the Add right, and the only other mode reaching here, Edit, maps
                    // to the Edit right.
                    if (AuthorizationManager.HasRights(EntityFqdn.Organization, requestMessage.UserId, GetType().Namespace,
                        requestMessage.Mode == RecordOperationMode.New ? OperationType.Add : OperationType.Edit))
                    {
                        CreateOrUpdateOrganization(requestMessage);
                    }
                    else
                    {
                        // A refused request is only logged; the sender receives neither a response
                        // nor an exception message.
                        Logger.ErrorFormat(
                            "Unauthorized operation - Logged in User with Id: {0} tried to Add/Edit organization without having privilege of the operation",
                            requestMessage.UserId);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // Without a bus the failure is only logged.
                if (Bus != null)
                {
                    var exceptionMessage =
                        ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, exceptionMessage);
                }
            }
        }

        private void CreateOrUpdateOrganization(CreateOrganizationRequest requestMessage)
        {
            // Stays Error when the mode is neither New nor Edit, and a response carrying Error is
            // still sent.
            var result = ActionResult.Error;
            string organizationId;
            using (var persistenceManager = PersistenceManager.CdrPersistenceManager())
            {
                //Add Organization
                if (requestMessage.Mode == RecordOperationMode.New)
                {
                    organizationId = SaveOrUpdateOrganization(persistenceManager, requestMessage.OrganizationDto);
                    result = string.IsNullOrEmpty(organizationId) ? ActionResult.Failed : ActionResult.Success;
                    // After a create, the DTO is replaced by a fresh read by the saved id, which
                    // gives the caller the stored id and this namespace as ObjectSource; when
                    // nothing matches the id the DTO becomes null.
                    requestMessage.OrganizationDto = SearchOrganizationById(organizationId);
                }
                //Modify Organization
                else if (requestMessage.Mode == RecordOperationMode.Edit)
                {
                    // An edit keeps the caller's DTO instead of rereading it, so the response
                    // echoes what was sent, masked on success.
                    organizationId = SaveOrUpdateOrganization(persistenceManager, requestMessage.OrganizationDto);
                    result = string.IsNullOrEmpty(organizationId) ? ActionResult.Failed : ActionResult.Success;
                }

                if (result == ActionResult.Success)
                {
                    // Link updates run unless the request came from the social media, email or
                    // phone coordinator handlers, compared ignoring case; a missing FromHandler
                    // always runs them.
                    if (string.IsNullOrEmpty(requestMessage.FromHandler) || (!string.Equals(requestMessage.FromHandler, "Dorneno.Kcs.SocialMedia.Coordinator", StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(requestMessage.FromHandler, "Dorneno.Kcs.Email.Coordinator", StringComparison.OrdinalIgnoreCase) && !string.Equals(requestMessage.FromHandler, "Dorneno.Kcs.Phone.Coordinator", StringComparison.OrdinalIgnoreCase)))
                    {
                        SocialMediaManager.UpdateSocialMediaLinkUnlinkForOrganization(requestMessage.OrganizationDto);
                        LinkEmailManager.UpdateEmailLinkUnlinkForOrganization(requestMessage.OrganizationDto);
                    }

                    // Masking happens only on success, so a Failed or Error response carries the
                    // DTO unmasked.
                    var privateFields = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Organization, requestMessage.UserId, GetType().Namespace);
                    requestMessage.OrganizationDto = Organization.ToPrivateDto(requestMessage.OrganizationDto, privateFields);
                }
            }

            // Sent after the using block has disposed the persistence manager; this void method
            // waits on the async send synchronously.
            SendCreateOrUpdateOrganizationResponse(requestMessage.OrganizationDto, result, requestMessage).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Returns the saved organization's id, or an empty string when the DTO is null or FromDto
        /// yields no entity, which the caller reads as Failed.
        /// </summary>
        private string SaveOrUpdateOrganization(IPersistenceManager persistenceManager, OrganizationDto organizationDto)
        {
            var organizationId = string.Empty;
            if (organizationDto != null)
            {
                // Null when the DTO has no id or no row matches; the result is passed to FromDto
                // together with the DTO.
                Organization savedOrganization = GetSavedEntity(organizationDto.Id);

                var organizationEntity = Organization.FromDto(organizationDto, savedOrganization);
                if (organizationEntity != null)
                {
                    // Addresses are cleared before the organization is saved; they are taken
                    // instead from a second FromDto mapping below and saved one by one with the
                    // organization's id.
                    organizationEntity.OrganizationAddresses = null;
                    
                    persistenceManager.Save<Organization>(organizationEntity);
                    organizationId = organizationEntity.Id;

                    // Only the addresses of this second entity are used; the entity itself is
                    // never saved.
                    organizationEntity = Organization.FromDto(organizationDto);
                    SaveAddresses(persistenceManager, organizationId, organizationEntity);
                }
            }
            return organizationId;
        }
        
        /// <summary>
        /// Looks the organization up through its own persistence manager, separate from the one the
        /// save uses; returns null for an empty id or no match, and the first row when several
        /// match.
        /// </summary>
        private Organization GetSavedEntity(string organizationId)
        {
            Organization savedOrganization = null;

            if (!string.IsNullOrEmpty(organizationId))
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        var query = cdrPersistenceManager.Session.CreateQuery("select o from Dorneno.Kcs.Organizations.Entities.Organization o WHERE o.Id = :Id");
                        query.SetParameter<string>("Id", organizationId);
                        query.SetTimeout(-1);
                        var organizations = query.List<Organization>();
                        if (organizations.Count > 0)
                        {
                            savedOrganization = organizations[0];
                        }
                    }
                }
            }

            return savedOrganization;
        }

        /// <summary>
        /// Nothing is saved when the organization carries no addresses.
        /// </summary>
        private void SaveAddresses(IPersistenceManager persistenceManager, string organizationId, Organization organization)
        {
            if (organization.OrganizationAddresses == null || organization.OrganizationAddresses.Count == 0)
            {
                return;
            }

            foreach (var organizationAddress in organization.OrganizationAddresses)
            {
                // The country is resolved first and the address saved before the link row, so the
                // link refers to an address and country that are already saved.
                organizationAddress.Address.Country = SaveCountry(persistenceManager, organizationAddress.Address.Country);
                persistenceManager.Save<Address>(organizationAddress.Address);
                organizationAddress.OrganizationId = organizationId;
                organizationAddress.Address = organizationAddress.Address;
                persistenceManager.Save<OrganizationAddress>(organizationAddress);
            }
        }

        /// <summary>
        /// Matches by name ignoring case by comparing upper-cased forms, so "france" finds a stored
        /// "France"; only when no row matches is the given country saved as new. A null country or
        /// name throws here, and Handle reports the exception.
        /// </summary>
        private Country SaveCountry(IPersistenceManager persistenceManager, Country country)
        {
            var query = persistenceManager.Session.CreateQuery("select c from Dorneno.Kcs.Core.Entities.Country c where upper(c.Name)=:Name");
            query.SetParameter<string>("Name", country.Name.ToUpperInvariant());
            query.SetTimeout(-1);
            var existingCountry = query.List<Country>();

            if (existingCountry != null && existingCountry.Count > 0)
            {
                return existingCountry[0];
            }

            persistenceManager.Save(country);
            return country;
        }

        /// <summary>
        /// Returns null when no organization has the id; otherwise the mapped DTO stamped with this
        /// namespace as ObjectSource, which later edit requests must carry to pass the check in
        /// Handle.
        /// </summary>
        private OrganizationDto SearchOrganizationById(string organizationId)
        {
            OrganizationDto organizationDto = null;

            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    var query = cdrPersistenceManager.Session.CreateQuery("select o from Dorneno.Kcs.Organizations.Entities.Organization o where o.Id=:OrganizationId");
                    query.SetTimeout(-1);
                    query.SetParameter<string>("OrganizationId", organizationId);
                    IList<Organization> organizations = query.List<Organization>();
                    if (organizations != null && organizations.Count > 0)
                    {
                        organizationDto = Organization.ToDto(organizations[0]);
                    }
                    if (organizationDto != null)
                    {
                        organizationDto.ObjectSource = GetType().Namespace;
                    }
                }
            }

            return organizationDto;
        }
        #endregion

        /// <summary>
        /// MessageId echoes the correlation id header of the message being handled, and SessionId
        /// and UniqueId are copied from the request.
        /// </summary>
        private async Task SendCreateOrUpdateOrganizationResponse(OrganizationDto organizationDto, ActionResult result, Message message)
        {
            var response = new CreateOrganizationResponse
            {
                Handler = GetType().FullName,
                MessageId = CurrentMessageContext.Headers[Rebus.Messages.Headers.CorrelationId].ToString(),
                OrganizationDto = organizationDto,
                Result = result,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };

            await AldevikBus.Send(Bus, message.ReturnAddress, response);
        }
        
    }
}
