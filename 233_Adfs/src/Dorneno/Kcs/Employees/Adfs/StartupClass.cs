/*
 * Once the Rebus bus has started, queues a delayed CacheEmployeeRequest marked as coming from
 * startup to this endpoint's own queue.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Employees.Messages;
using Rebus.Bus;
using static RebusHost;
using System;

namespace Dorneno.Kcs.Employees.Adfs
{
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        // this is called after the bus has been started

        public void Start()
        {
            // DeferLocal sends to this endpoint's own input queue after the configured number of
            // seconds, so the cache request arrives once startup has had time to finish.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime),

                new CacheEmployeeRequest()
                {
                    CalledFromStartup = true
                });
        }
    }
}
