using Dorneno.Kcs.Availability.Messages;
using static RebusHost;
using Rebus.Bus;
using System;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Availability.PCTime
{
    /// <summary>
    /// Rebus startup class. Deffer message to the bus and register to listen to message of specific type
    /// https://github.com/rebus-org/Rebus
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
            // Register to listen to the messages that this workerqueue is interested in
            _bus.Subscribe<SearchEmployeePresenceRequest>();

            // Schedules a CacheAvailabilityRequest to this same queue after the configured delay
            // in seconds, instead of sending it at startup.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheAvailabilityRequest());


        }
    }
}
