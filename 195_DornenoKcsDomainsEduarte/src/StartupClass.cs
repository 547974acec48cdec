/*
 * Start subscribes this endpoint to five domain message types (search, detail fetch,
 * create-or-update and two related-search requests), so messages of these types that are published
 * on the bus are delivered to its handlers.
 */
using Rebus.Bus;
using static RebusHost;
using Dorneno.Kcs.Domains.Messages;

namespace Dorneno.Kcs.Domains.Eduarte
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
            _bus.Subscribe<SearchDomainRequest>();
            _bus.Subscribe<FetchDomainDetailRequest>();
            _bus.Subscribe<CreateOrUpdateDomainRequest>();
            _bus.Subscribe<SearchRelatedDomainToEntity>();
            _bus.Subscribe<SearchRelatedDomainToNative>();
        }
    }
}
