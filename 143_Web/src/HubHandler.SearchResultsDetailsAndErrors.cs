/*
 * Relays Rebus bus messages about social media searches, details and business exceptions to
 * clients of KcsHub. Each handler gets the hub client proxy through HubHelper and awaits one
 * client call. The handlers share no state, so messages can arrive in any order.
 */
using System;
using System.Threading.Tasks;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.SocialMedia.Messages;

public partial class HubHandler :
    // Core messages
    IHandleMessages<SearchStatusUpdated>,
    IHandleMessages<SearchStarted>,
    IHandleMessages<SearchCompleted>,
    IHandleMessages<SearchRelatedResponse>,
    IHandleMessages<TokenFailedResponse>,
    // SocialMedia messages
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
    /// Forwards only ExceptionDetails. A null message or null details sends nothing to clients.
    /// </summary>
    public async Task Handle(SocialMediaBusinessExceptionMessage message)
    {
        if (message?.ExceptionDetails != null)
        {
            await HubHelper.GetClient<KcsHub>().socialMediaBusinessExceptionReceived(message.ExceptionDetails);
        }
    }

    /// <summary>
    /// Sends the whole response object to clients without unwrapping or null checks.
    /// </summary>
    public async Task Handle(SearchSocialMediaResponse message)
    {
        await HubHelper.GetClient<KcsHub>().socialMediaSearchResultFound(message);
    }

    /// <summary>
    /// Only DetailDto reaches the client. The message is dereferenced without a guard, so it must
    /// not be null.
    /// </summary>
    public async Task Handle(FetchSocialMediaDetailResponse message)
    {
        await HubHelper.GetClient<KcsHub>().socialMeidaDetailResponse(message.DetailDto);
    }
}
