/*
 * Answers VelviVia requests arriving over NServiceBus. Each message's sender system is first
 * resolved against the configured vendors. The message is then routed by its concrete type to a
 * reply method that calls the Connect service and replies with the result. The settings manager,
 * configuration provider and service factory are created lazily on first access and then cached on
 * the handler instance. Because the service factory takes its user from the stored request, the
 * request must be stored before anything touches ServiceFactory. Any exception becomes a
 * BusinessExceptionMessage reply carrying the request's CorrelationId.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Connect.DataServices;
using Dorneno.Integrations.Connect.Messages;
using Dorneno.Integrations.ConnectCommon;
using Dorneno.Integrations.ConnectCommon.BusinessExceptions;
using Dorneno.Integrations.VelviVia;
using log4net;
using NServiceBus;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Integrations.ConnectHandler
{
    /// <summary>
    /// Case Message Handler
    /// </summary>
    public class HandleConnectRequest : IHandleMessages<VelviViaRequest>
    {
        #region Private Variables

        /// <summary>
        /// Request object for reply.
        /// </summary>
        private VelviViaRequest request;

        /// <summary>
        /// ConnectConfiguarionProvider
        /// </summary>
        private IConnectConfigurationProvider connectConfiguarionProvider;

        /// <summary>
        /// Service Factory
        /// </summary>
        private Connect.DataServices.IServiceFactory serviceFactory;

        /// <summary>
        /// ConfigurationSetting
        /// </summary>
        private IConfigurationSettingManager configurationSettingManager;

        /// <summary>
        /// Log
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(typeof(HandleConnectRequest));

        #endregion Private Variables

        #region Properties
        /// <summary>
        /// NSerivice Bus
        /// </summary>
        public IMessageHandlerContext Bus { get; set; }

        /// <summary>
        /// ConnectEntityService
        /// </summary>
        public IConnectEntityService EntityService { get; set; }

        public const string SETTING_CONNECTSYSTEMIDENTIFIER = "ConnectSystemIdentifier";

        public const string SETTING_CONNECTPASSWORD = "ConnectPassword";

        public const string SETTING_CONNECTURL = "ConnectUrl";

        /// <summary>
        /// ConfigurationSetting
        /// </summary>
        public IConfigurationSettingManager ConfigurationSettingManager
        {
            // On first read with nothing injected, this falls back to the static manager held by
            // BootStraper and caches it; an injected value takes precedence.
            get { return configurationSettingManager ?? (configurationSettingManager = BootStraper.configurationSettingManager); }
            set { configurationSettingManager = value; }
        }

        /// <summary>
        /// ConfiguarionProvider
        /// </summary>
        public IConnectConfigurationProvider ConnectConfiguarionProvider
        {
            // The default provider is built from whatever ConfigurationSettingManager returns at
            // first access, so an injected settings manager must be set before this is first read.
            get { return connectConfiguarionProvider ?? (connectConfiguarionProvider = new Integration.Connect.Configuration.ConnectConfigurationProvider(this.ConfigurationSettingManager)); }
            set { connectConfiguarionProvider = value; }
        }

        /// <summary>
        /// Service Factory
        /// </summary>
        public Connect.DataServices.IServiceFactory ServiceFactory
        {
            // Creation is deferred until first use because GetServiceFactory reads the request
            // field. Once created, the factory is reused by later accesses on this instance, so
            // its user reflects the request that first triggered it.
            get { return (serviceFactory ?? (serviceFactory = GetServiceFactory())); }
            set { serviceFactory = value; }
        }
        #endregion Properties

        /// <summary>
        /// Return ServiceFactory
        /// </summary>
        /// <returns>Service Factory</returns>
        private Connect.DataServices.IServiceFactory GetServiceFactory()
        {
            // The user comes from the already vendor-resolved request.System. When no vendor
            // matched, System is null and the user becomes an empty string.
            var connectEntityServiceSetting = EntityServiceSetting.GetSettingsInstance(this.ConfigurationSettingManager);
            connectEntityServiceSetting.User = request.System != null ? request.System.User : string.Empty;
            logger.DebugFormat("userName ={0} ", connectEntityServiceSetting.User);
            // A missing URL is turned into an empty string before it is logged and passed to the
            // entity service factory.
            if (connectEntityServiceSetting.ConnectUrl == null)
            {
                connectEntityServiceSetting.ConnectUrl = string.Empty;
            }
            logger.DebugFormat("ConnectUrl ={0} ", connectEntityServiceSetting.ConnectUrl);
            var connectEntityService = VelviVia.ConnectEntityServiceFactory.Instance.Create(connectEntityServiceSetting);
            // The data-service context bundles the new entity service with the configuration
            // provider, and the ConnectService used by the reply methods comes from the resulting
            // factory.
            return new Connect.DataServices.ServiceFactory(new DataServiceContext { ConnectEntityService = connectEntityService, ConfigurationProvider = this.ConnectConfiguarionProvider });
        }

        /// <summary>
        /// Handle request
        /// </summary>
        /// <param name="message">VelviViaRequest</param>
        public Task Handle(VelviViaRequest message, IMessageHandlerContext context)
        {
            // Bus is set before the work starts, because the reply methods and both catch blocks
            // reply through it.
            Bus = context;
            // Work runs synchronously and the replies block inside it, so the returned task is
            // already complete.
            Handle(message);
            return Task.CompletedTask;
        }

        private void Handle(VelviViaRequest message)
        {
            logger.Debug("VelviViaHandler: Start");
            try
            {
                // Settings are initialised on every message, before the vendor lookup in GetSystem
                // reads them.
                ConfigurationSettingManager.Initialize();
                // The message is stored before ServiceFactory can be built, because
                // GetServiceFactory reads request.System.
                request = message;
                // The incoming System is replaced by the matching vendor's data, or by null. For
                // example, Application "A" with a vendor whose Application is "A" gives that
                // vendor's DTO, while no match gives null. A null System later makes requests with
                // CheckInitiatorSubscriber fail.
                request.System = GetSystem(message.System);
                Reply(message);
                logger.Debug("VelviViaHandler: End");
                logger.Info("Response sent !");
            }
            catch (ConnectBusinessException cbe)
            {
                // Business exceptions keep their own details, converted by
                // ConnectBusinessException.ToDto, in the reply.
                logger.Error(cbe);
                var businessExceptionMessage = new BusinessExceptionMessage
                {
                    CorrelationId = message.CorrelationId,
                };
                businessExceptionMessage.ExceptionDetails = ConnectBusinessException.ToDto(cbe);
                Bus.Reply(businessExceptionMessage).GetAwaiter().GetResult();
            }
            catch (System.Exception ex)
            {
                // Any other failure, including the missing-System InvalidOperationException, is
                // answered with the generic code BE0000 rather than its details.
                logger.Error(ex);
                var businessExceptionMessage = new BusinessExceptionMessage
                {
                    CorrelationId = message.CorrelationId,
                };
                businessExceptionMessage.ExceptionDetails = new BusinessExceptionDto
                {
                    Code = "BE0000",
                };
                Bus.Reply(businessExceptionMessage).GetAwaiter().GetResult();
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Reply
        /// </summary>
        /// <param name="message">VelviViaRequest</param>
        private void Reply(VelviViaRequest message)
        {
            // The type checks are separate ifs, not an else chain. A message that matches none of
            // the four types is handled without any reply.
            if (message as CaseRequest != null)
            {
                Reply(message as CaseRequest);
            }
            if (message as DocumentRequest != null)
            {
                Reply(message as DocumentRequest);
            }
            if (message as CaseQueryRequest != null)
            {
                Reply(message as CaseQueryRequest);
            }
            if (message as DocumentQueryRequest != null)
            {
                Reply(message as DocumentQueryRequest);
            }
        }

        /// <summary>
        /// Reply DocumentRequest
        /// </summary>
        /// <param name="message">DocumentRequest</param>
        private void Reply(DocumentRequest message)
        {
            logger.Debug("Document request: Start");
            // System here is the vendor-resolved value from GetSystem, so an unknown application
            // also triggers this error when CheckInitiatorSubscriber is set.
            if (message.CheckInitiatorSubscriber && message.System == null)
            {
                throw new InvalidOperationException("CaseRequest doesn't contain System Details.");
            }
            // The system is passed on only when CheckInitiatorSubscriber is set; otherwise the
            // service receives null.
            var documentDtos = this.ServiceFactory.ConnectService.ProcessDocuments(message.Documents, message.CaseIdentifier, message.Action, message.CheckInitiatorSubscriber ? message.System : default(SystemDto));

            var documentResponse = new DocumentResponse { CorrelationId = message.CorrelationId };
            documentResponse.Success = true;
            documentResponse.Documents = documentDtos;
            Bus.Reply(documentResponse).GetAwaiter().GetResult();
            logger.Debug("Document request: End");
        }

        /// <summary>
        /// Reply CaseRequest
        /// </summary>
        /// <param name="message">CaseRequest</param>
        private void Reply(CaseRequest message)
        {
            logger.Debug("Case request: Start");
            if (message.CheckInitiatorSubscriber && message.System == null)
            {
                throw new InvalidOperationException("CaseRequest doesn't contain System Details.");
            }

            // Same system rule as for documents: the resolved system is passed only when the
            // initiator check is requested.
            var caseDto = this.ServiceFactory.ConnectService.ProcessCase(message.Case, message.Action, message.CheckInitiatorSubscriber ? message.System : default(SystemDto));
            var caseResponse = new CaseResponse { CorrelationId = message.CorrelationId };
            caseResponse.Success = true;
            // ProcessCase returns a single case, which is wrapped in a one-element list to fit
            // CaseResponse.Cases.
            caseResponse.Cases = new System.Collections.Generic.List<CaseDto>();
            caseResponse.Cases.Add(caseDto);
            Bus.Reply(caseResponse).GetAwaiter().GetResult();
            logger.Debug("Case request: End");
        }

        /// <summary>
        /// Reply DocumentQueryRequest
        /// </summary>
        /// <param name="message">DocumentQueryRequest</param>
        private void Reply(DocumentQueryRequest message)
        {
            logger.Debug("Document query request: Start");
            // Document queries skip the System check entirely and pass only the filter and the
            // linked object.
            var documentDtos = this.ServiceFactory.ConnectService.GetDocuments(message.Filter, message.LinkedObject);
            var documentResponse = new DocumentResponse { CorrelationId = message.CorrelationId };
            documentResponse.Documents = documentDtos;
            Bus.Reply(documentResponse).GetAwaiter().GetResult();
            logger.Debug("Document query request: End");
        }

        /// <summary>
        /// Reply CaseQueryRequest
        /// </summary>
        /// <param name="message">CaseQueryRequest</param>
        private void Reply(CaseQueryRequest message)
        {
            logger.Debug("Reply CaseQueryRequest: Start");
            // Case queries still require a resolved System when CheckInitiatorSubscriber is set,
            // although GetCase itself is not given the system.
            if (message.CheckInitiatorSubscriber && message.System == null)
            {
                throw new InvalidOperationException("DocumentRequest doesn't contain System Details.");
            }
            var cases = this.ServiceFactory.ConnectService.GetCase(message.Filter, message.LinkedObject);
            var caseResponse = new CaseResponse { CorrelationId = message.CorrelationId };
            caseResponse.Cases = cases;
            Bus.Reply(caseResponse).GetAwaiter().GetResult();
            logger.Debug("Reply CaseQueryRequest: End");
            // Cases may be null, so the count is logged only when there is a list.
            if (caseResponse.Cases != null)
            {
                logger.DebugFormat("{0} Case(s) sent", caseResponse.Cases.Count);
            }
        }

        /// <summary>
        /// Get System
        /// </summary>
        /// <param name="system">SystemDto</param>
        /// <returns>SystemDto</returns>
        private SystemDto GetSystem(SystemDto system)
        {
            Vendor vendor = null;
            // A null system or a blank Application leaves vendor null, so no lookup is done.
            if (system != null && !string.IsNullOrWhiteSpace(system.Application))
            {
                // Matching uses exact string equality on Application, and with duplicate entries
                // the first vendor wins.
                vendor = ConfigurationSettingManager.GetVendors().FirstOrDefault(x => x.Application == system.Application);
            }
            if (vendor != null)
            {
                logger.DebugFormat("System found in Dorneno with '{0}' ApplicationId, SystemId={1}.", system.Application, vendor.Id);
            }
            // Null is returned both when no lookup was possible and when no vendor matched.
            return vendor != null ? MapToConnectSystem(vendor) : null;
        }

        /// <summary>
        /// Mapping to ConnectSystem
        /// </summary>
        /// <param name="vendor">System</param>
        /// <returns>SystemDto</returns>
        private SystemDto MapToConnectSystem(Vendor vendor)
        {
            // With a null vendor, an empty SystemDto would be returned. GetSystem only calls this
            // with a non-null vendor.
            var systemDto = new SystemDto();

            if (vendor != null)
            {
                systemDto.Application = vendor.Application;
                systemDto.CertificateLocation = vendor.CertificateLocation;
                systemDto.CertificatePassword = vendor.CertificatePassword;
                systemDto.Exclude = vendor.Exclude;
                systemDto.Mtom = vendor.Mtom;
                systemDto.Organization = vendor.Organization;
                // OrganizationType is stored in the DTO as its string form.
                systemDto.OrganizationType = vendor.OrganizationType.ToString();
                logger.DebugFormat(" OrganizationType='{0}'  SystemId={1}.", systemDto.OrganizationType, vendor.Id);
                systemDto.SendAsyncNotification = vendor.Async;
                systemDto.User = vendor.User;
                systemDto.StufVersion = vendor.StUFVersion;
                systemDto.SubscriberEndpoint = vendor.SubscriberEndPoint;
                systemDto.SystemId = vendor.Id;
            }

            return systemDto;
        }
    }
}
