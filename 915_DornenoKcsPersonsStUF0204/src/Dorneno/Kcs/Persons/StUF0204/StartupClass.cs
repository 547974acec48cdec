using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Messages;
using Rebus.Bus;
using System;

namespace Dorneno.Kcs.Persons.StUF0204
{
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Subscribes to every request type this service answers; without a subscription, published
        /// requests never reach the handlers.
        /// </summary>
        public void Start()
        {
            _bus.Subscribe<SearchPersonRequest>();
            _bus.Subscribe<FetchPersonDetailRequest>();
            _bus.Subscribe<ProcessBaseInfomationRequest>();
            _bus.Subscribe<CreateOrUpdatePersonRequest>();
            // SearchRelatedPersonToEntity is subscribed to here, but none of these handlers takes
            // it.
            _bus.Subscribe<SearchRelatedPersonToNative>();
        }
    }
}
