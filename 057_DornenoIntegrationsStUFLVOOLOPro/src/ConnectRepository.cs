/*
 * Gives the OLO processor access to Connect case and document services, set up for a calling
 * system found among the configured vendors. The constructor can take a system, match it against
 * the vendor list and keep the mapped result. Services are created lazily on first property
 * access. ServiceFactory builds an entity service from configuration settings and the resolved
 * system's user, then wraps it with the configuration provider in a data service context. The four
 * request methods forward to that factory's ConnectService, and the case and document process
 * calls also pass the resolved system.
 */
using Dorneno.Integration.Connect.Configuration;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Connect.DataServices;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.ConnectCommon;
using Dorneno.Integrations.VelviVia;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.StUFLVO.OLOProcessor
{
    public class ConnectRepository
    {
        /// <summary>
        /// Source of settings, vendors and configuration; every lazily created service is built
        /// from it.
        /// </summary>
        private Dorneno.Integrations.Configuration.IConfigurationSettingManager ConfigurationSettingManager;

        private ConnectEntityServiceFactory connectEntityServiceFactory;
        private EntityServiceSetting setting;
        private IServiceFactory serviceFactory;
        private IConnectConfigurationProvider connectConfigurationProvider;
        private readonly ILog logger = LogManager.GetLogger(typeof(ConnectRepository));
        /// <summary>
        /// Stays null when no system is passed or when no configured vendor matches its
        /// Application, and downstream calls then receive null.
        /// </summary>
        private SystemDto system = null;

        public ConnectRepository(Dorneno.Integrations.Configuration.IConfigurationSettingManager configurationSettingManager, SystemDto system = null)
        {
            ConfigurationSettingManager = configurationSettingManager;

            if (system != null)
            {
                // Only the Application of the passed system is used for the lookup; the stored
                // value is rebuilt from vendor configuration, not taken from the argument.
                this.system = GetSystem(system);
            }
        }

        /// <summary>
        /// Created once on first read; assigning a factory before then skips building it from
        /// configuration.
        /// </summary>
        public IServiceFactory ServiceFactory
        {
            get { 
                if (serviceFactory == null)
                    serviceFactory = GetServiceFactory();
                return serviceFactory; 
            }
            set { serviceFactory = value; }
        }

        public ConnectEntityServiceFactory ConnectEntityServiceFactory
        {
            get { 
                if (connectEntityServiceFactory == null)
                    connectEntityServiceFactory = ConnectEntityServiceFactory.Instance;
                return connectEntityServiceFactory; 
            }
            set { connectEntityServiceFactory = value; }
        }

        public IConnectConfigurationProvider ConnectConfigurationProvider
        {
            get { 
                if (connectConfigurationProvider == null)
                    connectConfigurationProvider = new ConnectConfigurationProvider(ConfigurationSettingManager);
                return connectConfigurationProvider; 
            }
            set { connectConfigurationProvider = value; }
        }

        private IServiceFactory GetServiceFactory()
        {
            setting = EntityServiceSetting.GetSettingsInstance(ConfigurationSettingManager);
            // The settings instance gets its Id cleared, and its User is replaced by the resolved
            // system's user, or an empty string when no system was resolved.
            setting.Id = string.Empty;
            setting.User = system != null ? system.User : string.Empty;

            logger.InfoFormat("System User : {0}", setting.User);

            IConnectEntityService connectEntityService = ConnectEntityServiceFactory.Create(setting);

            return new ServiceFactory(new DataServiceContext() { ConnectEntityService = connectEntityService, ConfigurationProvider = ConnectConfigurationProvider });
        }

        private SystemDto GetSystem(SystemDto system)
        {
            SystemDto result = null;
            Vendor vendorResult = null;

            if (system != null && !String.IsNullOrWhiteSpace(system.Application))
            {
                // The first vendor whose Application equals the system's wins; a blank or
                // whitespace Application skips the lookup and leads to a null result.
                vendorResult = ConfigurationSettingManager.GetVendors().FirstOrDefault(x => x.Application == system.Application);
            }

            if (vendorResult != null)
            {
                logger.DebugFormat("System found in Dorneno with '{0}' ApplicationId, SystemId={1}.", system.Application, vendorResult.Id);
                result = MapToConnectSystem(vendorResult);
            }

            return result;

        }

        private SystemDto MapToConnectSystem(Vendor vendor)
        {
            SystemDto result = new SystemDto();

            // False for a null vendor, which then yields an empty SystemDto rather than null.
            if (vendor is Vendor)
            {
                result.Application = vendor.Application;
                result.CertificateLocation = vendor.CertificateLocation;
                result.CertificatePassword = vendor.CertificatePassword;
                result.Exclude = vendor.Exclude;
                result.Mtom = vendor.Mtom;
                result.Organization = vendor.Organization;
                result.OrganizationType = vendor.OrganizationType.ToString();

                logger.DebugFormat(" OrganizationType='{0}'  SystemId={1}.", result.OrganizationType, vendor.Id);

                result.SendAsyncNotification = vendor.Async;
                result.User = vendor.User;
                result.StufVersion = vendor.StUFVersion;
                result.SubscriberEndpoint = vendor.SubscriberEndPoint;
                result.SystemId = vendor.Id;
            }
            return result;
        }

        /// <summary>
        /// The query calls do not pass the resolved system, unlike CaseRequest and DocumentRequest.
        /// </summary>
        public List<CaseDto> CaseQueryRequest(FilterDto Filter, LinkedObjectEnum LinkedObject)
        {
            return ServiceFactory.ConnectService.GetCase(Filter, LinkedObject);
        }

        public List<DocumentDto> DocumentQueryRequest(FilterDto Filter, LinkedObjectEnum LinkedObject)
        {
            return ServiceFactory.ConnectService.GetDocuments(Filter, LinkedObject);
        }

        public CaseDto CaseRequest(CaseDto caseobj, Dorneno.Integrations.Base.Dtos.Action action)
        {
            return ServiceFactory.ConnectService.ProcessCase(caseobj, action, system);
        }

        public List<DocumentDto> DocumentRequest(string caseIdentifier, List<DocumentDto> documents, Dorneno.Integrations.Base.Dtos.Action action)
        {
            // Argument order differs from this method's own: the documents list goes first and
            // caseIdentifier second.
            return ServiceFactory.ConnectService.ProcessDocuments(documents, caseIdentifier, action, system);
        }
    }
}
