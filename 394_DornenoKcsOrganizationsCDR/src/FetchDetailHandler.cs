/*
 * Answers organization detail requests. Handle ignores requests without a partial DTO id or whose
 * ObjectSource is not this handler's namespace, then checks the View right. FetchOrganization
 * loads the organization by id, private fields are masked, and a FetchOrganizationDetailResponse
 * goes to the return address. The persistence manager, logger and message context are created
 * lazily unless injected; errors are logged and, with a bus, reported back as an
 * OrganizationBusinessExceptionMessage, while ignored or refused requests get no reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Threading.Tasks;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Organizations.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Rebus.Pipeline;
using log4net;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.Organizations.Entities;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Core.Global;


namespace Dorneno.Kcs.Organizations.CDR
{
    [Schema(ClassType.Handler)]
    public class FetchDetailHandler : IHandleMessages<FetchOrganizationDetailRequest>
    {
        #region Properties

        private readonly IBus _bus;
        private ILog _logger;
        private IPersistenceManager _persistenceManager;
        private IMessageContext _messageContext;

        public IBus Bus
        {
            get { return _bus; }
        }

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
                    _logger = LogManager.GetLogger(typeof(FetchDetailHandler));
                }
                return _logger;
            }
        }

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

        public FetchDetailHandler(IBus bus)
        {
            _bus = bus;
        }

        public FetchDetailHandler(IBus bus, IPersistenceManager persistenceManager, ILog logger, IMessageContext messageContext)
        {
            _bus = bus;
            _persistenceManager = persistenceManager;
            _messageContext = messageContext;
            _logger = logger;
        }

        #endregion
        #region Methods

        public async Task Handle(FetchOrganizationDetailRequest message)
        {
            try
            {
                var baseDto = message.PartialDto;

                // A missing DTO or id ends the request silently.
                if (baseDto == null || string.IsNullOrEmpty(baseDto.Id))
                {
                    return;
                }
                // Only records whose ObjectSource matches this namespace, ignoring case, are
                // answered; others get no reply from this handler.
                if (string.Compare(baseDto.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    return;
                }

                if (AuthorizationManager.HasRights(EntityFqdn.Organization, message.UserId, GetType().Namespace, OperationType.View))
                {
                    var organizationDto = FetchOrganization(baseDto);
                    // Private fields are masked after the load, using the same user and namespace
                    // as the rights check.
                    var privateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Organization, message.UserId, GetType().Namespace);
                    
                    organizationDto = Organization.ToPrivateDto(organizationDto, privateFieldList);
                    await SendFetchOrganizationDetailResponse(organizationDto, message);
                }
                else
                {
                    Logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Organization without having privilege of the operation", message.UserId);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                if (Bus != null)
                {
                    var exceptionMessage = Core.Exceptions.ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, exceptionMessage);
                }
            }
        }

        /// <summary>
        /// Starts from the incoming DTO cast to OrganizationDto, which is null when it is another
        /// DTO type, and replaces it with the stored organization when one matches the id; with no
        /// match the caller gets the cast DTO back unchanged.
        /// </summary>
        private OrganizationDto FetchOrganization(Core.Dtos.BaseDto baseDto)
        {
            OrganizationDto organizationDto = baseDto as OrganizationDto;

            using (var persistenceManager = PersistenceManager.CdrPersistenceManager())
            {
                var query = persistenceManager.Session.CreateQuery("select p from Dorneno.Kcs.Organizations.Entities.Organization p WHERE p.Id=:Id");
                query.SetParameter<string>("Id", baseDto.Id);
                query.SetTimeout(-1);

                // Distinct drops repeated references to the same entity before the first one is
                // taken.
                var organizations = query.List<Organization>().Distinct().ToList();

                if (organizations != null && organizations.Any())
                {
                    organizationDto = Organization.ToDto(organizations[0]);

                    // Stamping the namespace lets a later edit of this DTO pass the ObjectSource
                    // check in CreateOrUpdateOrganizationHandler.
                    organizationDto.ObjectSource = GetType().Namespace;
                }
            }

            return organizationDto;
        }

        /// <summary>
        /// Unlike the create response, no result or UniqueId is sent; MessageId is the correlation
        /// id of the message being handled.
        /// </summary>
        private async Task SendFetchOrganizationDetailResponse(OrganizationDto organizationDto, FetchOrganizationDetailRequest message)
        {
            var response = new FetchOrganizationDetailResponse
            {
                Handler = GetType().FullName,
                MessageId = CurrentMessageContext.Headers[Headers.CorrelationId].ToString(),
                DetailDto = organizationDto,
                SessionId = message.SessionId
            };

            await AldevikBus.Send(Bus, message.ReturnAddress, response);
        }

        #endregion
    }
}
