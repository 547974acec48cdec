/*
 * Relays search-progress messages from the Rebus bus to web clients: Rebus calls the Handle
 * overload matching each incoming message type, and each overload forwards the message, or part of
 * it, through the client proxy returned by HubHelper.GetClient<KcsHub>(). The class keeps no state
 * between messages.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Messages;
using Rebus.Handlers;
using System.Threading.Tasks;

public partial class HubHandler :
    IHandleMessages<SearchStatusUpdated>,
    IHandleMessages<SearchStarted>,
    IHandleMessages<SearchCompleted>,
    IHandleMessages<SearchRelatedResponse>,
    IHandleMessages<TokenFailedResponse>,
    IHandleMessages<SocialMediaBusinessExceptionMessage>,
    IHandleMessages<SearchSocialMediaResponse>,
    IHandleMessages<FetchSocialMediaDetailResponse>,
    IHandleMessages<MessageHandlingResponse>,
    IHandleMessages<ReplyMessageResponse>,
    IHandleMessages<CreateSocialMediaMessageResponse>,
    IHandleMessages<BulkReplyMessageResponse>,
    IHandleMessages<FetchSocialMediaMessageCountResponse>,
    IHandleMessages<DeleteSocialMediaMessageResponse>,
    IHandleMessages<ReassignMessageResponse>,
    IHandleMessages<ArchiveSocialMediaMessageResponse>,
    IHandleMessages<UpdateSocialMediaMemoResponse>,
    IHandleMessages<LinkSocialMediaResponse>,
    IHandleMessages<FetchStatisticResponse>,
    IHandleMessages<FetchTwitterStatisticResponse>,
    IHandleMessages<FetchFacebookStatisticResponse>,
    IHandleMessages<FetchWhatsAppStatisticResponse>
{
    /// <summary>
    /// The constructor takes no dependencies; the hub client is looked up on every message instead
    /// of being injected.
    /// </summary>
    public HubHandler()
    {
    }

    public async Task Handle(SearchStatusUpdated message)
    {
        // Only the SearchStatus value goes to the client, whereas the two notifications below pass
        // the whole message object.
        await HubHelper.GetClient<KcsHub>().updateSearchStatus(message.SearchStatus);
    }

    public async Task Handle(SearchStarted message)
    {
        // The client-side searchStartedNotification receives the entire SearchStarted message.
        await HubHelper.GetClient<KcsHub>().searchStartedNotification(message);
    }

    public async Task Handle(SearchCompleted message)
    {
        // The client-side searchCompletedNotification receives the entire SearchCompleted message.
        await HubHelper.GetClient<KcsHub>().searchCompletedNotification(message);
    }
}
