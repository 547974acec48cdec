using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.SocialMedia.Messages;
using Rebus.Bus;
using RebusHost;
using System;

namespace Dorneno.Kcs.SocialMedia.Twitter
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
        // Subscribing registers this endpoint for every listed request type, so a request type
        // left out here is never delivered to this service.
        _bus.Subscribe<SearchSocialMediaRequest>();
        _bus.Subscribe<FetchSocialMediaDetailRequest>();
        _bus.Subscribe<ReplyMessageRequest>();
        _bus.Subscribe<CreateSocialMediaMessageRequest>();
        _bus.Subscribe<FetchSocialMediaMessageCountRequest>();
        _bus.Subscribe<SearchRelatedSocialMediaToNative>();
        _bus.Subscribe<SearchRelatedSocialMediaToEntity>();
        _bus.Subscribe<StartHandlingMessageRequest>();
        _bus.Subscribe<StopHandlingMessageRequest>();
        _bus.Subscribe<DeleteSocialMediaMessageRequest>();
        _bus.Subscribe<BulkReplyMessageRequest>();
        _bus.Subscribe<FetchEntityStatisticRequest>();

            // The first direct-message caching run is deferred by the configured start-up delay
            // instead of running at once, and it is sent to this endpoint's own queue.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheTwitterDirectMessageRequest());
        }
    }
}
