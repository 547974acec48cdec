/*
 * Runs after the bus starts: subscribes to three FAQ request types and schedules a
 * HealthCheckRequest on the local queue.
 */
using System;
using static Dorneno.Kcs.Faqs.Embrace.RebusHost;
using Rebus.Log4Net;
using Dorneno.Kcs.Faqs.Messages;
using Rebus.Bus;
using log4net;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Faqs.Embrace
{
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            this._bus = bus;
        }

        public void Start()
        {
            this._bus.Subscribe<SearchFaqRequest>();
            this._bus.Subscribe<SearchRelatedFaqToNative>();
            this._bus.Subscribe<FetchFaqDetailRequest>();

            // The delay is StartUpDeferTime in seconds; a value of 30 defers the first health
            // check by 30 seconds.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new HealthCheckRequest(), null);
        }
    }
}
