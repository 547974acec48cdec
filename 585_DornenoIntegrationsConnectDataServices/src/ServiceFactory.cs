namespace Dorneno.Integrations.Connect.DataServices
{
    /// <summary>
    /// Hands out the Connect data services for one context.
    /// </summary>
    public interface IServiceFactory
    {
        IConnectService ConnectService { get; }
    }

    public class ServiceFactory : IServiceFactory
    {
        private readonly DataServiceContext context;
        private IConnectService connectService;

        public ServiceFactory(DataServiceContext context)
        {
            this.context = context;
        }

        public IConnectService ConnectService => connectService ?? (connectService = new ConnectService(context));
    }
}
