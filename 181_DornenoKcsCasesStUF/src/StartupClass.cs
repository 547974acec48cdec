/*
 * Runs once the Rebus bus has started. It subscribes the bus to the four case request message
 * types this service handles, and in a container environment it registers a certificate for this
 * namespace.
 */
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.StUFZKN;
using static RebusHost;
using Rebus.Bus;

namespace Dorneno.Kcs.Cases.StUF
{
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            _bus.Subscribe<SearchCaseRequest>();
            _bus.Subscribe<CreateCaseRequest>();
            _bus.Subscribe<SearchRelatedCaseToEntity>();
            _bus.Subscribe<SearchRelatedCaseToNative>();

            // The comparison with true means a false result skips the certificate step.
            if (EnvironmentVariablesManager.IsContainerEnvironment == true)
            {
                CertficateManager certficateManager = new CertficateManager();
                certficateManager.AddCertificate(GetType().Namespace);
            }
        }
    }
}
