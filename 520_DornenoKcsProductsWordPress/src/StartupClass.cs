/*
 * Once the bus has started, subscribes it to three published message types: product searches,
 * product detail fetches and related-to-native searches, so those messages reach this endpoint.
 */
using log4net;
using RebusHost;
using System;
using Rebus.Config;
using Rebus.Bus;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Products.Messages;

namespace Dorneno.Kcs.Products.WordPress
{
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }
        
        public void Start()
        {
            _bus.Subscribe<SearchProductRequest>();
            _bus.Subscribe<FetchProductDetailRequest>();
            _bus.Subscribe<SearchRelatedProductToNative>();
        }
    }
}
