/*
 * Once the bus is running, subscribes this endpoint to the news search, news detail and
 * related-news message types, so that published requests of these three kinds reach its handlers.
 */
using System;
using Dorneno.Kcs.News.Messages;
using log4net;
using Rebus.Bus;
using static RebusHost;

namespace Dorneno.Kcs.News.WordPress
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
            _bus.Subscribe<SearchNewsRequest>();
            _bus.Subscribe<FetchNewsDetailRequest>();
            _bus.Subscribe<SearchRelatedNewsToNative>();
        }
    }
}
