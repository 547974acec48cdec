using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Connect.DataServices;
using Dorneno.Integrations.ConnectCommon;
using Dorneno.Integrations.VelviVia;
using Dorneno.Integrations.StUFZKN.Common;
using log4net;
using System;
using System.Collections.Generic;
using Action = Dorneno.Integrations.Base.Dtos.Action;



namespace DI.StUFZKN.Repository
{
    /// <summary>
    /// This class has all methods regarding Connect fetching.
    /// It fetches connect service factory, vendors and required variables.
    /// </summary>
    public class ConnectRepository
    {
        public const string SETTING_CONNECTSYSTEMIDENTIFIER = "ConnectSystemIdentifier";
        public const string SETTING_CONNECTPASSWORD = "ConnectPassword";
        public const string SETTING_CONNECTURL = "ConnectUrl";

        public IConfigurationSettingManager ConfigurationSettingManager;
        private bool _forCMDRequest;

        private ConnectEntityServiceFactory connectEntityServiceFactory;
        private EntityServiceSetting setting;
        private IServiceFactory serviceFactory;
        private IConnectConfigurationProvider connectConfigurationProvider;
        private SystemDto system;
        private readonly ILog logger = LogManager.GetLogger(typeof(ConnectRepository));

        /// <summary>
        /// The system is never resolved with this constructor, so any request with
        /// checkInitiatorSubscriber set throws InvalidOperationException.
        /// </summary>
        public ConnectRepository(IConfigurationSettingManager configurationSettingManager)
        {
            ConfigurationSettingManager = configurationSettingManager;
        }

        /// <summary>
        /// The system is resolved once from configuration here. Later requests use that resolved
        /// copy, not the SystemDto passed in.
        /// </summary>
        public ConnectRepository(IConfigurationSettingManager configurationSettingManager, SystemDto system, bool forCMDRequest = false)
        {
            _forCMDRequest = forCMDRequest;
            ConfigurationSettingManager = configurationSettingManager;
            // Both fields must be set before this call, because GetSystem reads _forCMDRequest and
            // looks the vendor up through ConfigurationSettingManager. The result is never null:
            // MapToConnectSystem always returns a SystemDto, even an empty one.
            this.system = GetSystem(system);
        }

        /// <summary>
        /// Processes Case Decision Query Request and returns Case Decision Dto List which contains requested records.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<CaseDecisionDto> CaseDecisionQueryRequest(FilterDto filter)
        {
            logger.Debug("CaseDecisionQueryRequest: Start");

            var caseDecisionList = ServiceFactory.ConnectService.GetCaseDecisions(filter);

            logger.Debug("CaseDecisionQueryRequest: End");
            // The service result is returned unchanged and may be null. Only the count logging is
            // guarded against null.
            if (caseDecisionList != null)
            {
                logger.DebugFormat("{0} CaseDecisions(s) sent", caseDecisionList.Count);
            }

            return caseDecisionList;
        }

        /// <summary>
        /// Ensures that a IServiceFactory instance is available, and returns it
        /// </summary>
        public IServiceFactory ServiceFactory
        {
            // The factory is built lazily on first access. The user it carries is read from system
            // at that moment. Assigning a factory skips construction entirely, and assigning null
            // makes the next access build a new one.
            get { return serviceFactory ?? (serviceFactory = GetServiceFactory()); }
            set { serviceFactory = value; }
        }

        /// <summary>
        /// Ensures that a ConnectEntityServiceFactory instance is available, and returns it
        /// </summary>
        public ConnectEntityServiceFactory ConnectEntityServiceFactory
        {
            // The shared Instance is used unless a factory was assigned before first use.
            get { return connectEntityServiceFactory ?? (connectEntityServiceFactory = Dorneno.Integrations.VelviVia.ConnectEntityServiceFactory.Instance); }
            set { connectEntityServiceFactory = value; }
        }

        /// <summary>
        /// Ensures that a  ConnectConfigurationProvider instance is available, and returns it
        /// </summary>
        public IConnectConfigurationProvider ConnectConfigurationProvider
        {
            // The provider is bound to the configuration manager that is current on first access.
            // Replacing ConfigurationSettingManager afterwards does not change an already created
            // provider.
            get { return connectConfigurationProvider ?? (connectConfigurationProvider = new Dorneno.Integration.Connect.Configuration.ConnectConfigurationProvider(ConfigurationSettingManager)); }
            set { connectConfigurationProvider = value; }
        }

        private IServiceFactory GetServiceFactory()
        {
            // The settings come from ConfigurationSettingManager, so it must be set before the
            // first ServiceFactory access.
            setting = EntityServiceSetting.GetSettingsInstance(ConfigurationSettingManager);
            // The Id is cleared on every build. The user falls back to an empty string when no
            // system is present, for example after the single-argument constructor.
            setting.Id = string.Empty;
            setting.User = system != null ? system.User : string.Empty;
            logger.InfoFormat("System User : {0}", setting.User);
            var connectEntityService = ConnectEntityServiceFactory.Create(setting);
            return new ServiceFactory(new DataServiceContext { ConnectEntityService = connectEntityService, ConfigurationProvider = ConnectConfigurationProvider });
        }

