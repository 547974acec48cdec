namespace Dorneno.Kcs.SocialMedia.Web
{
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Core.Web;
    using Dorneno.Kcs.SocialMedia.Messages;
    using Rebus.Handlers;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// The message handler for receiving reponse messages and sending to the client.
    /// </summary>
    public partial class HubHandler : IHandleMessages<SearchStatusUpdated>,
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
        /// Handles the <see cref="SearchStatusUpdated"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SearchStatusUpdated message)
        {
            // Only the search status value is forwarded, not the whole message, so browser code
            // receives the bare status rather than an object wrapping it.
            await HubHelper.GetClient<KcsHub>().searchStatusUpdated(message.SearchStatus);
        }

        /// <summary>
        /// Handles the <see cref="SearchStarted"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SearchStarted message)
        {
            // The whole message is sent, so every public property of SearchStarted becomes part of
            // the payload that connected clients see; renaming a property changes what the browser
            // script must read.
            await HubHelper.GetClient<KcsHub>().searchStarted(message);
        }

        /// <summary>
        /// Handles the <see cref="SearchCompleted"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SearchCompleted message)
        {
            await HubHelper.GetClient<KcsHub>().searchCompleted(message);
        }

        /// <summary>
        /// Handles the <see cref="SearchRelatedResponse"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SearchRelatedResponse message)
        {
            // The client method name matches the message type name, so browser script that listens
            // for search related results must use this exact name.
            await HubHelper.GetClient<KcsHub>().searchRelatedResponse(message);
        }

        /// <summary>
        /// Handles the <see cref="TokenFailedResponse"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(TokenFailedResponse message)
        {
            // Clients receive only the action result; they get no other part of the token failure
            // message.
            await HubHelper.GetClient<KcsHub>().tokenFailed(message.ActionResult);
        }

        /// <summary>
        /// Handles the <see cref="SocialMediaBusinessExceptionMessage"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SocialMediaBusinessExceptionMessage message)
        {
            // Only the exception data object reaches the browser, which keeps the payload to what
            // the business exception carries for display.
            await HubHelper.GetClient<KcsHub>().businessExceptionOccurred(message.ExceptionDetails);
        }

        /// <summary>
        /// Handles the <see cref="SearchSocialMediaResponse"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SearchSocialMediaResponse message)
        {
            await HubHelper.GetClient<KcsHub>().searchSocialMediaResponse(message);
        }

        /// <summary>
        /// Handles the <see cref="FetchSocialMediaDetailResponse"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchSocialMediaDetailResponse message)
        {
            // Only the contact is sent, so the client handler receives the contact detail directly
            // instead of the response wrapper.
            await HubHelper.GetClient<KcsHub>().fetchSocialMediaDetailResponse(message.DetailDto);
        }

        /// <summary>
        /// Handles the <see cref="MessageHandlingResponse"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(MessageHandlingResponse message)
        {
            // The client method name differs from the message type name; browser code must listen
            // for socialMediaMessageHandlingResponse.
            await HubHelper.GetClient<KcsHub>().socialMediaMessageHandlingResponse(message.ActionResult);
        }

        /// <summary>
        /// Handles the <see cref="ReplyMessageResponse"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(ReplyMessageResponse message)
        {
            await HubHelper.GetClient<KcsHub>().replyMessageResponse(message);
        }

        /// <summary>
        /// Handles the <see cref="CreateSocialMediaMessageResponse"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(CreateSocialMediaMessageResponse message)
        {
            // The action result is passed as a separate first argument and again inside the full
            // message, so the client callback takes two parameters in this order.
            await HubHelper.GetClient<KcsHub>().createSocialMediaMessageResponse(message.Result, message);
        }

        /// <summary>
        /// Handles the <see cref="BulkReplyMessageResponse"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(BulkReplyMessageResponse message)
        {
            // Same two-argument shape as the create response: the action result first, then the
            // full bulk reply message.
            await HubHelper.GetClient<KcsHub>().bulkReplyMessageResponse(message.Result, message);
        }

        /// <summary>
        /// Handles the <see cref="FetchSocialMediaMessageCountResponse"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchSocialMediaMessageCountResponse message)
        {
            await HubHelper.GetClient<KcsHub>().fetchSocialMediaMessageCountResponse(message);
        }

        /// <summary>
        /// Handles the <see cref="DeleteSocialMediaMessageResponse"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(DeleteSocialMediaMessageResponse message)
        {
            // Deletion follows the two-argument shape as well; keep the argument order in step
            // with the browser handler.
            await HubHelper.GetClient<KcsHub>().deleteSocialMediaMessageResponse(message.Result, message);
        }





        /// <summary>
        /// Handles the <see cref="FetchStatisticResponse"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchStatisticResponse message)
        {
            // The general statistic and each per-platform statistic response go to separate client
            // methods, so a page can listen only for the platform it shows.
            await HubHelper.GetClient<KcsHub>().fetchStatisticResponse(message);
        }

        /// <summary>
        /// Handles the <see cref="FetchTwitterStatisticResponse"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchTwitterStatisticResponse message)
        {
            await HubHelper.GetClient<KcsHub>().fetchTwitterStatisticResponse(message);
        }

        /// <summary>
        /// Handles the <see cref="FetchFacebookStatisticResponse"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchFacebookStatisticResponse message)
        {
            await HubHelper.GetClient<KcsHub>().fetchFacebookStatisticResponse(message);
        }

        /// <summary>
        /// Handles the <see cref="FetchWhatsAppStatisticResponse"/> message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchWhatsAppStatisticResponse message)
        {
            await HubHelper.GetClient<KcsHub>().fetchWhatsAppStatisticResponse(message);
        }
    }
}
