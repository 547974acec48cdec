/*
 * Relays three kinds of bus messages to browser clients: search completion, related social-media
 * results, and token failure. Rebus calls each Handle overload when a message of that type
 * arrives, and each one passes it to the client proxy that HubHelper returns for KcsHub. The
 * handlers keep no state, so delivery order depends only on the order the bus delivers messages.
 */
using System.Web;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Rebus;
using Rebus.Handlers;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Web;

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
    public async System.Threading.Tasks.Task Handle(SearchCompleted message)
    {
        // Awaiting the client call means the handler finishes only once the call's task does, and
        // a failed call surfaces to the bus.
        await HubHelper.GetClient<KcsHub>().searchCompletedNotification(message);
    }

    public async System.Threading.Tasks.Task Handle(SearchRelatedResponse message)
    {
        // The whole response object is forwarded unchanged.
        await HubHelper.GetClient<KcsHub>().relatedSocialMediaResultFound(message);
    }

    public async System.Threading.Tasks.Task Handle(TokenFailedResponse message)
    {
        // Only the fact of failure reaches the client; the message's contents are not passed on.
        await HubHelper.GetClient<KcsHub>().tokenFailedResponse();
    }

}