        /// <summary>
        /// If the request is a CMD request then Gets CMD vendor.
        /// Else fetches vendor by the Application of the input parameter.
        /// Then Maps Dorneno.Integrations.Base.Dtos.Vendor to Dorneno.Integrations.Base.Dtos.SystemDto.
        /// Finally returns SystemDto.
        /// </summary>
        /// <param name="system"></param>
        /// <returns></returns>
        private SystemDto GetSystem(SystemDto system)
        {
            Vendor vendor = null;
            if (_forCMDRequest)
            {
                // For CMD requests the passed system is ignored entirely, and the vendor comes
                // only from CommonUtility.GetCMDVendor.
                vendor = CommonUtility.GetCMDVendor(null);
                logger.DebugFormat("Retrieved system for CMD request '{0}' ApplicationId, SystemId={1}.", vendor.Application, vendor.Id);
            }
            else
            {
                // A null system or a blank Application skips the lookup. MapToConnectSystem then
                // returns an empty SystemDto with default values rather than null.
                if (system != null &&
                    !String.IsNullOrWhiteSpace(system.Application))
                {
                    vendor = ConfigurationSettingManager.GetVendorByApplication(system.Application);
                }
                if (vendor != null)
                {
                    // system is non-null here, because vendor can only have been assigned inside
                    // the guarded branch above.
                    logger.DebugFormat("System found in Dorneno with '{0}' ApplicationId, SystemId={1}.", system.Application, vendor.Id);
                }
            }

            return MapToConnectSystem(vendor);
        }

        /// <summary>
        /// Maps Dorneno.Integrations.Base.Dtos.Vendor to Dorneno.Integrations.Base.Dtos.SystemDto.
        /// </summary>
        /// <param name="vendor"></param>
        /// <returns></returns>
        private SystemDto MapToConnectSystem(Vendor vendor)
        {
            var system = new SystemDto();

            // Without a vendor every property keeps its default, so SystemId and User stay unset.
            if (vendor != null)
            {
                system.Application = vendor.Application;
                system.CertificateLocation = vendor.CertificateLocation;
                system.CertificatePassword = vendor.CertificatePassword;
                system.Exclude = vendor.Exclude;
                system.Mtom = vendor.Mtom;
                system.Organization = vendor.Organization;
                // The enum is stored by its name string, not its numeric value.
                system.OrganizationType = vendor.OrganizationType.ToString();
                logger.DebugFormat(" OrganizationType='{0}'  SystemId={1}.", system.OrganizationType, vendor.Id);
                system.SendAsyncNotification = vendor.Async;
                system.User = vendor.User;
                system.StufVersion = vendor.StUFVersion;
                system.SubscriberEndpoint = vendor.SubscriberEndPoint;
                system.SystemId = vendor.Id;
            }

            return system;
        }

        /// <summary>
        /// Processes Case Query Request and returns Case Dto List which contains requested records.
        /// </summary>
        /// <param name="Filter"></param>
        /// <param name="LinkedObject"></param>
        /// <returns></returns>
        public List<CaseDto> CaseQueryRequest(FilterDto Filter, LinkedObjectEnum LinkedObject)
        {
            logger.Debug("Reply CaseQueryRequest: Start");

            var caseDtoList = ServiceFactory.ConnectService.GetCase(Filter, LinkedObject);

            logger.Debug("Reply CaseQueryRequest: End");
            // As with case decisions, a null list is returned as is. Only the count logging is
            // skipped.
            if (caseDtoList != null)
            {
                logger.DebugFormat("{0} Case(s) sent", caseDtoList.Count);
            }

            return caseDtoList;
        }

        /// <summary>
        /// Processes Document Query Request and returns Document Dto List which contains requested records.
        /// </summary>
        /// <param name="Filter"></param>
        /// <param name="LinkedObject"></param>
        /// <returns></returns>
        public List<DocumentDto> DocumentQueryRequest(FilterDto Filter, LinkedObjectEnum LinkedObject)
        {
            logger.Debug("Document query request: Start");

            var documents = ServiceFactory.ConnectService.GetDocuments(Filter, LinkedObject);
            logger.Debug("Document query request: End");
            return documents;
        }

        /// <summary>
        /// Processes Case Request and returns Case Dto List.
        /// </summary>
        /// <param name="inputCase"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public List<CaseDto> CaseRequest(CaseDto inputCase, Action action)
        {
            return CaseRequest(inputCase, action, false);
        }

