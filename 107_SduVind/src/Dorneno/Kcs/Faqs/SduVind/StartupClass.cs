/*
 * After the bus starts, this subscribes the endpoint to three FAQ request message types and then
 * defers a CacheFaqDataRequest to itself, marked as called from startup.
 */
using System;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Faqs.Messages;
using log4net;
using Rebus.Bus;
using static RebusHost;

namespace Dorneno.Kcs.Faqs.SduVind
{
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;
        private ILog _logger;
        public StartupClass(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(StartupClass));
        }
        public void Start()
        {
            _bus.Subscribe<SearchFaqRequest>();
            _bus.Subscribe<FetchFaqDetailRequest>();
            _bus.Subscribe<SearchRelatedFaqToNative>();

            // The delay is StartUpDeferTime, read as seconds.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime),
                          new CacheFaqDataRequest() { CalledFromStartup = true });
        }
    }
}
