using Dorneno.Kcs.Persons.Messages;
using log4net.Config;
using Rebus.Bus;
using Rebus.Handlers;
using RebusHost;
using System;

namespace Dorneno.Kcs.Persons.VelviVia
{
    /// <summary>
    /// Runs after the bus starts and subscribes this endpoint to every person request type it
    /// handles; a request type left out here is not delivered to its handler.
    /// </summary>
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            // Search Person Handler
            _bus.Subscribe<SearchPersonRequest>().GetAwaiter().GetResult();

            // Fetch Person Details Handler
            _bus.Subscribe<FetchPersonDetailRequest>().GetAwaiter().GetResult();

            // Create Person Handler
            _bus.Subscribe<CreateOrUpdatePersonRequest>().GetAwaiter().GetResult();

            // Search Related Person To Entity Handler
            _bus.Subscribe<SearchRelatedPersonToEntity>().GetAwaiter().GetResult();

            // Search Person To Native Handler
            _bus.Subscribe<SearchRelatedPersonToNative>().GetAwaiter().GetResult();

            // Search Related Representative Handler
            _bus.Subscribe<SearchRelatedRepresentativeRequest>().GetAwaiter().GetResult();
        }
    }
}
