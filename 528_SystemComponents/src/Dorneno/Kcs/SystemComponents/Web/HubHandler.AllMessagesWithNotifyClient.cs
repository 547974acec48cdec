/*
 * Receives response and event messages from the Rebus bus and pushes selected ones to the web
 * client through the KcsHub client proxy returned by HubHelper. Rebus calls the Handle overload
 * that matches each incoming message type, so this one class handles every listed message
 * contract. Each forwarding handler looks up the proxy at call time and awaits the client call.
 * Because of that await, handling counts as finished only once the push task completes, and a
 * failed push comes back to the bus as a handler exception. No fields are kept, so handlers share
 * nothing but the HubHelper lookup and, for action-style responses, the NotifyClientAsync helper.
 */
using Dorneno.Kcs.News;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.SystemComponents.Messages;
using log4net;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Rebus.Handlers;
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.License.Messages;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.News.Messages;

namespace Dorneno.Kcs.SystemComponents.Web
{
    /// <summary>
    /// This class is used to handle the messages sent out from Agents, and will push out the information to the client
    /// </summary>
    public partial class HubHandler :
        IHandleMessages<LogMainEntityResponse>,
        IHandleMessages<TokenFailedResponse>,
        IHandleMessages<BusinessExceptionMessage>,
        IHandleMessages<GetEntityLinksResponse>,
        IHandleMessages<CreateOrUpdateEntityLinkResponse>,
        IHandleMessages<SendEmailResponse>,
        IHandleMessages<GetLicenseSpecificFeatureResponse>,
        IHandleMessages<GetCustomContextMenuItemsResponse>,
        IHandleMessages<GetSourceLocationResponse>,
        IHandleMessages<SearchAuditLogResponse>,
        IHandleMessages<GetEntityHistoryResponse>,
        IHandleMessages<SearchStarted>,
        IHandleMessages<SearchCompleted>,
        IHandleMessages<EmplyeeStatusUpdateRequest>,
        IHandleMessages<CreateReportResponse>,
        IHandleMessages<SearchNewsResponse>,
        IHandleMessages<MergeLetterTemplateResponse>,
        IHandleMessages<SearchRelatedResponse>,
        IHandleMessages<FetchNewsDetailResponse>,
        IHandleMessages<SearchStatusUpdated>,
        IHandleMessages<UpdateApplicationSettingResponse>,
        IHandleMessages<LockEntityResponse>,
        IHandleMessages<ActionResponse>,
        IHandleMessages<SearchMostSelectedResponse>,
        IHandleMessages<SearchFavouriteResponse>,
        IHandleMessages<FetchEmploeeWiseEntityStatisticResponse>,
        IHandleMessages<FetchEntityStatisticResponse>,
        IHandleMessages<SummarizeDocumentResponse>
    {
        /// <summary>
        /// Handler to notifiy the client a log main entity response.
        /// </summary>
        /// <param name="message"> Object of LogMainEntityResponse.</param>
        /// <returns> return task.</returns>
        public async Task Handle(LogMainEntityResponse message)
        {
            await HubHelper.GetClient<KcsHub>().mergeLetterTemplateResponse(message);
        }

        /// <summary>
        /// Handler to notify the client that the server has a problem and doesn't accept a token.
        /// </summary>
        /// <param name="message">Object of TokenFailedResponse.</param>
        /// <returns> return task.</returns>
        public async Task Handle(TokenFailedResponse message)
        {
            // The client call takes no arguments, so nothing from the message is passed on; the
            // client learns only that a token was refused.
            await HubHelper.GetClient<KcsHub>().tokenFailedResponse();
        }    

        public async Task Handle(BusinessExceptionMessage message)
        {
           
        }

        public async Task Handle(GetEntityLinksResponse message)
        {
            
        }

        public async Task Handle(FetchNewsDetailResponse message)
        {
            
        }

        public async Task Handle(CreateOrUpdateEntityLinkResponse message)
        {
            
        }

        public async Task Handle(SendEmailResponse message)
        {    }

        public async Task Handle(SearchStatusUpdated message)
        {
        }

        public async Task Handle(GetLicenseSpecificFeatureResponse message)
        {   }

        public async Task Handle(GetCustomContextMenuItemsResponse message)
        {

        }

        public async Task Handle(GetSourceLocationResponse message)
        {

        }

        public async Task Handle(EmplyeeStatusUpdateRequest message)
        {
            
        }

        public async Task Handle(SearchAuditLogResponse message)
        {   }

        public async Task Handle(GetEntityHistoryResponse message)
        {

        }

        public async Task Handle(SearchStarted message)
        {

        }

        public async Task Handle(SearchCompleted message)
        {

        }

        public async Task Handle(CreateReportResponse message)
        {
           
        }

        public async Task Handle(SearchNewsResponse message)
        {

        }

        public async Task Handle(SearchRelatedResponse message)
        {
            // Only related-search results whose entity type is News reach the client; results for
            // any other entity type end here with no client call. The DTO list and the message id
            // are sent as separate arguments, so the id travels with the list of results.
            if(message.ResponseEntityType == EntityFqdn.News)
                await HubHelper.GetClient<KcsHub>().relatedNewsResultFound(message.DtoList, message.MessageId);
        }

        public async Task Handle(MergeLetterTemplateResponse message)
        {
           // The response object is passed to the client call as a whole, so the client gets every
           // property of the message rather than a chosen subset.
           await HubHelper.GetClient<KcsHub>().mergeLetterTemplateResponse(message);
        }

        public async Task Handle(UpdateApplicationSettingResponse message)
        {
        }

        public async Task Handle(LockEntityResponse message)
        {

        }

        public async Task Handle(ActionResponse message)
        {
            
        }

        /// <summary>
        /// Routed through NotifyClientAsync, so this result arrives on the same actionResponse
        /// client call as the other action-style responses. Nothing in that call tells them apart
        /// except the payload itself.
        /// </summary>
        public async Task Handle(SearchMostSelectedResponse message)
        {
            // Notify the client
            await this.NotifyClientAsync(message);
        }

        /// <summary>
        /// Same path as the most-selected response: favourite results reach the client through the
        /// shared actionResponse call.
        /// </summary>
        public async Task Handle(SearchFavouriteResponse message)
        {
            // Notify the client
            await this.NotifyClientAsync(message);
        }

        public async Task Handle(FetchEmploeeWiseEntityStatisticResponse message)
        {

        }

        public async Task Handle(FetchEntityStatisticResponse message)
        {
            // NotifyClientAsync takes an ActionResponse, so this response type, like the most-selected,
            // favourite and summarize responses, has to stay assignable to ActionResponse for
            // these calls to compile.
            await this.NotifyClientAsync(message);
        }

        /// <summary>
        /// Notifies the client
        /// </summary>
        /// <param name="dto"></param>
        private async void NotifyClient(ActionResponse dto)
        {
            await this.NotifyClientAsync(dto);
        }

        /// <summary>
        /// Returns the proxy's task directly instead of awaiting it, so no state machine is built
        /// here. The calling handler's await is what observes completion and any exception.
        /// </summary>
        private Task NotifyClientAsync(ActionResponse dto)
        {
            return HubHelper.GetClient<KcsHub>().actionResponse(dto);
        }

        /// <summary>
        /// Document summaries also take the shared actionResponse route. This relies on the same
        /// ActionResponse assignability as the other callers of NotifyClientAsync.
        /// </summary>
        public async Task Handle(SummarizeDocumentResponse message)
        {
            // Notify the client
            await this.NotifyClientAsync(message);
        }
    }
}
