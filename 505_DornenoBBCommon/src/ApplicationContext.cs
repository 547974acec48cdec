/*
 * Builds the WCF channels to the entity service and the validation service when constructed. The
 * entity channel is wrapped in a repository factory, and both are handed to a service context that
 * callers read through ServiceContext.
 */
using Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService;
using Dorneno.BB.ConnectServiceWrapper.ConnectEntityService;
using Dorneno.BB.Repositories;
using Dorneno.BB.Repositories.Interfaces;
using Dorneno.BB.Services;
using Dorneno.BB.Services.Interfaces;

namespace Dorneno.BB.Common
{
    public class ApplicationContext : IApplicationContext
    {
        // Services
        private IEntityService connectService = null;

        private IBerichtenboxValidatieService berichtenboxValidatieService = null;
        private ServiceContext service = null;

        #region Repositoires
        private IRepositoryFactory repository = null;
        #endregion

        public ApplicationContext()
        {
            // Channels are opened here, so a blank connect URL, system id or password makes the
            // constructor itself throw a BusinessException.
            InitializeServices();
        }

        const string ERRORCODE = "BE200101";

        public IServiceContext ServiceContext
        {
            get
            {
                // The constructor already sets service, so this rebuild runs only if it is null
                // again. The rebuild reopens both channels before making the new context.
                if (service == null)
                {
                    InitializeServices();
                    service = new ServiceContext(repository, berichtenboxValidatieService);
                }

                return service;
            }
        }

        /// <summary>
        /// Order matters: the repository factory is built from the connect channel, and the context
        /// made last needs both it and the validation channel.
        /// </summary>
        private void InitializeServices()
        {
            InitializeConnectService();
            InitializeBBService();
            service = new ServiceContext(repository, berichtenboxValidatieService);
        }

        private void InitializeBBService()
        {
            // The factory chooses how to build the channel from the generic argument's type name.
            ServiceChannelFactory<IBerichtenboxValidatieService> channelFactory = new ServiceChannelFactory<IBerichtenboxValidatieService>();
            berichtenboxValidatieService = channelFactory.CreateServiceChannel();
        }

        private void InitializeConnectService()
        {
            ServiceChannelFactory<IEntityService> channelFactory = new ServiceChannelFactory<IEntityService>();
            connectService = channelFactory.CreateServiceChannel();
            repository = new RepositoryFactory(connectService);
        }
    }
}
