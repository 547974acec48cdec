/*
 * Subscribes the bus to thirteen message types in Start, each awaited synchronously in turn. Start
 * therefore returns only after every subscription completes, and an exception from one stops the
 * ones after it. These subscriptions make published requests, such as those handled by
 * SearchFacebookHandler and SearchRelatedToNativeHandler, reach this endpoint.
 */
using Dorneno.Kcs.SocialMedia.Messages;
using Rebus.Bus;
using static RebusHost;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        /// <summary>
        /// The bus is injected, and Start assumes it is ready to accept subscriptions.
        /// </summary>
        public StartupClass(IBus bus)
        {
            _bus = bus;
        }
        public void Start()
        {
            _bus.Subscribe<SearchSocialMediaRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<FetchSocialMediaDetailRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<ReplyMessageRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<CreateSocialMediaMessageRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<BulkReplyMessageRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<FetchSocialMediaMessageCountRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<DeleteSocialMediaMessageRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<SearchRelatedSocialMediaToNative>().GetAwaiter().GetResult();
            _bus.Subscribe<SearchRelatedSocialMediaToEntity>().GetAwaiter().GetResult();
            _bus.Subscribe<StartHandlingMessageRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<StopHandlingMessageRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<ArchiveSocialMediaMessageRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<FetchEntityStatisticRequest>().GetAwaiter().GetResult();
        }
    }
}
