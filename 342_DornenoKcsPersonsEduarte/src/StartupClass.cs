using Dorneno.Kcs.Persons.Messages;
using Rebus.Bus;
using static RebusHost;

namespace Dorneno.Kcs.Persons.Eduarte
{
    /// <summary>
    ///   The Startup class of this handler
    /// </summary>
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        ///   Start method of the startup class
        /// </summary>
        public void Start()
        {
            // Without a subscription, the published requests would not reach this endpoint's
            // handlers.
            _bus.Subscribe<SearchPersonRequest>();
            _bus.Subscribe<FetchPersonDetailRequest>();
            _bus.Subscribe<CreateOrUpdatePersonRequest>();
            _bus.Subscribe<SearchRelatedPersonToEntity>();
            _bus.Subscribe<SearchRelatedPersonToNative>();
        }
    }
}
