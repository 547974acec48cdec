/*
 * Handles reassign, archive, memo-update and link responses from the Rebus bus by relaying each
 * message, unchanged, to clients of KcsHub. Every handler gets a dynamic client proxy from
 * HubHelper and calls a camel-case client method with the message, so the only mapping is the
 * method name chosen per type.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.SocialMedia.Messages;
using Rebus.Handlers;

namespace Dorneno.Kcs.SocialMedia.Web
{
  public partial class HubHandler : IHandleMessages<SearchStatusUpdated>, IHandleMessages<SearchStarted>, IHandleMessages<SearchCompleted>, IHandleMessages<SearchRelatedResponse>, IHandleMessages<TokenFailedResponse>,
    IHandleMessages<SocialMediaBusinessExceptionMessage>,
    IHandleMessages<SearchSocialMediaResponse>, IHandleMessages<FetchSocialMediaDetailResponse>, IHandleMessages<MessageHandlingResponse>, IHandleMessages<ReplyMessageResponse>,
    IHandleMessages<CreateSocialMediaMessageResponse>, IHandleMessages<BulkReplyMessageResponse>, IHandleMessages<FetchSocialMediaMessageCountResponse>,
    IHandleMessages<DeleteSocialMediaMessageResponse>, IHandleMessages<ReassignMessageResponse>, IHandleMessages<ArchiveSocialMediaMessageResponse>,
    IHandleMessages<UpdateSocialMediaMemoResponse>, IHandleMessages<LinkSocialMediaResponse>, IHandleMessages<FetchStatisticResponse>, IHandleMessages<FetchTwitterStatisticResponse>,
    IHandleMessages<FetchFacebookStatisticResponse>, IHandleMessages<FetchWhatsAppStatisticResponse>
  {
    public async Task Handle(ReassignMessageResponse message)
    {
      // The proxy is dynamic, so the compiler does not check the client method name; it is bound
      // only when the line runs.
      dynamic hub = HubHelper.GetClient<KcsHub>();
      // Awaiting lets an error from the client call escape Handle, where Rebus counts it as a
      // failed message.
      await hub.reassignMessageResponse(message);
    }

    public async Task Handle(ArchiveSocialMediaMessageResponse message)
    {
      dynamic hub = HubHelper.GetClient<KcsHub>();
      // The client name drops "Message", so browser code must listen for
      // archiveSocialMediaResponse.
      await hub.archiveSocialMediaResponse(message);
    }

    public async Task Handle(UpdateSocialMediaMemoResponse message)
    {
      dynamic hub = HubHelper.GetClient<KcsHub>();
      // Here the client name also drops "SocialMedia".
      await hub.updateMemoResponse(message);
    }

    public async Task Handle(LinkSocialMediaResponse message) {
      dynamic hub = HubHelper.GetClient<KcsHub>();
      await hub.linkSocialMediaResponse(message);
    }
  }
}
