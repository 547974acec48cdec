/*
 * Receives reply messages from the Rebus bus and relays them to the client proxy that HubHelper
 * returns for KcsHub, with one hub method per message type. The class declares itself a handler
 * for many search, social-media and statistic replies. Each Handle method shown awaits a single
 * client call, so an exception from that call propagates out of Handle to Rebus.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.SocialMedia.Messages;
using Rebus.Handlers;
using System;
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
    /// Forwards only the SocialMediaMessageDto rather than the wrapping message, so the client
    /// method receives just the message data.
    /// </summary>
    public async Task Handle(MessageHandlingResponse message)
    {
        await HubHelper.GetClient<KcsHub>().messageHandlingResponse(message.SocialMediaMessageDto);
    }

    /// <summary>
    /// Unlike the handler above, this passes the whole ReplyMessageResponse, so the client gets
    /// every property it carries.
    /// </summary>
    public async Task Handle(ReplyMessageResponse message)
    {
        await HubHelper.GetClient<KcsHub>().replyMessageResponse(message);
    }

    /// <summary>
    /// Sends Result as a separate first argument alongside the full message, so the client method
    /// takes two parameters.
    /// </summary>
    public async Task Handle(CreateSocialMediaMessageResponse message)
    {
        await HubHelper.GetClient<KcsHub>().createSocialMediaResponse(message.Result, message);
    }
}
