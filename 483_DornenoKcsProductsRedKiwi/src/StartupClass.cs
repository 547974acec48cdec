/*
 * Once the Rebus bus has started, subscribes this endpoint to the three request types, so the bus
 * delivers published messages of these types to this process.
 */
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;
using System;

namespace Dorneno.Kcs.Products.RedKiwi
{
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;
        // inject the bus via constructor injection
        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            // do subscriptions at app startup
            _bus.Subscribe<SearchProductRequest>();
            _bus.Subscribe<FetchProductDetailRequest>();
            _bus.Subscribe<SearchRelatedProductToNative>();
        }
    }
}
