using Dorneno.Kcs.SocialMedia.Messages;
using Rebus.Bus;
using static RebusHost;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    /// <summary>
    /// Runs once the bus has started. It subscribes to every request type this service handles and
    /// then starts the self-hosted Web API.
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
            // The API starts only after every subscription call has run, and an exception in any
            // of them keeps it from starting.
            ApiSelfHost.Start();
        }
    }
}
