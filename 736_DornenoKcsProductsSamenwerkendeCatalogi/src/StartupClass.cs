using Dorneno.Kcs.Products.Messages;
using Rebus.Bus;
using RebusHost;

namespace Dorneno.Kcs.Products.SamenwerkendeCatalogi
{
    /// <summary>
    /// Runs once the bus has started: subscribes to the product requests its handlers answer.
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
            // Each subscription request is sent before the next one.
            _bus.Subscribe<SearchProductRequest>().Wait();
            _bus.Subscribe<FetchProductDetailRequest>().Wait();
            _bus.Subscribe<SearchRelatedProductToNative>().Wait();
        }
    }
}
