/*
 * Runs after the Rebus bus has started. It subscribes the bus to twelve request message types one
 * after another, blocking on each subscription, and then starts ApiSelfHost.
 */
using Dorneno.Kcs.SocialMedia.Messages;
using Rebus.Bus;
using static RebusHost;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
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
            // Each subscription is waited on synchronously because Start returns void. An
            // exception from any subscription stops the remaining ones, and ApiSelfHost is then
            // not started.
            _bus.Subscribe<SearchSocialMediaRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<FetchSocialMediaDetailRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<ReplyMessageRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<CreateSocialMediaMessageRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<FetchSocialMediaMessageCountRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<SearchRelatedSocialMediaToNative>().GetAwaiter().GetResult();
            _bus.Subscribe<SearchRelatedSocialMediaToEntity>().GetAwaiter().GetResult();
            _bus.Subscribe<StartHandlingMessageRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<StopHandlingMessageRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<DeleteSocialMediaMessageRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<BulkReplyMessageRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<FetchEntityStatisticRequest>().GetAwaiter().GetResult();
            // ApiSelfHost starts only after every subscription has completed.
            ApiSelfHost.Start();
        }
    }
}
