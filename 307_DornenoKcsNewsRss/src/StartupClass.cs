    /*
     * Subscribes the injected Rebus bus to SearchNewsRequest and GetNewsMessagesRequest messages
     * when Start runs, so this endpoint receives those published requests.
     */
    using Dorneno.Kcs.News.Messages;
    using static RebusHost;
    using Rebus.Bus;
using Rebus.Config;

    namespace Dorneno.Kcs.News.Rss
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
                _bus.Subscribe<SearchNewsRequest>();
                _bus.Subscribe<GetNewsMessagesRequest>();
            }
        }
    }    
