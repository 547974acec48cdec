/*
 * Subscribes the bus to the product search, product detail and related-to-native request types, so
 * that published messages of these three types are delivered to this endpoint.
 */
using Dorneno.Kcs.Products.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Rebus.Bus;
using System;

namespace Dorneno.Kcs.Products.PHPKB
{
    /// <summary>
    /// Subscribes to the handled messages once the bus has started.
    /// </summary>
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            this._bus.Subscribe<SearchProductRequest>();
            this._bus.Subscribe<FetchProductDetailRequest>();
            this._bus.Subscribe<SearchRelatedProductToNative>();
        }
    }
}
