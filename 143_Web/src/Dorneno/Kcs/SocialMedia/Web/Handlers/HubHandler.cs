/*
 * Receives social-media search, message, statistic and error messages from a Rebus bus and passes
 * each one on to clients of the KcsHub SignalR hub. Every handler gets a client object from
 * HubHelper.GetClient<KcsHub>() and awaits a call on it that is named after the message type,
 * passing the received message unchanged. Most response handlers work in two steps: they first
 * await a call whose result is used as a boolean, and only when that result is false do they make
 * a second call with the same message. The class has no fields, so its handlers share no state
 * except what HubHelper supplies.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Messages;
using Microsoft.AspNet.SignalR.Hubs;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Web;

namespace Dorneno.Kcs.SocialMedia.Web.Handlers
{
    /// <summary>
    /// Each message type is handled through an explicit interface implementation, and Rebus chooses
    /// the matching Handle method by the message's type. Forwarding a new message type needs both a
    /// new entry in this list and a matching Handle method.
    /// </summary>
    public class HubHandler : IHandleMessages<SearchStatusUpdated>, IHandleMessages<SearchStarted>,
       IHandleMessages<SearchCompleted>, IHandleMessages<SearchRelatedResponse>, IHandleMessages<TokenFailedResponse>,
       IHandleMessages<SocialMediaBusinessExceptionMessage>, IHandleMessages<SearchSocialMediaResponse>, IHandleMessages<FetchSocialMediaDetailResponse>,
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
        /// One-step forwarders like this one ignore any result of the hub call. Because the call is
        /// awaited, an exception it throws leaves Handle and reaches the bus.
        /// </summary>
        async Task IHandleMessages<LinkSocialMediaResponse>.Handle(LinkSocialMediaResponse message)
        {

            await HubHelper.GetClient<KcsHub>().linkSocialMediaResponse(message);
        }

        async Task IHandleMessages<UpdateSocialMediaMemoResponse>.Handle(UpdateSocialMediaMemoResponse message)
        {
            await HubHelper.GetClient<KcsHub>().updateSocialMediaMemoResponse(message);
        }

        async Task IHandleMessages<FetchFacebookStatisticResponse>.Handle(FetchFacebookStatisticResponse message)
        {
            // The result of this call decides whether a broadcast follows, so it must be awaited
            // before the check on the next line.
            var fetchStatisticResponse = await HubHelper.GetClient<KcsHub>().fetchFacebookStatisticResponse(message);
            // The broadcast happens only on a false result. The client is fetched a second time
            // here, whereas the handlers further down keep it in a local variable.
            if (!fetchStatisticResponse) await HubHelper.GetClient<KcsHub>().broadcast(message);
        }

        async Task IHandleMessages<FetchTwitterStatisticResponse>.Handle(FetchTwitterStatisticResponse message)
        {
            await HubHelper.GetClient<KcsHub>().fetchTwitterStatisticResponse(message);
        }

        async Task IHandleMessages<FetchStatisticResponse>.Handle(FetchStatisticResponse message)
        {
            await HubHelper.GetClient<KcsHub>().fetchStatisticResponse(message);
        }

        async Task IHandleMessages<FetchWhatsAppStatisticResponse>.Handle(FetchWhatsAppStatisticResponse message)
        {
            await HubHelper.GetClient<KcsHub>().fetchWhatsAppStatisticResponse(message);
        }

        /// <summary>
        /// The three search lifecycle messages (status update, start, completion) are forwarded on
        /// every receipt, with no fallback call.
        /// </summary>
        async Task IHandleMessages<SearchStatusUpdated>.Handle(SearchStatusUpdated message)
        {
            await HubHelper.GetClient<KcsHub>().searchStatusUpdated(message);
        }

        async Task IHandleMessages<SearchStarted>.Handle(SearchStarted message)
        {
            await HubHelper.GetClient<KcsHub>().searchStarted(message);
        }

        async Task IHandleMessages<SearchCompleted>.Handle(SearchCompleted message)
        {
            await HubHelper.GetClient<KcsHub>().searchCompleted(message);
        }

        async Task IHandleMessages<SearchRelatedResponse>.Handle(SearchRelatedResponse message)
        {
            await HubHelper.GetClient<KcsHub>().searchRelatedResponse(message);
        }

        async Task IHandleMessages<TokenFailedResponse>.Handle(TokenFailedResponse message)
        {
            await HubHelper.GetClient<KcsHub>().TokenFailedResponse(message);
        }

        /// <summary>
        /// This is the first handler using the fallback pattern that every later handler repeats:
        /// one client is fetched and reused for both calls.
        /// </summary>
        async Task IHandleMessages<SocialMediaBusinessExceptionMessage>.Handle(SocialMediaBusinessExceptionMessage message)
        {
            var client = HubHelper.GetClient<KcsHub>();
            var result = await client.havingSocialMediaBusinessExceptionMessage(message);
            // Traced: if the first call yields true, the message is passed on once and the handler
            // ends; if it yields false, the same message is sent again through the generic
            // business-exception call, so it goes out twice.
            if (!result) await client.havingBusinessExceptionMessage(message);
        }

        /// <summary>
        /// The same two-step pattern applies to the search result. The return... call is reached
        /// only when the having... call reports false.
        /// </summary>
        async Task IHandleMessages<SearchSocialMediaResponse>.Handle(SearchSocialMediaResponse message)
        {
            var client = HubHelper.GetClient<KcsHub>();
            var result = await client.havingSearchSocialMediaResponse(message);
            if (!result) await client.returnSearchSocialMediaResponse(message);
        }

        async Task IHandleMessages<FetchSocialMediaDetailResponse>.Handle(FetchSocialMediaDetailResponse message)
        {
            var client = HubHelper.GetClient<KcsHub>();
            var result = await client.havingFetchSocialMediaDetailResponse(message);
            if (!result) await client.returnFetchSocialMediaDetailResponse(message);
        }

        /// <summary>
        /// The handling, reply, create, bulk-reply, count, delete, reassign and archive responses
        /// below all keep the same order. The having... call always runs first, so changing its
        /// result changes whether the return... call is made.
        /// </summary>
        async Task IHandleMessages<MessageHandlingResponse>.Handle(MessageHandlingResponse message)
        {
            var client = HubHelper.GetClient<KcsHub>();
            var result = await client.havingMessageHandlingResponse(message);
            if (!result) await client.returnMessageHandlingResponse(message);
        }

        async Task IHandleMessages<ReplyMessageResponse>.Handle(ReplyMessageResponse message)
        {
            var client = HubHelper.GetClient<KcsHub>();
            var result = await client.havingReplyMessageResponse(message);
            if (!result) await client.returnReplyMessageResponse(message);
        }

        async Task IHandleMessages<CreateSocialMediaMessageResponse>.Handle(CreateSocialMediaMessageResponse message)
        {
            var client = HubHelper.GetClient<KcsHub>();
            var result = await client.havingCreateSocialMediaMessageResponse(message);
            if (!result) await client.returnCreateSocialMediaMessageResponse(message);
        }

        async Task IHandleMessages<BulkReplyMessageResponse>.Handle(BulkReplyMessageResponse message)
        {
            var client = HubHelper.GetClient<KcsHub>();
            var result = await client.havingBulkReplyMessageResponse(message);
            if (!result) await client.returnBulkReplyMessageResponse(message);
        }

        async Task IHandleMessages<FetchSocialMediaMessageCountResponse>.Handle(FetchSocialMediaMessageCountResponse message)
        {
            var client = HubHelper.GetClient<KcsHub>();
            var result = await client.havingFetchSocialMediaMessageCountResponsel(message);
            if (!result) await client.returnFetchSocialMediaMessageCountResponsel(message);
        }

        async Task IHandleMessages<DeleteSocialMediaMessageResponse>.Handle(DeleteSocialMediaMessageResponse message)
        {
            var client = HubHelper.GetClient<KcsHub>();
            var result = await client.havingDeleteSocialMediaMessageResponse(message);
            if (!result) await client.returnDeleteSocialMediaMessageResponse(message);
        }

        async Task IHandleMessages<ReassignMessageResponse>.Handle(ReassignMessageResponse message)
        {
            var client = HubHelper.GetClient<KcsHub>();
            var result = await client.havingReassignMessageResponse(message);
            if (!result) await client.returnReassignMessageResponse(message);
        }

        /// <summary>
        /// This is the last fallback handler. As in the others, if the first call throws, the
        /// second call is never made and the exception goes to the bus.
        /// </summary>
        async Task IHandleMessages<ArchiveSocialMediaMessageResponse>.Handle(ArchiveSocialMediaMessageResponse message)
        {
            var client = HubHelper.GetClient<KcsHub>();
            var result = await client.havingArchiveSocialMediaMessageResponse(message);
            if (!result) await client.returnArchiveSocialMediaMessageResponse(message);
        }
    }
}
