/*
 * Runs once after the bus starts and defers the first CacheUserAvailabilityRequest, flagged
 * CalledFromStartup, by RebusConfigSettings.StartUpDeferTime seconds; CacheUserAvailabilityHandler
 * then keeps the cycle going by deferring its own follow-up requests.
 */
using Castle.Core;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.MicroKernel.SubSystems.Conversion;
using Castle.Windsor;
using Dorneno.Kcs.Core.Exceptions;
using log4net;
using Rebus.Bus;
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Availability.Messages;

namespace Dorneno.Kcs.Availability.Cdr
{
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheUserAvailabilityRequest { CalledFromStartup = true});
        }
    }
}
