/*
 * When started, defers two requests to this endpoint's own queue, first CheckEmailTaskRequest and
 * then CheckEmailCountRequest, both marked CalledFromStartup.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Email.Messages;
using Rebus.Bus;
using static RebusHost;

namespace Dorneno.Kcs.Email.Schedule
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
            // Blocks until the bus accepts each deferral, and passes null headers. With a
            // StartUpDeferTime of 30, the email check is due at 30 seconds and the count check at
            // 31, one second behind.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CheckEmailTaskRequest { CalledFromStartup = true }, (Dictionary<string, string>)null).GetAwaiter().GetResult();
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime + 1), new CheckEmailCountRequest { CalledFromStartup = true }, (Dictionary<string, string>)null).GetAwaiter().GetResult();
        }
    }
}
