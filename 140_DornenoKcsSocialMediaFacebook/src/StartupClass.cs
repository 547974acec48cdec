using Dorneno.Kcs.SocialMedia.Messages;
using Rebus.Bus;
using static RebusHost;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    /// <summary>
    /// After the bus starts, subscribes this endpoint to every published request type it should
    /// receive.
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
            // Each Subscribe makes published messages of that type reach this endpoint. If a type
            // is removed here, its published messages stop arriving, even if a handler for it
            // remains.
            _bus.Subscribe<SearchSocialMediaRequest>();
            _bus.Subscribe<FetchSocialMediaDetailRequest>();
            _bus.Subscribe<ReplyMessageRequest>();
            _bus.Subscribe<CreateSocialMediaMessageRequest>();
            _bus.Subscribe<BulkReplyMessageRequest>();
            _bus.Subscribe<FetchSocialMediaMessageCountRequest>();
            _bus.Subscribe<DeleteSocialMediaMessageRequest>();
            _bus.Subscribe<SearchRelatedSocialMediaToNative>();
            _bus.Subscribe<SearchRelatedSocialMediaToEntity>();
            _bus.Subscribe<StartHandlingMessageRequest>();
            _bus.Subscribe<StopHandlingMessageRequest>();
            _bus.Subscribe<ArchiveSocialMediaMessageRequest>();
            _bus.Subscribe<FetchEntityStatisticRequest>();
        }
    }
}
