/*
 * Subscribes this endpoint to the request message types it serves, then schedules a delayed local
 * message that starts caching Twitter direct messages. Start waits on each subscription in turn
 * before it schedules the deferred message.
 */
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
        // Each subscription is waited on synchronously, so Start returns only after all twelve are
        // registered; if one throws, Start stops there and the later subscriptions and the
        // deferred message are skipped.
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

            // The request is sent to this endpoint's own queue and delivered after
            // RebusConfigSettings.StartUpDeferTime seconds; for example, a setting of 30 delays it
            // by half a minute.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheTwitterDirectMessageRequest());
        }
    }
}
