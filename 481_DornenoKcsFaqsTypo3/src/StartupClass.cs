using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Faqs.Messages;

using Rebus.Bus;

using static Dorneno.Kcs.Faqs.Typo3.RebusHost;

using System;



namespace Dorneno.Kcs.Faqs.Typo3
{
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        /// <summary>
        /// Application bus.
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bus">Rebus service bus.</param>
        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Set_up or initialization activity which is carried out.
        /// </summary>
        public void Start()
        {

            // The subscriptions must be in place for published requests of these types to reach
            // this service.
            _bus.Subscribe<SearchFaqRequest>();
            _bus.Subscribe<FetchFaqDetailRequest>();
            _bus.Subscribe<SearchRelatedFaqToNative>();
            // Starts the health check cycle once after the bus starts; every later check is
            // scheduled by the health check handler itself.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new HealthCheckRequest());
        }
    }
}
