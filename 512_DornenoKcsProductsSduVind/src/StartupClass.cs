/*
 * Runs once after the bus starts. It subscribes this endpoint to the three request types it
 * handles. It then queues a health check request for itself after the startup defer time, and a
 * cache request marked as called from startup one second later.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Messages;
using System;

namespace Dorneno.Kcs.Products.SduVind
{
    /// <summary>
    /// StartupClass class
    /// </summary>
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// Constructor for StartupClass.cs
        /// </summary>
        /// <param name="bus">bus parameter</param>
        public StartupClass(IBus bus)
        {
            _bus = bus;

            _logger = LogManager.GetLogger(typeof(StartupClass));
        }

        /// <summary>
        /// Start method
        /// </summary>
        public void Start()
        {
            // These subscriptions make published requests of these types reach this endpoint's
            // handlers.
            _bus.Subscribe<FetchProductDetailRequest>();
            _bus.Subscribe<SearchProductRequest>();
            _bus.Subscribe<SearchRelatedProductToNative>();

            // Start Healthcheck
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new HealthCheckRequest());

            // Sync data after default defer time
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime + 1), new CacheProductDataRequest() { CalledFromStartup = true });
        }


    }
}