        /// <summary>
        /// Processes Case Request and returns Case Dto List.
        /// Performs initiator/subscriber check if flag is checked.
        /// </summary>
        /// <param name="inputCase"></param>
        /// <param name="action"></param>
        /// <param name="checkInitiatorSubscriber"></param>
        /// <returns></returns>
        public List<CaseDto> CaseRequest(CaseDto inputCase, Action action, bool checkInitiatorSubscriber)
        {
            logger.Debug("Case request: Start");

            // The system is only null when the single-argument constructor was used. Without the
            // initiator/subscriber check, a null system is tolerated here.
            if (checkInitiatorSubscriber && system == null)
            {
                throw new InvalidOperationException("CaseRequest doesn't contain System Details.");
            }
            if (action == Action.Create)
            {
                if (inputCase.ExtendedProperties == null)
                {
                    inputCase.ExtendedProperties = new Dictionary<string, string>();
                }
                // Every created case is tagged with the calling system's user under
                // "RemoveVisibleFor". The indexer replaces any value already present under that
                // key instead of throwing on a duplicate. When no vendor was resolved, this user
                // is the SystemDto default.
                inputCase.ExtendedProperties["RemoveVisibleFor"] = system != null ? system.User : string.Empty;
            }
            // The system is passed only when the initiator/subscriber check is requested.
            // Otherwise null goes to ProcessCase.
            var @case = ServiceFactory.ConnectService.ProcessCase(inputCase, action, checkInitiatorSubscriber ? system : null);
            var caseDtolist = new List<CaseDto>();
            // A null result yields an empty list, never null, so callers can count it without a
            // null check.
            if (@case != null)
            {
                logger.Debug("Case processed successfully.");
                caseDtolist.Add(@case);
            }
            logger.Debug("Case request: End");
            return caseDtolist;
        }

        /// <summary>
        /// Processes Document Request and returns Document Dto List.
        /// Performs initiator/subscriber check if flag is checked.
        /// </summary>
        /// <param name="caseIdentifier"></param>
        /// <param name="documents"></param>
        /// <param name="action"></param>
        /// <param name="checkInitiatorSubscriber"></param>
        /// <returns></returns>
        public List<DocumentDto> DocumentRequest(string caseIdentifier, List<DocumentDto> documents, Action action, bool checkInitiatorSubscriber)
        {
            logger.Debug("Document request: Start");

            // The system is required only when the check is requested. It is forwarded only in
            // that case, otherwise null goes to ProcessDocuments.
            if (checkInitiatorSubscriber && system == null)
            {
                throw new InvalidOperationException("CaseRequest doesn't contain System Details.");
            }

            var documentDtos = ServiceFactory.ConnectService.ProcessDocuments(documents, caseIdentifier, action, checkInitiatorSubscriber ? system : null);

            logger.Debug("Document request: End");
            return documentDtos;
        }

        /// <summary>
        /// Processes CaseDecision Request and returns CaseDecision Dto List.
        /// Performs initiator/subscriber check if flag is checked.
        /// </summary>
        /// <param name="caseDecisions"></param>
        /// <param name="caseIdentifier"></param>
        /// <param name="action"></param>
        /// <param name="checkInitiatorSubscriber"></param>
        /// <returns></returns>
        public List<CaseDecisionDto> CaseDecisionRequest(string caseIdentifier, List<CaseDecisionDto> caseDecisions, Action action, bool checkInitiatorSubscriber)
        {
            logger.Debug("CaseDecision request: Start");

            // Same rule as for documents. Without the check, a missing system is tolerated and
            // null is forwarded.
            if (checkInitiatorSubscriber && system == null)
            {
                throw new InvalidOperationException("CaseDecision request doesn't contain System Details.");
            }

            var caseDecisionDtos = ServiceFactory.ConnectService.ProcessCaseDecisions(caseDecisions, caseIdentifier, action, checkInitiatorSubscriber ? system : null);

            logger.Debug("CaseDecision request: End");
            return caseDecisionDtos;
        }

        /// <summary>
        /// Process Request to get file in the base64 encoding of the file.
        /// </summary>
        /// <returns></returns>
        public string DownloadFileRequest(string fileExternalIdentifier)
        {
            logger.Debug("DownloadFile request: Start");

            // The content is returned exactly as the service delivers it. Per the summary, this is
            // the base64 encoding of the file.
            var fileContent = ServiceFactory.ConnectService.DownloadFile(fileExternalIdentifier);

            logger.Debug("DownloadFile request: End");
            return fileContent;
        }

        public CaseTypeDto GetCaseType(string caseTypeIdentifier)
        {
            logger.Debug("GetCaseType:Start");
            var caseTypeDto = ServiceFactory.ConnectService.GetCaseType(caseTypeIdentifier);
            logger.Debug("GetCaseType:End");
            return caseTypeDto;
        }
    }
}
