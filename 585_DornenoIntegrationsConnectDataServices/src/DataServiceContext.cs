using Dorneno.Integrations.ConnectCommon;
using Dorneno.Integrations.VelviVia;

namespace Dorneno.Integrations.Connect.DataServices
{
    /// <summary>
    /// What the Connect data services work with: the Connect entity service of the calling system
    /// and the integration's Connect settings.
    /// </summary>
    public class DataServiceContext
    {
        public IConnectEntityService ConnectEntityService { get; set; }

        public IConnectConfigurationProvider ConfigurationProvider { get; set; }
    }
}
